/*
 * Keeps a growable buffer of T whose logical length len is tracked apart from the capacity of the
 * backing array. The array passed to the constructor becomes the initial storage, and the buffer
 * starts empty. Append grows the storage by doubling, with a minimum of 8 slots. SetLength and
 * Reset change only the logical length, never releasing storage. GetData hands out the backing
 * array itself, so only its first GetLength() entries are meaningful.
 */
using System;

namespace Optimizer
{
    /// <summary>
    ///  A dynamically resized array of type T, plus associated state information.
    /// </summary>
    public sealed class ExtendableArray<T>
    {
        private T[] data;
        private int len;

        public ExtendableArray(T[] initial)
        {
            this.data = initial;
            this.len = 0;
        }

        public void Append(T value)
        {
            if(len >= this.data.Length)
            {
                // The new size is the larger of double and 8: a capacity of 0 becomes 8, and 8
                // becomes 16.
                T[] newarray = new T[Math.Max(this.data.Length*2, Math.Max(this.data.Length + 1, 8))];
                Array.Copy(data, newarray, len);
                this.data = newarray;
            }
            this.data[len++] = value;
        }

        public void Append(T[] values)
        {
            int newlen = values.Length;
            if(newlen == 0)
                return;
            // The >= test reallocates even when the values would exactly fill the array. Capacity
            // plus newlen always covers len plus newlen, because len never exceeds capacity.
            // Example: with 8 of 8 slots used, appending 20 values gives max(16, 28) = 28.
            if(len + newlen >= this.data.Length)
            {
                T[] newarray = new T[Math.Max(this.data.Length*2, Math.Max(this.data.Length + newlen, 8))];
                Array.Copy(data, newarray, len);
                this.data = newarray;
            }
            Array.Copy(values, 0, this.data, len, newlen);
            len += newlen;
        }

        public int GetLength()
        {
            return this.len;
        }

        public int GetCapacity()
        {
            return this.data.Length;
        }

        public T[] GetData()
        {
            return this.data;
        }

        public void Reset()
        {
            this.len = 0;
        }

        /// <summary>
        /// Shrinking clamps negative lengths to 0 and keeps the storage. Growing past capacity
        /// allocates exactly newLength slots. Growing within capacity exposes whatever those slots
        /// held before an earlier shrink or Reset.
        /// </summary>
        public void SetLength(int newLength)
        {
            if(newLength < len)
            {
                len = Math.Max(newLength, 0);
            }
            else if(newLength > this.data.Length)
            {
                T[] newarray = new T[newLength];
                Array.Copy(data, newarray, len);
                this.data = newarray;
                len = newLength;
            }
            else
                len = newLength;
        }

        /// <summary>
        /// Copies from firstElem to the end into a new array; a start at or past the length yields
        /// an empty array.
        /// </summary>
        public T[] CopyOfRange(int firstElem)
        {
            if(firstElem >= len)
                firstElem = len;

            T[] tmp = new T[len - firstElem];
            Array.Copy(this.data, firstElem, tmp, 0, len - firstElem);
            return tmp;
        }
    }
}

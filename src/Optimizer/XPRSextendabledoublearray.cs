/*
 * Provides a growable buffer of doubles in which the count of used entries, len, is separate from
 * the backing array's capacity. The array given to the constructor is used as initial storage, and
 * the buffer starts with length zero. Append doubles the storage when it runs out, with a minimum
 * of 8 slots. SetLength and Reset only move the logical length and keep the storage. GetData
 * returns the live backing array, so callers must read just the first GetLength() values.
 */
using System;

namespace Optimizer
{
    /// <summary>
    ///  A dynamically resized array of doubles, plus associated state information.
    /// </summary>
    public sealed class ExtendableDoubleArray
    {
        private double[] data;
        private int len;

        public ExtendableDoubleArray(double[] initial)
        {
            this.data = initial;
            this.len = 0;
        }

        public void Append(double value)
        {
            if(len >= this.data.Length)
            {
                // The new size is max(2 × capacity, 8): an empty array grows to 8, and one of 8
                // grows to 16.
                double[] newarray = new double[Math.Max(this.data.Length*2, Math.Max(this.data.Length + 1, 8))];
                Array.Copy(data, newarray, len);
                this.data = newarray;
            }
            this.data[len++] = value;
        }

        public void Append(double[] values)
        {
            int newlen = values.Length;
            if(newlen == 0)
                return;
            // Reallocation happens on >=, so filling the array exactly still grows it. Sizing by
            // capacity plus newlen is enough because len is at most capacity. Example: 5 of 8 used
            // plus 10 values gives max(16, 18) = 18.
            if(len + newlen >= this.data.Length)
            {
                double[] newarray = new double[Math.Max(this.data.Length*2, Math.Max(this.data.Length + newlen, 8))];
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

        public double[] GetData()
        {
            return this.data;
        }

        public void Reset()
        {
            this.len = 0;
        }

        /// <summary>
        /// A smaller length is clamped at 0 without freeing storage. A length above capacity
        /// reallocates to exactly that size. A larger length within capacity reveals values left
        /// from before a shrink or Reset.
        /// </summary>
        public void SetLength(int newLength)
        {
            if(newLength < len)
            {
                len = Math.Max(newLength, 0);
            }
            else if(newLength > this.data.Length)
            {
                double[] newarray = new double[newLength];
                Array.Copy(data, newarray, len);
                this.data = newarray;
                len = newLength;
            }
            else
                len = newLength;
        }

        /// <summary>
        /// Returns a new array with the entries from firstElem onward, or an empty one when
        /// firstElem is at or beyond the length.
        /// </summary>
        public double[] CopyOfRange(int firstElem)
        {
            if(firstElem >= len)
                firstElem = len;

            double[] tmp = new double[len - firstElem];
            Array.Copy(this.data, firstElem, tmp, 0, len - firstElem);
            return tmp;
        }
    }
}

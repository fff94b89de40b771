/*
 * Wraps a native name-list handle held in objPtr, either created by the public constructor through
 * XPRS_nml_create or adopted from an existing pointer by the internal constructors. Several
 * members follow one pattern: CheckNullObject, a single native call, ConsumeCBException, turning a
 * non-zero return code into an XPRSException, and GC.KeepAlive so the wrapper stays reachable
 * until the native call has returned. Name retrieval asks the native side twice, first for the
 * buffer size and then for the names themselves. Message handlers are registered with the shared
 * MsgHandlerDispatcher.DllDelegate and a reference-counted context handle, and removing or copying
 * handlers reads those handles back from the native list. Destroy releases the handle under the
 * global initialization lock and clears objPtr.
 */
using Optimizer;
using System;
using System.Text;

namespace Optimizer
{
    /// <summary>
    /// Scheduled for removal since 40.00
    /// </summary>
    [Obsolete("Scheduled for removal since 40.00", false)]
    public class XPRSnamelist : XPRSobject
    {
        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public XPRSnamelist() : base(true, null)
        {
            IntPtr ptr_;
            int rc = DLLImports.XPRS_nml_create(
                out ptr_);
            // A zero handle and a non-zero return code are both treated as failure, so the
            // constructor either stores a usable pointer or throws.
            if (ptr_.Equals(System.IntPtr.Zero) || rc != 0)
            {
                throw new XPRSException("XPRS_nml_create failed, return value " + rc);
            }
            this.objPtr = ptr_;
            // Only this public constructor calls addObject; the internal constructors that adopt
            // an existing pointer do not.
            addObject(this);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        internal XPRSnamelist(System.IntPtr ptr) : this(ptr, null)
        {

        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        internal XPRSnamelist(System.IntPtr ptr, XPRSprob owner)
            : base(false, owner)
        {
            // The pointer is adopted exactly as given, with false and the optional owning problem
            // passed to the base constructor.
            this.objPtr = ptr;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void AddNames(string[] buf, int firstIndex, int lastIndex)
        {
            // Utils.AddNames prepares the byte buffer and calls the delegate with its length and
            // the index range f to l; the name count is derived as 1 + l - f, so f = 3 and l = 5
            // sends 3 names.
            int rc = Utils.AddNames(buf, firstIndex, lastIndex,
                delegate (byte[] bytes, int len, int f, int l) {
                    return DLLImports.XPRS_nml_addnames_witharraysizes(objPtr,
                        bytes, len, 1 + l - f, f, l);
                });
            if (rc != 0)
                throw XPRSException.FromRetCode(this, rc);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void AddNames(string[] buf, int firstIndex)
        {
            // The last index is derived from the array length, so firstIndex 10 with 4 names gives
            // the range 10 to 13.
            AddNames(buf, firstIndex, firstIndex + buf.Length - 1);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void GetNames(int padlen, out string[] _sbuff, int first, int last)
        {
            CheckNullObject();
            int _bytesize;
            // The first pass passes a null buffer with zero sizes and only reads back the required
            // size into _bytesize.
            int rc = DLLImports.XPRS_nml_getnames_witharraysizes(
                this.objPtr,
                padlen,
                null,
                0, 0,
                0,
                out _bytesize,
                first, last);
            if (rc != 0)
            {
                throw XPRSException.FromRetCode(this, rc);
            }

            // The buffer is sized from the first pass, and the second call passes that size
            // together with the name count last - first + 1, e.g. first 2 and last 6 gives 5
            // names.
            char[] _cbuff = new char[_bytesize];
            rc = DLLImports.XPRS_nml_getnames_witharraysizes(
                this.objPtr,
                padlen,
                _cbuff,
                _bytesize, last - first + 1,
                _bytesize,
                out _bytesize,
                first, last);
            if (rc != 0)
            {
                throw XPRSException.FromRetCode(this, rc);
            }

            // The filled character buffer is converted into the string array returned through
            // _sbuff.
            _sbuff = StringArrayUtils.CharArrayToStringArray(_cbuff);
            // Keeps the wrapper reachable until both native calls have finished with objPtr.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public string[] GetNames(int padlen, int first, int last)
        {
            string[] tmp;
            GetNames(padlen, out tmp, first, last);
            return tmp;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public string[] GetNames(int first, int last)
        {
            // Uses a padding length of 0.
            return GetNames(0, first, last);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public string[] GetNames()
        {
            int namecount = GetNameCount();
            // An empty list returns an empty array at once instead of asking for the range 0 to
            // -1.
            if (namecount == 0)
            {
                return new string[0];
            }
            // The full range runs from 0 to count - 1, so 5 names give indices 0 to 4.
            return GetNames(0, namecount - 1);
        }

        /// <summary>
        /// Add a message function for message output from an optimization problem.
        /// </summary>
        /// <param name="cb">
        /// delegate to message handling function
        /// </param>
        /// <param name="data">
        /// data that will be passed to the message handling function
        /// </param>
        /// <param name="priority">
        /// priority at which the message handling function should be called
        /// </param>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            object data, int priority)
        {
            CheckNullObject();
            // The dispatcher bundles the user delegate, the data object and this list, and its
            // reference-counted handle is the context pointer the native side stores with the
            // shared delegate.
            MsgHandlerDispatcherXPRSprob _fun = new MsgHandlerDispatcherXPRSprob(cb, data, this);
            IntPtr _ctxId = _fun.CreateReferenceCounterHandle();
            int _rcode = DLLImports.XPRS_nml_addcbmsghandler(
                this.objPtr,
                MsgHandlerDispatcher.DllDelegate,
                _ctxId,
                priority);
            // The reference from CreateReferenceCounterHandle is released on both the success and
            // the failure path, before any exception is thrown.
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(_ctxId);
            if (_rcode != 0)
            {
                throw XPRSException.FromRetCode(this, _rcode);
            }
        }

        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            int priority)
        {
            // Omitting data registers the handler with null data.
            AddMsgHandlerCallback(cb, null, priority);
        }

        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            object data)
        {
            // Omitting the priority registers the handler at priority 1.
            AddMsgHandlerCallback(cb, data, 1);
        }

        public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            AddMsgHandlerCallback(cb, null, 1);
        }

        /// <summary>
        /// Remove a message function from the list of message handlers.
        /// </summary>
        /// <param name="cb">
        /// The delegate of the message handling function to remove.
        /// If null, all message handling functions will be removed.
        /// </param>
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            CheckNullObject();
            int _cbCount = 0;
            // This first query passes zero capacity and null arrays only to learn how many
            // handlers use the shared dispatcher delegate.
            int rc = DLLImports.XPRS_nml_getcbarraymsghandler_witharraysizes(
                this.objPtr,
                MsgHandlerDispatcher.DllDelegate,
                IntPtr.Zero,
                out _cbCount,
                0,
                null, 0,
                null, 0,
                null, 0);
            IntPtr[] ctxIds = new IntPtr[_cbCount];

            // The second query runs only if counting succeeded and fills ctxIds with one context
            // handle per registered handler.
            if (rc == 0)
                rc = DLLImports.XPRS_nml_getcbarraymsghandler_witharraysizes(
                    this.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    IntPtr.Zero,
                    out _cbCount,
                    _cbCount,
                    null, 0,
                    ctxIds, _cbCount,
                    null, 0);

            // The loop stops at the first failed removal, leaving the remaining matching handlers
            // registered before the exception is thrown.
            for (int i = 0; i < _cbCount && rc == 0; ++i)
            {
                // A null cb matches every handler; otherwise each context handle is turned back
                // into its dispatcher and its userDelegate is compared with cb, which relies on
                // every handler here having been added through MsgHandlerDispatcherXPRSprob.
                if (cb == null
                    || ((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(ctxIds[i])).userDelegate == cb)
                {
                    rc = DLLImports.XPRS_nml_removecbmsghandler(
                        this.objPtr,
                        MsgHandlerDispatcher.DllDelegate,
                        ctxIds[i]);
                }
            }

            if (rc != 0)
            {
                throw XPRSException.FromRetCode(this, rc);
            }
        }

        public override void RemoveMsgHandlerCallbacks()
        {
            RemoveMsgHandlerCallback(null);
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public override void Destroy()
        {
            // A list already destroyed returns at once without taking the lock.
            if (this.objPtr == System.IntPtr.Zero)
            {
                return;
            }
            lock (XPRS.XPRS_INIT_SYNC_OBJECT)
            {
                // When the library is no longer initialized, no native call is made and objPtr
                // keeps its value.
                if (!XPRS.IsInitialized)
                {
                    return;
                }
                try
                {
                    removeObject(this);
                    int r = DLLImports.XPRS_nml_destroy(this.objPtr);
                    removeObject(this);
                    // objPtr is cleared before the return code is checked, so even after a failed
                    // destroy a later Destroy call returns early.
                    this.objPtr = System.IntPtr.Zero;
                    if (r != 0)
                    {
                        throw new XPRSException("Error " + r + " returned by XPRS_nml_destroy");
                    }
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        internal void GetNameCount(out int p_count)
        {
            CheckNullObject();
            try
            {

                int _p_count;
                int rc = DLLImports.XPRS_nml_getnamecount(
                    objPtr,
                    out _p_count);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                // The out value is set only after a successful call; on failure the exception
                // propagates instead.
                p_count = _p_count;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public int GetNameCount()
        {
            int p_count;
            GetNameCount(out p_count);
            return p_count;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        internal void GetMaxNameLen(out int p_namelen)
        {
            CheckNullObject();
            try
            {

                int _p_namelen;
                int rc = DLLImports.XPRS_nml_getmaxnamelen(
                    objPtr,
                    out _p_namelen);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_namelen = _p_namelen;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public int GetMaxNameLen()
        {
            int p_namelen;
            GetMaxNameLen(out p_namelen);
            return p_namelen;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void RemoveNames(int first, int last)
        {
            CheckNullObject();
            try
            {

                int _first = first;
                int _last = last;
                int rc = DLLImports.XPRS_nml_removenames(
                    objPtr,
                    _first,
                    _last);

                ConsumeCBException();
                if (rc != 0)
                {
                    // A range the native side rejects surfaces here as an XPRSException.
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void FindName(string name, out int p_index)
        {
            CheckNullObject();
            try
            {

                string _name = name;
                int _p_index;
                int rc = DLLImports.XPRS_nml_findname(
                    objPtr,
                    _name,
                    out _p_index);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                // The index reported by the native lookup is passed back unchanged.
                p_index = _p_index;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public int FindName(string name)
        {
            int p_index;
            FindName(name, out p_index);
            return p_index;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public void CopyNames(XPRSnamelist src)
        {
            CheckNullObject();
            // src is optional; it is checked only when given.
            if (src != null) src.CheckNullObject();
            try
            {

                // A null src is passed to the native copy as a zero pointer.
                IntPtr _src = (src == null ? IntPtr.Zero : src.objPtr);
                int rc = DLLImports.XPRS_nml_copynames(
                    objPtr,
                    _src);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
                // src is kept reachable as well, since its handle was used during the native copy.
                if (src != null) GC.KeepAlive(src);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        internal void GetLastError(out int p_msgcode, out string msg,
            int maxbytes, out int p_nbytes)
        {
            CheckNullObject();
            int _p_msgcode;
            // The message buffer is created with capacity maxbytes, and that capacity is passed as
            // the buffer size alongside maxbytes.
            StringBuilder _sbMsg = new StringBuilder(maxbytes);
            try
            {
                int _maxbytes = maxbytes;
                int _p_nbytes;
                int rc = DLLImports.XPRS_nml_getlasterror_witharraysizes(
                    objPtr,
                    out _p_msgcode,
                    _sbMsg, (_sbMsg == null ? 0 : _sbMsg.Capacity),
                    _maxbytes,
                    out _p_nbytes);

                ConsumeCBException();
                if (rc != 0)
                {
                    // A failure here is reported with the raw return code and the native function
                    // name rather than through XPRSException.FromRetCode.
                    throw new XPRSException("Error " + rc + " returned by XPRS_nml_getlasterror");
                }
                p_msgcode = _p_msgcode;
                // The message is read from the builder only after a successful call.
                msg = _sbMsg.ToString();
                p_nbytes = _p_nbytes;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public override string GetLastError()
        {
            string msg;
            int msgcode = 0;
            // The message is read into a 2048-character buffer, and the message code and length
            // are discarded.
            int msgmaxlen = 2048;
            int msglen = 0;
            GetLastError(
                out msgcode,
                out msg,
                msgmaxlen,
                out msglen);
            return msg;
        }

        /// <summary>
        /// Scheduled for removal since 40.00
        /// </summary>
        [Obsolete("Scheduled for removal since 40.00", false)]
        public string GetLastError(out int p_msgcode)
        {
            string msg;
            int msgmaxlen = 2048;
            // Same fixed 2048 limit as above, but the message code is handed back to the caller.
            int msglen = 0;
            GetLastError(
                out p_msgcode,
                out msg,
                msgmaxlen,
                out msglen);
            return msg;
        }

        /// <summary>
        /// Copy the callbacks from one storage to another.
        /// </summary>
        /// <param name="src">Storage to copy from</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void CopyCallbacks(XPRSnamelist src)
        {
            CheckNullObject();
            int _cbCount = 0;
            // Handlers are read from src.objPtr, the first pass only counting those that use the
            // shared dispatcher delegate.
            int rc = DLLImports.XPRS_nml_getcbarraymsghandler_witharraysizes(
                src.objPtr,
                MsgHandlerDispatcher.DllDelegate,
                IntPtr.Zero,
                out _cbCount,
                0,
                null, 0,
                null, 0,
                null, 0);

            // Both arrays are sized from the count so the second pass can return each handler's
            // context handle and priority.
            IntPtr[] _ctxArray = new IntPtr[_cbCount];
            int[] _prArray = new int[_cbCount];

            if (rc == 0)
                rc = DLLImports.XPRS_nml_getcbarraymsghandler_witharraysizes(
                    src.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    IntPtr.Zero,
                    out _cbCount,
                    _cbCount,
                    null, 0,
                    _ctxArray, _cbCount,
                    _prArray, _cbCount);

            // A failure to read src is reported against src, and this list is left untouched.
            if (rc != 0)
                throw XPRSException.FromRetCode(src, rc);

            // Existing handlers on this list are removed only after src was read successfully, so
            // the result mirrors src.
            RemoveMsgHandlerCallbacks();

            // The same context handles are registered again with their original priorities, so
            // both lists share the dispatcher objects and thus the same user delegate and data;
            // the loop stops at the first failure.
            for (int i = 0; i < _cbCount && rc == 0; ++i)
                rc = DLLImports.XPRS_nml_addcbmsghandler(
                    this.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    _ctxArray[i],
                    _prArray[i]);

            if (rc != 0)
                throw XPRSException.FromRetCode(this, rc);
        }
    }
}

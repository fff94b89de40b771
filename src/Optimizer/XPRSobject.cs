/*
 * Base for wrappers around native solver objects. A process-wide table maps each native pointer to
 * a weak reference to its wrapper, so a pointer arriving in a callback can be mapped back to
 * managed code. Setting objPtr registers or unregisters the wrapper. findOrMakeObject consults the
 * table and otherwise builds a wrapper from the native type name. Exceptions raised inside
 * callbacks are held per object by StoreCBException and rethrown by ConsumeCBException once the
 * native call returns. User-created objects are destroyed by Dispose, by the finalizer while still
 * registered, or all at once by destroyAllUserObjects.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Optimizer
{
    /// <summary>
    ///  A general base class for all Xpress objects
    /// </summary>
    public abstract class XPRSobject : IDisposable
    {
        /// <summary>
        /// Only the first exception is kept; later ones arriving before the next consume are
        /// discarded.
        /// </summary>
        private Exception cbException = null;

        internal void StoreCBException(Exception ex)
        {
            lock(this)
            {
                if(cbException == null) cbException = ex;
            }
        }

        /// <summary>
        /// Takes and clears the stored exception under the lock but throws outside it, so the lock
        /// is released before the exception propagates.
        /// </summary>
        internal void ConsumeCBException()
        {
            Exception capture = null;
            lock(this)
            {
                capture = cbException;
                cbException = null;
            }
            if(capture != null)
                throw capture;
        }

        /// <summary>
        /// Keyed by native pointer, with WeakReference values so that the table by itself does not
        /// keep wrappers alive.
        /// </summary>
        internal static Hashtable currentObjects = new Hashtable();
        internal static void addObject(XPRSobject obj)
        {
            if (obj != null && obj.objPtr != IntPtr.Zero)
            {
                // The true argument keeps the reference tracking the wrapper through finalization.
                // A later add under the same pointer replaces the earlier entry.
                WeakReference wr = new WeakReference(obj, true);
                Hashtable.Synchronized(currentObjects)[obj.objPtr] = wr;
            }
            // Every registration also prunes entries whose wrappers have been collected, so dead
            // keys do not accumulate.
            removeNullObjects();
        }
        internal static void removeObject(IntPtr objPtr)
        {
            Hashtable.Synchronized(currentObjects).Remove(objPtr);
        }
        internal static void removeObject(XPRSobject obj)
        {
            removeObject(obj.objPtr);
        }

        internal static XPRSobject findObject(IntPtr objPtr)
        {
            // Returns null both for an unknown pointer and for one whose wrapper has already been
            // collected.
            WeakReference wr = (WeakReference)Hashtable.Synchronized(currentObjects)[objPtr];
            if(wr == null)
                return null;
            else
                return (XPRSobject)wr.Target;
        }

        private static void removeNullObjects()
        {
            lock(currentObjects.SyncRoot)
            {
                // Iterates over a snapshot of the keys because the loop removes entries from the
                // table it walks.
                foreach(IntPtr ptr in new ArrayList(currentObjects.Keys))
                {
                    WeakReference wr = (WeakReference) currentObjects[ptr];
                    if(wr != null && (!wr.IsAlive || wr.Target == null))
                        currentObjects.Remove(ptr);
                }
            }
        }

        internal static void destroyAllUserObjects()
        {
            lock(currentObjects.SyncRoot)
            {
                foreach(IntPtr ptr in new ArrayList(currentObjects.Keys))
                {
                    WeakReference wr = (WeakReference) currentObjects[ptr];
                    XPRSobject obj = null;
                    if(wr != null)
                        obj = (XPRSobject)wr.Target;
                    // Only user-created objects with a non-zero pointer are destroyed; afterwards
                    // the whole table is cleared, non-user entries included.
                    if(obj != null && obj.isUserObject && obj.objPtr != IntPtr.Zero)
                        obj.Destroy();
                }
                currentObjects.Clear();
            }
        }

        /**
         *  Returns the object registered for a native pointer, creating a wrapper if none is known.
         */
        public static XPRSobject findOrMakeObject(IntPtr objPtr)
        {
            // The lookup and any creation of a wrapper run under the table's lock, so no other
            // table operation can interleave between the check and makeObject.
            lock(currentObjects.SyncRoot)
            {
                WeakReference wr = (WeakReference) currentObjects[objPtr];
                if (wr != null)
                {
                    XPRSobject xo = (XPRSobject) wr.Target;
                    if (xo != null) return xo;
                }
                return makeObject(objPtr);
            }
        }

        public abstract void Destroy();
        public abstract string GetLastError();
        #region Message Handler Callbacks
        public abstract void AddMsgHandlerCallback(MsgHandlerCallback cb, Object data, int priority);
        public abstract void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority);
        public abstract void AddMsgHandlerCallback(MsgHandlerCallback cb, Object data);
        public abstract void AddMsgHandlerCallback(MsgHandlerCallback cb);
        public abstract void RemoveMsgHandlerCallback(MsgHandlerCallback cb);
        public abstract void RemoveMsgHandlerCallbacks();
        /// <summary>
        /// Event wrapping the message handler callbacks.
        /// </summary>
        public virtual event MsgHandlerCallback MsgHandlerCallbacks
        {
            add { AddMsgHandlerCallback(value, null); }
            remove { RemoveMsgHandlerCallback(value); }
        }
        #endregion

        private IntPtr obj_ptr_value;
        internal IntPtr objPtr
        {
            get { return obj_ptr_value; }
            // Moving to a new pointer first unregisters the old one. Setting Zero leaves the
            // wrapper unregistered, which CheckNullObject then reports as destroyed.
            set
            {
                if(obj_ptr_value != IntPtr.Zero)
                    removeObject(this);

                obj_ptr_value = value;

                if(obj_ptr_value != IntPtr.Zero)
                    addObject(this);
            }
        }

        /**
         *  A pointer to the underlying object, if any.
         */
        public IntPtr ObjectPointer { get { return obj_ptr_value; } }
        /// <summary>
        /// Dispose, the finalizer and destroyAllUserObjects destroy only objects with this flag
        /// set.
        /// </summary>
        internal bool isUserObject;
        private XPRSobject owner;

        internal XPRSobject(bool isUser)
            : this(isUser, null)
        {
        }
        internal XPRSobject(bool isUser, XPRSobject owner)
        {
            // User objects require XPRS initialization first; non-user wrappers may be created at
            // any time.
            if (!XPRS.IsInitialized & isUser)
                throw new XPRSException("Cannot create XPRSobject before XPRS.Init called!");

            obj_ptr_value = IntPtr.Zero;

            this.isUserObject = isUser;
            this.owner = owner;
        }

        ~XPRSobject()
        {
            lock (XPRS.XPRS_INIT_SYNC_OBJECT)
            {
                // Destroy is skipped when the pointer is no longer in the table.
                if (isUserObject && currentObjects.ContainsKey(objPtr)) Destroy();
            }
            // Keeps the owner reachable until this object's teardown has run.
            if (owner != null) GC.KeepAlive(owner);
        }

        public void Dispose()
        {
            if (isUserObject) Destroy();
            if (owner != null) GC.KeepAlive(owner);
        }

        internal virtual void CheckNullObject()
        {
            if (obj_ptr_value == IntPtr.Zero)
                throw new XPRSException("Attempt to call method on destroyed object.");
        }

        public override bool Equals(Object other)
        {
            // Equality requires the same runtime type and the same native pointer. GetHashCode
            // uses only the pointer, so equal wrappers hash alike.
            if (other == null || this.GetType() != other.GetType())
                return false;
            else
                return this.objPtr == ((XPRSobject)other).objPtr;
        }

        public override int GetHashCode()
        {
            return this.objPtr.GetHashCode();
        }

        #region Common response functions
        public MsgHandlerCallback AddMsgHandlerCallback(System.IO.TextWriter w)
        {
            // The created callback is returned so the caller can later pass it to
            // RemoveMsgHandlerCallback.
            MsgHandlerCallback cb = MsgHandlerToTextWriter.MakeMsgHandlerCallback(w);
            this.AddMsgHandlerCallback(cb, null);
            return cb;
        }
        #endregion

        #region Create objects in response to callbacks.
        private static XPRSobject makeObject(IntPtr objPtr)
        {
            if(objPtr == IntPtr.Zero)
                return null;

            IntPtr typeNamePtr;
            if(DLLImports.XPRSgetobjecttypename(objPtr, out typeNamePtr) != 0)
                throw new XPRSException("Unexpected error returned by XPRSgetobjecttypename!");

            string typeName = Marshal.PtrToStringAnsi(typeNamePtr);

            // A child problem is built through the wrapper of its main problem, which must already
            // be registered under the main pointer.
            if(typeName.Equals("XPRSprob"))
            {
                IntPtr mainPtr;
                if(DLLImports.XPRSgetprobmain(objPtr, out mainPtr) != 0)
                    throw new XPRSException("Unexpected error returned by XPRSgetprobmain");
                if(mainPtr == IntPtr.Zero)
                    throw new XPRSException("Cannot create a child problem without main");
                else
                    return ((XPRSprob)findObject(mainPtr)).MakeChild(objPtr);
            }
            if(typeName.Equals("XPRSglobalenv"))
                return XPRS.GetGlobalEnvironment();

            if (typeName.Equals("XPRSmipsolpool"))
                return new XPRSmipsolpool(objPtr);

            // Messaging-admin objects get no wrapper, so callers receive null for them.
            if (typeName.Equals("XPRSmessagingadmin"))
                return null;

            if (typeName.Equals("XPRSnamelist"))
                return new XPRSnamelist(objPtr);

            if (typeName.Equals("XPRSmipsolenum"))
                return new XPRSmipsolenum(objPtr);

            if (typeName.Equals("XPRSbranchobject"))
                return new XPRSbranchobject(objPtr);

            // Any type name not matched above raises an exception instead of returning a wrapper.
            throw new XPRSException("Unknown XPRSobject type " + typeName);
        }
        #endregion

        #region Additional DLL function
        internal void GetObjectTypeName(out String p_name)
        {
            this.CheckNullObject();
            try
            {
                IntPtr tmp1;
                int retcode = DLLImports.XPRSgetobjecttypename(this.objPtr, out tmp1);
                // A stored callback exception is rethrown before the return code is checked, so it
                // takes precedence over the error code.
                this.ConsumeCBException();
                if (retcode != 0) throw XPRSException.FromRetCode(this, retcode);
                p_name = Marshal.PtrToStringAnsi(tmp1);
            }
            finally
            {
                // Keeps this wrapper from being finalized while the native call is still using
                // objPtr.
                GC.KeepAlive(this);
            }
        }
        /**
         *  Returns the type of the object: e.g. "XPRSmipsolpool" or "XPRSprob".
         */
        public String GetObjectTypeName()
        {
            String p_name;
            this.GetObjectTypeName(out p_name);
            return p_name;
        }
        #endregion
    }
}

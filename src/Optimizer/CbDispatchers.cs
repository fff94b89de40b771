using System;

namespace Optimizer
{
    /// <summary>
    /// Internal control logic for XPRS_CB_CUTMGR callbacks
    /// </summary>
    [System.Obsolete("Scheduled for removal since 37.00", false)]
    internal abstract class CutmgrDispatcher
    {
        /// <summary>
        /// Reference counter handle.  We keep this so we can release it once we've destroyed the callback from XPRSaddcbcutmgr
        /// Initialised to IntPtr.Zero
        /// </summary>
        protected IntPtr refCounterHandle;
        /// <summary>
        /// Object the callback was added to.  Exceptions we catch will be stored there.
        /// </summary>
        protected readonly XPRSobject userObj;

        /// <summary>
        /// Subclasses should call out to here from their Dispatch() and implement any marshalling
        /// </summary>
        /// <param name="dll_cbprob">IntPtr pass to the dispatcher from the optimizer when XPRS_CB_CUTMGR is called</param>
        /// <returns>From callback</returns>
        protected abstract Int32 Dispatch(IntPtr dll_cbprob);

        internal CutmgrDispatcher(XPRSobject userObj)
        {
            // Zero is the sentinel that CreateReferenceCounterHandle and ReferenceCounterHandle
            // test against. It must be set before either is used.
            refCounterHandle = IntPtr.Zero;
            // This is the object that receives any exception caught in Dispatch. It is readonly,
            // so every exception from this dispatcher ends up in one place.
            this.userObj = userObj;
        }

        /// <summary>
        /// Create a reference counter handle for us
        /// </summary>
        /// <remarks>This can only be done once.  Calling it again results in an exception</remarks>
        /// <returns>reference counter handle</returns>
        internal IntPtr CreateReferenceCounterHandle()
        {
            // IntPtr.Zero means no handle yet. Allowing only one handle per dispatcher keeps
            // refCounterHandle as the one handle to release when the callback is removed.
            if (refCounterHandle != IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for CutmgrDispatcher");
            }

            // Assign and return in one step, so the field and the value given to the caller are
            // always the same handle.
            return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }


        /// <summary>
        /// Accessor for refCounterHandle
        /// </summary>
        /// <returns>reference counter handle.  Creates a handle if none exists</returns>
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // Creates the handle lazily on first read. Once a handle exists, this just returns
                // it and never throws the re-create exception.
                if (refCounterHandle == IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }

        /// <summary>
        /// This is the function that gets passed to the C-API as the callback.
        /// We dereference the vContext and call out to its Dispatch function
        /// </summary>
        private static Int32 DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
        {
            // Runs outside the try in Dispatch, so only exceptions raised inside Dispatch get
            // stored on userObj. dll_cbdata must be a handle from CreateReferenceCounterHandle on
            // a CutmgrDispatcher, or the cast fails.
            CutmgrDispatcher dispatcher = (CutmgrDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            return dispatcher.Dispatch(dll_cbprob);
        }

        /// <summary>
        /// The DllDelegate is the delegate we pass to XPRSaddcbcutmgr as the function pointer.
        /// It has to be static or the garbage collector will delete it. 
        /// </summary>
        internal static DLLImports.CutmgrDllDelegate DllDelegate = new DLLImports.CutmgrDllDelegate(DispatchFromDll);

    }

    /// <summary>
    /// Calls from the cutmgr dll callback to the user's CutmgrCallback
    /// </summary>
    internal sealed class CutmgrDispatcherXPRSprob : CutmgrDispatcher
    {
        /// <summary>
        /// reference to the delegate we're using for this callback
        /// </summary>
        internal CutmgrCallback userDelegate;
        /// <summary>
        /// The users user object
        /// </summary>
        internal object userContext;

        /// <summary>
        /// Set up delegate, and context, for calls to the user's cutmgr callback
        /// </summary>
        /// <param name="del"></param>
        /// <param name="ctx"></param>
        internal CutmgrDispatcherXPRSprob(CutmgrCallback del, object ctx, XPRSobject userObj)
            : base(userObj)
        {
            // These fields are internal and writable, and Dispatch reads them on every call.
            // Replacing them changes what later native calls reach without re-registering.
            userDelegate = del;
            userContext = ctx;
        }

        /// <summary>
        /// Convert args to correct format (XPRSprob from the dll's void*) and call user function
        /// </summary>
        protected override Int32 Dispatch(IntPtr dll_cbprob)
        {
            // Every path out of this method returns a value or interrupts. No exception leaves it,
            // because the native caller cannot handle one.
            try
            {
                // Returns the managed wrapper for the native problem pointer. If the pointer maps
                // to something other than an XPRSprob, the cast throws, and the catch below
                // handles it.
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object ctx = userContext;
                return userDelegate(prob, ctx);
            }
            catch (Exception exception)
            {
                userObj.StoreCBException(exception);
                // The exception has been stored on userObj, so ask the optimizer to stop the solve
                // rather than let the exception cross into native code. Returning 0 here is what
                // the native caller sees after the interrupt.
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
                return 0;
            }

        }
    }

    /// <summary>
    /// Internal control logic for XPRS_CB_CHGNODE callbacks
    /// </summary>
    [System.Obsolete("Scheduled for removal since 37.00", false)]
    internal abstract class ChgnodeDispatcher
    {
        /// <summary>
        /// Reference counter handle.  We keep this so we can release it once we've destroyed the callback
        /// Initialised to IntPtr.Zero
        /// </summary>
        protected IntPtr refCounterHandle;
        /// <summary>
        /// Object the callback was added to.  Exceptions we catch will be stored there.
        /// </summary>
        protected readonly XPRSobject userObj;

        /// <summary>
        /// Subclasses should call out to here from their Dispatch() and implement any marshalling
        /// </summary>
        /// <param name="dll_cbprob">IntPtr pass to the dispatcher from the optimizer when XPRS_CB_CHGNODE is called</param>
        /// <param name="dll_p_node"> pass to the dispatcher from the optimizer when XPRS_CB_CHGNODE is called</param>
        protected abstract void Dispatch(IntPtr dll_cbprob, ref Int32 dll_p_node);

        internal ChgnodeDispatcher(XPRSobject userObj)
        {
            // Zero is the sentinel for "no handle created yet".
            refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        /// <summary>
        /// Create a reference counter handle for us
        /// </summary>
        /// <remarks>This can only be done once.  Calling it again results in an exception</remarks>
        /// <returns>reference counter handle</returns>
        internal IntPtr CreateReferenceCounterHandle()
        {
            // IntPtr.Zero is the "not created" marker. A second creation would overwrite the
            // stored handle and lose the one that has to be released.
            if (refCounterHandle != IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for ChgnodeDispatcher");
            }

            return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }


        /// <summary>
        /// Accessor for refCounterHandle
        /// </summary>
        /// <returns>reference counter handle.  Creates a handle if none exists</returns>
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // This getter is lazy and is safe to read repeatedly. Only a direct second call to
                // CreateReferenceCounterHandle throws.
                if (refCounterHandle == IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }

        /// <summary>
        /// This is the function that gets passed to the C-API as the callback.
        /// We dereference the vContext and call out to its Dispatch function
        /// </summary>
        private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, ref Int32 dll_p_node)
        {
            // dll_cbdata must be a handle created for a ChgnodeDispatcher. The cast and the lookup
            // happen before the try in Dispatch.
            ChgnodeDispatcher dispatcher = (ChgnodeDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            dispatcher.Dispatch(dll_cbprob, ref dll_p_node);
        }

        /// <summary>
        /// The DllDelegate is the delegate we pass to the C-API as the function pointer.
        /// It has to be static or the garbage collector will delete it. 
        /// </summary>
        internal static DLLImports.ChgnodeDllDelegate DllDelegate = new DLLImports.ChgnodeDllDelegate(DispatchFromDll);

    }

    /// <summary>
    /// Calls from the chgnode dll callback to XPRSprob.ChgnodeCallback
    /// </summary>
    internal sealed class ChgnodeDispatcherXPRSprob : ChgnodeDispatcher
    {
        /// <summary>
        /// reference to the delegate we're using for this callback
        /// </summary>
        internal ChgnodeCallback userDelegate;
        /// <summary>
        /// The users user object
        /// </summary>
        internal object userContext;

        /// <summary>
        /// Set up delegate, and context, for calls to the user's chgnode callback
        /// </summary>
        /// <param name="del"></param>
        /// <param name="ctx"></param>
        internal ChgnodeDispatcherXPRSprob(ChgnodeCallback del, object ctx, XPRSobject userObj)
            : base(userObj)
        {
            // Dispatch reads the delegate and context fresh on each native call.
            userDelegate = del;
            userContext = ctx;
        }

        /// <summary>
        /// Convert args to correct format (XPRSprob from the dll's void*) and call user function
        /// </summary>
        protected override void Dispatch(IntPtr dll_cbprob, ref Int32 dll_p_node)
        {
            // Nothing may propagate out of this method into the native caller. Failures are
            // recorded and turned into an interrupt.
            try
            {
                // The cast to XPRSprob sits inside the try, so a wrong object type is stored and
                // interrupts the solve like any user exception.
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object ctx = userContext;
                Int32 node = dll_p_node;
                userDelegate(prob, ctx, ref node);
                // Copy through a local so the user delegate never holds the native ref directly.
                // The value reaches the optimizer only once the delegate has returned normally.
                dll_p_node = node;
            }
            catch (Exception exception)
            {
                // An exception from the user delegate must not unwind into the native caller. It
                // is stored on the object the callback was added to, not on prob, and that can be
                // a different object.
                userObj.StoreCBException(exception);
                // The local copy is written back only after a normal return, so anything the user
                // assigned to node before throwing is dropped. The caller gets 0 instead.
                dll_p_node = 0;
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }
    /// <summary>
    /// Internal control logic for XPRS_CB_CHGBRANCH callbacks
    /// </summary>
    [System.Obsolete("Scheduled for removal since 37.00", false)]
    internal abstract class ChgbranchDispatcher
    {
        /// <summary>
        /// Reference counter handle.  We keep this so we can release it once we've destroyed the callback
        /// Initialised to IntPtr.Zero
        /// </summary>
        protected IntPtr refCounterHandle;
        /// <summary>
        /// Object the callback was added to.  Exceptions we catch will be stored there.
        /// </summary>
        protected readonly XPRSobject userObj;

        /// <summary>
        /// Subclasses should call out to here from their Dispatch() and implement any marshalling
        /// </summary>
        /// <param name="dll_cbprob">IntPtr pass to the dispatcher from the optimizer when XPRS_CB_CHGBRANCH is called</param>
        /// <param name="dll_p_entity"> pass to the dispatcher from the optimizer when XPRS_CB_CHGBRANCH is called</param>
        /// <param name="dll_p_up"> pass to the dispatcher from the optimizer when XPRS_CB_CHGBRANCH is called</param>
        /// <param name="dll_p_estdeg"> pass to the dispatcher from the optimizer when XPRS_CB_CHGBRANCH is called</param>
        protected abstract void Dispatch(IntPtr dll_cbprob, ref Int32 dll_p_entity, ref Int32 dll_p_up, ref Double dll_p_estdeg);

        internal ChgbranchDispatcher(XPRSobject userObj)
        {
            // Zero is the sentinel for "no handle created yet".
            refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        /// <summary>
        /// Create a reference counter handle for us
        /// </summary>
        /// <remarks>This can only be done once.  Calling it again results in an exception</remarks>
        /// <returns>reference counter handle</returns>
        internal IntPtr CreateReferenceCounterHandle()
        {
            // This follows the same single-creation rule as the other dispatchers, and the stored
            // handle is the only one this object releases.
            if (refCounterHandle != IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for ChgbranchDispatcher");
            }

            return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }


        /// <summary>
        /// Accessor for refCounterHandle
        /// </summary>
        /// <returns>reference counter handle.  Creates a handle if none exists</returns>
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The first read creates the handle, and later reads return the same one.
                if (refCounterHandle == IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }

        /// <summary>
        /// This is the function that gets passed to the C-API as the callback.
        /// We dereference the vContext and call out to its Dispatch function
        /// </summary>
        private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, ref Int32 dll_p_entity, ref Int32 dll_p_up, ref Double dll_p_estdeg)
        {
            // dll_cbdata must be a handle created for a ChgbranchDispatcher. Nothing here is
            // covered by the catch in Dispatch.
            ChgbranchDispatcher dispatcher = (ChgbranchDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            dispatcher.Dispatch(dll_cbprob, ref dll_p_entity, ref dll_p_up, ref dll_p_estdeg);
        }

        /// <summary>
        /// The DllDelegate is the delegate we pass to the C-API as the function pointer.
        /// It has to be static or the garbage collector will delete it. 
        /// </summary>
        internal static DLLImports.ChgbranchDllDelegate DllDelegate = new DLLImports.ChgbranchDllDelegate(DispatchFromDll);

    }

    /// <summary>
    /// Calls from the chgbranch dll callback to XPRSprob.ChgbranchCallback
    /// </summary>
    internal sealed class ChgbranchDispatcherXPRSprob : ChgbranchDispatcher
    {
        /// <summary>
        /// reference to the delegate we're using for this callback
        /// </summary>
        internal ChgbranchCallback userDelegate;
        /// <summary>
        /// The users user object
        /// </summary>
        internal object userContext;

        /// <summary>
        /// Set up delegate, and context, for calls to the user's chgbranch callback
        /// </summary>
        /// <param name="del"></param>
        /// <param name="ctx"></param>
        internal ChgbranchDispatcherXPRSprob(ChgbranchCallback del, object ctx, XPRSobject userObj)
            : base(userObj)
        {
            // Dispatch reads the delegate and context fresh on each native call.
            userDelegate = del;
            userContext = ctx;
        }

        /// <summary>
        /// Convert args to correct format (XPRSprob from the dll's void*) and call user function
        /// </summary>
        protected override void Dispatch(IntPtr dll_cbprob, ref Int32 dll_p_entity, ref Int32 dll_p_up, ref Double dll_p_estdeg)
        {
            // Nothing may propagate out of this method into the native caller. Failures are
            // recorded and turned into an interrupt.
            try
            {
                // The wrapper lookup sits inside the try, so any failure here goes through the
                // same store-and-interrupt path.
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object ctx = userContext;
                // Copy each ref value into a local before the call, so the user delegate works on
                // copies. On a normal return, the copies are then written back.
                Int32 entity = dll_p_entity;
                Int32 up = dll_p_up;
                Double estdeg = dll_p_estdeg;
                userDelegate(prob, ctx, ref entity, ref up, ref estdeg);
                // Write the three outputs back only after the delegate returns, so a throwing
                // callback never leaves a half-updated set.
                dll_p_entity = entity;
                dll_p_up = up;
                dll_p_estdeg = estdeg;
            }
            catch (Exception exception)
            {
                // Store the exception first, then zero all three outputs, then interrupt. The
                // user's partial changes to entity, up and estdeg are never copied back.
                userObj.StoreCBException(exception);
                dll_p_entity = 0;
                dll_p_up = 0;
                dll_p_estdeg = 0;
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }

    /// <summary>
    /// Internal control logic for XPRSslpparsecm callbacks
    /// </summary>
    internal abstract class SLPParseFormulaDispatcher
    {
        /// <summary>
        /// Reference counter handle.  We keep this so we can release it once we've destroyed the callback from XPRSslpparsecm
        /// Initialised to IntPtr.Zero
        /// </summary>
        protected IntPtr refCounterHandle;
        /// <summary>
        /// Object the callback was added to.  Exceptions we catch will be stored there.
        /// </summary>
        protected readonly XPRSobject userObj;

        /// <summary>
        /// Subclasses should call out to here from their Dispatch() and implement any marshalling
        /// </summary>
        /// <remarks>All ref parameters are passed to and from the user callback
        /// Call XPRSinterrupt if an exception occurs
        /// </remarks>
        /// <param name="dll_prob">void *cbcontext passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_jcol">int jcol passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_irow">int irow passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_record">text &record passed into the dispatcher by the Xpress Optimizer for the user to modify</param>
        /// <param name="dll_iferror">int &iferror passed into the dispatcher by the Xpress Optimizer for the user to modify (or leave alone)</param>
        protected abstract void Dispatch(IntPtr dll_prob, Int32 dll_jcol, Int32 dll_irow, String dll_record, ref Int32 dll_iferror);

        internal SLPParseFormulaDispatcher(XPRSobject userObj)
        {
            // Zero is the sentinel for "no handle created yet".
            refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        /// <summary>
        /// Create a reference counter handle for us
        /// </summary>
        /// <remarks>This can only be done once.  Calling it again results in an exception</remarks>
        /// <returns>reference counter handle</returns>
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Only one handle per dispatcher. The field has to keep the exact handle given to
            // XPRSslpparsecm so that it can be released later.
            if (refCounterHandle != IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for SLPParseFormulaDispatcher");
            }

            return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }


        /// <summary>
        /// Accessor for refCounterHandle
        /// </summary>
        /// <returns>reference counter handle.  Creates a handle if none exists</returns>
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The first read creates the handle, and later reads return the same one.
                if (refCounterHandle == IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }

        /// <summary>
        /// This is the function that gets passed to the C-API as the callback.
        /// We dereference the vContext and call out to its Dispatch function
        /// </summary>
        private static
        void DispatchFromDll(
            IntPtr dll_prob,
            IntPtr dll_vContext,
            Int32 dll_jcol,
            Int32 dll_irow,
            String dll_record,
            ref Int32 dll_iferror)
        {
            // The context pointer comes back from native code and maps to this dispatcher through
            // the reference counter. A handle for any other type makes the cast throw before
            // Dispatch's try.
            SLPParseFormulaDispatcher dispatcher = (SLPParseFormulaDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            dispatcher.Dispatch(dll_prob,
                 dll_jcol,
                 dll_irow,
                 dll_record,
                 ref dll_iferror);
        }

        /// <summary>
        /// The DllDelegate is the delegate we pass to XPRSslpparsecm as the function pointer.
        /// It has to be static or the garbage collector will delete it. 
        /// </summary>
        internal static DLLImports.SLPParseFormulaDllDelegate DllDelegate = new DLLImports.SLPParseFormulaDllDelegate(DispatchFromDll);

    }

    /// <summary>
    /// Calls from the XPRSslpparsecm delegate to XPRSprob.SLPParseFormulaCallback
    /// </summary>
    internal sealed class SLPParseFormulaDispatcherXPRSprob : SLPParseFormulaDispatcher
    {
        /// <summary>
        /// reference to the delegate we're using for this callback
        /// </summary>
        internal SLPParseFormulaCallback userDelegate;
        /// <summary>
        /// The users user object
        /// </summary>
        internal object userContext;

        /// <summary>
        /// Set up delegate, and context, for calls to the user's callback
        /// </summary>
        /// <param name="del"></param>
        /// <param name="ctx"></param>
        internal SLPParseFormulaDispatcherXPRSprob(SLPParseFormulaCallback del, object ctx, XPRSobject userObj)
            : base(userObj)
        {
            // Dispatch reads the delegate and context fresh on each native call.
            userDelegate = del;
            userContext = ctx;
        }

        /// <summary>
        /// Convert args to correct format (XPRSprob from the dll's void*) and call user function
        /// </summary>
        /// <remarks>All ref parameters are passed to and from the user callback
        /// </remarks>
        /// <param name="dll_prob">void *cbcontext passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_jcol">int jcol passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_irow">int irow passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_record">text &record passed into the dispatcher by the Xpress Optimizer for the user to modify</param>
        /// <param name="dll_iferror">int &iferror passed into the dispatcher by the Xpress Optimizer for the user to modify (or leave alone)</param>
        protected override
        void Dispatch(
            IntPtr dll_prob,
            Int32 dll_jcol,
            Int32 dll_irow,
            String dll_record,
            ref Int32 dll_iferror)
        {
            // Nothing may propagate out of this method into the native caller. Failures are
            // recorded and turned into an interrupt.
            try
            {
                // Get the parameters to the user callback
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
                object ctx = userContext;
                // jcol and irow are plain inputs. They are copied only so that the call matches
                // the user delegate's signature.
                Int32 jcol = dll_jcol;
                Int32 irow = dll_irow;
                String record = dll_record;
                Int32 iferror = dll_iferror;

                // Call the user callback
                userDelegate(prob,
                            ctx,
                            jcol,
                            irow,
                            record,
                            ref iferror);

                // Set the parameters after the user callback
                dll_iferror = iferror;
            }
            catch (Exception exception)
            {
                // Only iferror is reset here. record was never written back, even on success.
                userObj.StoreCBException(exception);
                dll_iferror = 0;
                DLLImports.XPRSinterrupt(dll_prob, 7);
            }
        }
    }

    /// <summary>
    /// Internal control logic for XPRSslpparsecm callbacks
    /// </summary>
    internal abstract class SLPParseDataDispatcher
    {
        /// <summary>
        /// Reference counter handle.  We keep this so we can release it once we've destroyed the callback from XPRSslpparsecm
        /// Initialised to IntPtr.Zero
        /// </summary>
        protected IntPtr refCounterHandle;
        /// <summary>
        /// Object the callback was added to.  Exceptions we catch will be stored there.
        /// </summary>
        protected readonly XPRSobject userObj;

        /// <summary>
        /// Subclasses should call out to here from their Dispatch() and implement any marshalling
        /// </summary>
        /// <remarks>All ref parameters are passed to and from the user callback
        /// Call XPRSinterrupt if an exception occurs
        /// </remarks>
        /// <param name="dll_prob">void *cbcontext passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_type">text type passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_setname">text setname passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_jcol">int jcol passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_irow">int irow passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_record">text &record passed into the dispatcher by the Xpress Optimizer for the user to modify</param>
        /// <param name="dll_iferror">int &iferror passed into the dispatcher by the Xpress Optimizer for the user to modify (or leave alone)</param>
        protected abstract
        void Dispatch(
            IntPtr dll_prob,
            String dll_type,
            String dll_setname,
            Int32 dll_jcol,
            Int32 dll_irow,
            String dll_record,
            ref Int32 dll_iferror);

        internal SLPParseDataDispatcher(XPRSobject userObj)
        {
            // Zero is the sentinel for "no handle created yet".
            refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        /// <summary>
        /// Create a reference counter handle for us
        /// </summary>
        /// <remarks>This can only be done once.  Calling it again results in an exception</remarks>
        /// <returns>reference counter handle</returns>
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Only one handle per dispatcher. The field has to keep the exact handle given to
            // XPRSslpparsecm so that it can be released later.
            if (refCounterHandle != IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for SLPParseDataDispatcher");
            }

            return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }


        /// <summary>
        /// Accessor for refCounterHandle
        /// </summary>
        /// <returns>reference counter handle.  Creates a handle if none exists</returns>
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The first read creates the handle, and later reads return the same one.
                if (refCounterHandle == IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }

        /// <summary>
        /// This is the function that gets passed to the C-API as the callback.
        /// We dereference the vContext and call out to its Dispatch function
        /// </summary>
        private static
        void DispatchFromDll(
            IntPtr dll_prob,
            IntPtr dll_vContext,
            String dll_type,
            String dll_setname,
            Int32 dll_jcol,
            Int32 dll_irow,
            String dll_record,
            ref Int32 dll_iferror)
        {
            // The same lookup as the formula dispatcher. The handle must belong to an
            // SLPParseDataDispatcher.
            SLPParseDataDispatcher dispatcher = (SLPParseDataDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            dispatcher.Dispatch(dll_prob,
                 dll_type,
                 dll_setname,
                 dll_jcol,
                 dll_irow,
                 dll_record,
                 ref dll_iferror);
        }

        /// <summary>
        /// The DllDelegate is the delegate we pass to XPRSslpparsecm as the function pointer.
        /// It has to be static or the garbage collector will delete it. 
        /// </summary>
        internal static DLLImports.SLPParseDataDllDelegate DllDelegate = new DLLImports.SLPParseDataDllDelegate(DispatchFromDll);

    }

    /// <summary>
    /// Calls from the XPRSslpparsecm delegate to XPRSprob.SLPParseDataCallback
    /// </summary>
    internal sealed class SLPParseDataDispatcherXPRSprob : SLPParseDataDispatcher
    {
        /// <summary>
        /// reference to the delegate we're using for this callback
        /// </summary>
        internal SLPParseDataCallback userDelegate;
        /// <summary>
        /// The users user object
        /// </summary>
        internal object userContext;

        /// <summary>
        /// Set up delegate, and context, for calls to the user's callback
        /// </summary>
        /// <param name="del"></param>
        /// <param name="ctx"></param>
        internal SLPParseDataDispatcherXPRSprob(SLPParseDataCallback del, object ctx, XPRSobject userObj)
            : base(userObj)
        {
            // Dispatch reads the delegate and context fresh on each native call.
            userDelegate = del;
            userContext = ctx;
        }

        /// <summary>
        /// Convert args to correct format (XPRSprob from the dll's void*) and call user function
        /// </summary>
        /// <remarks>All ref parameters are passed to and from the user callback
        /// </remarks>
        /// <param name="dll_prob">void *cbcontext passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_type">text type passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_setname">text setname passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_jcol">int jcol passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_irow">int irow passed into the dispatcher by the Xpress Optimizer</param>
        /// <param name="dll_record">text &record passed into the dispatcher by the Xpress Optimizer for the user to modify</param>
        /// <param name="dll_iferror">int &iferror passed into the dispatcher by the Xpress Optimizer for the user to modify (or leave alone)</param>
        protected override
        void Dispatch(
            IntPtr dll_prob,
            String dll_type,
            String dll_setname,
            Int32 dll_jcol,
            Int32 dll_irow,
            String dll_record,
            ref Int32 dll_iferror)
        {
            // Nothing may propagate out of this method into the native caller. Failures are
            // recorded and turned into an interrupt.
            try
            {
                // Get the parameters to the user callback
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
                object ctx = userContext;
                // All string and int inputs are passed through unchanged. Only iferror is copied
                // back to the optimizer afterwards.
                String type = dll_type;
                String setname = dll_setname;
                Int32 jcol = dll_jcol;
                Int32 irow = dll_irow;
                String record = dll_record;
                Int32 iferror = dll_iferror;

                // Call the user callback
                userDelegate(prob,
                            ctx,
                            type,
                            setname,
                            jcol,
                            irow,
                            record,
                            ref iferror);

                // Set the parameters after the user callback
                dll_iferror = iferror;
            }
            catch (Exception exception)
            {
                // The same failure rule as the formula dispatcher: store the exception, report
                // iferror as 0, then interrupt the optimizer.
                userObj.StoreCBException(exception);
                dll_iferror = 0;
                DLLImports.XPRSinterrupt(dll_prob, 7);
            }
        }
    }
}

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Optimizer
{
    /// <summary>
    /// Class representing the entire Xpress-Optimizer system environment
    /// </summary>
    /// <remarks>
    /// The XPRS class is the top-level environment from which all Xpress-Optimizer operations are performed. It maintains overall status and allows for global control commands.
    /// The XPRS class is primarily used to spawn new instances of the XPRSprob class
    /// </remarks>
    public class XPRS : IDisposable
    {
        /// <summary>
        /// Used to specify double values that should be converted using XPRSPLUSINFINITY
        /// <example>XPRSprob prob.setControl(XPRS.OBJRHS, xprs.PLUSINFINITY);</example>
        /// <remarks>You should only use this with real-valued controls.</remarks>
        /// </summary>
        public const double PLUSINFINITY = (1.0e+20);
        /// <summary>
        /// Used to specify double values that should be converted using XPRSMINUSINFINITY
        /// <example>XPRSprob prob.setControl(XPRS.OBJRHS, xprs.MINUSINFINITY);</example>
        /// <remarks>You should only use this with real-valued controls.</remarks>
        /// </summary>
        public const double MINUSINFINITY = (-1.0e+20);
        /// <summary>
        /// Used to specify integer values that should be converted using XPRSMAXINT
        /// <example>XPRSprob prob.setControl(XPRS.DEFAULTALG, xprs.MAXINT);</example>
        /// <remarks>You should only use this with integer-valued controls, and only within 32-bit integer platforms</remarks>
        /// </summary>
        public const int MAXINT = 2147483647;

        /// <summary>Xpress major version.</summary>
        public const int XPVERSION = 47;
        /// <summary>Xpress minor version.</summary>
        public const int XPVERSION_MINOR = 1;
        /// <summary>Xpress build version.</summary>
        public const int XPVERSION_BUILD = 1;
        /// <summary>Xpress combined version.</summary>
        public const int XPVERSION_FULL = 470101;
        /// <summary>Used internally to verify the correct version of the library has been loaded</summary>
        internal const string XPRS_VERSION_MAJOR = "47";
        /// <summary>Used internally to verify the correct version of the library has been loaded</summary>
        internal const string XPRS_VERSION_MINOR = "01";
        /// <summary>Used internally to verify the correct version of the library has been loaded</summary>
        internal const string XPRS_VERSION_RELEASE = "01";

        /// <summary>Reasons passed to XPRSinterrupt</summary>
        internal static class InterruptReason
        {
            /// <summary>A callback raised an exception (StopType.GenericError)</summary>
            internal const int CALLBACKERROR = (int)StopType.GenericError;
        }

        /// <summary>
        /// globenv is non-null only between a successful first Init and the final Free, and it is
        /// only set or cleared under XPRS_INIT_SYNC_OBJECT.
        /// </summary>
        private static XPRSglobalenv globenv = null;
        /// <summary>
        /// The counter keeps user contexts that are still referenced by registered dispatcher
        /// callbacks alive. It is null whenever the library is not initialised.
        /// </summary>
        internal static ReferenceCounter CbDispatchersRefCounter = null;

        /// <summary>
        /// This is the lock shared by Init and Free for all static initialisation state.
        /// </summary>
        internal static object XPRS_INIT_SYNC_OBJECT = new object();
        private static int InitCount = 0;

        /// <summary>
        /// These delegates live in static fields so they stay reachable for as long as native code
        /// may call them. If the garbage collector reclaimed one, the library would call through a
        /// dead pointer.
        /// </summary>
        internal static DLLImports.ObjectDestroyedDllDelegate object_destroyed_callback_delegate = new DLLImports.ObjectDestroyedDllDelegate(object_destroyed_callback);
        internal static DLLImports.CallbackAddedDllDelegate user_callback_added_callback_delegate = new DLLImports.CallbackAddedDllDelegate(user_callback_added_callback);
        internal static DLLImports.CallbackRemovedDllDelegate user_callback_removed_callback_delegate = new DLLImports.CallbackRemovedDllDelegate(user_callback_removed_callback);

        private int disposed = 0;

        /// <summary>
        /// Constructor for the XPRS class
        /// </summary>
        /// <remarks>This function will invoke the XPRS.Init() to initialise Xpress.
        /// If you wish to control the initialisation and termination of Xpress-Optimizer deal with the XPRS class directly then use the Init() function to initialise the XPRS class and the Free() function to free the resources.</remarks>
        public XPRS(string path = null)
        {
            // Each instance takes one Init reference. Its Dispose releases that reference through
            // Free, so the library stays up until every instance and every explicit Init has been
            // matched.
            Init(path);
        }

        /// <summary>
        /// Implements the IDisposable interface, but is not the default constructor
        /// Calls the Dispose(bool disposing) function with a value of true
        /// </summary> 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The Dispose() function sets up managed and unmanaged resources for garbage collection. It calls an internal Free() function to terminate the Xpress-Optimizer environment.
        /// Calling the Dispose function on the XPRS class is equivalent to calling Free()
        /// <example>prob.Dispose()</example>
        /// </summary>
        /// <remarks>It is not necessary to call this function directly unless you which to manually control the deallocation of Xpress-Optimizer resources.</remarks>
        /// <param name="disposing">Boolean flag.
        /// If true this function is called from the default IDisposable constructor.
        /// If false this function is called from a finaliser
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Interlocked.Exchange makes only the first Dispose on an instance, even from racing
            // threads, call Free. Releasing twice would take the shared count down for some other
            // holder. The flag is an int because Interlocked.Exchange works on int, not bool.
            if (Interlocked.Exchange(ref disposed, 1) != 0)
            {
                // This object has already been disposed of
                return;
            }
            Free();
        }

        /// <summary>
        /// Invoke functions in the XPRSglobalenv class
        /// </summary>
        internal static XPRSglobalenv GetGlobalEnvironment()
        {
            // Before Init or after Free there is no environment, so each call wraps a zero handle
            // in a new object instead of returning null. Callers never need a null check, but the
            // native call gets a zero handle.
            if (globenv != null)
                return globenv;
            else
            {
                return new XPRSglobalenv(IntPtr.Zero);
            }
        }

        /// <summary>Initialise the Xpress-Optimizer environment.</summary>
        /// <remarks>
        /// The Init() constructor is analogous to the XPRSinit() function in the standalone Xpress-Optimizer library.
        /// If you wish to explicitly control the intialisation and termination of Xpress-Optimizer then do not use the automatic initialisation in the XPRS class.
        /// Instead deal directly with the XPRS class and use Init() to initialise the XPRS class and Free() to free the resources.
        /// Create an instance of the XPRS class. Then call Init() and Free() on the XPRS class to initialise and terminate the Xpress-Optimizer environment.
        /// </remarks>
        public static int Init(string path)
        {
            // One lock covers InitCount, globenv and CbDispatchersRefCounter, so concurrent Init
            // and Free calls cannot interleave their setup and teardown.
            lock (XPRS_INIT_SYNC_OBJECT)
            {
                if (InitCount == 0)
                {
                    // A fresh counter is made on every first-time initialisation, before the
                    // native handlers that use it are registered.
                    CbDispatchersRefCounter = new ReferenceCounter();

                    //Initialise the library
                    int rc = DLLImports.XPRSinit(path);
                    switch (rc)
                    {
                        // 0 and 32 both count as a successful start. Any other code throws with
                        // the licence error text, and InitCount stays 0 so the next Init tries
                        // again.
                        case 0:
                        case 32:
                            // The count is raised before the version check on purpose. On a
                            // mismatch, Free then sees a count of 1, does the full teardown, and
                            // brings the count back to 0.
                            InitCount++;
                            globenv=new XPRSglobalenv();

                            // Version check
                            Regex version_regex = new Regex("^(\\d+)\\.(\\d+)\\.(\\d+)$");
                            // If the version string is not exactly three dot-separated numbers,
                            // the check is skipped and initialisation carries on.
                            Match m = version_regex.Match(GetVersion());
                            if (m.Success)
                            {
                                // Only major and minor are compared, and as text, so the digits
                                // must match exactly. For example "47.01.01" passes with major
                                // "47" and minor "01", while a minor of "1" would not equal "01".
                                if (!m.Groups[1].ToString().Equals(XPRS_VERSION_MAJOR) ||
                                    !m.Groups[2].ToString().Equals(XPRS_VERSION_MINOR))
                                    {

                                        //...destroy the globenv and calls XPRSfree()...
                                        globenv=null;
                                        // Free runs while the lock is held; the lock is re-entrant
                                        // for the same thread, so this does not deadlock. After
                                        // the teardown InitCount is 0, so a later Init starts from
                                        // scratch.
                                        Free();

                                        throw new XPRSException(string.Format("Version mismatch; xprs.dll is version {0}.{1} while xprsdn.dll is version {2}.{3} - please use xprs.dll and xprsdn.dll from same Xpress-MP installation",
                                            m.Groups[1].ToString(), m.Groups[2].ToString(), XPRS_VERSION_MAJOR, XPRS_VERSION_MINOR
                                            ));
                                    }
                            }

                            //Add handlers that track added and removed callbacks and destroyed objects
                            if (DLLImports.XPRS_ge_addcbuser_callback_added(user_callback_added_callback_delegate, IntPtr.Zero, MAXINT) != 0)
                                throw new XPRSException("Unexpected failure from XPRS_ge_setcbuser_callback_changed");

                            if (DLLImports.XPRS_ge_addcbuser_callback_removed(user_callback_removed_callback_delegate, IntPtr.Zero, MAXINT) != 0)
                                throw new XPRSException("Unexpected failure from XPRS_ge_setcbuser_callback_changed");

                            if (DLLImports.XPRS_ge_addcbobject_destroyed(object_destroyed_callback_delegate, IntPtr.Zero, MAXINT) != 0)
                                throw new XPRSException("Unexpected failure from XPRS_ge_setcbobject_destroyed");

                            // The raw success code goes back to the caller, so 0 and 32 can still
                            // be told apart.
                            return rc;
                        default:
                            throw new XPRSException(GetLicErrMsg());
                    }
                }
                else
                {
                    // Once initialised, later calls only raise the count, and their path argument
                    // has no effect.
                    InitCount++;
                    return 0;
                }
            }
        }

        /// <summary>
        /// Initialise the Xpress-Optimizer environment.
        /// </summary>
        public static int Init()
        {
            return Init(null);
        }

        /// <summary>
        /// Free the Xpress-Optimizer environment.
        /// </summary>
        public static void Free()
        {
            lock (XPRS_INIT_SYNC_OBJECT)
            {
                // Full teardown happens only when this call releases the last reference. With two
                // Init calls, the first Free only drops the count from 2 to 1.
                if (InitCount <= 1)
                {
                    //Destroy all XPRSobject instances.
                    XPRSobject.destroyAllUserObjects();

                    //Remove the callback handlers
                    DLLImports.XPRS_ge_removecbuser_callback_added(user_callback_added_callback_delegate, IntPtr.Zero);
                    DLLImports.XPRS_ge_removecbobject_destroyed(object_destroyed_callback_delegate, IntPtr.Zero);

                    //Destroy globenv
                    globenv = null;

                    //Free the library
                    int rc = DLLImports.XPRSfree();
                    // If XPRSfree fails, the exception leaves before the count is decremented, and
                    // the dispatcher counter is kept.
                    if (rc != 0)
                        throw new XPRSException("XPRSfree failed with " + rc.ToString());
                    else
                    {
                        // Clear drops every tracked context at once, because no further added or
                        // removed notifications can arrive after XPRSfree.
                        CbDispatchersRefCounter.Clear();
                        CbDispatchersRefCounter = null;
                    }
                }

                // The count is lowered only while it is positive, so extra Free calls never take
                // it below zero.
                if (InitCount > 0)
                    InitCount--;
            }
        }

        /// <summary>
        /// Set the verbosity of a license error message
        /// </summary>
        /// <remarks>dcode: 0=silent; 1=minimal; 2=report user kind, max problem size, etc.  In context of VB, dcode parameter must be a reference to an existing integer variable.</remarks>
        public static bool License(ref int dcode, ref string licmsg)
        {
            // The builder starts with the caller's licmsg text and has room for 512 characters,
            // and the same size is passed as the native buffer limit.
            StringBuilder str = new StringBuilder(licmsg, 512);

            int rc = DLLImports.XPRSlicense_witharraysizes(ref dcode, str, 512);
            // 0, 16 and 32 all return normally and copy the message back into licmsg. Only 16
            // makes the result false. Any other code throws with the licence error message.
            switch (rc)
            {
                case 0:
                case 16:
                case 32:
                    licmsg = str.ToString();
                    return rc != 16;
                default:
                    throw new XPRSException(GetLicErrMsg());
            }
        }

        /// <summary>
        /// Return the license error message
        /// </summary>
        public static int GetLicErrMsg(out string msg)
        {
            int maxbytes;
            // maxbytes is set inline to 1024 and passed as both the buffer size and the array
            // size, so the builder's capacity and the limit the native call sees are always the
            // same.
            StringBuilder str = new StringBuilder(maxbytes = 1024);
            int ret = DLLImports.XPRSgetlicerrmsg_witharraysizes(str, maxbytes, maxbytes);
            msg = str.ToString();
            // The native return code is handed back unchanged. The message is whatever the call
            // left in the buffer, even when the code is not 0.
            return ret;
        }

        /// <summary>
        /// Return the license error message
        /// </summary>
        public static string GetLicErrMsg()
        {
            string msg;
            GetLicErrMsg(out msg);
            return msg;
        }

        /// <summary>
        /// Returns true if the Optimizer library has been initialised
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                return InitCount > 0;
            }
        }

        // -----------------------------------------------------------------

        /// <summary>
        /// Removes an object from the object register
        /// <param name="globenv">the current global environment</param>
        /// <param name="vContext">the user context (ignored)</param>
        /// <param name="old_obj_pointer">the object pointer</param>
        /// <param name="was_user_object">dummy parameter to match the DLLImports.ObjectDestroyedDllDelegate declaration</param>
        /// </summary>
        private static void object_destroyed_callback(IntPtr globenv, IntPtr vContext, IntPtr old_obj_pointer, int was_user_object)
        {
            // was_user_object is ignored; every destroyed pointer is removed from the register,
            // whatever its kind.
            XPRSobject.removeObject(old_obj_pointer);
        }

        /// <summary>
        /// Adds a reference to a callback dispatcher function of a callback that has just been added
        /// <param name="globenv">the current global environment</param>
        /// <param name="vContext">the user context (ignored)</param>
        /// <param name="src_obj">the object to which the callback was added (ignored)</param>
        /// <param name="callback_name">the name of the callback function that was added (ignored)</param>
        /// <param name="new_function_pointer">the function pointer of the callback function that was added</param>
        /// <param name="new_user_context">the user context of the callback function that was added</param>
        /// </summary>
        private static void user_callback_added_callback(IntPtr globenv, IntPtr vContext, IntPtr src_obj, string callback_name, IntPtr new_function_pointer, IntPtr new_user_context)
        {
            // Only contexts paired with one of this wrapper's dispatchers are counted. The count
            // is keyed by user context, so a context registered several times stays referenced
            // until every registration has been removed.
            if (IsXPRSDNFuncPtr(new_function_pointer))
                CbDispatchersRefCounter.IncrementReferenceCount(new_user_context);
        }

        /// <summary>
        /// Releases a reference to a callback dispatcher function of a callback that has just been removed
        /// <param name="globenv">the current global environment</param>
        /// <param name="vContext">the user context (ignored)</param>
        /// <param name="src_obj">the object from which the callback was removed (ignored)</param>
        /// <param name="callback_name">the name of the callback function that was removed (ignored)</param>
        /// <param name="old_function_pointer">the function pointer of the callback function that was removed</param>
        /// <param name="old_user_context">the user context of the callback function that was removed</param>
        /// </summary>
        private static void user_callback_removed_callback(IntPtr globenv, IntPtr vContext, IntPtr src_obj, string callback_name, IntPtr old_function_pointer, IntPtr old_user_context)
        {
            // This must mirror the added handler exactly: the same pointer test and the same
            // context key. Otherwise counts for one context would drift up or down.
            if (IsXPRSDNFuncPtr(old_function_pointer))
                CbDispatchersRefCounter.DecrementReferenceCount(old_user_context);
        }

        // -----------------------------------------------------------------

        /// <summary>
        /// Adds a message handler callback which redirects messages to a textwriter
        /// <param name="w">where to redirect messages to (console or log file)</param>
        /// <returns>the delegate which was added as the message handler callback</returns>
        /// <remarks>Not for general use; this function is provided to simplify the development of example programs</remarks>
        /// </summary>
        public static MsgHandlerCallback AddMsgHandlerCallback(System.IO.TextWriter w)
        {
            // The created delegate is returned so the caller can later hand that same object to
            // RemoveMsgHandlerCallback; a different delegate would not match.
            MsgHandlerCallback cb = MsgHandlerToTextWriter.MakeMsgHandlerCallback(w);
            AddMsgHandlerCallback(cb, null);
            return cb;
        }

        /// <summary>
        /// Start recording optimization events to a log file
        /// <param name="path">log file path</param>
        /// <param name="cfgfilepath">cfg file path</param>
        /// <param name="flags">flags, must be 0</param>
        /// </summary>
        public static void StartRecord(string path, string cfgfilepath, int flags)
        {
            string _path = path;
            string _cfgfilepath = cfgfilepath;
            int _flags = flags;
            // The copies change nothing. The call gets the caller's values as given.
            int ret = DLLImports.XPRSstartrecord(_path, _cfgfilepath, _flags);
            if (ret != 0)
            {
                StringBuilder msg = new StringBuilder(1024);
                // On failure, the recording error text is read into a 1024-character buffer and
                // becomes the exception message.
                DLLImports.XPRSgetrecordingerrmsg_witharraysizes(msg, msg.Capacity, msg.Capacity);
                throw new XPRSException(msg.ToString());
            }
        }

        /// <summary>
        /// Start recording optimization events to a log file
        /// <param name="path">log file path</param>
        /// <param name="flags">flags, must be 0</param>
        /// </summary>
        public static void StartRecord(string path, int flags)
        {
            // This overload always passes an empty cfg path.
            string _cfgfilepath = "";
            StartRecord(path, _cfgfilepath, flags);
        }

        /// <summary>
        /// Start recording optimization events to a log file
        /// <param name="path">log file path</param>
        /// </summary>
        public static void StartRecord(string path)
        {
            // This overload uses an empty cfg path and flags 0, the only flag value the parameter
            // docs allow.
            string _cfgfilepath = "";
            int _flags = 0;
            StartRecord(path, _cfgfilepath, _flags);
        }

        /// <summary>
        /// Stop recording optimization events to a log file
        /// </summary>
        public static void StopRecord()
        {
            if (DLLImports.XPRSstoprecord() != 0)
            {
                // The error path is the same as in StartRecord: the recording error text is read
                // into a 1024-character buffer and thrown.
                StringBuilder msg = new StringBuilder(1024);
                DLLImports.XPRSgetrecordingerrmsg_witharraysizes(msg, msg.Capacity, msg.Capacity);
                throw new XPRSException(msg.ToString());
            }
        }

        // -----------------------------------------------------------------

        /// <summary>
        /// Check the license for all products and activate the first product which is available (but not all)
        /// </summary>
        /// <param name="p_notyet">set to true if all the needed licenses are available but the availability dates have not been reached yet, set false otherwise</param>
        internal static void BeginLicensing(out bool p_notyet)
        {
            XPRSglobalenv.BeginLicensing(out p_notyet);
        }

        /// <summary>
        /// Check the license for all products and activate the first product which is available (but not all)
        /// <return>true if all the needed licenses are available but their availability dates have not been reached yet</return>
        /// </summary> */
        public static bool BeginLicensing()
        {
            // The out-parameter form is wrapped so callers get the flag as a return value.
            bool notyet;
            BeginLicensing(out notyet);
            return notyet;
        }

        /// <summary>
        /// Release all the resources used to manage the licenses
        /// </summary>
        public static void EndLicensing()
        {
            XPRSglobalenv.EndLicensing();
        }

        /// <summary>
        /// Set whether the optimizer library should perform extended argument checking
        /// </summary>
        /// <param name="checkedmode">whether the optimizer library should perform extended argument checking</param>
        /// <remarks>An exception containing an error message describing the problem will be thrown if a problem is detected</remarks>
        public static void SetCheckedMode(bool checkedmode)
        {
            GetGlobalEnvironment().SetCheckedMode(checkedmode);
        }

        /// <summary>
        /// Retrieve whether the optimizer library is performing extended argument checking
        /// </summary>
        /// <param name="p_checkedmode">set to true if the optimizer library is performing extended argument checking, set to false otherwise</param>
        public static void GetCheckedMode(out bool p_checkedmode)
        {
            GetGlobalEnvironment().GetCheckedMode(out p_checkedmode);
        }

        /// <summary>
        /// Retrieve whether the optimizer library is performing extended argument checking
        /// <return>true if the optimizer library is performing extended argument checking, false otherwise</return>
        /// </summary> */
        public static bool GetCheckedMode()
        {
            bool checkedmode;
            GetCheckedMode(out checkedmode);
            return checkedmode;
        }

        /// <summary>
        /// Get the version banner of the dynamic library
        /// </summary>
        /// <param name="banner">a string to hold the version banner</param>
        public static void GetBanner(out string banner)
        {
            GetGlobalEnvironment().GetBanner(out banner);
        }

        /// <summary>
        /// Get the version banner of the dynamic library
        /// <return>the version banner</return>
        /// </summary> */
        public static string GetBanner()
        {
            string ret;
            GetBanner(out ret);
            return ret;
        }

        /// <summary>
        /// Get the version string of the dynamic library
        /// </summary>
        /// <param name="banner">a string to hold the version string</param>
        internal static void GetGitBanner(out string banner)
        {
            GetGlobalEnvironment().GetGitBanner(out banner);
        }

        /// <summary>
        /// Get the dynamic library version number
        /// </summary>
        /// <param name="version">a string to hold the version number</param>
        public static void GetVersion(out string version)
        {
            // This goes to a static member of XPRSglobalenv rather than through
            // GetGlobalEnvironment; Init relies on it for the version check.
            XPRSglobalenv.GetVersion(out version);
        }

        /// <summary>
        /// Get the dynamic library version number
        /// <return>the version number</return>
        /// </summary> */
        public static string GetVersion()
        {
            string ret;
            GetVersion(out ret);
            return ret;
        }

        /// <summary>
        /// Get the decimal version numbers of the dynamic library
        /// </summary>
        /// <param name="p_major">reference to an int that will hold the XPRS_VER_MAJOR value</param>
        /// <param name="p_minor">reference to an int that will hold the XPRS_VER_MINOR value</param>
        /// <param name="p_build">reference to an int that will hold the XPRS_VER_BUILD value</param>
        public static void GetVersionNumbers(out int p_major, out int p_minor, out int p_build)
        {
            XPRSglobalenv.GetVersionNumbers(out p_major, out p_minor, out p_build);
        }

        /// <summary>
        /// Get the number of days remaining before the current licence expires
        /// </summary>
        /// <param name="p_daysleft">a reference to an integer to hold the remaining days before the current licence expires</param>
        public static void GetDaysLeft(out int p_daysleft)
        {
            GetGlobalEnvironment().GetDaysLeft(out p_daysleft);
        }

        /// <summary>
        /// Get the number of days remaining before the current licence expires
        /// <return>the number of days remaining before the current licence expires</return>
        /// </summary> */
        public static int GetDaysLeft()
        {
            int daysleft;
            GetDaysLeft(out daysleft);
            return daysleft;
        }

        /// <summary>
        /// Check availability of an individual feature licence
        /// </summary>
        /// <param name="feature">constant specifying which feature to query</param>
        /// <param name="p_status">a reference to an integer to return the status of the product</param>
        public static void FeatureQuery(string feature, out int p_status)
        {
            GetGlobalEnvironment().FeatureQuery(feature, out p_status);
        }

        /// <summary>
        /// Get the last recording error message
        /// <param name="msg">the current error message</param>
        /// </summary>
        internal static void GetRecordingErrorMessage(out string msg, int len)
        {
            XPRSglobalenv.GetRecordingErrorMessage(out msg, len);
        }

        /// <summary>
        /// Set whether or not the licensing system will make sure that a licence key can be processed on the current platform
        /// <param name="consistent">zero if the consistency check is disabled, non-zero otherwise</param>
        /// </summary>
        [Obsolete("Obsolete since version 47.00")]
        public static void SetArchConsistency(int consistent)
        {
            GetGlobalEnvironment().SetArchConsistency(consistent);
        }

        /// <summary>
        /// Set whether diagnostic / trace output is sent to stdout for debugging
        /// <param name="debugmode">0 to disable debug streams, non-zero to enable debug streams</param>
        /// </summary>
        public static void SetDebugMode(int debugmode)
        {
            GetGlobalEnvironment().SetDebugMode(debugmode);
        }

        /// <summary>
        /// Retrieve whether diagnostic / trace output is sent to stdout for debugging
        /// <param name="p_debugmode">a reference to an integer to hold the current debugging status</param>
        /// </summary>
        public static void GetDebugMode(out int p_debugmode)
        {
            GetGlobalEnvironment().GetDebugMode(out p_debugmode);
        }

        /// <summary>
        /// Get the last error message
        /// <param name="p_msgcode">a reference to an integer to contain the current message identifier</param>
        /// <param name="msg">the current error message</param>
        /// </summary>
        internal static void GetLastError(out int p_msgcode, out string msg, int maxbytes, out int p_nbytes)
        {
            GetGlobalEnvironment().GetLastError(out p_msgcode, out msg, maxbytes, out p_nbytes);
        }

        /// <summary>
        /// Get the last error message
        /// <return>the most recent error message passed to Dispatcher.errMsg()</return>
        /// </summary> */
        public static string GetLastError()
        {
            // The message is capped at 2048 bytes, and the code and byte count are thrown away;
            // the overload below keeps the code.
            string msg; int p_msgcode = 0; int maxbytes = 2048; int p_nbytes = 0;
            GetLastError(out p_msgcode, out msg, maxbytes, out p_nbytes);
            return msg;
        }

        /// <summary>
        /// Get the last error message
        /// <param name="p_msgcode">a reference to an integer to contain the current message identifier</param>
        /// <return>the most recent error message passed to Dispatcher.errMsg()</return>
        /// </summary>*/
        public static string GetLastError(out int p_msgcode)
        {
            string msg; int maxbytes = 2048; int p_nbytes = 0;
            GetLastError(out p_msgcode, out msg, maxbytes, out p_nbytes);
            return msg;
        }

        /// <summary>
        /// Set whether the Optimizer is allowed to use multiple threads during optimization
        /// <param name="allow">the form of parallel algorithms that the Optimizer is allowed to use</param>
        /// </summary>
        public static void SetComputeAllowed(AllowCompute allow)
        {
            GetGlobalEnvironment().SetComputeAllowed(allow);
        }

        /// <summary>
        /// Determine whether the Optimizer is allowed to use multiple threads during optimization
        /// <param name="p_allow">a reference to an integer to hold the current setting</param>
        /// </summary>
        internal static void GetComputeAllowed(out AllowCompute p_allow)
        {
            GetGlobalEnvironment().GetComputeAllowed(out p_allow);
        }

        /// <summary>
        /// Determine whether the Optimizer is allowed to use multiple threads during optimization
        /// <return>the value of the XPRS_COMPUTEALLOWED control parameter</return>
        /// </summary> */
        public static AllowCompute GetComputeAllowed()
        {
            AllowCompute p_allow;
            GetComputeAllowed(out p_allow);
            return p_allow;
        }

        /// <summary>
        /// Get the banner for the NLP library
        /// <param name="banner">the banner is returned here</param>
        /// </summary> */
        internal static void NlpGetBanner(out string banner)
        {
            GetGlobalEnvironment().NlpGetBanner(out banner);
        }

        /// <summary>
        /// This holds the cached set of dispatcher pointers; see IsXPRSDNFuncPtr.
        /// </summary>
        private static Hashtable XPRSDNFuncPtrs = null;

        /// <summary>
        /// Add a callback function triggered when a user callback is added
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.usercallbackaddedCallback which corresponds to the cb parameter</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddUserCallbackAddedCallback(CallbackAddedCallback cb, object data, int priority)
        {
            GetGlobalEnvironment().AddUserCallbackAddedCallback(cb, data, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is added
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.usercallbackaddedCallback which corresponds to the cb parameter</param>
        /// </summary>
        internal static void AddUserCallbackAddedCallback(CallbackAddedCallback cb, object data)
        {
            GetGlobalEnvironment().AddUserCallbackAddedCallback(cb, data);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is added
        /// <param name="cb">the callback function to be added</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddUserCallbackAddedCallback(CallbackAddedCallback cb, int priority)
        {
            GetGlobalEnvironment().AddUserCallbackAddedCallback(cb, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is added
        /// <param name="cb">the callback function to be added</param>
        /// </summary>
        internal static void AddUserCallbackAddedCallback(CallbackAddedCallback cb)
        {
            GetGlobalEnvironment().AddUserCallbackAddedCallback(cb);
        }

        /// <summary>
        /// Remove a callback function triggered when a user callback is added
        /// <param name="cb">the callback function to be removed</param>
        /// </summary>
        internal static void RemoveUserCallbackAddedCallback(CallbackAddedCallback cb)
        {
            GetGlobalEnvironment().RemoveUserCallbackAddedCallback(cb);
        }

        /// <summary>
        /// Remove all callback functions triggered when a user callback is added
        /// </summary>
        internal static void RemoveUserCallbackAddedCallbacks()
        {
            GetGlobalEnvironment().RemoveUserCallbackAddedCallbacks();
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is removed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.usercallbackremovedCallback which corresponds to the cb parameter</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, object data, int priority)
        {
            GetGlobalEnvironment().AddUserCallbackRemovedCallback(cb, data, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is removed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.usercallbackremovedCallback which corresponds to the cb parameter</param>
        /// </summary>
        internal static void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, object data)
        {
            GetGlobalEnvironment().AddUserCallbackRemovedCallback(cb, data);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is removed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, int priority)
        {
            GetGlobalEnvironment().AddUserCallbackRemovedCallback(cb, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a user callback is removed
        /// <param name="cb">the callback function to be added</param>
        /// </summary>
        internal static void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb)
        {
            GetGlobalEnvironment().AddUserCallbackRemovedCallback(cb);
        }

        /// <summary>
        /// Remove a callback function triggered when a user callback is removed
        /// <param name="cb">the callback function to be removed</param>
        /// </summary>
        internal static void RemoveUserCallbackRemovedCallback(CallbackRemovedCallback cb)
        {
            GetGlobalEnvironment().RemoveUserCallbackRemovedCallback(cb);
        }

        /// <summary>
        /// Remove all callback functions triggered when a user callback is removed
        /// </summary>
        internal static void RemoveUserCallbackRemovedCallbacks()
        {
            GetGlobalEnvironment().RemoveUserCallbackRemovedCallbacks();
        }

        /// <summary>
        /// Add a callback function triggered when a automanaged object is destroyed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.objectdestroyedCallback which corresponds to the cb parameter</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, object data, int priority)
        {
            GetGlobalEnvironment().AddObjectDestroyedCallback(cb, data, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a automanaged object is destroyed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.objectdestroyedCallback which corresponds to the cb parameter</param>
        /// </summary>
        internal static void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, object data)
        {
            GetGlobalEnvironment().AddObjectDestroyedCallback(cb, data);
        }

        /// <summary>
        /// Add a callback function triggered when a automanaged object is destroyed
        /// <param name="cb">the callback function to be added</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, int priority)
        {
            GetGlobalEnvironment().AddObjectDestroyedCallback(cb, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a automanaged object is destroyed
        /// <param name="cb">the callback function to be added</param>
        /// </summary>
        internal static void AddObjectDestroyedCallback(ObjectDestroyedCallback cb)
        {
            GetGlobalEnvironment().AddObjectDestroyedCallback(cb);
        }

        /// <summary>
        /// Remove a callback function triggered when a automanaged object is destroyed
        /// <param name="cb">the callback function to be removed</param>
        /// </summary>
        internal static void RemoveObjectDestroyedCallback(ObjectDestroyedCallback cb)
        {
            GetGlobalEnvironment().RemoveObjectDestroyedCallback(cb);
        }

        /// <summary>
        /// Remove all callback functions triggered when a automanaged object is destroyed
        /// </summary>
        internal static void RemoveObjectDestroyedCallbacks()
        {
            GetGlobalEnvironment().RemoveObjectDestroyedCallbacks();
        }

        /// <summary>
        /// Add a callback function triggered when a thread event occurs
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned to the callback when it is called</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddThreadEventCallback(ThreadEventCallback cb, object data, int priority)
        {
            GetGlobalEnvironment().AddThreadEventCallback(cb, data, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a thread event occurs
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned to the callback when it is called</param>
        /// </summary>
        internal static void AddThreadEventCallback(ThreadEventCallback cb, object data)
        {
            GetGlobalEnvironment().AddThreadEventCallback(cb, data);
        }

        /// <summary>
        /// Add a callback function triggered when a thread event occurs
        /// <param name="cb">the callback function to be added</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        internal static void AddThreadEventCallback(ThreadEventCallback cb, int priority)
        {
            GetGlobalEnvironment().AddThreadEventCallback(cb, priority);
        }

        /// <summary>
        /// Add a callback function triggered when a thread event occurs
        /// <param name="cb">the callback function to be added</param>
        /// </summary>
        internal static void AddThreadEventCallback(ThreadEventCallback cb)
        {
            GetGlobalEnvironment().AddThreadEventCallback(cb);
        }

        /// <summary>
        /// Remove a callback function triggered when a thread event occurs
        /// <param name="cb">the callback function to be removed</param>
        /// </summary>
        internal static void RemoveThreadEventCallback(ThreadEventCallback cb)
        {
            GetGlobalEnvironment().RemoveThreadEventCallback(cb);
        }

        /// <summary>
        /// Remove all callback functions triggered when a thread event occurs
        /// </summary>
        internal static void RemoveThreadEventCallbacks()
        {
            GetGlobalEnvironment().RemoveThreadEventCallbacks();
        }

        // ------------------------ message handler callbacks ------------------------------------

        /// <summary>
        /// Add a callback function to handle messages generated by a XPRS function
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.MsgHandlerCallback which corresponds to the cb parameter</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        public static void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority)
        {
            GetGlobalEnvironment().AddMsgHandlerCallback(cb, data, priority);
        }

        /// <summary>
        /// Add a callback function to handle messages generated by a XPRS function
        /// <param name="cb">the callback function to be added</param>
        /// <param name="data">a reference to a data structure which will be returned by xprs.MsgHandlerCallback which corresponds to the cb parameter</param>
        /// </summary>
        public static void AddMsgHandlerCallback(MsgHandlerCallback cb, object data)
        {
            GetGlobalEnvironment().AddMsgHandlerCallback(cb, data);
        }

        /// <summary>
        /// Add a callback function to handle messages generated by a XPRS function
        /// <param name="cb">the callback function to be added</param>
        /// <param name="priority">the order in which the callback will be called when multiple callbacks are present - highest priorities go first</param>
        /// </summary>
        public static void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority)
        {
            GetGlobalEnvironment().AddMsgHandlerCallback(cb, priority);
        }

        /// <summary>
        /// Add a callback function to handle messages generated by a XPRS function
        /// <param name="cb">the callback function to be added</param>
        /// </summary>
        public static void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            GetGlobalEnvironment().AddMsgHandlerCallback(cb);
        }

        /// <summary>
        /// Remove a callback function to handle messages generated by a XPRS function
        /// <param name="cb">the callback function to be removed</param>
        /// </summary>
        public static void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            GetGlobalEnvironment().RemoveMsgHandlerCallback(cb);
        }

        /// <summary>
        /// Remove all callback functions to handle messages generated by a XPRS function
        /// </summary>
        public static void RemoveMsgHandlerCallbacks()
        {
            GetGlobalEnvironment().RemoveMsgHandlerCallbacks();
        }

        // ------------ interop-based check whether a given function pointer is one of this library's own dispatchers ------------

        internal static bool IsXPRSDNFuncPtr(IntPtr fptr)
        {
            // The table of this wrapper's own native dispatcher pointers is built lazily on first
            // use and then kept for the rest of the process, since Free never resets it. It lets
            // the added and removed handlers tell callbacks registered through this wrapper apart
            // from callbacks other code put on the library, whose user contexts are not reference
            // counted here.
            if (XPRSDNFuncPtrs == null)
            {
                System.Collections.Hashtable funcPtrs = new System.Collections.Hashtable();
                IntPtr functionPtr0;
                {
                    // Each block asks the library for the native pointer it uses for one
                    // marshalled dispatcher delegate. Any non-zero code aborts the build.
                    // Hashtable.Add throws ArgumentException on a duplicate key, so every
                    // dispatcher must resolve to a distinct pointer.
                    int errcode = DLLImports.XPRSgetpointervalue_LplogDllDelegate(LplogDispatcher.DllDelegate, out functionPtr0);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr0, true);
                IntPtr functionPtr1;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MiplogDllDelegate(MiplogDispatcher.DllDelegate, out functionPtr1);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr1, true);
                IntPtr functionPtr2;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_CutlogDllDelegate(CutlogDispatcher.DllDelegate, out functionPtr2);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr2, true);
                IntPtr functionPtr3;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BarlogDllDelegate(BarlogDispatcher.DllDelegate, out functionPtr3);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr3, true);
                IntPtr functionPtr4;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_OptnodeDllDelegate(OptnodeDispatcher.DllDelegate, out functionPtr4);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr4, true);
                IntPtr functionPtr5;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_PrenodeDllDelegate(PrenodeDispatcher.DllDelegate, out functionPtr5);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr5, true);
                IntPtr functionPtr6;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_InfnodeDllDelegate(InfnodeDispatcher.DllDelegate, out functionPtr6);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr6, true);
                IntPtr functionPtr7;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NodecutoffDllDelegate(NodecutoffDispatcher.DllDelegate, out functionPtr7);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr7, true);
                IntPtr functionPtr8;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NodeDropDllDelegate(NodeDropDispatcher.DllDelegate, out functionPtr8);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr8, true);
                IntPtr functionPtr9;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_IntsolDllDelegate(IntsolDispatcher.DllDelegate, out functionPtr9);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr9, true);
                IntPtr functionPtr10;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_PreIntsolDllDelegate(PreIntsolDispatcher.DllDelegate, out functionPtr10);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr10, true);
                IntPtr functionPtr11;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MessageDllDelegate(MessageDispatcher.DllDelegate, out functionPtr11);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr11, true);
                IntPtr functionPtr12;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MipThreadDllDelegate(MipThreadDispatcher.DllDelegate, out functionPtr12);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr12, true);
                IntPtr functionPtr13;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MipThreadDestroyDllDelegate(MipThreadDestroyDispatcher.DllDelegate, out functionPtr13);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr13, true);
                IntPtr functionPtr14;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MsgHandlerDllDelegate(MsgHandlerDispatcher.DllDelegate, out functionPtr14);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr14, true);
                IntPtr functionPtr15;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BarIterationDllDelegate(BarIterationDispatcher.DllDelegate, out functionPtr15);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr15, true);
                IntPtr functionPtr16;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_PresolveDllDelegate(PresolveDispatcher.DllDelegate, out functionPtr16);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr16, true);
                IntPtr functionPtr17;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NewnodeDllDelegate(NewnodeDispatcher.DllDelegate, out functionPtr17);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr17, true);
                IntPtr functionPtr18;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MipSolEnumHandlerDllDelegate(MipSolEnumHandlerDispatcher.DllDelegate, out functionPtr18);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr18, true);
                IntPtr functionPtr19;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MseGetSolutionDiffDllDelegate(MseGetSolutionDiffDispatcher.DllDelegate, out functionPtr19);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr19, true);
                IntPtr functionPtr20;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_InputDllDelegate(InputDispatcher.DllDelegate, out functionPtr20);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr20, true);
                IntPtr functionPtr21;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_CallbackAddedDllDelegate(CallbackAddedDispatcher.DllDelegate, out functionPtr21);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr21, true);
                IntPtr functionPtr22;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_CallbackRemovedDllDelegate(CallbackRemovedDispatcher.DllDelegate, out functionPtr22);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr22, true);
                IntPtr functionPtr23;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_ObjectDestroyedDllDelegate(ObjectDestroyedDispatcher.DllDelegate, out functionPtr23);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr23, true);
                IntPtr functionPtr24;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_ThreadEventDllDelegate(ThreadEventDispatcher.DllDelegate, out functionPtr24);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr24, true);
                IntPtr functionPtr25;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_ChangeBranchObjectDllDelegate(ChangeBranchObjectDispatcher.DllDelegate, out functionPtr25);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr25, true);
                IntPtr functionPtr26;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_GapNotifyDllDelegate(GapNotifyDispatcher.DllDelegate, out functionPtr26);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr26, true);
                IntPtr functionPtr27;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_UserSolNotifyDllDelegate(UserSolNotifyDispatcher.DllDelegate, out functionPtr27);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr27, true);
                IntPtr functionPtr28;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_TreeStartDllDelegate(TreeStartDispatcher.DllDelegate, out functionPtr28);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr28, true);
                IntPtr functionPtr29;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_TreeSavingMemoryDllDelegate(TreeSavingMemoryDispatcher.DllDelegate, out functionPtr29);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr29, true);
                IntPtr functionPtr30;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_TreeSavedMemoryDllDelegate(TreeSavedMemoryDispatcher.DllDelegate, out functionPtr30);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr30, true);
                IntPtr functionPtr31;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NodeLPSolvedDllDelegate(NodeLPSolvedDispatcher.DllDelegate, out functionPtr31);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr31, true);
                IntPtr functionPtr32;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_ComputeRestartDllDelegate(ComputeRestartDispatcher.DllDelegate, out functionPtr32);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr32, true);
                IntPtr functionPtr33;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_StrongBranchSolveDllDelegate(StrongBranchSolveDispatcher.DllDelegate, out functionPtr33);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr33, true);
                IntPtr functionPtr34;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BeforeSolveDllDelegate(BeforeSolveDispatcher.DllDelegate, out functionPtr34);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr34, true);
                IntPtr functionPtr35;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BeforeObjectiveDllDelegate(BeforeObjectiveDispatcher.DllDelegate, out functionPtr35);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr35, true);
                IntPtr functionPtr36;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_AfterObjectiveDllDelegate(AfterObjectiveDispatcher.DllDelegate, out functionPtr36);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr36, true);
                IntPtr functionPtr37;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_AfterInvertDllDelegate(AfterInvertDispatcher.DllDelegate, out functionPtr37);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr37, true);
                IntPtr functionPtr38;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_CheckTimeDllDelegate(CheckTimeDispatcher.DllDelegate, out functionPtr38);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr38, true);
                IntPtr functionPtr39;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_TreeRestartDllDelegate(TreeRestartDispatcher.DllDelegate, out functionPtr39);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr39, true);
                IntPtr functionPtr40;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_CutRoundDllDelegate(CutRoundDispatcher.DllDelegate, out functionPtr40);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr40, true);
                IntPtr functionPtr41;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpUFCallWrapperDllDelegate(NlpUFCallWrapperDispatcher.DllDelegate, out functionPtr41);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr41, true);
                IntPtr functionPtr42;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpCascadeEndDllDelegate(SlpCascadeEndDispatcher.DllDelegate, out functionPtr42);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr42, true);
                IntPtr functionPtr43;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpCascadeStartDllDelegate(SlpCascadeStartDispatcher.DllDelegate, out functionPtr43);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr43, true);
                IntPtr functionPtr44;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpCascadeVarDllDelegate(SlpCascadeVarDispatcher.DllDelegate, out functionPtr44);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr44, true);
                IntPtr functionPtr45;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpCascadeVarFailDllDelegate(SlpCascadeVarFailDispatcher.DllDelegate, out functionPtr45);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr45, true);
                IntPtr functionPtr46;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpConstructDllDelegate(SlpConstructDispatcher.DllDelegate, out functionPtr46);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr46, true);
                IntPtr functionPtr47;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpDestroyDllDelegate(NlpDestroyDispatcher.DllDelegate, out functionPtr47);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr47, true);
                IntPtr functionPtr48;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpIntSolDllDelegate(SlpIntSolDispatcher.DllDelegate, out functionPtr48);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr48, true);
                IntPtr functionPtr49;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpIterEndDllDelegate(SlpIterEndDispatcher.DllDelegate, out functionPtr49);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr49, true);
                IntPtr functionPtr50;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpIterStartDllDelegate(SlpIterStartDispatcher.DllDelegate, out functionPtr50);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr50, true);
                IntPtr functionPtr51;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpIterVarDllDelegate(SlpIterVarDispatcher.DllDelegate, out functionPtr51);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr51, true);
                IntPtr functionPtr52;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpMessageDllDelegate(NlpMessageDispatcher.DllDelegate, out functionPtr52);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr52, true);
                IntPtr functionPtr53;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpOptNodeDllDelegate(NlpOptNodeDispatcher.DllDelegate, out functionPtr53);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr53, true);
                IntPtr functionPtr54;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpPrenodeDllDelegate(NlpPrenodeDispatcher.DllDelegate, out functionPtr54);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr54, true);
                IntPtr functionPtr55;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpSlpEndDllDelegate(NlpSlpEndDispatcher.DllDelegate, out functionPtr55);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr55, true);
                IntPtr functionPtr56;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpSlpNodeDllDelegate(NlpSlpNodeDispatcher.DllDelegate, out functionPtr56);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr56, true);
                IntPtr functionPtr57;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpSlpStartDllDelegate(NlpSlpStartDispatcher.DllDelegate, out functionPtr57);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr57, true);
                IntPtr functionPtr58;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpDrColDllDelegate(SlpDrColDispatcher.DllDelegate, out functionPtr58);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr58, true);
                IntPtr functionPtr59;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MsJobStartDllDelegate(MsJobStartDispatcher.DllDelegate, out functionPtr59);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr59, true);
                IntPtr functionPtr60;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MsJobEndDllDelegate(MsJobEndDispatcher.DllDelegate, out functionPtr60);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr60, true);
                IntPtr functionPtr61;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MsWinnerDllDelegate(MsWinnerDispatcher.DllDelegate, out functionPtr61);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr61, true);
                IntPtr functionPtr62;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpCoefEvalErrorDllDelegate(NlpCoefEvalErrorDispatcher.DllDelegate, out functionPtr62);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr62, true);
                IntPtr functionPtr63;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_SlpPreUpdateLinearizationDllDelegate(SlpPreUpdateLinearizationDispatcher.DllDelegate, out functionPtr63);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr63, true);
                IntPtr functionPtr64;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpInterruptDllDelegate(NlpInterruptDispatcher.DllDelegate, out functionPtr64);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr64, true);
                IntPtr functionPtr65;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_NlpPresolvedDllDelegate(NlpPresolvedDispatcher.DllDelegate, out functionPtr65);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr65, true);
                IntPtr functionPtr66;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BclDelVarDllDelegate(BclDelVarDispatcher.DllDelegate, out functionPtr66);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr66, true);
                IntPtr functionPtr67;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BclErrDllDelegate(BclErrDispatcher.DllDelegate, out functionPtr67);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr67, true);
                IntPtr functionPtr68;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_BclMsgDllDelegate(BclMsgDispatcher.DllDelegate, out functionPtr68);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr68, true);
                IntPtr functionPtr69;
                {
                    // The map function entries come from XPRSprob's dispatcher fields rather than
                    // from a DllDelegate field, but they are keyed the same way.
                    int errcode = DLLImports.XPRSgetpointervalue_MapFunction(XPRSprob.MapFunctionDispatcher, out functionPtr69);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr69, true);
                IntPtr functionPtr70;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_VecMapFunction(XPRSprob.VecMapFunctionDispatcher, out functionPtr70);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr70, true);
                IntPtr functionPtr71;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MultiMapFunction(XPRSprob.MultiMapFunctionDispatcher, out functionPtr71);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr71, true);
                IntPtr functionPtr72;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MapDeltaFunction(XPRSprob.MapDeltaFunctionDispatcher, out functionPtr72);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr72, true);
                IntPtr functionPtr73;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_VecMapDeltaFunction(XPRSprob.VecMapDeltaFunctionDispatcher, out functionPtr73);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr73, true);
                IntPtr functionPtr74;
                {
                    int errcode = DLLImports.XPRSgetpointervalue_MultiMapDeltaFunction(XPRSprob.MultiMapDeltaFunctionDispatcher, out functionPtr74);
                    if (errcode != 0)
                        throw new XPRSException("Unexpected failure from XPRSgetpointervalue");
                }

                funcPtrs.Add(functionPtr74, true);
                // The field is assigned only after all entries are in. If any lookup throws
                // part-way, XPRSDNFuncPtrs stays null and the whole table is rebuilt on the next
                // call.
                XPRSDNFuncPtrs = funcPtrs;
            }
            // The lookup is by exact pointer value; the boolean stored with each key is never
            // read.
            return XPRSDNFuncPtrs.ContainsKey(fptr);
        }
    }
}

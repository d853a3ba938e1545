/*
 * Wraps a native version-check object that lives in a separately loaded library and exposes its
 * log and verify operations as managed methods. The static constructor loads the library once,
 * rejects it unless its file version starts with a fixed prefix, and resolves the create, free and
 * error entry points. Any failure is kept as a message that both instance constructors rethrow.
 * Each instance holds one native object pointer. Every Log and Verify call passes a cached
 * function pointer and that object to a single exported dispatcher, and routes the integer status
 * through SC. Those operation entry points are resolved on first use and cached in static fields
 * shared by all instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
namespace IXNEBEX
{
    /// <summary>
    /// Raised for a missing library or entry point, and for a nonzero native status that
    /// Marshal.ThrowExceptionForHR does not itself throw; it carries only the message.
    /// </summary>
    public class IXNEBEXVersionCheckException : System.Exception
    {
        public IXNEBEXVersionCheckException(string description)
            : base(description)
        {
        }
    }
    /// <summary>
    /// Owns one native object from construction until Dispose; the static fields below are shared
    /// by every instance and are filled by the static constructor or on first use of each
    /// operation.
    /// </summary>
    public class IXNEBEXVersionCheck : System.IDisposable
    {
        private static string strDll_TUTILSVC_;
        /// <summary>
        /// Module handle stored as an int; 0 means not loaded, and FreeStaticResources resets it to
        /// 0 after freeing.
        /// </summary>
        private static int hmod_;
        /// <summary>
        /// Set true only after the load, the version check and the four required lookups all
        /// succeed.
        /// </summary>
        private static bool bIsDllInitialized_;
        /// <summary>
        /// Function pointers into the loaded library, where 0 means not yet resolved; the Log and
        /// Verify ones are looked up on the first call to the matching method.
        /// </summary>
        private static int fpCreateCTHBVersionCheck;
        private static int fpFreeCTHBVersionCheck;
        private static int fpGetError;
        private static int fpSetError;
        private static int fpAddIXNEBEXVersionCheckEvents;
        private static int fpRemoveIXNEBEXVersionCheckEvents;
        private static int fpLogCOMRegistry;
        private static int fpLogCOMVersion;
        private static int fpLogDLLVersion;
        private static int fpVerifyCOMRegistry;
        private static int fpVerifyCOMVersion;
        private static int fpVerifyDLLVersion;

        /// <summary>
        /// Every import binds to the same exported dispatcher, with the function pointer from
        /// GetProc as its first argument, so each overload differs only in the arguments it
        /// marshals after fp.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern System.IntPtr CreateCTHBVersionCheck(int fp);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern Int32 FreeCTHBVersionCheck(int fp, System.IntPtr obj);

        /// <summary>
        /// Fills the caller's byte buffer with the object's error text, which GetError below
        /// decodes with Encoding.Default.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern Int32 GetError(int fp, System.IntPtr obj, byte[] lpszError);

        /// <summary>
        /// pRetVal receives a native string pointer that LogCOMRegistry converts with
        /// IXNEBEXDllHelpers.CreateString.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 LogCOMRegistry(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 LogCOMVersion(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 LogDLLVersion(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 VerifyCOMRegistry(int fp, System.IntPtr obj);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 VerifyCOMVersion(int fp, System.IntPtr obj);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 VerifyDLLVersion(int fp, System.IntPtr obj);

        /// <summary>
        /// Empty unless the static constructor caught an exception; when it is not empty, both
        /// instance constructors throw its text as a plain Exception.
        /// </summary>
        static string staticerror = "";

        /// <summary>
        /// Throws a plain Exception when the static constructor did not reach the point of setting
        /// bIsDllInitialized_.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
            {
                throw new System.Exception("Dll not successfully loaded!");
            }
        }

        /// <summary>
        /// Native object pointer owned by this wrapper; it is IntPtr.Zero after Dispose.
        /// </summary>
        IntPtr obj = IntPtr.Zero;

        private static bool IsDllInitialized { get { return (bIsDllInitialized_); } }
        private bool IsObjectCreated { get { return (obj != IntPtr.Zero); } }
        /// <summary>
        /// True only while the library is loaded and a native object is held; GetError checks it so
        /// that it does not call into a freed or missing object.
        /// </summary>
        private bool IsStatusOk { get { return (IsDllInitialized && IsObjectCreated); } }

        /// <summary>
        /// Constant false, so the static constructor never looks up the event add and remove entry
        /// points.
        /// </summary>
        private static bool HasEvents { get { return false; } }
        /// <summary>
        /// Runs once before the type is first used. Every static field is reset first, then the
        /// library is loaded and checked inside a try. Exceptions from these steps are stored in
        /// staticerror instead of escaping the type initializer, and bIsDllInitialized_ stays
        /// false.
        /// </summary>
        static IXNEBEXVersionCheck()
        {
            strDll_TUTILSVC_ = "TUtiAP50.dll";
            hmod_ = 0;
            bIsDllInitialized_ = false;
            fpCreateCTHBVersionCheck = 0;
            fpFreeCTHBVersionCheck = 0;
            fpGetError = 0;
            fpSetError = 0;
            fpAddIXNEBEXVersionCheckEvents = 0;
            fpRemoveIXNEBEXVersionCheckEvents = 0;
            fpLogCOMRegistry = 0;
            fpLogCOMVersion = 0;
            fpLogDLLVersion = 0;
            fpVerifyCOMRegistry = 0;
            fpVerifyCOMVersion = 0;
            fpVerifyDLLVersion = 0;

            try
            {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSVC_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXVersionCheckException("Dll '" + strDll_TUTILSVC_ + "' not found!");
                }

                string fn = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string verstr = "5.0.3.";
                FileVersionInfo fv = FileVersionInfo.GetVersionInfo(fn);
                if (fv == null)
                {
                    throw new System.Exception("Can't retrieve fileversion of dll '" + fn + "'!");
                }
                if (fv.FileVersion.StartsWith(verstr) == false)
                {
                    throw new System.Exception("Require version '" + verstr + "' of dll '" + fn + "'!");
                }

                // These four lookups happen eagerly; if any export is missing, GetProc throws into
                // the catch below, which leaves the type unusable.
                fpCreateCTHBVersionCheck = GetProc("TUTILSVC_CreateCTHBVersionCheck");
                fpFreeCTHBVersionCheck = GetProc("TUTILSVC_FreeCTHBVersionCheck");
                fpGetError = GetProc("TUTILSVC_GetError");
                fpSetError = GetProc("TUTILSVC_SetError");
                if (HasEvents)
                {
                    fpAddIXNEBEXVersionCheckEvents = GetProc("TUTILSVC_AddIXNEBEXVersionCheckEvents");
                    fpRemoveIXNEBEXVersionCheckEvents = GetProc("TUTILSVC_RemoveIXNEBEXVersionCheckEvents");
                }

                bIsDllInitialized_ = true;
            }
            catch (System.Exception e)
            {
                staticerror = e.Message;
            }
        }

        /// <summary>
        /// Looks up an entry point in the loaded module and returns it. When the lookup returns 0,
        /// it throws IXNEBEXVersionCheckException with the name and the last Win32 error, so a zero
        /// pointer never reaches the dispatcher from here.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0)
            {
                throw new IXNEBEXVersionCheckException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSVC_ +
                 "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
            }
            return fp;
        }
        /// <summary>
        /// Unloads the module once; a second call does nothing because hmod_ has been reset to 0.
        /// </summary>
        public static void FreeStaticResources()
        {
            if (hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }
        /// <summary>
        /// Throws the stored load error if there is one, then asks the library's create entry point
        /// for a new native object.
        /// </summary>
        public IXNEBEXVersionCheck()
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            obj = CreateCTHBVersionCheck(fpCreateCTHBVersionCheck);
            InitInt();
        }

        /// <summary>
        /// Adopts an existing native pointer instead of creating one; Dispose will pass this
        /// pointer to the free entry point as well.
        /// </summary>
        public IXNEBEXVersionCheck(IntPtr obj)
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            this.obj = obj;
            InitInt();
        }

        private void InitInt()
        {
        }

        /// <summary>
        /// Frees the native object at most once; zeroing obj makes repeated Dispose calls no-ops.
        /// </summary>
        public void Dispose()
        {
            if (obj != IntPtr.Zero)
            {
                FreeCTHBVersionCheck(fpFreeCTHBVersionCheck, obj);
                obj = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Turns a native status into an exception, and 0 returns normally. A negative code such as
        /// 0x80004005 is thrown by Marshal.ThrowExceptionForHR as its mapped .NET exception. A
        /// positive nonzero code such as 1 is not thrown there, so execution reaches the next line,
        /// which throws IXNEBEXVersionCheckException with the object's error text.
        /// </summary>
        public void SC(Int32 hr)
        {
            if (hr != 0)
            {
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXVersionCheckException(GetError());
            }
        }

        /// <summary>
        /// Reads the native error text into a 1024-byte buffer and decodes it with
        /// Encoding.Default. After Dispose, or if loading failed, it returns a fixed message
        /// without calling native code.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] lpszError = new byte[1024];
                GetError(fpGetError, obj, lpszError);
                string retError = Encoding.Default.GetString(lpszError);
                return retError;
            }
            return ("Error occured after disposing!");
        }

        /// <summary>
        /// Returns the raw pointer while this wrapper still owns it; Dispose frees it all the same.
        /// </summary>
        public IntPtr GetPtr() { return obj; }
        [Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            get
            {
                return (this.GetType().Assembly.FullName);
            }
        }
        /// <summary>
        /// Resolving the entry point here means a missing export surfaces as an
        /// IXNEBEXVersionCheckException on the first call rather than at load time. The returned
        /// string pointer is converted only after SC has confirmed a zero status.
        /// </summary>
        public System.String LogCOMRegistry()
        {
            if (fpLogCOMRegistry == 0)
            {
                fpLogCOMRegistry = GetProc("TUTILSVC_LogCOMRegistry");
            }
            System.IntPtr dispReturn;
            SC(LogCOMRegistry(fpLogCOMRegistry, obj, out dispReturn));
            string retdispReturn = IXNEBEXDllHelpers.CreateString(dispReturn);
            return retdispReturn;
        }
        /// <summary>
        /// Same lazy lookup and status check as LogCOMRegistry, with the result converted by
        /// IXNEBEXDllHelpers.CreateString.
        /// </summary>
        public System.String LogCOMVersion()
        {
            if (fpLogCOMVersion == 0)
            {
                fpLogCOMVersion = GetProc("TUTILSVC_LogCOMVersion");
            }
            System.IntPtr dispReturn;
            SC(LogCOMVersion(fpLogCOMVersion, obj, out dispReturn));
            string retdispReturn = IXNEBEXDllHelpers.CreateString(dispReturn);
            return retdispReturn;
        }
        public System.String LogDLLVersion()
        {
            if (fpLogDLLVersion == 0)
            {
                fpLogDLLVersion = GetProc("TUTILSVC_LogDLLVersion");
            }
            System.IntPtr dispReturn;
            SC(LogDLLVersion(fpLogDLLVersion, obj, out dispReturn));
            string retdispReturn = IXNEBEXDllHelpers.CreateString(dispReturn);
            return retdispReturn;
        }
        /// <summary>
        /// Returns nothing on success; any nonzero status from the native check is raised by SC, so
        /// a failed verification shows up only as an exception.
        /// </summary>
        public void VerifyCOMRegistry()
        {
            if (fpVerifyCOMRegistry == 0)
            {
                fpVerifyCOMRegistry = GetProc("TUTILSVC_VerifyCOMRegistry");
            }
            SC(VerifyCOMRegistry(fpVerifyCOMRegistry, obj));

        }
        public void VerifyCOMVersion()
        {
            if (fpVerifyCOMVersion == 0)
            {
                fpVerifyCOMVersion = GetProc("TUTILSVC_VerifyCOMVersion");
            }
            SC(VerifyCOMVersion(fpVerifyCOMVersion, obj));

        }
        public void VerifyDLLVersion()
        {
            if (fpVerifyDLLVersion == 0)
            {
                fpVerifyDLLVersion = GetProc("TUTILSVC_VerifyDLLVersion");
            }
            SC(VerifyDLLVersion(fpVerifyDLLVersion, obj));

        }

    }
}

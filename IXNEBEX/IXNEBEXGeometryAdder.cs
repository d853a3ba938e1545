/*
 * Wraps one native geometry-adder object in a managed class that reports an entry count and adds a
 * geometry to a layer. The static constructor loads the native library once, checks its file
 * version and resolves the create, free and both error entry points. Any failure there is kept as
 * a message that every constructor rethrows. Each instance holds the native pointer it creates or
 * is handed and releases it in Dispose. All native calls go through one dispatcher export that
 * takes the resolved function address first, and GetCount and Add pass their status code to SC,
 * which turns non-zero values into exceptions.
 */
namespace IXNEBEX
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Raised by this wrapper when the library or one of its functions cannot be found, and by SC
    /// when a native call returns a non-zero code that the runtime does not turn into its own
    /// exception.
    /// </summary>
    public class IXNEBEXGeometryAdderException : Exception
    {
        public IXNEBEXGeometryAdderException(string description) : base(description)
        {
        }
    }
    public class IXNEBEXGeometryAdder : IDisposable
    {
        /// <summary>
        /// All five imports bind the same dispatcher export: the first argument is the address of
        /// the function to run, as resolved by GetProc, and the remaining arguments are passed on
        /// to it.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern IntPtr CreateCTHBGeometryAdder(int fp);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern int FreeCTHBGeometryAdder(int fp, IntPtr obj);
        /// <summary>
        /// The caller owns the byte buffer, and native code writes the message text into it.
        /// </summary>
        [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetCount(int fp, IntPtr obj, out int pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int Add(int fp, IntPtr obj, IntPtr pLayer, IntPtr geom);

        /// <summary>
        /// Native object owned by this instance; it is zero before creation and after Dispose, and
        /// the status checks rely on that.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;
        /// <summary>
        /// File name of the native library that the static constructor loads.
        /// </summary>
        private static string strDll_TVECGEOMADD_;
        /// <summary>
        /// Module handle returned by LoadLibrary; zero means not loaded or already released.
        /// </summary>
        private static int hmod_;
        /// <summary>
        /// Becomes true only after loading, the version check and resolving the core entry points
        /// all succeed.
        /// </summary>
        private static bool bIsDllInitialized_;
        /// <summary>
        /// Resolved function addresses, zero until looked up; they are static, so all instances
        /// share one cached address per function.
        /// </summary>
        private static int fpCreateCTHBGeometryAdder;
        private static int fpFreeCTHBGeometryAdder;
        private static int fpGetError;
        private static int fpSetError;
        /// <summary>
        /// These two stay zero, because HasEvents returns false.
        /// </summary>
        private static int fpAddIXNEBEXGeometryAdderEvents;
        private static int fpRemoveIXNEBEXGeometryAdderEvents;
        private static int fpGetCount;
        private static int fpAdd;
        /// <summary>
        /// Holds the message of the exception that stopped static setup, or the empty string when
        /// setup succeeded; both constructors test it.
        /// </summary>
        static string staticerror;
        /// <summary>
        /// Property getters call this to fail early with a fixed message when static setup did not
        /// finish.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
            {
                throw new Exception("Dll not successfully loaded!");
            }
        }

        /// <summary>
        /// Runs once before the class is first used. It lets no exception escape: every failure
        /// inside the try is caught and kept in staticerror for the constructors to report.
        /// </summary>
        static IXNEBEXGeometryAdder()
        {
            strDll_TVECGEOMADD_ = "TVecAP50.dll";
            hmod_ = 0;
            bIsDllInitialized_ = false;
            fpCreateCTHBGeometryAdder = 0;
            fpFreeCTHBGeometryAdder = 0;
            fpGetError = 0;
            fpSetError = 0;
            fpAddIXNEBEXGeometryAdderEvents = 0;
            fpRemoveIXNEBEXGeometryAdderEvents = 0;
            fpGetCount = 0;
            fpAdd = 0;
            staticerror = "";
            try
            {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECGEOMADD_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXGeometryAdderException("Dll '" + strDll_TVECGEOMADD_ + "' not found!");
                }
                string moduleFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string strReqVersion = "5.0.3.";
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(moduleFileName);
                if (versionInfo == null)
                {
                    throw new Exception("Can't retrieve fileversion of dll '" + moduleFileName + "'!");
                }
                if (!versionInfo.FileVersion.StartsWith(strReqVersion))
                {
                    throw new Exception(string.Concat(new object[] { "Require version '", strReqVersion, "' of dll '", moduleFileName, "'!" }));
                }
                fpCreateCTHBGeometryAdder = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_CreateCTHBGeometryAdder");
                fpFreeCTHBGeometryAdder = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_FreeCTHBGeometryAdder");
                fpGetError = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_GetError");
                fpSetError = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_SetError");
                // HasEvents is constant false, so the event entry points are never looked up.
                if (IXNEBEXGeometryAdder.HasEvents)
                {
                    fpAddIXNEBEXGeometryAdderEvents = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_AddIXNEBEXGeometryAdderEvents");
                    fpRemoveIXNEBEXGeometryAdderEvents = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_RemoveIXNEBEXGeometryAdderEvents");
                }
                bIsDllInitialized_ = true;
            }
            catch (Exception exception)
            {
                // Only the message survives; the exception type and stack trace are dropped.
                staticerror = exception.Message;
            }
        }
        /// <summary>
        /// Looks up an export in the loaded module and throws when it is missing, adding the last
        /// Win32 error code to the message. A wrong name therefore surfaces on the first call that
        /// needs that function.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int ret = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (ret == 0)
            {
                throw new IXNEBEXGeometryAdderException(string.Concat(new object[] { "Function '", entrypoint, "' not found in Dll '", strDll_TVECGEOMADD_, "'! Errornumber: ", Marshal.GetLastWin32Error() }));
            }
            return ret;
        }
        /// <summary>
        /// Unloads the native module and zeroes the handle, so a repeated call does nothing.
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
        /// Creates a fresh native object through the create entry point, and this instance then
        /// owns it.
        /// </summary>
        public IXNEBEXGeometryAdder()
        {
            // Rethrows the stored static setup failure as a plain Exception, so no instance is
            // built while the library is unusable.
            if (IXNEBEXGeometryAdder.staticerror != "")
            {
                throw new Exception(IXNEBEXGeometryAdder.staticerror);
            }
            obj = IXNEBEXGeometryAdder.CreateCTHBGeometryAdder(IXNEBEXGeometryAdder.fpCreateCTHBGeometryAdder);
            this.InitInt();
        }
        /// <summary>
        /// Wraps an existing native pointer. Dispose frees it later, so the caller hands over
        /// ownership with it.
        /// </summary>
        public IXNEBEXGeometryAdder(IntPtr obj)
        {
            if (IXNEBEXGeometryAdder.staticerror != "")
            {
                throw new Exception(IXNEBEXGeometryAdder.staticerror);
            }
            this.obj = obj;
            this.InitInt();
        }
        private void InitInt()
        {
        }

        /// <summary>
        /// Frees the native object through the free entry point once and clears the pointer, so a
        /// second Dispose does nothing and GetError then takes its fallback path.
        /// </summary>
        public void Dispose()
        {
            if (obj != IntPtr.Zero)
            {
                IXNEBEXGeometryAdder.FreeCTHBGeometryAdder(IXNEBEXGeometryAdder.fpFreeCTHBGeometryAdder, obj);
                obj = IntPtr.Zero;
            }
        }
        private static bool IsDllInitialized
        {
            get
            {
                return bIsDllInitialized_;
            }
        }
        private bool IsObjectCreated
        {
            get
            {
                return obj != IntPtr.Zero;
            }
        }
        /// <summary>
        /// Both the library and this instance's native object must be present before GetError may
        /// call into native code.
        /// </summary>
        private bool IsStatusOk
        {
            get
            {
                return IsDllInitialized && IsObjectCreated;
            }
        }
        private static bool HasEvents
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Zero means success. Marshal.ThrowExceptionForHR throws a runtime exception for negative
        /// failure codes and returns for all others. For example, -1 throws from the runtime, while
        /// 1 reaches the next line and is raised with the native error text.
        /// </summary>
        public void SC(int hr)
        {
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
			    throw new IXNEBEXGeometryAdderException(this.GetError());
            }
        }
        /// <summary>
        /// Reads the message into a fixed 1024-byte buffer and decodes the whole buffer with
        /// Encoding.Default. After Dispose, or if setup failed, it returns a fixed text instead of
        /// calling native code.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] lpszError = new byte[1024];
                IXNEBEXGeometryAdder.GetError(IXNEBEXGeometryAdder.fpGetError, obj, lpszError);
                string str = Encoding.Default.GetString(lpszError);
                return str;
            }
            return "Error occured after disposing!";
        }
        /// <summary>
        /// Returns the owned native pointer without giving up ownership; the value is zero after
        /// Dispose.
        /// </summary>
        public IntPtr GetPtr()
        {
            return this.obj;
        }
        [Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            get
            {
                // The full name contains the assembly name, version, culture and public key token.
                return this.GetType().Assembly.FullName;
            }
        }
        
        /// <summary>
        /// Resolves and caches the count entry point on the first call. Native code writes the
        /// value into pRetVal, and it is returned only when the status is zero, because SC throws
        /// otherwise.
        /// </summary>
        public int GetCount()
        {
            if (IXNEBEXGeometryAdder.fpGetCount == 0)
            {
                IXNEBEXGeometryAdder.fpGetCount = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_GetCount");
            }
            int pRetVal;
            this.SC(IXNEBEXGeometryAdder.GetCount(IXNEBEXGeometryAdder.fpGetCount, obj, out pRetVal));
            return pRetVal;
        }
        
        [Description("")]
        public int Count
        {
            get
            {
                // Checking static setup first gives a clear message when the library is not
                // loaded, before any lookup is tried.
                IXNEBEXGeometryAdder.VerifyDllInitialized();
                return this.GetCount();
            }
        }

        /// <summary>
        /// Both arguments are converted to native pointers by conversion helpers before the call. A
        /// non-zero status raises through SC, and nothing is returned.
        /// </summary>
        public void Add(IXNEBEXLayer pLayer, IXNEBEXGeometry geom)
        {
            if (IXNEBEXGeometryAdder.fpAdd == 0)
            {
                IXNEBEXGeometryAdder.fpAdd = IXNEBEXGeometryAdder.GetProc("TVECGEOMADD_Add");
            }
            this.SC(IXNEBEXGeometryAdder.Add(IXNEBEXGeometryAdder.fpAdd, obj, CTHBCSUtils.TOITHBLayerSp(pLayer), CTHBCSUtils.TOITHBGeometrySp(geom)));
        }
    }
}

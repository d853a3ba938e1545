/*
 * Wraps one native geometry style object and exposes its background colour and fill mode, brush,
 * font, pen, name, opacity, scaling flag and id as getter and setter methods with matching
 * properties. The static constructor loads the native library, checks its file version and
 * resolves the create, free and both error entry points, storing any failure for the constructors
 * to rethrow. Every other native function is looked up on its first call, and its address is
 * cached in a static field shared by all instances. Each accessor passes the native status code to
 * SC, which turns non-zero values into exceptions.
 */
namespace IXNEBEX
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Raised by this wrapper for a missing library or function, and by SC for non-zero status
    /// codes that the runtime does not raise itself.
    /// </summary>
    public class IXNEBEXGeometryStyleException : Exception
    {
        public IXNEBEXGeometryStyleException(string description) : base(description)
        {
        }
    }
    public class IXNEBEXGeometryStyle : IDisposable
    {
        /// <summary>
        /// Every import binds the same dispatcher export. The first argument is the resolved
        /// address of the function to run, and the remaining arguments are passed on to it. Out
        /// parameters are filled in by native code before SC examines the status.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern IntPtr CreateCTHBGeometryStyle(int fp);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern int FreeCTHBGeometryStyle(int fp, IntPtr obj);
        /// <summary>
        /// Native code writes the message text into the byte buffer supplied by the caller.
        /// </summary>
        [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetBackgroundColor(int fp, IntPtr obj, int newVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetBackgroundColor(int fp, IntPtr obj, out int pRetVal);
        /// <summary>
        /// The enum is marshaled as its underlying integer value, so the managed numbering must
        /// match the numbering the native side expects.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetBackgroundFillMode(int fp, IntPtr obj, out ixnebexFillBkMode pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetBackgroundFillMode(int fp, IntPtr obj, ixnebexFillBkMode newVal);
        /// <summary>
        /// Object-valued getters receive a raw pointer here; the public wrapper methods turn it
        /// into a managed type through a conversion helper.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetBrush(int fp, IntPtr obj, out IntPtr pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetBrush(int fp, IntPtr obj, IntPtr pBrush);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetFont(int fp, IntPtr obj, IntPtr pFont);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetFont(int fp, IntPtr obj, out IntPtr pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetId(int fp, IntPtr obj, out int pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// With CharSet.Ansi, the managed string is passed as a single-byte, null-terminated copy
        /// for the duration of the call.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetName(int fp, IntPtr obj, string newVal);
        /// <summary>
        /// The name comes back as a pointer, and GetName turns it into a managed string through a
        /// helper.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetName(int fp, IntPtr obj, out IntPtr pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetOpacity(int fp, IntPtr obj, double newVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetOpacity(int fp, IntPtr obj, out double pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetPen(int fp, IntPtr obj, IntPtr pPen);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetPen(int fp, IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// In these imports bool is marshaled by default as a 4-byte Win32 BOOL, both as an out
        /// value and as an argument.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int GetScaledStyle(int fp, IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int SetScaledStyle(int fp, IntPtr obj, bool newVal);
        /// <summary>
        /// Native code returns a pointer to a duplicate style through pRetVal.
        /// </summary>
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int Copy(int fp, IntPtr obj, out IntPtr pRetVal);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int PrecalcWidthInPixels(int fp, IntPtr obj, bool bScale, IntPtr ScrollZoom);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int ReleaseGdiHandles(int fp, IntPtr obj);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int ResetDx(int fp, IntPtr obj);
        [DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
        private static extern int ToStringVal(int fp, IntPtr obj, out IntPtr pRetVal);

        /// <summary>
        /// Native style owned by this instance; it is zero before creation and after Dispose, and
        /// IsStatusOk relies on that.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;
        /// <summary>
        /// File name of the native library that the static constructor loads.
        /// </summary>
        private static string strDll_TVECSTY_;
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
        /// Function addresses, zero until resolved. The static constructor fills create, free and
        /// the error functions, and each accessor fills its own on first use.
        /// </summary>
        private static int fpCreateCTHBGeometryStyle;
        private static int fpFreeCTHBGeometryStyle;
        private static int fpGetError;
        private static int fpSetError;
        /// <summary>
        /// These two stay zero, because HasEvents returns false.
        /// </summary>
        private static int fpAddIXNEBEXGeometryStyleEvents;
        private static int fpRemoveIXNEBEXGeometryStyleEvents;
        /// <summary>
        /// Each of these is filled by its matching method the first time that method runs; zero
        /// means not yet looked up.
        /// </summary>
        private static int fpSetBackgroundColor;
        private static int fpGetBackgroundColor;
        private static int fpGetBackgroundFillMode;
        private static int fpSetBackgroundFillMode;
        private static int fpGetBrush;
        private static int fpSetBrush;
        private static int fpSetFont;
        private static int fpGetFont;
        private static int fpGetId;
        private static int fpGetInterfaceITHBObject;
        private static int fpSetName;
        private static int fpGetName;
        private static int fpSetOpacity;
        private static int fpGetOpacity;
        private static int fpSetPen;
        private static int fpGetPen;
        private static int fpGetScaledStyle;
        private static int fpSetScaledStyle;
        private static int fpCopy;
        private static int fpPrecalcWidthInPixels;
        private static int fpReleaseGdiHandles;
        private static int fpResetDx;
        private static int fpToStringVal;
        /// <summary>
        /// Holds the message of the exception that stopped static setup, or the empty string when
        /// setup succeeded; the constructors rethrow it.
        /// </summary>
        static string staticerror;
        /// <summary>
        /// Every property getter calls this before touching native code, so a failed setup surfaces
        /// as one fixed message.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
            {
                throw new Exception("Dll not successfully loaded!");
            }
        }

        /// <summary>
        /// Runs once before the class is first used. Every failure inside the try is caught, so the
        /// type stays usable and the failure is reported later by the constructors.
        /// </summary>
        static IXNEBEXGeometryStyle()
        {
            strDll_TVECSTY_ = "TVecAP50.dll";
            hmod_ = 0;
            bIsDllInitialized_ = false;
            fpCreateCTHBGeometryStyle = 0;
            fpFreeCTHBGeometryStyle = 0;
            fpGetError = 0;
            fpSetError = 0;
            fpAddIXNEBEXGeometryStyleEvents = 0;
            fpRemoveIXNEBEXGeometryStyleEvents = 0;
            fpSetBackgroundColor = 0;
            fpGetBackgroundColor = 0;
            fpGetBackgroundFillMode = 0;
            fpSetBackgroundFillMode = 0;
            fpGetBrush = 0;
            fpSetBrush = 0;
            fpSetFont = 0;
            fpGetFont = 0;
            fpGetId = 0;
            fpGetInterfaceITHBObject = 0;
            fpSetName = 0;
            fpGetName = 0;
            fpSetOpacity = 0;
            fpGetOpacity = 0;
            fpSetPen = 0;
            fpGetPen = 0;
            fpGetScaledStyle = 0;
            fpSetScaledStyle = 0;
            fpCopy = 0;
            fpPrecalcWidthInPixels = 0;
            fpReleaseGdiHandles = 0;
            fpResetDx = 0;
            fpToStringVal = 0;
            staticerror = "";
            try
            {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECSTY_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXGeometryStyleException("Dll '" + strDll_TVECSTY_ + "' not found!");
                }
                string moduleFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string strReqVersion = "5.0.3.";
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(moduleFileName);
                if (versionInfo == null)
                {
                    throw new Exception("Can't retrieve fileversion of dll '" + moduleFileName + "'!");
                }
                // If FileVersion is null, StartsWith throws, and the catch below records that
                // message as well.
                if (!versionInfo.FileVersion.StartsWith(strReqVersion))
                {
                    throw new Exception(string.Concat(new object[] { "Require version '", strReqVersion, "' of dll '", moduleFileName, "'!" }));
                }
                fpCreateCTHBGeometryStyle = IXNEBEXGeometryStyle.GetProc("TVECSTY_CreateCTHBGeometryStyle");
                fpFreeCTHBGeometryStyle = IXNEBEXGeometryStyle.GetProc("TVECSTY_FreeCTHBGeometryStyle");
                fpGetError = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetError");
                fpSetError = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetError");
                // HasEvents is constant false, so the event entry points are never looked up.
                if (IXNEBEXGeometryStyle.HasEvents)
                {
                    fpAddIXNEBEXGeometryStyleEvents = IXNEBEXGeometryStyle.GetProc("TVECSTY_AddIXNEBEXGeometryStyleEvents");
                    fpRemoveIXNEBEXGeometryStyleEvents = IXNEBEXGeometryStyle.GetProc("TVECSTY_RemoveIXNEBEXGeometryStyleEvents");
                }
                // This is reached only when every step above succeeded.
                bIsDllInitialized_ = true;
            }
            catch (Exception exception)
            {
                // Only the message is kept; the exception type and stack trace are dropped.
                staticerror = exception.Message;
            }
        }
        /// <summary>
        /// Looks up an export by name in the loaded module and throws with the last Win32 error
        /// code when it is absent. Lazily resolved accessors therefore fail on their first call
        /// when a function is missing.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int ret = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (ret == 0)
            {
                throw new IXNEBEXGeometryStyleException(string.Concat(new object[] { "Function '", entrypoint, "' not found in Dll '", strDll_TVECSTY_, "'! Errornumber: ", Marshal.GetLastWin32Error() }));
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
        /// Creates a new native style through the create entry point, and this instance then owns
        /// it.
        /// </summary>
        public IXNEBEXGeometryStyle()
        {
            // When static setup failed, construction rethrows its message, so no wrapper exists
            // around an unusable library.
            if (IXNEBEXGeometryStyle.staticerror != "")
            {
                throw new Exception(IXNEBEXGeometryStyle.staticerror);
            }
            obj = IXNEBEXGeometryStyle.CreateCTHBGeometryStyle(IXNEBEXGeometryStyle.fpCreateCTHBGeometryStyle);
            this.InitInt();
        }
        /// <summary>
        /// Wraps an existing native style pointer. Dispose frees it later, so ownership moves to
        /// this instance.
        /// </summary>
        public IXNEBEXGeometryStyle(IntPtr obj)
        {
            if (IXNEBEXGeometryStyle.staticerror != "")
            {
                throw new Exception(IXNEBEXGeometryStyle.staticerror);
            }
            this.obj = obj;
            this.InitInt();
        }
        private void InitInt()
        {
        }

        /// <summary>
        /// Frees the native style once and clears the pointer, so a second call does nothing and
        /// later GetError calls return the fallback text.
        /// </summary>
        public void Dispose()
        {
            if (obj != IntPtr.Zero)
            {
                IXNEBEXGeometryStyle.FreeCTHBGeometryStyle(IXNEBEXGeometryStyle.fpFreeCTHBGeometryStyle, obj);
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
        /// GetError calls into native code only when the library loaded and this instance still
        /// holds its native object.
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
        /// codes and returns for all others. For example, -1 throws from the runtime, while 2 falls
        /// through and is raised as IXNEBEXGeometryStyleException carrying the native error text.
        /// </summary>
        public void SC(int hr)
        {
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
			    throw new IXNEBEXGeometryStyleException(this.GetError());
            }
        }
        /// <summary>
        /// Fills a fixed 1024-byte buffer and decodes all of it with Encoding.Default. When the
        /// object is gone or setup failed, it returns a fixed text without calling native code.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] lpszError = new byte[1024];
                IXNEBEXGeometryStyle.GetError(IXNEBEXGeometryStyle.fpGetError, obj, lpszError);
                string str = Encoding.Default.GetString(lpszError);
                return str;
            }
            return "Error occured after disposing!";
        }
        /// <summary>
        /// Hands out the owned native pointer without transferring ownership; the value is zero
        /// after Dispose.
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
        /// The int is passed through unchanged, so its meaning as a colour is decided by native
        /// code. The address is resolved on first use, and a non-zero status raises through SC.
        /// </summary>
        public void SetBackgroundColor(int newVal)
        {
            if (IXNEBEXGeometryStyle.fpSetBackgroundColor == 0)
            {
                IXNEBEXGeometryStyle.fpSetBackgroundColor = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetBackgroundColor");
            }
            this.SC(IXNEBEXGeometryStyle.SetBackgroundColor(IXNEBEXGeometryStyle.fpSetBackgroundColor, obj, newVal));
        }
        /// <summary>
        /// Native code writes the colour into pRetVal, and it is returned only after SC accepts the
        /// status.
        /// </summary>
        public int GetBackgroundColor()
        {
            if (IXNEBEXGeometryStyle.fpGetBackgroundColor == 0)
            {
                IXNEBEXGeometryStyle.fpGetBackgroundColor = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetBackgroundColor");
            }
            int pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetBackgroundColor(IXNEBEXGeometryStyle.fpGetBackgroundColor, obj, out pRetVal));
            return pRetVal;
        }
        /// <summary>
        /// Returns the fill mode that native code writes into pRetVal, once SC has accepted the
        /// status.
        /// </summary>
        public ixnebexFillBkMode GetBackgroundFillMode()
        {
            if (IXNEBEXGeometryStyle.fpGetBackgroundFillMode == 0)
            {
                IXNEBEXGeometryStyle.fpGetBackgroundFillMode = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetBackgroundFillMode");
            }
            ixnebexFillBkMode pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetBackgroundFillMode(IXNEBEXGeometryStyle.fpGetBackgroundFillMode, obj, out pRetVal));
            return pRetVal;
        }
        /// <summary>
        /// Resolves its entry point on first use and forwards the enum value as its integer.
        /// </summary>
        public void SetBackgroundFillMode(ixnebexFillBkMode newVal)
        {
            if (IXNEBEXGeometryStyle.fpSetBackgroundFillMode == 0)
            {
                IXNEBEXGeometryStyle.fpSetBackgroundFillMode = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetBackgroundFillMode");
            }
            this.SC(IXNEBEXGeometryStyle.SetBackgroundFillMode(IXNEBEXGeometryStyle.fpSetBackgroundFillMode, obj, newVal));
        }
        /// <summary>
        /// The native call's status is checked before the returned pointer is wrapped in a managed
        /// brush style by a conversion helper.
        /// </summary>
        public IXNEBEXBrushGeometryStyle GetBrush()
        {
            if (IXNEBEXGeometryStyle.fpGetBrush == 0)
            {
                IXNEBEXGeometryStyle.fpGetBrush = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetBrush");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetBrush(IXNEBEXGeometryStyle.fpGetBrush, obj, out pRetVal));
            IXNEBEXBrushGeometryStyle retval = CTHBCSUtils.TOITHBBrushGeometryStyle(pRetVal);
            return retval;
        }
        /// <summary>
        /// A conversion helper turns the managed brush style into the native pointer passed to the
        /// call.
        /// </summary>
        public void SetBrush(IXNEBEXBrushGeometryStyle pBrush)
        {
            if (IXNEBEXGeometryStyle.fpSetBrush == 0)
            {
                IXNEBEXGeometryStyle.fpSetBrush = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetBrush");
            }
            this.SC(IXNEBEXGeometryStyle.SetBrush(IXNEBEXGeometryStyle.fpSetBrush, obj, CTHBCSUtils.TOITHBBrushGeometryStyleSp(pBrush)));
        }
        /// <summary>
        /// A conversion helper turns the managed font style into the native pointer passed to the
        /// call.
        /// </summary>
        public void SetFont(IXNEBEXFontGeometryStyle pFont)
        {
            if (IXNEBEXGeometryStyle.fpSetFont == 0)
            {
                IXNEBEXGeometryStyle.fpSetFont = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetFont");
            }
            this.SC(IXNEBEXGeometryStyle.SetFont(IXNEBEXGeometryStyle.fpSetFont, obj, CTHBCSUtils.TOITHBFontGeometryStyleSp(pFont)));
        }
        /// <summary>
        /// The status is checked first, and then a conversion helper wraps the returned pointer as
        /// a managed font style.
        /// </summary>
        public IXNEBEXFontGeometryStyle GetFont()
        {
            if (IXNEBEXGeometryStyle.fpGetFont == 0)
            {
                IXNEBEXGeometryStyle.fpGetFont = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetFont");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetFont(IXNEBEXGeometryStyle.fpGetFont, obj, out pRetVal));
            IXNEBEXFontGeometryStyle retval = CTHBCSUtils.TOITHBFontGeometryStyle(pRetVal);
            return retval;
        }
        
        /// <summary>
        /// Returns the id that native code writes into pRetVal; there is no matching setter.
        /// </summary>
        public int GetId()
        {
            if (IXNEBEXGeometryStyle.fpGetId == 0)
            {
                IXNEBEXGeometryStyle.fpGetId = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetId");
            }
            int pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetId(IXNEBEXGeometryStyle.fpGetId, obj, out pRetVal));
            return pRetVal;
        }
        /// <summary>
        /// The pointer returned for the object interface is converted to a managed object by a
        /// helper after SC accepts the status.
        /// </summary>
        public IXNEBEXObject GetInterfaceITHBObject()
        {
            if (IXNEBEXGeometryStyle.fpGetInterfaceITHBObject == 0)
            {
                IXNEBEXGeometryStyle.fpGetInterfaceITHBObject = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetInterfaceITHBObject");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetInterfaceITHBObject(IXNEBEXGeometryStyle.fpGetInterfaceITHBObject, obj, out pRetVal));
            IXNEBEXObject retval = CTHBCSUtils.TOITHBObject(pRetVal);
            return retval;
        }
        /// <summary>
        /// The name reaches native code as an ANSI string through the import's marshaling.
        /// </summary>
        public void SetName(string newVal)
        {
            if (IXNEBEXGeometryStyle.fpSetName == 0)
            {
                IXNEBEXGeometryStyle.fpSetName = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetName");
            }
            this.SC(IXNEBEXGeometryStyle.SetName(IXNEBEXGeometryStyle.fpSetName, obj, newVal));
        }
        /// <summary>
        /// The returned pointer is turned into a managed string by a helper once the status is
        /// zero.
        /// </summary>
        public string GetName()
        {
            if (IXNEBEXGeometryStyle.fpGetName == 0)
            {
                IXNEBEXGeometryStyle.fpGetName = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetName");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetName(IXNEBEXGeometryStyle.fpGetName, obj, out pRetVal));
            string retval = IXNEBEXDllHelpers.CreateString(pRetVal);
            return retval;
        }
        /// <summary>
        /// The double is forwarded unchanged; any range rule is applied by native code.
        /// </summary>
        public void SetOpacity(double newVal)
        {
            if (IXNEBEXGeometryStyle.fpSetOpacity == 0)
            {
                IXNEBEXGeometryStyle.fpSetOpacity = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetOpacity");
            }
            this.SC(IXNEBEXGeometryStyle.SetOpacity(IXNEBEXGeometryStyle.fpSetOpacity, obj, newVal));
        }
        /// <summary>
        /// Returns the opacity that native code writes into pRetVal after a zero status.
        /// </summary>
        public double GetOpacity()
        {
            if (IXNEBEXGeometryStyle.fpGetOpacity == 0)
            {
                IXNEBEXGeometryStyle.fpGetOpacity = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetOpacity");
            }
            double pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetOpacity(IXNEBEXGeometryStyle.fpGetOpacity, obj, out pRetVal));
            return pRetVal;
        }
        /// <summary>
        /// A conversion helper turns the managed pen style into the native pointer passed to the
        /// call.
        /// </summary>
        public void SetPen(IXNEBEXPenGeometryStyle pPen)
        {
            if (IXNEBEXGeometryStyle.fpSetPen == 0)
            {
                IXNEBEXGeometryStyle.fpSetPen = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetPen");
            }
            this.SC(IXNEBEXGeometryStyle.SetPen(IXNEBEXGeometryStyle.fpSetPen, obj, CTHBCSUtils.TOITHBPenGeometryStyleSp(pPen)));
        }
        /// <summary>
        /// After SC accepts the status, the returned pointer is wrapped as a managed pen style by a
        /// conversion helper.
        /// </summary>
        public IXNEBEXPenGeometryStyle GetPen()
        {
            if (IXNEBEXGeometryStyle.fpGetPen == 0)
            {
                IXNEBEXGeometryStyle.fpGetPen = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetPen");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetPen(IXNEBEXGeometryStyle.fpGetPen, obj, out pRetVal));
            IXNEBEXPenGeometryStyle retval = CTHBCSUtils.TOITHBPenGeometryStyle(pRetVal);
            return retval;
        }
        /// <summary>
        /// Resolves its entry point on first use; the flag is read back through a BOOL out
        /// parameter.
        /// </summary>
        public bool GetScaledStyle()
        {
            if (IXNEBEXGeometryStyle.fpGetScaledStyle == 0)
            {
                IXNEBEXGeometryStyle.fpGetScaledStyle = IXNEBEXGeometryStyle.GetProc("TVECSTY_GetScaledStyle");
            }
            bool pRetVal;
            this.SC(IXNEBEXGeometryStyle.GetScaledStyle(IXNEBEXGeometryStyle.fpGetScaledStyle, obj, out pRetVal));
            return pRetVal;
        }
        /// <summary>
        /// Forwards the flag as a Win32 BOOL and raises through SC on a non-zero status.
        /// </summary>
        public void SetScaledStyle(bool newVal)
        {
            if (IXNEBEXGeometryStyle.fpSetScaledStyle == 0)
            {
                IXNEBEXGeometryStyle.fpSetScaledStyle = IXNEBEXGeometryStyle.GetProc("TVECSTY_SetScaledStyle");
            }
            this.SC(IXNEBEXGeometryStyle.SetScaledStyle(IXNEBEXGeometryStyle.fpSetScaledStyle, obj, newVal));
        }
        /// <summary>
        /// In every property of this class, the getter checks static setup before calling its Get
        /// method, while the setter calls the Set method directly, so a setter's first use goes
        /// straight to GetProc.
        /// </summary>
        [Description("fill color of the background ")]
        public int BackgroundColor
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetBackgroundColor();
            }
            set
            {
                this.SetBackgroundColor(value);
            }
        }
        /// <summary>
        /// Pairs GetBackgroundFillMode and SetBackgroundFillMode as one property.
        /// </summary>
        [Description("fill mode of the background ")]
        public ixnebexFillBkMode BackgroundFillMode
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetBackgroundFillMode();
            }
            set
            {
                this.SetBackgroundFillMode(value);
            }
        }
        /// <summary>
        /// The getter wraps a fresh pointer on each read, so two reads can return different managed
        /// objects.
        /// </summary>
        [Description("returns the style applied to shape elements ")]
        public IXNEBEXBrushGeometryStyle Brush
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetBrush();
            }
            set
            {
                this.SetBrush(value);
            }
        }
        [Description("returns the style applied to text elements ")]
        public IXNEBEXFontGeometryStyle Font
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetFont();
            }
            set
            {
                this.SetFont(value);
            }
        }
        /// <summary>
        /// Pairs GetName and SetName as one property.
        /// </summary>
        [Description("returns or sets the unique name of the style ")]
        public string Name
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetName();
            }
            set
            {
                this.SetName(value);
            }
        }
        [Description("assign the opacity ranging from 0 to 100.0 This setting just works for the GDI+ drawing provider ")]
        public double Opacity
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetOpacity();
            }
            set
            {
                this.SetOpacity(value);
            }
        }
        /// <summary>
        /// Pairs GetPen and SetPen as one property.
        /// </summary>
        [Description("returns the style applied to linear elements ")]
        public IXNEBEXPenGeometryStyle Pen
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetPen();
            }
            set
            {
                this.SetPen(value);
            }
        }
        [Description("{Alias:IXNEBEXGeometryStyle.ScaledStyle} returns or sets if the style scales along with the current zoomfactor. ")]
        public bool ScaledStyle
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetScaledStyle();
            }
            set
            {
                this.SetScaledStyle(value);
            }
        }
        
        /// <summary>
        /// Read-only, because only a native getter is imported for the id.
        /// </summary>
        [Description("")]
        public int Id
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetId();
            }
        }
        /// <summary>
        /// Read-only; each read converts a newly returned pointer.
        /// </summary>
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
            get
            {
                IXNEBEXGeometryStyle.VerifyDllInitialized();
                return this.GetInterfaceITHBObject();
            }
        }

        /// <summary>
        /// Asks native code to duplicate the style and wraps the returned pointer in another
        /// managed style, separate from this instance.
        /// </summary>
        public IXNEBEXGeometryStyle Copy()
        {
            if (IXNEBEXGeometryStyle.fpCopy == 0)
            {
                IXNEBEXGeometryStyle.fpCopy = IXNEBEXGeometryStyle.GetProc("TVECSTY_Copy");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.Copy(IXNEBEXGeometryStyle.fpCopy, obj, out pRetVal));
            IXNEBEXGeometryStyle retval = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);
            return retval;
        }
        /// <summary>
        /// The scroll and zoom object is converted to a native pointer by a helper, and bScale is
        /// forwarded as a Win32 BOOL.
        /// </summary>
        public void PrecalcWidthInPixels(bool bScale, IXNEBEXScrollZoom ScrollZoom)
        {
            if (IXNEBEXGeometryStyle.fpPrecalcWidthInPixels == 0)
            {
                IXNEBEXGeometryStyle.fpPrecalcWidthInPixels = IXNEBEXGeometryStyle.GetProc("TVECSTY_PrecalcWidthInPixels");
            }
            this.SC(IXNEBEXGeometryStyle.PrecalcWidthInPixels(IXNEBEXGeometryStyle.fpPrecalcWidthInPixels, obj, bScale, CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom)));
        }
        /// <summary>
        /// Only a status comes back; a non-zero code raises through SC.
        /// </summary>
        public void ReleaseGdiHandles()
        {
            if (IXNEBEXGeometryStyle.fpReleaseGdiHandles == 0)
            {
                IXNEBEXGeometryStyle.fpReleaseGdiHandles = IXNEBEXGeometryStyle.GetProc("TVECSTY_ReleaseGdiHandles");
            }
            this.SC(IXNEBEXGeometryStyle.ReleaseGdiHandles(IXNEBEXGeometryStyle.fpReleaseGdiHandles, obj));
        }
        /// <summary>
        /// Resolves its entry point on first use and runs it with no arguments beyond the object;
        /// failure raises through SC.
        /// </summary>
        public void ResetDx()
        {
            if (IXNEBEXGeometryStyle.fpResetDx == 0)
            {
                IXNEBEXGeometryStyle.fpResetDx = IXNEBEXGeometryStyle.GetProc("TVECSTY_ResetDx");
            }
            this.SC(IXNEBEXGeometryStyle.ResetDx(IXNEBEXGeometryStyle.fpResetDx, obj));
        }
        /// <summary>
        /// Native code returns a string pointer, which a helper turns into a managed string after
        /// the status check.
        /// </summary>
        public string ToStringVal()
        {
            if (IXNEBEXGeometryStyle.fpToStringVal == 0)
            {
                IXNEBEXGeometryStyle.fpToStringVal = IXNEBEXGeometryStyle.GetProc("TVECSTY_ToStringVal");
            }
            IntPtr pRetVal;
            this.SC(IXNEBEXGeometryStyle.ToStringVal(IXNEBEXGeometryStyle.fpToStringVal, obj, out pRetVal));
            string retval = IXNEBEXDllHelpers.CreateString(pRetVal);
            return retval;
        }
    }
}

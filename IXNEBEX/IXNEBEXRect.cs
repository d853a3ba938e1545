/*
 * Wraps native rectangle and double-precision point objects held in a native utility library, and
 * declares exception types for the wrappers. Each wrapper's static constructor loads the library
 * once, checks its file version and resolves the create, free and error entries. Any failure
 * message is stored in staticerror, and every later constructor rethrows it. Instances hold a
 * native handle in obj; accessors resolve their own entry address on first use, cache it in a
 * static field, and pass it with obj through the shared TDLLUTILS_InvokeFunc import. Every
 * non-zero status from a native call goes through SC, which turns it into an exception, and
 * Dispose frees the handle once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
#pragma warning disable 1591

namespace IXNEBEX{
    /// <summary>
    /// Owns one native rectangle handle; coordinates are ints read and written through native
    /// getters and setters, so the managed object keeps no copy of them.
    /// </summary>
    public class IXNEBEXRect: IDisposable
    {
        /// <summary>
        /// Module name loaded by the static constructor; it is also quoted in the messages of load
        /// failures and of GetProc.
        /// </summary>
        private static String     strDll_TUTILSREC_ = "TUtiAP50.dll";
        private static int        hmod_       = 0;		// Our module handle.
        private static bool       bIsDllInitialized_ = false;
        /// <summary>
        /// Each fp field holds an entry address from GetProc, with 0 meaning not yet resolved; the
        /// create, free and error entries are filled by the static constructor, the others lazily
        /// by the method that uses them.
        /// </summary>
        private static int        fpCreateCTHBRect 	= 0; 
        private static int        fpFreeCTHBRect 	= 0; 
        private static int        fpGetError 	= 0; 
        private static int        fpSetError 	= 0; 
        private static int        fpAddIXNEBEXRectEvents 	= 0; 
        private static int        fpRemoveIXNEBEXRectEvents 	= 0; 
        private static int        fpSetBottom	= 0;
        private static int        fpGetBottom	= 0;
        private static int        fpGetHeight	= 0;
        private static int        fpGetInterfaceITHBObject	= 0;
        private static int        fpSetLeft	= 0;
        private static int        fpGetLeft	= 0;
        private static int        fpSetRight	= 0;
        private static int        fpGetRight	= 0;
        private static int        fpSetTop	= 0;
        private static int        fpGetTop	= 0;
        private static int        fpGetWidth	= 0;
        private static int        fpFromLowerLeftToUpperRight	= 0;
        private static int        fpFromUpperLeftToLowerRight	= 0;
        /// <summary>
        /// Message of the exception caught in the static constructor; empty means loading
        /// succeeded, otherwise both constructors throw it.
        /// </summary>
        private static String     staticerror	= "";

        
        /// <summary>
        /// Every import binds the same exported entry; the first argument is an address from
        /// GetProc and the remaining arguments are marshalled per the signature declared for that
        /// import.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern IntPtr CreateCTHBRect(int fp);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern int FreeCTHBRect(int fp, IntPtr obj);

        /// <summary>
        /// Writes ANSI bytes of the last native error into the caller's buffer; the instance
        /// GetError below passes a 1024-byte array.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetBottom(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetBottom(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetHeight(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetLeft(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetLeft(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetRight(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetRight(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetTop(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetTop(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetWidth(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int FromLowerLeftToUpperRight(int fp, IntPtr obj);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int FromUpperLeftToLowerRight(int fp, IntPtr obj);


        /// <summary>
        /// Called by the property getters only; throws when the static constructor did not reach
        /// its last step.
        /// </summary>
        private static void VerifyDllInitialized() 
        {
            if(false == IsDllInitialized) {
                throw new Exception("Dll not successfully loaded!");
            }
        }


        private static bool IsDllInitialized {
            get {
                return bIsDllInitialized_;
            }
        }

        /// <summary>
        /// False when the native create returned zero or after Dispose has reset obj.
        /// </summary>
        private bool IsObjectCreated {
            get {
                return (obj != IntPtr.Zero) ? true : false;
            }
        }

        /// <summary>
        /// Guards GetError: native error text is read only while the library is marked loaded and a
        /// handle is still held.
        /// </summary>
        private bool IsStatusOk {
            get {
                if(IsDllInitialized && IsObjectCreated) return true;
                return false;
            }
        }


        /// <summary>
        /// Constant false, so the static constructor never resolves the event entries and their fp
        /// fields stay 0.
        /// </summary>
        private static bool HasEvents {
            get {
                return false;
            }
        }


        /// <summary>
        /// Runs once per type before first use. Any exception from loading, the version check or a
        /// missing entry is caught and kept in staticerror rather than escaping, since an exception
        /// leaving a static constructor would make the type unusable; the flag is set only if every
        /// step passes.
        /// </summary>
        static IXNEBEXRect() 
        {
            try {
                // A zero handle means the library could not be loaded.
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSREC_);
                if(0 == hmod_) {
                    throw new IXNEBEXRectException( "Dll '" + strDll_TUTILSREC_ + "' not found!");
                }
                
                // The version is read from the file actually loaded, found through the module
                // handle, and must begin with the wanted prefix; any other leading part fails the
                // check.
                String fname = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                String wanted = "5.0.3.";

                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(fname);
                if(myFileVersionInfo == null) {
                    throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
                }
                if(false == myFileVersionInfo.FileVersion.StartsWith(wanted)) {
                    throw new Exception("Require version '" + wanted + "' of dll '" + fname + "'!");
                }

                // A missing entry among these four makes GetProc throw, which the catch below
                // records.
                fpCreateCTHBRect = GetProc("TUTILSREC_CreateCTHBRect");
                fpFreeCTHBRect = GetProc("TUTILSREC_FreeCTHBRect");
                fpGetError = GetProc("TUTILSREC_GetError");
                fpSetError = GetProc("TUTILSREC_SetError");
                if(HasEvents) {
                    fpAddIXNEBEXRectEvents = GetProc("TUTILSREC_AddIXNEBEXRectEvents");
                    fpRemoveIXNEBEXRectEvents = GetProc("TUTILSREC_RemoveIXNEBEXRectEvents");
                }

                // Reached only when every step above succeeded; getters check this flag through
                // VerifyDllInitialized.
                bIsDllInitialized_ = true;

            } catch(Exception e) {
                staticerror = e.Message;
            }
        }
        

        /// <summary>
        /// Looks up an exported entry in the loaded module and, on a zero address, throws with
        /// Marshal.GetLastWin32Error appended, so callers never cache 0.
        /// </summary>
        private static int GetProc(String entrypoint) 
        {
            int result = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if(0 == result) 
                throw new IXNEBEXRectException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSREC_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
            return result;
        }

        /// <summary>
        /// Unloads the module loaded by the static constructor. Only the module handle is reset;
        /// the cached entry addresses, the initialized flag and staticerror keep their values.
        /// </summary>
        public static void FreeStaticResources() 
        {
            if(0 != hmod_) {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }

        /// <summary>
        /// Native handle owned by this instance; zero after Dispose.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;

        /// <summary>
        /// Creates a new native rectangle, but first throws the stored load message if the static
        /// constructor failed, so no native call is attempted.
        /// </summary>
        public IXNEBEXRect() 
        {
            if(staticerror != "") {
                throw new Exception(staticerror);
            }
            obj = CreateCTHBRect(fpCreateCTHBRect);
            InitInt();
        }

        /// <summary>
        /// Wraps an existing handle, such as one from GetPtr; Dispose frees whatever handle is
        /// held, so ownership passes here and a handle must be disposed through only one wrapper.
        /// </summary>
        public IXNEBEXRect(IntPtr obj) 
        {
            if(staticerror != "") {
                throw new Exception(staticerror);
            }
            this.obj = obj;
            InitInt();
        }
        
        /// <summary>
        /// Empty hook called at the end of both constructors.
        /// </summary>
        private void InitInt() 
        {
        }
        
        /// <summary>
        /// Frees the handle through the native free entry and zeroes obj, so a second call does
        /// nothing; no finalizer is declared, so nothing here frees the handle of an instance that
        /// is never disposed.
        /// </summary>
        public void Dispose() 
        {
            if (IntPtr.Zero != obj) {
                FreeCTHBRect(fpFreeCTHBRect, obj);
                obj = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Converts a native status code: 0 returns, anything else throws.
        /// </summary>
        public void SC(int hr) 
        {
            if (hr != 0) {
                // Throws the matching .NET exception for failure codes (negative HRESULTs); for
                // positive non-zero codes it returns, and the next line throws with the native
                // error text instead. For example, hr = 1 reaches the next line.
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXRectException(this.GetError());
            }
        }

        /// <summary>
        /// Reads the native error text into a fixed 1024-byte buffer and decodes the whole buffer
        /// with the system ANSI code page.
        /// </summary>
        public String GetError() 
        {
            if(IsStatusOk) {
                byte[] pszErrorString = new byte[1024];
                GetError(fpGetError, obj, pszErrorString);
                String errorString = Encoding.Default.GetString(pszErrorString);
                return errorString;
            }
            // Fixed text returned when the handle is gone or the library never loaded.
            return "Error occured after disposing!";
        }

        /// <summary>
        /// Raw handle, still owned by this instance; the native object it points to is freed by
        /// Dispose.
        /// </summary>
        public IntPtr GetPtr()
        {
            return obj;
        }

        [Description("returns the full qualified assembly name")]
        public String AssemblyVersion {
            get {
                return this.GetType().Assembly.FullName;
            }
        }

        /// <summary>
        /// Setters call the native setter without VerifyDllInitialized; each resolves its entry on
        /// first call and caches it in the static field.
        /// </summary>
        public void SetBottom(int newVal) 
        {
            // Resolution happens only while the field is 0; a GetProc failure throws and leaves it
            // 0, so the next call tries again.
            if(0 == fpSetBottom) fpSetBottom  = GetProc("TUTILSREC_SetBottom");
            SC(SetBottom(fpSetBottom, obj, newVal));
        }
       
        public int GetBottom() 
        {
            if(0 == fpGetBottom) fpGetBottom  = GetProc("TUTILSREC_GetBottom");
            // Filled by the native call; SC throws on any non-zero status before the return, so a
            // value is returned only after success.
            int pRetVal;
            SC(GetBottom(fpGetBottom, obj, out pRetVal));
            return pRetVal;
        }
       
        public int GetHeight() 
        {
            if(0 == fpGetHeight) fpGetHeight  = GetProc("TUTILSREC_GetHeight");
            int pRetVal;
            SC(GetHeight(fpGetHeight, obj, out pRetVal));
            return pRetVal;
        }
       
        /// <summary>
        /// Fetches another native interface of the same object and, once the status check passes,
        /// converts the raw pointer with CTHBCSUtils.TOITHBObject.
        /// </summary>
        public IXNEBEXObject GetInterfaceITHBObject() 
        {
            if(0 == fpGetInterfaceITHBObject) fpGetInterfaceITHBObject  = GetProc("TUTILSREC_GetInterfaceITHBObject");
            IntPtr pRetVal;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));

            IXNEBEXObject RetVal = CTHBCSUtils.TOITHBObject(pRetVal);
            return RetVal;
        }
       
        public void SetLeft(int newVal) 
        {
            if(0 == fpSetLeft) fpSetLeft  = GetProc("TUTILSREC_SetLeft");
            SC(SetLeft(fpSetLeft, obj, newVal));
        }
       
        public int GetLeft() 
        {
            if(0 == fpGetLeft) fpGetLeft  = GetProc("TUTILSREC_GetLeft");
            int pRetVal;
            SC(GetLeft(fpGetLeft, obj, out pRetVal));
            return pRetVal;
        }
       
        public void SetRight(int newVal) 
        {
            if(0 == fpSetRight) fpSetRight  = GetProc("TUTILSREC_SetRight");
            SC(SetRight(fpSetRight, obj, newVal));
        }
       
        public int GetRight() 
        {
            if(0 == fpGetRight) fpGetRight  = GetProc("TUTILSREC_GetRight");
            int pRetVal;
            SC(GetRight(fpGetRight, obj, out pRetVal));
            return pRetVal;
        }
       
        public void SetTop(int newVal) 
        {
            if(0 == fpSetTop) fpSetTop  = GetProc("TUTILSREC_SetTop");
            SC(SetTop(fpSetTop, obj, newVal));
        }
       
        public int GetTop() 
        {
            if(0 == fpGetTop) fpGetTop  = GetProc("TUTILSREC_GetTop");
            int pRetVal;
            SC(GetTop(fpGetTop, obj, out pRetVal));
            return pRetVal;
        }
       
        public int GetWidth() 
        {
            if(0 == fpGetWidth) fpGetWidth  = GetProc("TUTILSREC_GetWidth");
            int pRetVal;
            SC(GetWidth(fpGetWidth, obj, out pRetVal));
            return pRetVal;
        }

        /// <summary>
        /// Getters check the initialized flag first and then call the native getter; setters go
        /// straight to the native setter.
        /// </summary>
        [Description("bottom coordinate of the rectangle ")]
        public int Bottom {
            get {
                VerifyDllInitialized();
                return this.GetBottom();
            }
            set {
                this.SetBottom(value);
            }
        }

        [Description("left coordinate of the rectangle ")]
        public int Left {
            get {
                VerifyDllInitialized();
                return this.GetLeft();
            }
            set {
                this.SetLeft(value);
            }
        }

        [Description("right coordinate of the rectangle ")]
        public int Right {
            get {
                VerifyDllInitialized();
                return this.GetRight();
            }
            set {
                this.SetRight(value);
            }
        }

        [Description("top coordinate of the rectangle ")]
        public int Top {
            get {
                VerifyDllInitialized();
                return this.GetTop();
            }
            set {
                this.SetTop(value);
            }
        }

        /// <summary>
        /// Read-only; the value comes from the native GetHeight, with no matching setter. Width
        /// below follows the same rule.
        /// </summary>
        [Description("returns the height of the rectangle ")]
        public int Height {
            get {
                VerifyDllInitialized();
                return this.GetHeight();
            }
        }

        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject {
            get {
                VerifyDllInitialized();
                return this.GetInterfaceITHBObject();
            }
        }

        [Description("returns the width of the rectangle ")]
        public int Width {
            get {
                VerifyDllInitialized();
                return this.GetWidth();
            }
        }

        /// <summary>
        /// Native operation on the whole rectangle that takes no arguments; its status goes through
        /// SC like the accessors.
        /// </summary>
        public void FromLowerLeftToUpperRight() 
        {
            if(0 == fpFromLowerLeftToUpperRight) fpFromLowerLeftToUpperRight  = GetProc("TUTILSREC_FromLowerLeftToUpperRight");
            SC(FromLowerLeftToUpperRight(fpFromLowerLeftToUpperRight, obj));
        }
       
        public void FromUpperLeftToLowerRight() 
        {
            if(0 == fpFromUpperLeftToLowerRight) fpFromUpperLeftToLowerRight  = GetProc("TUTILSREC_FromUpperLeftToLowerRight");
            SC(FromUpperLeftToLowerRight(fpFromUpperLeftToLowerRight, obj));
        }
    }

    /// <summary>
    /// Thrown by the point wrapper for load failures, missing entries and positive non-zero status
    /// codes.
    /// </summary>
    public class IXNEBEXPointdException: Exception
    {
        public IXNEBEXPointdException(String description): base(description) {}
    }

    /// <summary>
    /// Same structure as IXNEBEXRect, but with separate static state: its own module handle, flag,
    /// cached addresses and staticerror, all set by its own static constructor. Coordinates are
    /// doubles.
    /// </summary>
    public class IXNEBEXPointd: IDisposable
    {
        private static String     strDll_TUTILPTD_ = "TUtiAP50.dll";
        private static int        hmod_       = 0;		// Our module handle.
        private static bool       bIsDllInitialized_ = false;
        private static int        fpCreateCTHBPointd 	= 0; 
        private static int        fpFreeCTHBPointd 	= 0; 
        private static int        fpGetError 	= 0; 
        private static int        fpSetError 	= 0; 
        private static int        fpAddIXNEBEXPointdEvents 	= 0; 
        private static int        fpRemoveIXNEBEXPointdEvents 	= 0; 
        private static int        fpGetInterfaceITHBObject	= 0;
        private static int        fpSetX	= 0;
        private static int        fpGetX	= 0;
        private static int        fpSetY	= 0;
        private static int        fpGetY	= 0;
        /// <summary>
        /// Load failure message for this class only; IXNEBEXRect keeps its own.
        /// </summary>
        private static String     staticerror	= "";

        
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern IntPtr CreateCTHBPointd(int fp);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern int FreeCTHBPointd(int fp, IntPtr obj);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

        /// <summary>
        /// Coordinates cross as double here, unlike the int coordinates of the rectangle imports.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetX(int fp, IntPtr obj, double newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetX(int fp, IntPtr obj, out double pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetY(int fp, IntPtr obj, double newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetY(int fp, IntPtr obj, out double pRetVal);


        private static void VerifyDllInitialized() 
        {
            if(false == IsDllInitialized) {
                throw new Exception("Dll not successfully loaded!");
            }
        }


        private static bool IsDllInitialized {
            get {
                return bIsDllInitialized_;
            }
        }

        private bool IsObjectCreated {
            get {
                return (obj != IntPtr.Zero) ? true : false;
            }
        }

        private bool IsStatusOk {
            get {
                if(IsDllInitialized && IsObjectCreated) return true;
                return false;
            }
        }


        private static bool HasEvents {
            get {
                return false;
            }
        }


        /// <summary>
        /// Same steps as the rectangle's static constructor, with the point prefix on every entry
        /// name; a failure is recorded only in this class's staticerror.
        /// </summary>
        static IXNEBEXPointd() 
        {
            try {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILPTD_);
                if(0 == hmod_) {
                    throw new IXNEBEXPointdException( "Dll '" + strDll_TUTILPTD_ + "' not found!");
                }
                
                String fname = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                String wanted = "5.0.3.";

                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(fname);
                if(myFileVersionInfo == null) {
                    throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
                }
                if(false == myFileVersionInfo.FileVersion.StartsWith(wanted)) {
                    throw new Exception("Require version '" + wanted + "' of dll '" + fname + "'!");
                }

                fpCreateCTHBPointd = GetProc("TUTILPTD_CreateCTHBPointd");
                fpFreeCTHBPointd = GetProc("TUTILPTD_FreeCTHBPointd");
                fpGetError = GetProc("TUTILPTD_GetError");
                fpSetError = GetProc("TUTILPTD_SetError");
                if(HasEvents) {
                    fpAddIXNEBEXPointdEvents = GetProc("TUTILPTD_AddIXNEBEXPointdEvents");
                    fpRemoveIXNEBEXPointdEvents = GetProc("TUTILPTD_RemoveIXNEBEXPointdEvents");
                }

                // Set only after the version check and all four entry lookups succeed.
                bIsDllInitialized_ = true;

            } catch(Exception e) {
                staticerror = e.Message;
            }
        }
        

        private static int GetProc(String entrypoint) 
        {
            int result = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if(0 == result) 
                throw new IXNEBEXPointdException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILPTD_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
            return result;
        }

        public static void FreeStaticResources() 
        {
            if(0 != hmod_) {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }

        private IntPtr obj = IntPtr.Zero;

        /// <summary>
        /// Throws the stored load message before any native call if the static constructor failed.
        /// </summary>
        public IXNEBEXPointd() 
        {
            if(staticerror != "") {
                throw new Exception(staticerror);
            }
            obj = CreateCTHBPointd(fpCreateCTHBPointd);
            InitInt();
        }

        /// <summary>
        /// Takes ownership of an existing handle; Dispose will free it.
        /// </summary>
        public IXNEBEXPointd(IntPtr obj) 
        {
            if(staticerror != "") {
                throw new Exception(staticerror);
            }
            this.obj = obj;
            InitInt();
        }
        
        private void InitInt() 
        {
        }
        
        /// <summary>
        /// Zeroing obj makes repeated calls do nothing and makes GetError return its fixed text
        /// afterwards.
        /// </summary>
        public void Dispose() 
        {
            if (IntPtr.Zero != obj) {
                FreeCTHBPointd(fpFreeCTHBPointd, obj);
                obj = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Same rule as the rectangle's SC: negative codes throw via ThrowExceptionForHR, and
        /// positive non-zero codes throw IXNEBEXPointdException with the native text.
        /// </summary>
        public void SC(int hr) 
        {
            if (hr != 0) {
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXPointdException(this.GetError());
            }
        }

        /// <summary>
        /// Same 1024-byte buffer and ANSI decoding as the rectangle's GetError.
        /// </summary>
        public String GetError() 
        {
            if(IsStatusOk) {
                byte[] pszErrorString = new byte[1024];
                GetError(fpGetError, obj, pszErrorString);
                String errorString = Encoding.Default.GetString(pszErrorString);
                return errorString;
            }
            return "Error occured after disposing!";
        }

        public IntPtr GetPtr()
        {
            return obj;
        }

        [Description("returns the full qualified assembly name")]
        public String AssemblyVersion {
            get {
                return this.GetType().Assembly.FullName;
            }
        }

        /// <summary>
        /// Converts another interface of the native point with CTHBCSUtils.TOITHBObject once SC has
        /// accepted the status.
        /// </summary>
        public IXNEBEXObject GetInterfaceITHBObject() 
        {
            if(0 == fpGetInterfaceITHBObject) fpGetInterfaceITHBObject  = GetProc("TUTILPTD_GetInterfaceITHBObject");
            IntPtr pRetVal;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));

            IXNEBEXObject RetVal = CTHBCSUtils.TOITHBObject(pRetVal);
            return RetVal;
        }
       
        /// <summary>
        /// Resolves TUTILPTD_SetX on first call and caches it; the value is passed on as a double.
        /// </summary>
        public void SetX(double newVal) 
        {
            if(0 == fpSetX) fpSetX  = GetProc("TUTILPTD_SetX");
            SC(SetX(fpSetX, obj, newVal));
        }
       
        /// <summary>
        /// SC throws on a non-zero status, so the out value is returned only after success.
        /// </summary>
        public double GetX() 
        {
            if(0 == fpGetX) fpGetX  = GetProc("TUTILPTD_GetX");
            double pRetVal;
            SC(GetX(fpGetX, obj, out pRetVal));
            return pRetVal;
        }
       
        public void SetY(double newVal) 
        {
            if(0 == fpSetY) fpSetY  = GetProc("TUTILPTD_SetY");
            SC(SetY(fpSetY, obj, newVal));
        }
       
        public double GetY() 
        {
            if(0 == fpGetY) fpGetY  = GetProc("TUTILPTD_GetY");
            double pRetVal;
            SC(GetY(fpGetY, obj, out pRetVal));
            return pRetVal;
        }

        /// <summary>
        /// The getter checks the initialized flag before the native call; the setter calls SetX
        /// directly.
        /// </summary>
        [Description("x coordinate of the point ")]
        public double X {
            get {
                VerifyDllInitialized();
                return this.GetX();
            }
            set {
                this.SetX(value);
            }
        }

        [Description("y coordinate of the point ")]
        public double Y {
            get {
                VerifyDllInitialized();
                return this.GetY();
            }
            set {
                this.SetY(value);
            }
        }

        /// <summary>
        /// The getter checks the initialized flag, then fetches the interface through
        /// GetInterfaceITHBObject.
        /// </summary>
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject {
            get {
                VerifyDllInitialized();
                return this.GetInterfaceITHBObject();
            }
        }
    }

    /// <summary>
    /// Exception type that only passes its description to Exception.
    /// </summary>
    public class IXNEBEXLayersException: Exception
    {
        public IXNEBEXLayersException(String description): base(description) {}
    }

}

/*
 * Wraps a native point object from the TUtiAP50 library and exposes its X and Y coordinates and an
 * object interface. The static constructor loads the library once, checks its version and resolves
 * the create, free and error entry points. Any failure there is recorded in a shared message that
 * both instance constructors rethrow. Each native call passes a resolved function address as the
 * first argument to one dispatcher export, TDLLUTILS_InvokeFunc. Accessor addresses are resolved
 * on first use and cached in static fields shared by all instances, and nonzero native results go
 * through SC, which turns them into exceptions.
 */
namespace IXNEBEX;

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ComponentModel;

/******

        IXNEBEXPoint.cs

        Wrapper class for DLL "TUtiAP50.Dll"
        IXNEBEX Utils classes

******/
public class IXNEBEXPointException : Exception {
    /// <summary>
    /// Raised by GetProc when an entry point is missing, and by SC for nonzero native results,
    /// carrying the library's own error text in that case.
    /// </summary>
    public IXNEBEXPointException(string description) :
        base(description) {}
}

//----------------------------------------------------------
// IXNEBEXPoint wrapper class
//----------------------------------------------------------
public class IXNEBEXPoint : IDisposable {
    static string strDll_TUTILPT_ = "TUtiAP50.dll";
    static int hmod_ = 0;
    static bool bIsDllInitialized_ = false;

    /// <summary>
    /// Every declaration below binds the same dispatcher export; the int fp argument selects which
    /// library function runs, so the signatures differ only in the arguments after it.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern IntPtr CreateCTHBPoint(int fp);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int FreeCTHBPoint(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetX(int fp, IntPtr obj, int newVal);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetX(int fp, IntPtr obj, out int pRetVal);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetY(int fp, IntPtr obj, int newVal);
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetY(int fp, IntPtr obj, out int pRetVal);
    /// <summary>
    /// Function addresses returned by GetProc, where zero means not yet resolved; accessor
    /// addresses are filled on first call and then reused by every instance.
    /// </summary>
    private static int fpCreateCTHBPoint = 0;
    private static int fpFreeCTHBPoint = 0;
    private static int fpGetError = 0;
    private static int fpSetError = 0;
    private static int fpAddIXNEBEXPointEvents = 0;
    private static int fpRemoveIXNEBEXPointEvents = 0;
    private static int fpGetInterfaceITHBObject = 0;
    private static int fpSetX = 0;
    private static int fpGetX = 0;
    private static int fpSetY = 0;
    private static int fpGetY = 0;
    /// <summary>
    /// Throws a plain Exception when the static constructor did not reach the end of its setup; the
    /// property getters call it before any native call.
    /// </summary>
    private static void VerifyDllInitialized() {
        if (!IsDllInitialized) {
            throw new Exception("Dll not successfully loaded!");
        }
    }
    // static error from dynamic loading
    private static string staticerror = "";
    private static bool IsDllInitialized {
        get {
            return bIsDllInitialized_;
        }
    }
    private bool IsObjectCreated {
        get {
            return (obj != IntPtr.Zero);
        }
    }
    /// <summary>
    /// GetError checks this so it makes no native call after Dispose or after a failed load.
    /// </summary>
    private bool IsStatusOk {
        get {
            return IsDllInitialized && IsObjectCreated;
        }
    }
    /// <summary>
    /// Constant false, so the static constructor skips resolving the event entry points.
    /// </summary>
    private static bool HasEvents {
        get {
            return false;
        }
    }
    //-------------------------------
    // static constructor
    //-------------------------------
    static IXNEBEXPoint() {
        // try to load the dll dynamically
        try {
            // Anything thrown from here up to the flag assignment is caught below, which leaves
            // bIsDllInitialized_ false and the message in staticerror while the type itself still
            // initializes.
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILPT_);
            if (hmod_ == 0) {
                throw new IXNEBEXPointException("Dll '" + strDll_TUTILPT_ + "' not found!");
            }
            string strName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));

            string requiredVersion = "5.0.3.";
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(strName);
            if (info == null) {
                throw new Exception("Can't retrieve fileversion of dll '" + strName + "'!");
            }

            if (info.FileVersion.StartsWith(requiredVersion) == false) {
                throw new Exception("Require version '" + requiredVersion + "' of dll '" + strName + "'!");
            }
            fpCreateCTHBPoint = GetProc("TUTILPT_CreateCTHBPoint");
            fpFreeCTHBPoint = GetProc("TUTILPT_FreeCTHBPoint");
            fpGetError = GetProc("TUTILPT_GetError");
            fpSetError = GetProc("TUTILPT_SetError");
            if (HasEvents == true) {
                fpAddIXNEBEXPointEvents = GetProc("TUTILPT_AddIXNEBEXPointEvents");
                fpRemoveIXNEBEXPointEvents = GetProc("TUTILPT_RemoveIXNEBEXPointEvents");
            }

            // Reached only after the version check and every required entry point succeeded.
            bIsDllInitialized_ = true;

        } catch (Exception e) {
            staticerror = e.Message;
        }
    }
    //-------------------------------
    //  load procedure
    //-------------------------------
    private static int GetProc(string entrypoint) {
        // Looks the export up in the loaded module and throws with the last Win32 error code when
        // it is absent; the accessors also call it lazily, so a missing export surfaces to their
        // caller.
        int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
        if (fp == 0) {
            throw new IXNEBEXPointException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILPT_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
        }
        return fp;
    }
    //-------------------------------
    //  Dll unload procedure
    //-------------------------------
    public static void FreeStaticResources() {
        // Resetting the handle makes repeated calls do nothing.
        if (hmod_ != 0) {
            CTHBCSUtils.FreeLibrary(hmod_);
            hmod_ = 0;
        }
    }
    //-------------------------------
    // constructor
    //-------------------------------
    IntPtr obj = IntPtr.Zero;
    public IXNEBEXPoint() {
        // A failure recorded during static loading is rethrown here, so no instance is created
        // without the library loaded.
        if (staticerror != "") {
            throw new Exception(staticerror);
        }
        obj = IXNEBEXPoint.CreateCTHBPoint(fpCreateCTHBPoint);

        InitInt();

    }
    public IXNEBEXPoint(IntPtr obj) {
        if (staticerror != "") {
            throw new Exception(staticerror);
        }
        // Wraps an existing native object; Dispose frees it just as it frees one created by the
        // other constructor.
        this.obj = obj;

        InitInt();

    }
    private void InitInt() {

    }

    //-------------------------------
    // destructor
    //-------------------------------
    public void Dispose() {
        // Clearing obj makes a second Dispose do nothing and makes GetError report the disposed
        // state.
        if (obj != IntPtr.Zero) {
            IXNEBEXPoint.FreeCTHBPoint(fpFreeCTHBPoint, obj);
            obj = IntPtr.Zero;
        }
    }
    //-------------------------------
    // Error handling
    //-------------------------------
    public void SC(int hr) {
        if (hr != 0) {
            // ThrowExceptionForHR throws only for failure codes, so a positive nonzero result
            // falls through to the exception carrying the library's own error text.
            Marshal.ThrowExceptionForHR(hr);
            throw new IXNEBEXPointException(this.GetError());
        }
    }
    public string GetError () {
        if (IsStatusOk == true) {
            // The library writes its message into this fixed 1024-byte buffer, which is decoded
            // with the system's default code page.
            byte[] lpsErr = new byte[1024];
            IXNEBEXPoint.GetError(fpGetError, obj, lpsErr);
            return System.Text.Encoding.Default.GetString(lpsErr);
        } else {
            return "Error occured after disposing!";
        }
    }
    //---------------------------
    // provide access to RCW
    // needed for IXNEBEXObject etc.
    //---------------------------
    public IntPtr GetPtr() {
        // The pointer stays owned by this wrapper and is freed when it is disposed.
        return this.obj;
    }
    [Description("returns the full qualified assembly name")]
    public string AssemblyVersion {
        get {
            return this.GetType().Assembly.FullName;
        }
    }

    public IXNEBEXObject GetInterfaceITHBObject () {
        if (fpGetInterfaceITHBObject == 0) {
            fpGetInterfaceITHBObject = GetProc("TUTILPT_GetInterfaceITHBObject");
        }
        IntPtr pRetVal;
        // The native pointer returned through the out argument is converted by
        // CTHBCSUtils.TOITHBObject into a managed IXNEBEXObject.
        this.SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, this.obj, out pRetVal));
        IXNEBEXObject pRetValObj = CTHBCSUtils.TOITHBObject(pRetVal);
        return pRetValObj;
    }
    /*
     * SetX
     *
     * ImplTyp                int
     */
    public void SetX (int newVal ) {
        // The same pattern appears in all four accessors: the address is looked up on the first
        // call, and the static field then serves every later call on any instance.
        if (fpSetX == 0) {
            fpSetX = GetProc("TUTILPT_SetX");
        }
        this.SC(SetX(fpSetX, this.obj, newVal));
    }
    /*
     * GetX
     *
     * RetType                int
     */
    public int GetX () {
        if (fpGetX == 0) {
            fpGetX = GetProc("TUTILPT_GetX");
        }
        int retVal;
        this.SC(GetX(fpGetX, this.obj, out retVal));

        return retVal;
    }
    /*
     * SetY
     *
     * ImplTyp                int
     */
    public void SetY (int newVal ) {
        if (fpSetY == 0) {
            fpSetY = GetProc("TUTILPT_SetY");
        }
        this.SC(SetY(fpSetY, this.obj, newVal));
    }
    /*
     * GetY
     *
     * RetType                int
     */
    public int GetY () {
        if (fpGetY == 0) {
            fpGetY = GetProc("TUTILPT_GetY");
        }
        int retVal;
        this.SC(GetY(fpGetY, this.obj, out retVal));

        return retVal;
    }




    /* X */
    /// <summary>
    /// x coordinate of the point
    ///
    /// </summary>
    [Description("x coordinate of the point ")]
    public int X {
        get {
            // The getters check the load flag before calling native code, while the setters go
            // straight to the accessor and its SC check.
            VerifyDllInitialized();
            return this.GetX();
        }
    set {
            this.SetX(value);
        }
    }
    /* Y */
    /// <summary>
    /// y coordinate of the point
    ///
    /// </summary>
    [Description("y coordinate of the point ")]
    public int Y {
        get {
            VerifyDllInitialized();
            return this.GetY();
        }
    set {
            this.SetY(value);
        }
    }


    /* Interface - InterfaceITHBObject */
    /// <summary>
    /// interface properties gives you access to  other implemented interfaces
    ///
    /// </summary>
    [Description("Interface properties give you access to other implemented interfaces ")]
    public IXNEBEXObject InterfaceITHBObject { 
        get {
            VerifyDllInitialized();
            return this.GetInterfaceITHBObject();
        }
    }
}

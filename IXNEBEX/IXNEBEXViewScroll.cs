using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace IXNEBEX
{
#region class definitions
/**
 * for every thrown exception an instance of IXNEBEXViewScrollException is thrown. It contains a description with
 * some ActiveX internal information.
 */
public class IXNEBEXViewScrollException : Exception
{
    /**
     * initializes an instance of IXNEBEXViewScrollException
     * 
     * @param[in] description error message of the exception
     */
    public IXNEBEXViewScrollException(string description) : base(description)
    {
    }
}
#endregion // class definitions

#region class IXNEBEXViewScroll
/**
 * object providing simple code access to the IXNEBEXViewScroll active-x-control
 */
public class IXNEBEXViewScroll : IDisposable
{
    #region static member variables and methods
    /**
    * static container -> 1 instance of the scroll dynamic linked library
    * and the function pointers resolved from it
    */
#pragma warning disable 414    // compiler-warning: variable assigned but its value is never used
    private static string strDll_TVIEWSCR_ = "TVieAP50.dll";


    /// <summary>
    /// Module handle of the scroll library as an int; 0 means not loaded, or freed by
    /// FreeStaticResources.
    /// </summary>
    private static int    hmod_ = 0;
    /// <summary>
    /// Becomes true only at the end of the static constructor, after the load, version check and
    /// eager lookups all succeeded.
    /// </summary>
    private static bool   bIsDllInitialized_ = false;
    /// <summary>
    /// Each fp field caches an entry-point address and is shared by all instances. Every import
    /// below goes through the one TDLLUTILS_InvokeFunc entry and passes such an address first, so
    /// the arguments after it must keep the native order and types. Zero means not yet resolved.
    /// </summary>
    private static int    fpCreateCTHBViewScroll = 0;
    private static int    fpFreeCTHBViewScroll = 0;
    private static int    fpGetError = 0;
    private static int    fpSetError = 0;
    /// <summary>
    /// These two stay 0 because HasEvents is fixed to false.
    /// </summary>
    private static int    fpAddIXNEBEXViewScrollEvents = 0;
    private static int    fpRemoveIXNEBEXViewScrollEvents = 0;
    private static int    fpSetAcceleration = 0;
    private static int    fpGetAcceleration = 0;
    private static int    fpSetEnabled = 0;
    private static int    fpGetEnabled = 0;
    private static int    fpSetScrollWithPreview = 0;
    private static int    fpGetScrollWithPreview = 0;
    private static int    fpSetSpeed = 0;
    private static int    fpGetSpeed = 0;
    private static int    fpSetSpeedMax = 0;
    private static int    fpGetSpeedMax = 0;
    private static int    fpSetViewAreaPosition = 0;
    private static int    fpGetViewAreaPosition = 0;
    private static int    fpCenter = 0;
    private static int    fpDown = 0;
    private static int    fpFullDown = 0;
    private static int    fpFullLeft = 0;
    private static int    fpFullRight = 0;
    private static int    fpFullUp = 0;
    private static int    fpLeft = 0;
    private static int    fpLeftTop = 0;
    private static int    fpPageDown = 0;
    private static int    fpPageLeft = 0;
    private static int    fpPageRight = 0;
    private static int    fpPageUp = 0;
    private static int    fpRight = 0;
    private static int    fpToWorldPos = 0;
    private static int    fpUp = 0;
    /// <summary>
    /// Set only by the catch in the static constructor; every instance constructor rethrows it, so
    /// one failed load blocks all instances.
    /// </summary>
    private static string staticerror = "";
#pragma warning restore 414

    /**
     * an appriopriate dll is created: CreateCTHBViewScroll
     * @param[out] fp
     * @return An instance of the object
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    public static extern IntPtr CreateCTHBViewScroll(
           Int32 fp
           );

    /**
     * an appriopriate dll is freed: FreeCTHBViewScroll
     * @param[out] fp
     * @param[in] obj instance to be freed.
     * @return error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    public static extern int FreeCTHBViewScroll(
           Int32 fp,
           IntPtr obj
           );

    /**
     * fetches the error occured during exuction of invocation: GetLastError
     * @param[out] fp
     * @param[in] obj instance under investigation.
     * @param[out] lpszError errormessage
     * @return first error occured
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    public static extern int GetError(
           Int32 fp,
           IntPtr obj,
           [Out, MarshalAs(UnmanagedType.LPArray, SizeConst=1024)] byte[] lpszError
           );


    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetAcceleration 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] newVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetAcceleration(
           Int32 fp,
           IntPtr obj,
           double newVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetAcceleration 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetAcceleration(
           Int32 fp,
           IntPtr obj,
           out double pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetEnabled 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] newVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetEnabled(
           Int32 fp,
           IntPtr obj,
           bool newVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetEnabled 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetEnabled(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetScrollWithPreview 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] newVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetScrollWithPreview(
           Int32 fp,
           IntPtr obj,
           bool newVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetScrollWithPreview 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetScrollWithPreview(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetSpeed 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] newVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetSpeed(
           Int32 fp,
           IntPtr obj,
           double newVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetSpeed 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetSpeed(
           Int32 fp,
           IntPtr obj,
           out double pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetSpeedMax 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] newVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetSpeedMax(
           Int32 fp,
           IntPtr obj,
           double newVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetSpeedMax 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetSpeedMax(
           Int32 fp,
           IntPtr obj,
           out double pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for SetViewAreaPosition 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] pos 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int SetViewAreaPosition(
           Int32 fp,
           IntPtr obj,
           ixnebexPosition pos
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for GetViewAreaPosition 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int GetViewAreaPosition(
           Int32 fp,
           IntPtr obj,
           out ixnebexPosition pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for Center 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int Center(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for Down 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int Down(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for FullDown 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int FullDown(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for FullLeft 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int FullLeft(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for FullRight 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int FullRight(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for FullUp 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int FullUp(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for Left 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int Left(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for LeftTop 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int LeftTop(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for PageDown 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int PageDown(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for PageLeft 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int PageLeft(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for PageRight 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int PageRight(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for PageUp 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int PageUp(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for Right 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int Right(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );

    /**
     * proceeds the actual function invocation as a s function: Function Invocation for ToWorldPos 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[in] dWorldX
     * @param[in] dWorldY 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int ToWorldPos(
           Int32 fp,
           IntPtr obj,
           double dWorldX,
           double dWorldY
           );

    /**
     * proceeds the actual function invocation as a function: Function Invocation for Up 
     * @param[out] fp
     * @param[in] obj instance to perform invocation on.
     * @param[out] pRetVal 
     * @return function invocation error code
     */
    [DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
    private static extern int Up(
           Int32 fp,
           IntPtr obj,
           out bool pRetVal
           );


    /**
     * helper function: throws error if dll is not successfully loaded
     */
    private static void VerifyDllInitialized()
    {
        // Throws a plain System.Exception, not IXNEBEXViewScrollException, so handlers catching
        // only the scroll type will miss it.
        if (!IsDllInitialized)
            throw new System.Exception("Dll not successfully loaded!");
    }

    /**
     * helper function: property IsDllInitialized status 
     */
    private static bool IsDllInitialized
    {
        get
        {
            return bIsDllInitialized_;
        }
    }

    /**
     * helper function: property IsObjectCreated status
     */
    private bool IsObjectCreated
    {
        get
        {
            // A zero handle means either the native object was never created or Dispose has
            // already freed it.
            return (obj != System.IntPtr.Zero);
        }
    }

    /**
     * helper function: property IsStatusOk status
     */
    private bool IsStatusOk
    {
        get
        {
            // Both conditions must hold before the native GetError may be called with obj.
            return IsDllInitialized && IsObjectCreated;
        }
    }

    /**
     * helper function: returns the deliveresd events
     * static function returns always false
     */
    private static bool HasEvents
    {
        get
        {
            // Fixed to false, so the static constructor never looks up the event entry points.
            return false;
        }
    }

    /**
     * static initialization of a file version dynamic linked library (for version mismatch detection)
     * - With the FileVersionInfo class, you can now get version information for a specified file. 
     *   This differs from the assembly version, which is the version number of the assembly (executable .exe or 
     *   dynamic link library .dll) that is a unit of deployment and versioning. A file might contain the code for 
     *   several assemblies, although in the .NET world one assembly is typically contained in one file.
     */
    static IXNEBEXViewScroll()
    {
        // An exception escaping a static constructor would surface as TypeInitializationException
        // on every later use of the type. Catching it here keeps the type usable and its message
        // readable through staticerror.
        try
        {
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWSCR_);
            // A zero handle counts as "not found"; the exception is caught below, not propagated.
            if (hmod_ == 0)
                throw new IXNEBEXViewScrollException("Dll '" + strDll_TVIEWSCR_ + "' not found!");

            // The version is read from the file the handle actually refers to, not from the bare
            // name, because the loader may have picked the DLL from any directory on the search
            // path.
            string strDllPath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
            string strVersion = "5.0.3.";
            System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllPath);
            if (fileVersionInfo == null)
                throw new Exception("Can't retrieve fileversion of dll '" + strDllPath + "'!");

            if (!fileVersionInfo.FileVersion.StartsWith(strVersion))
                throw new Exception("Require version '" + strVersion + "' of dll '" + strDllPath + "'!");

            // Only these four are resolved eagerly; if any is missing, the whole initialization
            // fails. All other entry points are resolved on first use.
            fpCreateCTHBViewScroll = GetProc("TVIEWSCR_CreateCTHBViewScroll");
            fpFreeCTHBViewScroll = GetProc("TVIEWSCR_FreeCTHBViewScroll");
            fpGetError = GetProc("TVIEWSCR_GetError");
            fpSetError = GetProc("TVIEWSCR_SetError");
            if (HasEvents)
            {
                fpAddIXNEBEXViewScrollEvents = GetProc("TVIEWSCR_AddIXNEBEXViewScrollEvents");
                fpRemoveIXNEBEXViewScrollEvents = GetProc("TVIEWSCR_RemoveIXNEBEXViewScrollEvents");
            }
            // Set last, so a throw from any step above leaves it false.
            bIsDllInitialized_ = true;
        }
        catch (System.Exception e)
        {
            // Only the message is kept; the exception type and stack trace are lost.
            staticerror = e.Message;
        }
    }

    /**
     * raises an exception if an urgent API function is not available to suppress functionality declared
     * @param[in] entrypoint API function to be mapped
     * @return pointer to the API function
     */
    private static int GetProc(string entrypoint)
    {
        // Shared lookup for eager and lazy resolution; hmod_ must already hold the loaded module.
        int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
        // Throwing leaves the caller's cached field at 0, so the next call retries the lookup
        // instead of invoking address 0.
        if (fp == 0)
            throw new IXNEBEXViewScrollException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWSCR_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
        return fp;
    }


    /**
     * method to free static resources of the library
     */
    public static void FreeStaticResources()
    {
        // The guard makes a second call a no-op. The cached fp fields and bIsDllInitialized_ are
        // left as they are.
        if (hmod_ != 0)
        {
            CTHBCSUtils.FreeLibrary(hmod_);
            hmod_ = 0;
        }
    }
    #endregion // static member variables and methods

    #region instance member variables and methods
    /**
     * instance container -> native CTHBViewScroll object of this instance.
     * Management of the lifecycle of the object.
     * Access to the methods and properties.
     * Check of errors.
     */
    private IntPtr obj = System.IntPtr.Zero;


    /**
     * method of the public interface supporting object handle initialization
     * - creates an instance of the object and verify success
     */
    public IXNEBEXViewScroll()
    {
        // Stops construction before any native call when the static load failed; the message is
        // the one recorded by the static constructor.
        if (staticerror != "")
        {
            throw new System.Exception(staticerror);
        }
        // Goes through the eagerly resolved create entry; the returned handle is owned by this
        // instance and released in Dispose.
        obj = CreateCTHBViewScroll(fpCreateCTHBViewScroll);
        InitInt();
    }

    /**
     * method of the public interface supporting object handle initialization
     * - verify success of the instance given
     */
    public IXNEBEXViewScroll(IntPtr obj)
    {
        // Same static-load guard as the default constructor.
        if (staticerror != "")
        {
            throw new System.Exception(staticerror);
        }

        // Adopts an existing native object. Dispose frees it like one created here, so ownership
        // passes to this wrapper, and no other owner may free it too.
        this.obj = obj;
        InitInt();
    }

    /**
     * helper function: intialization of the interna
     */
    private void InitInt()
    {
    }

    /**
     * method of the public interface supporting object handle deallocation
     */
    public void Dispose()
    {
        // Zeroing after the free makes repeated Dispose calls harmless. After that, IsStatusOk is
        // false and GetError returns the fixed message.
        if (obj != System.IntPtr.Zero)
        {
            FreeCTHBViewScroll(fpFreeCTHBViewScroll, obj);
            obj = System.IntPtr.Zero;
        }
    }

    /**
     * helper function: status code checking of the API functions
     */
    public void SC(int hr)
    {
        // Zero is the only success code; any other value throws.
        if (hr != 0)
        {
            // ThrowExceptionForHR throws only for failure codes (negative values, e.g.
            // 0x80004005). Positive non-zero codes such as 1 return from it and reach the next
            // line, which throws with the native error text.
            Marshal.ThrowExceptionForHR(hr);
            throw new IXNEBEXViewScrollException(GetError());
        }
    }


    /**
     * helper function: returns the error occured during the last function invocation
     */
    public string GetError()
    {
        // After Dispose, or when loading failed, the native GetError must not be called, so a
        // fixed message is returned instead.
        if (IsStatusOk)
        {
            // The buffer size must match the SizeConst of 1024 on the GetError import.
            byte[] lpszError = new byte[1024];
            GetError(fpGetError, obj, lpszError);
            // Encoding.Default matches the ANSI character set declared on the imports; the whole
            // buffer of 1024 bytes is decoded.
            System.Text.Encoding enc = System.Text.Encoding.Default;
            String text = enc.GetString(lpszError);

            return text;
        }
        else
        {
            return "Error occured after disposing!";
        }
    }

    /**
     * returns the object pointer to use it with nested objects
     */
    public IntPtr GetPtr()
    {
        // The caller does not take ownership. The handle stays owned by this instance and becomes
        // invalid once Dispose runs.
        return obj;
    }

    /**
     * returns the full qualified assembly name.
     */
    [Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
        get 
        {
            // This is the full display name (name, Version, Culture, PublicKeyToken), not just the
            // version number.
            return this.GetType().Assembly.FullName;
        }
    }
    /**
     * method supporting synchronous function invocation: SetAcceleration
     */
    public void SetAcceleration(double newVal)
    {
        // Lazy resolution: the first call looks up the entry point and caches it statically, so
        // later calls from any instance skip GetProc. The same pattern repeats in every wrapper
        // below.
        if (fpSetAcceleration == 0)
        {
            fpSetAcceleration = GetProc("TVIEWSCR_SetAcceleration");
        }
        // The status code is checked before returning; any failure throws, so a call that returns
        // has succeeded.
        SC(SetAcceleration(fpSetAcceleration, obj, newVal));
    }


    /**
     * method supporting synchronous function invocation: GetAcceleration
     */
    public double GetAcceleration()
    {
        if (fpGetAcceleration == 0)
        {
            fpGetAcceleration = GetProc("TVIEWSCR_GetAcceleration");
        }
        double pRetVal;
        // pRetVal is returned only when SC did not throw, meaning the native status was zero.
        SC(GetAcceleration(fpGetAcceleration, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * method supporting synchronous function invocation: SetEnabled
     */
    public void SetEnabled(bool newVal)
    {
        if (fpSetEnabled == 0)
        {
            fpSetEnabled = GetProc("TVIEWSCR_SetEnabled");
        }
        SC(SetEnabled(fpSetEnabled, obj, newVal));
    }


    /**
     * method supporting synchronous function invocation: GetEnabled
     */
    public bool GetEnabled()
    {
        if (fpGetEnabled == 0)
        {
            fpGetEnabled = GetProc("TVIEWSCR_GetEnabled");
        }
        bool pRetVal;
        SC(GetEnabled(fpGetEnabled, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * method supporting synchronous function invocation: SetScrollWithPreview
     */
    public void SetScrollWithPreview(bool newVal)
    {
        if (fpSetScrollWithPreview == 0)
        {
            fpSetScrollWithPreview = GetProc("TVIEWSCR_SetScrollWithPreview");
        }
        SC(SetScrollWithPreview(fpSetScrollWithPreview, obj, newVal));
    }


    /**
     * method supporting synchronous function invocation: GetScrollWithPreview
     */
    public bool GetScrollWithPreview()
    {
        if (fpGetScrollWithPreview == 0)
        {
            fpGetScrollWithPreview = GetProc("TVIEWSCR_GetScrollWithPreview");
        }
        bool pRetVal;
        SC(GetScrollWithPreview(fpGetScrollWithPreview, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * method supporting synchronous function invocation: SetSpeed
     */
    public void SetSpeed(double newVal)
    {
        if (fpSetSpeed == 0)
        {
            fpSetSpeed = GetProc("TVIEWSCR_SetSpeed");
        }
        SC(SetSpeed(fpSetSpeed, obj, newVal));
    }


    /**
     * method supporting synchronous function invocation: GetSpeed
     */
    public double GetSpeed()
    {
        if (fpGetSpeed == 0)
        {
            fpGetSpeed = GetProc("TVIEWSCR_GetSpeed");
        }
        double pRetVal;
        SC(GetSpeed(fpGetSpeed, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * method supporting synchronous function invocation: SetSpeedMax
     */
    public void SetSpeedMax(double newVal)
    {
        if (fpSetSpeedMax == 0)
        {
            fpSetSpeedMax = GetProc("TVIEWSCR_SetSpeedMax");
        }
        SC(SetSpeedMax(fpSetSpeedMax, obj, newVal));
    }


    /**
     * method supporting synchronous function invocation: GetSpeedMax
     */
    public double GetSpeedMax()
    {
        if (fpGetSpeedMax == 0)
        {
            fpGetSpeedMax = GetProc("TVIEWSCR_GetSpeedMax");
        }
        double pRetVal;
        SC(GetSpeedMax(fpGetSpeedMax, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * method supporting synchronous function invocation: SetViewAreaPosition
     */
    public void SetViewAreaPosition(ixnebexPosition pos)
    {
        if (fpSetViewAreaPosition == 0)
        {
            fpSetViewAreaPosition = GetProc("TVIEWSCR_SetViewAreaPosition");
        }
        // The struct is passed exactly as declared in the SetViewAreaPosition import; its layout
        // must match the native side.
        SC(SetViewAreaPosition(fpSetViewAreaPosition, obj, pos));
    }


    /**
     * method supporting synchronous function invocation: GetViewAreaPosition
     */
    public ixnebexPosition GetViewAreaPosition()
    {
        if (fpGetViewAreaPosition == 0)
        {
            fpGetViewAreaPosition = GetProc("TVIEWSCR_GetViewAreaPosition");
        }
        ixnebexPosition pRetVal;
        SC(GetViewAreaPosition(fpGetViewAreaPosition, obj, out pRetVal));
        return pRetVal;
    }
    /**
     * FÜR ACCELERATION-SCROLLING: property ScrollAcceleration
     * Returns or sets the acceleration for the scrolling mode
     */
    [Description("ScrollAcceleration für Scrolling - property ScrollAcceleration: returns or sets the acceleration for the scrolling mode ")]
    public double Acceleration
    {
        get
        {
            // Only the getters check the static load first and report "Dll not successfully
            // loaded!"; setters go straight to the native call.
            VerifyDllInitialized();
            return GetAcceleration();
        }
        set
        {
            // No VerifyDllInitialized here; the setter relies on SetAcceleration resolving its
            // entry point.
            SetAcceleration(value);
        }
    }

    /**
     * Property Enables
     * Returns enable status of scrolling and zooming
     * Returns/Sets if scrolling/zooming is enabled
     */
    [Description("property Enables: returns/sets if scrolling/zooming is enabled ")]
    public bool Enabled
    {

        get
        {
            VerifyDllInitialized();
            return GetEnabled();
        }

        set
        {
            SetEnabled(value);
        }
    }

    /**
     * FÜR ACCELERATION-SCROLLING: property ScrollWithPreview
     * Returns or sets if dragging the scroller thumb show a preview
     */
    [Description("Scrollen mit sofortiger Vorschau - property ScrollWithPreview: returns or sets if dragging the scroller thumb displays a preview ")]
    public bool ScrollWithPreview
    {
        get
        {
            VerifyDllInitialized();
            return GetScrollWithPreview();
        }
        set
        {
            SetScrollWithPreview(value);
        }
    }

    /**
     * FÜR ACCELERATION-SCROLLING: property ScrollSpeed
     * Returns or sets the ScrollSpeed for scrolling mode
     */
    [Description("ScrollSpeed für Scrolling - property ScrollSpeed: returns or sets the ScrollSpeed for the scrolling mode ")]
    public double Speed
    {
        get
        {
            VerifyDllInitialized();
            return GetSpeed();
        }
        set
        {
            SetSpeed(value);
        }
    }

    /**
     * FÜR ACCELERATION-SCROLLING: property ScrollSpeed
     * Returns or sets the max ScrollSpeed for scrolling mode
     */
    [Description("ScrollSpeedMax für Scrolling - property ScrollSpeedMax: returns or sets the maximum ScrollSpeed for the scrolling mode ")]
    public double SpeedMax
    {
        get
        {
            VerifyDllInitialized();
            return GetSpeedMax();
        }
        set
        {
            SetSpeedMax(value);
        }
    }

    [Description("assign an alignment position the viewarea will be positioned here ")]
    public ixnebexPosition ViewAreaPosition
    {
        get
        {
            VerifyDllInitialized();
            return GetViewAreaPosition();
        }
        set
        {
            SetViewAreaPosition(value);
        }
    }

    /**
     * method supporting synchronous function invocation: Center
     */
    public bool Center()
    {
        // Navigation commands use the same lazy lookup; an entry point missing from the DLL throws
        // here on first use rather than at load time.
        if (fpCenter == 0)
        {
            fpCenter = GetProc("TVIEWSCR_Center");
        }
        bool pRetVal;
        // The native result flag is returned only after a zero status code; its meaning comes from
        // the native side.
        SC(Center(fpCenter, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: Down
     */
    public bool Down()
    {
        if (fpDown == 0)
        {
            fpDown = GetProc("TVIEWSCR_Down");
        }
        bool pRetVal;
        SC(Down(fpDown, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: FullDown
     */
    public bool FullDown()
    {
        if (fpFullDown == 0)
        {
            fpFullDown = GetProc("TVIEWSCR_FullDown");
        }
        bool pRetVal;
        SC(FullDown(fpFullDown, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: FullLeft
     */
    public bool FullLeft()
    {
        if (fpFullLeft == 0)
        {
            fpFullLeft = GetProc("TVIEWSCR_FullLeft");
        }
        bool pRetVal;
        SC(FullLeft(fpFullLeft, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: FullRight
     */
    public bool FullRight()
    {
        if (fpFullRight == 0)
        {
            fpFullRight = GetProc("TVIEWSCR_FullRight");
        }
        bool pRetVal;
        SC(FullRight(fpFullRight, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: FullUp
     */
    public bool FullUp()
    {
        if (fpFullUp == 0)
        {
            fpFullUp = GetProc("TVIEWSCR_FullUp");
        }
        bool pRetVal;
        SC(FullUp(fpFullUp, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: Left
     */
    public bool Left()
    {
        if (fpLeft == 0)
        {
            fpLeft = GetProc("TVIEWSCR_Left");
        }
        bool pRetVal;
        SC(Left(fpLeft, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: LeftTop
     */
    public bool LeftTop()
    {
        if (fpLeftTop == 0)
        {
            fpLeftTop = GetProc("TVIEWSCR_LeftTop");
        }
        bool pRetVal;
        SC(LeftTop(fpLeftTop, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: PageDown
     */
    public bool PageDown()
    {
        if (fpPageDown == 0)
        {
            fpPageDown = GetProc("TVIEWSCR_PageDown");
        }
        bool pRetVal;
        SC(PageDown(fpPageDown, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: PageLeft
     */
    public bool PageLeft()
    {
        if (fpPageLeft == 0)
        {
            fpPageLeft = GetProc("TVIEWSCR_PageLeft");
        }
        bool pRetVal;
        SC(PageLeft(fpPageLeft, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: PageRight
     */
    public bool PageRight()
    {
        if (fpPageRight == 0)
        {
            fpPageRight = GetProc("TVIEWSCR_PageRight");
        }
        bool pRetVal;
        SC(PageRight(fpPageRight, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: PageUp
     */
    public bool PageUp()
    {
        if (fpPageUp == 0)
        {
            fpPageUp = GetProc("TVIEWSCR_PageUp");
        }
        bool pRetVal;
        SC(PageUp(fpPageUp, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: Right
     */
    public bool Right()
    {
        if (fpRight == 0)
        {
            fpRight = GetProc("TVIEWSCR_Right");
        }
        bool pRetVal;
        SC(Right(fpRight, obj, out pRetVal));
        return pRetVal;
    }


    /**
     * method supporting synchronous function invocation: ToWorldPos
     */
    public void ToWorldPos(double dWorldX, double dWorldY)
    {
        if (fpToWorldPos == 0)
        {
            fpToWorldPos = GetProc("TVIEWSCR_ToWorldPos");
        }
        // No result flag for this call: success is signalled only by SC not throwing.
        SC(ToWorldPos(fpToWorldPos, obj, dWorldX, dWorldY));
    }


    /**
     * method supporting synchronous function invocation: Up
     */
    public bool Up()
    {
        if (fpUp == 0)
        {
            fpUp = GetProc("TVIEWSCR_Up");
        }
        bool pRetVal;
        SC(Up(fpUp, obj, out pRetVal));
        return pRetVal;
    }
    #endregion // instance member variables and methods

}
#endregion // class IXNEBEXViewScroll
}

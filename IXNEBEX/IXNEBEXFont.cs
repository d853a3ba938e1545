/*
 * Wraps native font and batch objects in managed classes that each load their own native library
 * once, check its file version and resolve entry points by name. Every native call goes through
 * one imported export, with the resolved function address as the first argument and the instance's
 * native object pointer as the second. Module handle, success flag, stored error text and function
 * addresses are static per class and shared by all instances, while each instance holds only its
 * native pointer. The static constructor must succeed before any instance can be built. Each
 * method then resolves its function on first use, calls it, and turns a non-zero result into an
 * exception through SC.
 */
namespace IXNEBEX
{
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// IXNEBEXFont implements a font, which could be passed to all textruns.
/// </summary>
/// <remarks>
/// Since version V3.4 IXNEBEXFonts could be implemented for rendering with hardware
/// acceleration and with only the size of the font. This is suitable for isometric projections where the
/// size of the font would not change so it is better that the hardware uses the texturing capabilities.
/// A simple test have indicated that the hardware accelerated textrendering was very fast with a sinigle
/// IXNEBEXFont object and very slow with a few TFont objects because the hardware renderer seems to pack
/// text together in textures and renders them with one call.
/// Also the multilanguage capableness of the IXNEBEXFont object was a countermovement to create the additional
/// hardware accelerated version of the renderer.
/// The new IXNEBEXFont object is implementing simply a GDI device independent font and register the font with
/// the rendering device if necessary. IXNEBEXFonts could now be shared between 2D or 3D renderers.
/// </remarks>
/// <example>
/// //Demonstrates how to enlarge the font for text in a IXNEBEXPolyline3D.
/// IXNEBEXFont fTmp = new IXNEBEXFont();
/// fTmp.SizeInPoints = 20.0;
/// axhIXNEBEXPolyline3D1.Font = fTmp;
/// </example>
public class IXNEBEXFont : IDisposable
{

    /// <summary>
    /// Library name passed to LoadLibrary and quoted in the error messages of GetProc and the
    /// static constructor.
    /// </summary>
    private static string strDll_TUTILSFNT_ = "TUtiAP50.dll";
    /// <summary>
    /// Module handle from LoadLibrary, kept as an int; zero means not loaded or already released by
    /// FreeStaticResources.
    /// </summary>
    private static int hmod_ = 0;    
    /// <summary>
    /// Set only as the last step of the static constructor, so it stays false if any load, version
    /// or lookup step threw.
    /// </summary>
    private static bool bIsDllInitialized_ = false;        
    /// <summary>
    /// Function addresses in the library. The static constructor fills the first four; the rest
    /// stay zero until the matching method resolves them on first use, and zero is the marker for
    /// not yet looked up.
    /// </summary>
    private static int fpCreateCTHBFont = 0;
    private static int fpFreeCTHBFont = 0;
    private static int fpGetError = 0;
    private static int fpSetError = 0;
    private static int fpAddIXNEBEXFontEvents = 0;
    private static int fpRemoveIXNEBEXFontEvents = 0;
    private static int fpSetBold = 0;
    private static int fpGetBold = 0;
    private static int fpGetHFont = 0;
    private static int fpGetHFontForHDC = 0;
    private static int fpGetInterfaceITHBObject = 0;
    private static int fpSetItalic = 0;
    private static int fpGetItalic = 0;
    private static int fpSetSizeInPoints = 0;
    private static int fpGetSizeInPoints = 0;
    private static int fpSetUnderline = 0;
    private static int fpGetUnderline = 0;
    private static int fpRecreate = 0;
    /// <summary>
    /// All these imports bind to the same exported entry point: fp carries a function address from
    /// GetProc, and the differing C# signatures only change how the remaining arguments are
    /// marshalled. Boolean parameters and out values use the default four-byte Win32 BOOL
    /// marshalling.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern IntPtr CreateCTHBFont(
        int fp);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int FreeCTHBFont(
        int fp, IntPtr obj);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int GetError(
        int fp, IntPtr obj,
        byte[] lpszError);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetBold(
        int fp, IntPtr obj,
        Boolean newVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetBold(
        int fp, IntPtr obj,
        out Boolean pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetHFont(
        int fp, IntPtr obj,
        out int pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetHFontForHDC(
        int fp, IntPtr obj,
        int  hdc,
        out int pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetInterfaceITHBObject(
        int fp, IntPtr obj,
        out IntPtr pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetItalic(
        int fp, IntPtr obj,
        Boolean newVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetItalic(
        int fp, IntPtr obj,
        out Boolean pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetSizeInPoints(
        int fp, IntPtr obj,
        double newVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetSizeInPoints(
        int fp, IntPtr obj,
        out double pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetUnderline(
        int fp, IntPtr obj,
        Boolean newVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetUnderline(
        int fp, IntPtr obj,
        out Boolean pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int Recreate(
        int fp, IntPtr obj);

    /// <summary>
    /// Message of the exception caught by the static constructor; an empty string means nothing was
    /// caught, and both constructors rethrow any other value.
    /// </summary>
    private static string staticerror = "";


    /// <summary>
    /// Used by the property getters so a read fails with a plain Exception when the static
    /// constructor did not complete.
    /// </summary>
    private static void VerifyDllInitialized()
    {
        if(IsDllInitialized == false)
            throw new System.Exception("Dll not successfully loaded!");
    }

    /// <summary>
    /// Looks up an export of the loaded module by name and returns its address. A zero address
    /// becomes an IXNEBEXFontException quoting the entry point, the library name and
    /// Marshal.GetLastWin32Error. Because the exception comes before the caller's assignment, the
    /// cached field stays zero and the next call retries the lookup.
    /// </summary>
    private static int GetProc(string entrypoint)
    {
        int tmp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
        if(tmp == 0)
            throw new IXNEBEXFontException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSFNT_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
        else
            return tmp;
    }

    /// <summary>
    /// Releases the loaded module and zeroes the handle, so a second call does nothing.
    /// </summary>
    public static void FreeStaticResources()
    {
        if(hmod_ != 0)
        {
            CTHBCSUtils.FreeLibrary(hmod_);
            hmod_ = 0;
        }            
    }

    /// <summary>
    /// Runs once before the class is first used. Each step that can fail throws inside the try, and
    /// the catch keeps only the message in staticerror rather than letting the type initializer
    /// fail, so the constructors can report it later.
    /// </summary>
    static IXNEBEXFont()
    {
        try
        {
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSFNT_);
            if(hmod_ == 0) throw new IXNEBEXFontException("Dll '" + strDll_TUTILSFNT_ + "' not found!");
            // The path is read back from the loaded module, so the version check looks at the file
            // that was actually loaded.
            string path = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
            string version = "5.0.3.";
            FileVersionInfo fi;
            fi = FileVersionInfo.GetVersionInfo(path);
            if(fi == null)
                throw new System.Exception("Can't retrieve fileversion of dll '" + path + "'!");
            // The prefix keeps its trailing dot, so only file versions whose first three parts are
            // exactly 5, 0 and 3 pass; a third part of 30 fails. A null FileVersion throws on
            // StartsWith and is caught like any other failure.
            if(fi.FileVersion.StartsWith(version) == false)
                throw new System.Exception("Require version '" + version + "' of dll '" + path + "'!");
            // Only these four entry points are required up front; a missing one aborts
            // initialisation with the message from GetProc.
            fpCreateCTHBFont = GetProc("TUTILSFNT_CreateCTHBFont");
            fpFreeCTHBFont = GetProc("TUTILSFNT_FreeCTHBFont");
            fpGetError = GetProc("TUTILSFNT_GetError");
            fpSetError = GetProc("TUTILSFNT_SetError");
            // HasEvents always returns false, so the event entry points are never resolved here
            // and their fields stay zero.
            if (HasEvents)
            {
                fpAddIXNEBEXFontEvents = GetProc("TUTILSFNT_AddIXNEBEXFontEvents");
                fpRemoveIXNEBEXFontEvents = GetProc("TUTILSFNT_RemoveIXNEBEXFontEvents");
            }
            // Reached only when every step above succeeded.
            bIsDllInitialized_ = true;
        }
        catch (System.Exception ex)
        {
            //Assign error to output variable.
            staticerror = ex.Message;
        }
    }

    /// <summary>
    /// Native object pointer held by this instance; zero means not created or already disposed,
    /// which IsObjectCreated and Dispose test.
    /// </summary>
    private IntPtr obj = new IntPtr(0);

    /// <summary>
    /// Constructor
    /// </summary>
    /// <remarks>
    /// The constructor of the object although initiates access on the first time to the underlying dll.
    /// So if the dll couldn't be found or has not the correct version the constructor will fail with an
    /// exception.
    /// </remarks>
    public IXNEBEXFont()
    {
        // Reports a stored static initialisation failure before any native call is tried.
        if(staticerror != "")
            throw new System.Exception(staticerror);

        // Asks the native library for a new object; Dispose later passes this pointer to the free
        // function.
        obj = CreateCTHBFont(fpCreateCTHBFont);

        InitInt();
    }

    /// <summary>
    /// Constructor taking a property
    /// </summary>
    /// <remarks>
    /// This property comes as property from another object and points to the real implementation of this object
    /// in NativeLand (C++)
    /// </remarks>
    public IXNEBEXFont(IntPtr obj)
    {
        if(staticerror != "")
            throw new System.Exception(staticerror);

        // Adopts the given pointer as is; Dispose passes it to the free function as well, so this
        // wrapper takes over freeing it.
        this.obj = obj;
        InitInt();
    }

    private void InitInt()
    {
    }

    /// <summary>
    /// Frees the native object and zeroes the pointer, so a second Dispose frees nothing.
    /// </summary>
    public void Dispose()
    {
        if(obj != new IntPtr(0))
        {
            FreeCTHBFont(fpFreeCTHBFont, obj);
            obj = new IntPtr(0);
        }
    }

    /// <summary>
    /// Turns a native result code into an exception, and zero returns normally.
    /// Marshal.ThrowExceptionForHR throws only for failure codes, which have the high bit set:
    /// 0x80070057, for example, becomes an ArgumentException. A non-zero success code such as 1
    /// passes through it and reaches the IXNEBEXFontException carrying the native error text.
    /// </summary>
    public void SC(System.Int32 hr)
    {
        if(hr != 0)
        {
            //raise exception for hr and hand built message
            Marshal.ThrowExceptionForHR(hr);
            throw new IXNEBEXFontException(GetError());            
        }
    }

    /// <summary>
    /// Reads the object's last native error text into a 1024-byte buffer and decodes it with
    /// Encoding.Default. Once the object is disposed, or if the library never loaded, no native
    /// call is made and a fixed message is returned.
    /// </summary>
    public string GetError()
    {
        if(IsStatusOk == true)
        {
            byte[] buf = new byte[1024];
            GetError(fpGetError, obj, buf);
            string tmp = System.Text.Encoding.Default.GetString(buf);
            return tmp;
        }
        else
            return "Error occured after disposing!";
    }

    /// <summary>
    /// Returns the raw native pointer without handing over ownership, since Dispose still frees it;
    /// it is zero after Dispose.
    /// </summary>
    public IntPtr GetPtr()
    {
        return obj;
    }

    private static bool IsDllInitialized
    {
        get { return bIsDllInitialized_; }
    }

    private bool IsObjectCreated
    {
        get { return obj != new IntPtr(0); }
    }

    /// <summary>
    /// True only while the library is initialised and the native object still exists; GetError uses
    /// it to avoid a native call with a zero pointer.
    /// </summary>
    private bool IsStatusOk
    {
        get { return IsDllInitialized && IsObjectCreated; }
    }

    private static bool HasEvents
    {
        get { return false; }
    }

    /// <summary>
    /// Reads the full name of the assembly declaring the runtime type of this instance through
    /// reflection.
    /// </summary>
    [System.ComponentModel.Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
        get { return this.GetType().Assembly.FullName; }
    }

    //------------------------------method--------------------------------------
    public void SetBold(System.Boolean newVal)
    {
        // Each wrapper method follows the same pattern: resolve the address on the first call and
        // cache it in the static field, call through the shared export with the native pointer,
        // then pass the result code to SC, which throws on any non-zero code.
        if(fpSetBold == 0)
            fpSetBold = GetProc("TUTILSFNT_SetBold");
        SC(SetBold(fpSetBold, obj, newVal));
    }

    public System.Boolean GetBold()
    {
        if(fpGetBold == 0)
            fpGetBold = GetProc("TUTILSFNT_GetBold");
        // The out value is returned only when SC did not throw.
        System.Boolean pRetVal;
        SC(GetBold(fpGetBold, obj, out pRetVal));
        return pRetVal;
    }

    /// <summary>
    /// Returns the native font handle as a 32-bit integer, exactly as the native object writes it.
    /// </summary>
    public System.Int32 GetHFont()
    {
        if(fpGetHFont == 0)
            fpGetHFont = GetProc("TUTILSFNT_GetHFont");
        System.Int32 pRetVal;
        SC(GetHFont(fpGetHFont, obj, out pRetVal));
        return pRetVal;
    }

    /// <summary>
    /// The device context handle goes in as a 32-bit integer, and the font handle for it comes back
    /// the same way.
    /// </summary>
    public System.Int32 GetHFontForHDC(
        System.Int32 hdc)
    {
        if(fpGetHFontForHDC == 0)
            fpGetHFontForHDC = GetProc("TUTILSFNT_GetHFontForHDC");
        System.Int32 pRetVal;
        SC(GetHFontForHDC(fpGetHFontForHDC, obj, hdc, out pRetVal));
        return pRetVal;
    }

    public IXNEBEXObject GetInterfaceITHBObject()
    {
        if(fpGetInterfaceITHBObject == 0)
            fpGetInterfaceITHBObject = GetProc("TUTILSFNT_GetInterfaceITHBObject");
        System.IntPtr tmppRetVal = new IntPtr(0);
        SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out tmppRetVal));
        IXNEBEXObject pRetVal;
        // CTHBCSUtils.TOITHBObject converts the raw interface pointer into the managed
        // IXNEBEXObject.
        pRetVal = CTHBCSUtils.TOITHBObject(tmppRetVal);
        return pRetVal;
    }

    public void SetItalic(System.Boolean newVal)
    {
        if(fpSetItalic == 0)
            fpSetItalic = GetProc("TUTILSFNT_SetItalic");
        SC(SetItalic(fpSetItalic, obj, newVal));
    }

    public System.Boolean GetItalic()
    {
        if(fpGetItalic == 0)
            fpGetItalic = GetProc("TUTILSFNT_GetItalic");
        System.Boolean pRetVal;
        SC(GetItalic(fpGetItalic, obj, out pRetVal));
        return pRetVal;
    }

    public void SetSizeInPoints(
        System.Double newVal)
    {
        if(fpSetSizeInPoints == 0)
            fpSetSizeInPoints = GetProc("TUTILSFNT_SetSizeInPoints");
        // The size in points goes to native code unchanged; no range check is made on the managed
        // side.
        SC(SetSizeInPoints(fpSetSizeInPoints, obj, newVal));
    }

    public System.Double GetSizeInPoints()
    {
        if(fpGetSizeInPoints == 0)
            fpGetSizeInPoints = GetProc("TUTILSFNT_GetSizeInPoints");
        System.Double pRetVal;
        SC(GetSizeInPoints(fpGetSizeInPoints, obj, out pRetVal));
        return pRetVal;
    }

    public void SetUnderline(System.Boolean newVal)
    {
        if(fpSetUnderline == 0)
            fpSetUnderline = GetProc("TUTILSFNT_SetUnderline");
        SC(SetUnderline(fpSetUnderline, obj, newVal));
    }

    public System.Boolean GetUnderline()
    {
        if(fpGetUnderline == 0)
            fpGetUnderline = GetProc("TUTILSFNT_GetUnderline");
        System.Boolean pRetVal;
        SC(GetUnderline(fpGetUnderline, obj, out pRetVal));
        return pRetVal;
    }


    //--------------------------------properties-------------------------------------
    [System.ComponentModel.Description("bold fontstyle ")]
    public System.Boolean Bold
    {
        get 
        {
// Getters check static initialisation first, while the setters call straight through to their Set
// methods.
VerifyDllInitialized();
            return GetBold();
        }
        set 
        {
            SetBold(value);
        }
    }

    [System.ComponentModel.Description("italic fontstyle ")]
    public System.Boolean Italic
    {
        get 
        {
VerifyDllInitialized();
            return GetItalic();
        }
        set 
        {
            SetItalic(value);
        }
    }

    [System.ComponentModel.Description("returns or sets the size of the font in points ")]
    public System.Double SizeInPoints
    {
        get 
        {
VerifyDllInitialized();
            return GetSizeInPoints();
        }
        // The value is sent to the native object at once; no managed copy of the size is kept.
        set 
        {
            SetSizeInPoints(value);
        }
    }

    [System.ComponentModel.Description("underline fontstyle ")]
    public System.Boolean Underline
    {
        get 
        {
VerifyDllInitialized();
            return GetUnderline();
        }
        set 
        {
            SetUnderline(value);
        }
    }

    /// <summary>
    /// Read-only, with only a getter backed by GetHFont.
    /// </summary>
    [System.ComponentModel.Description("returns the native font handle ")]
    public System.Int32 HFont
    {
        get 
        {
VerifyDllInitialized();
            return GetHFont();
        }
    }

    [System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
    public IXNEBEXObject InterfaceITHBObject
    {
        get 
        {
VerifyDllInitialized();
            return GetInterfaceITHBObject();
        }
    }

    //-----------------------experts only functions------------------------------
    public void Recreate()
    {
        // Calls the native Recreate entry point on this object; it is resolved lazily like the
        // other methods, and a non-zero result is reported through SC.
        if(fpRecreate == 0)
            fpRecreate = GetProc("TUTILSFNT_Recreate");
        SC(Recreate(fpRecreate, obj));
    }


}


/// <summary>
/// Thrown by GetProc, the static constructor and SC of the batch wrapper; it carries only a
/// message.
/// </summary>
public class IXNEBEXDirectXBatchException : System.Exception
{
    public IXNEBEXDirectXBatchException(string description) : base(description)
    {}
}

/// <summary>
/// Uses the same loading, lookup and ownership scheme as the font wrapper, but with its own
/// library, static state and function addresses, so a failure to load one library does not stop the
/// other class.
/// </summary>
public class IXNEBEXDirectXBatch : IDisposable
{

    /// <summary>
    /// Library name used by LoadLibrary and in the batch error messages.
    /// </summary>
    private static string strDll_TVIEWDXBATCH_ = "TVieAP50.dll";
    private static int hmod_ = 0;    
    private static bool bIsDllInitialized_ = false;        
    private static int fpCreateCTHBDirectXBatch = 0;
    private static int fpFreeCTHBDirectXBatch = 0;
    private static int fpGetError = 0;
    private static int fpSetError = 0;
    private static int fpAddIXNEBEXDirectXBatchEvents = 0;
    private static int fpRemoveIXNEBEXDirectXBatchEvents = 0;
    private static int fpSetBatchEntryStore = 0;
    private static int fpGetInterfaceITHBObject = 0;
    private static int fpGetLastFlushes = 0;
    private static int fpSetOpacity = 0;
    private static int fpSetShaderConstantForWorldToFloatConversionOffsetInScreenCoords = 0;
    private static int fpAddBatchData = 0;
    private static int fpAddShaderConstant = 0;
    private static int fpRender = 0;
    private static int fpReset = 0;
    private static int fpStartBatchRecording = 0;
    private static int fpStopBatchRecording = 0;
    /// <summary>
    /// Like the font imports, every declaration binds to the one shared export. Batch data and
    /// points are converted to IntPtr by CTHBCSUtils before the call.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern IntPtr CreateCTHBDirectXBatch(
        int fp);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int FreeCTHBDirectXBatch(
        int fp, IntPtr obj);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    public static extern int GetError(
        int fp, IntPtr obj,
        byte[] lpszError);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetBatchEntryStore(
        int fp, IntPtr obj,
        IntPtr bd);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetInterfaceITHBObject(
        int fp, IntPtr obj,
        out IntPtr pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int GetLastFlushes(
        int fp, IntPtr obj,
        out int pRetVal);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetOpacity(
        int fp, IntPtr obj,
        double dOpacity);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int SetShaderConstantForWorldToFloatConversionOffsetInScreenCoords(
        int fp, IntPtr obj,
        IntPtr ptScreenOffset);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int AddBatchData(
        int fp, IntPtr obj,
        IntPtr bd,
        IntPtr ptScreenOffset);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int AddShaderConstant(
        int fp, IntPtr obj,
        bool bVertexShader,
        int nRegister,
        double x,
        double y,
        double z,
        double w);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int Render(
        int fp, IntPtr obj);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int Reset(
        int fp, IntPtr obj);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int StartBatchRecording(
        int fp, IntPtr obj);

    [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
    private static extern int StopBatchRecording(
        int fp, IntPtr obj,
        IntPtr bd,
        out int pRetVal);

    /// <summary>
    /// Holds the message of a failed static initialisation of this class; empty means nothing was
    /// caught.
    /// </summary>
    private static string staticerror = "";


    private static void VerifyDllInitialized()
    {
        if(IsDllInitialized == false)
            throw new System.Exception("Dll not successfully loaded!");
    }

    private static int GetProc(string entrypoint)
    {
        int tmp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
        if(tmp == 0)
            throw new IXNEBEXDirectXBatchException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWDXBATCH_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
        else
            return tmp;
    }

    public static void FreeStaticResources()
    {
        if(hmod_ != 0)
        {
            CTHBCSUtils.FreeLibrary(hmod_);
            hmod_ = 0;
        }            
    }

    static IXNEBEXDirectXBatch()
    {
        try
        {
            // The load, the version prefix check and the four required lookups mirror the font
            // class; any failure leaves bIsDllInitialized_ false and is stored in staticerror.
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWDXBATCH_);
            if(hmod_ == 0) throw new IXNEBEXDirectXBatchException("Dll '" + strDll_TVIEWDXBATCH_ + "' not found!");
            string path = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
            string version = "5.0.3.";
            FileVersionInfo fi;
            fi = FileVersionInfo.GetVersionInfo(path);
            if(fi == null)
                throw new System.Exception("Can't retrieve fileversion of dll '" + path + "'!");
            if(fi.FileVersion.StartsWith(version) == false)
                throw new System.Exception("Require version '" + version + "' of dll '" + path + "'!");
            fpCreateCTHBDirectXBatch = GetProc("TVIEWDXBATCH_CreateCTHBDirectXBatch");
            fpFreeCTHBDirectXBatch = GetProc("TVIEWDXBATCH_FreeCTHBDirectXBatch");
            fpGetError = GetProc("TVIEWDXBATCH_GetError");
            fpSetError = GetProc("TVIEWDXBATCH_SetError");
            if (HasEvents)
            {
                fpAddIXNEBEXDirectXBatchEvents = GetProc("TVIEWDXBATCH_AddIXNEBEXDirectXBatchEvents");
                fpRemoveIXNEBEXDirectXBatchEvents = GetProc("TVIEWDXBATCH_RemoveIXNEBEXDirectXBatchEvents");
            }
            bIsDllInitialized_ = true;
        }
        catch (System.Exception ex)
        {
            //Assign error to output variable.
            staticerror = ex.Message;
        }
    }

    /// <summary>
    /// Native batch pointer held by this instance; zero once disposed.
    /// </summary>
    private IntPtr obj = new IntPtr(0);

    /// <summary>
    /// Constructor
    /// </summary>
    /// <remarks>
    /// The constructor of the object although initiates access on the first time to the underlying dll.
    /// So if the dll couldn't be found or has not the correct version the constructor will fail with an
    /// exception.
    /// </remarks>
    public IXNEBEXDirectXBatch()
    {
        // Both constructors refuse to build an instance after a failed static initialisation.
        if(staticerror != "")
            throw new System.Exception(staticerror);

        obj = CreateCTHBDirectXBatch(fpCreateCTHBDirectXBatch);

        InitInt();
    }

    /// <summary>
    /// Constructor taking a property
    /// </summary>
    /// <remarks>
    /// This property comes as property from another object and points to the real implementation of this object
    /// in NativeLand (C++)
    /// </remarks>
    public IXNEBEXDirectXBatch(IntPtr obj)
    {
        if(staticerror != "")
            throw new System.Exception(staticerror);

        this.obj = obj;
        InitInt();
    }

    private void InitInt()
    {
    }

    /// <summary>
    /// Frees the native batch once and zeroes the pointer, so repeated calls do nothing.
    /// </summary>
    public void Dispose()
    {
        if(obj != new IntPtr(0))
        {
            FreeCTHBDirectXBatch(fpFreeCTHBDirectXBatch, obj);
            obj = new IntPtr(0);
        }
    }

    /// <summary>
    /// Converts a result code the same way as the font SC. Failure codes become the exception
    /// chosen by Marshal.ThrowExceptionForHR, and other non-zero codes become an
    /// IXNEBEXDirectXBatchException with the native error text.
    /// </summary>
    public void SC(System.Int32 hr)
    {
        if(hr != 0)
        {
            //raise exception for hr and hand built message
            Marshal.ThrowExceptionForHR(hr);
            throw new IXNEBEXDirectXBatchException(GetError());            
        }
    }

    /// <summary>
    /// Returns up to 1024 bytes of native error text, or the fixed message once the object is
    /// disposed.
    /// </summary>
    public string GetError()
    {
        if(IsStatusOk == true)
        {
            byte[] buf = new byte[1024];
            GetError(fpGetError, obj, buf);
            string tmp = System.Text.Encoding.Default.GetString(buf);
            return tmp;
        }
        else
            return "Error occured after disposing!";
    }

    public IntPtr GetPtr()
    {
        return obj;
    }

    private static bool IsDllInitialized
    {
        get { return bIsDllInitialized_; }
    }

    private bool IsObjectCreated
    {
        get { return obj != new IntPtr(0); }
    }

    private bool IsStatusOk
    {
        get { return IsDllInitialized && IsObjectCreated; }
    }

    private static bool HasEvents
    {
        get { return false; }
    }

    [System.ComponentModel.Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
        get { return this.GetType().Assembly.FullName; }
    }

    //------------------------------method--------------------------------------
    public void SetBatchEntryStore(IXNEBEXDirectXBatchData bd)
    {
        // CTHBCSUtils.TOITHBDirectXBatchDataSp converts the batch data object before it is passed
        // as a pointer.
        if(fpSetBatchEntryStore == 0)
            fpSetBatchEntryStore = GetProc("TVIEWDXBATCH_SetBatchEntryStore");
        SC(SetBatchEntryStore(fpSetBatchEntryStore, obj, CTHBCSUtils.TOITHBDirectXBatchDataSp(bd)));
    }

    public IXNEBEXObject GetInterfaceITHBObject()
    {
        if(fpGetInterfaceITHBObject == 0)
            fpGetInterfaceITHBObject = GetProc("TVIEWDXBATCH_GetInterfaceITHBObject");
        System.IntPtr tmppRetVal = new IntPtr(0);
        SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out tmppRetVal));
        IXNEBEXObject pRetVal;
        pRetVal = CTHBCSUtils.TOITHBObject(tmppRetVal);
        return pRetVal;
    }

    /// <summary>
    /// Returns the integer the native batch writes; the LastFlushes property reads the same value
    /// after its initialisation check.
    /// </summary>
    public System.Int32 GetLastFlushes()
    {
        if(fpGetLastFlushes == 0)
            fpGetLastFlushes = GetProc("TVIEWDXBATCH_GetLastFlushes");
        System.Int32 pRetVal;
        SC(GetLastFlushes(fpGetLastFlushes, obj, out pRetVal));
        return pRetVal;
    }

    public void SetOpacity(
        System.Double dOpacity)
    {
        if(fpSetOpacity == 0)
            fpSetOpacity = GetProc("TVIEWDXBATCH_SetOpacity");
        // The opacity goes to native code unchanged as a double; no range is enforced here.
        SC(SetOpacity(fpSetOpacity, obj, dOpacity));
    }

    public void SetShaderConstantForWorldToFloatConversionOffsetInScreenCoords(
        IXNEBEXPoint ptScreenOffset)
    {
        if(fpSetShaderConstantForWorldToFloatConversionOffsetInScreenCoords == 0)
            fpSetShaderConstantForWorldToFloatConversionOffsetInScreenCoords = GetProc("TVIEWDXBATCH_SetShaderConstantForWorldToFloatConversionOffsetInScreenCoords");
        // The managed point is converted with CTHBCSUtils.IXNEBEXPointToCPoint and passed as a
        // pointer.
        SC(SetShaderConstantForWorldToFloatConversionOffsetInScreenCoords(fpSetShaderConstantForWorldToFloatConversionOffsetInScreenCoords, obj, CTHBCSUtils.IXNEBEXPointToCPoint(ptScreenOffset)));
    }


    //--------------------------------properties-------------------------------------
    [System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
    public IXNEBEXObject InterfaceITHBObject
    {
        get 
        {
VerifyDllInitialized();
            return GetInterfaceITHBObject();
        }
    }

    [System.ComponentModel.Description("returns the number of directx batch flushes ")]
    public System.Int32 LastFlushes
    {
        get 
        {
VerifyDllInitialized();
            return GetLastFlushes();
        }
    }

    /// <summary>
    /// BatchEntryStore, Opacity and the screen offset have only setters, and each forwards to its
    /// Set method without the initialisation check the getters make.
    /// </summary>
    public IXNEBEXDirectXBatchData BatchEntryStore
    {
        set 
        {
            SetBatchEntryStore(value);
        }
    }

    public System.Double Opacity
    {
        set 
        {
            SetOpacity(value);
        }
    }

    public IXNEBEXPoint ShaderConstantForWorldToFloatConversionOffsetInScreenCoords
    {
        set 
        {
            SetShaderConstantForWorldToFloatConversionOffsetInScreenCoords(value);
        }
    }

    public void AddBatchData(
        IXNEBEXDirectXBatchData bd,
        IXNEBEXPoint ptScreenOffset)
    {
        // Both arguments go through the same CTHBCSUtils conversions as SetBatchEntryStore and the
        // screen offset setter.
        if(fpAddBatchData == 0)
            fpAddBatchData = GetProc("TVIEWDXBATCH_AddBatchData");
        SC(AddBatchData(fpAddBatchData, obj, CTHBCSUtils.TOITHBDirectXBatchDataSp(bd), CTHBCSUtils.IXNEBEXPointToCPoint(ptScreenOffset)));
    }

    /// <summary>
    /// bVertexShader is marshalled as a four-byte BOOL, and nRegister and the four components are
    /// forwarded unchanged to the native call.
    /// </summary>
    public void AddShaderConstant(
        System.Boolean bVertexShader,
        System.Int32 nRegister,
        System.Double x,
        System.Double y,
        System.Double z,
        System.Double w)
    {
        if(fpAddShaderConstant == 0)
            fpAddShaderConstant = GetProc("TVIEWDXBATCH_AddShaderConstant");
        SC(AddShaderConstant(fpAddShaderConstant, obj, bVertexShader, nRegister, x, y, z, w));
    }

    /// <summary>
    /// Render, Reset and StartBatchRecording pass only the native pointer and report failure only
    /// through SC.
    /// </summary>
    public void Render()
    {
        if(fpRender == 0)
            fpRender = GetProc("TVIEWDXBATCH_Render");
        SC(Render(fpRender, obj));
    }

    public void Reset()
    {
        if(fpReset == 0)
            fpReset = GetProc("TVIEWDXBATCH_Reset");
        SC(Reset(fpReset, obj));
    }

    public void StartBatchRecording()
    {
        if(fpStartBatchRecording == 0)
            fpStartBatchRecording = GetProc("TVIEWDXBATCH_StartBatchRecording");
        SC(StartBatchRecording(fpStartBatchRecording, obj));
    }

    /// <summary>
    /// Passes the converted batch data object to the native stop call and returns the integer it
    /// writes, once SC has accepted the result code.
    /// </summary>
    public System.Int32 StopBatchRecording(
        IXNEBEXDirectXBatchData bd)
    {
        if(fpStopBatchRecording == 0)
            fpStopBatchRecording = GetProc("TVIEWDXBATCH_StopBatchRecording");
        System.Int32 pRetVal;
        SC(StopBatchRecording(fpStopBatchRecording, obj, CTHBCSUtils.TOITHBDirectXBatchDataSp(bd), out pRetVal));
        return pRetVal;
    }
}

/// <summary>
/// Exception type that carries only a message.
/// </summary>
public class IXNEBEXCastException : System.Exception
{
    public IXNEBEXCastException(string description) : base(description)
    {}
}

}  //end of root namespace section

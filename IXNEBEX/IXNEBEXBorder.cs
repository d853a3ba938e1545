/*
 * Wraps a native border object from TUtiAP50.dll in a disposable .NET class. A static constructor
 * loads the library once, checks its file version, and looks up the create, free and error entry
 * points. If any of this fails, it stores the error message instead of throwing, and the instance
 * constructors rethrow that message later. Each instance holds one native handle in obj. Every
 * getter, setter and calculation looks up its own entry point on first use, caches the address in
 * a static field, and sends the call through the single TDLLUTILS_InvokeFunc export. SC turns any
 * nonzero native result code into an exception.
 */
namespace IXNEBEX;


using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;



/// <summary>
/// Owns at most one native border handle at a time; nothing in the class frees it except Dispose,
/// since there is no finalizer.
/// </summary>
public class IXNEBEXBorder : IDisposable
{

    /// <summary>
    /// Library name passed to CTHBCSUtils.LoadLibrary and repeated in the not-found error messages.
    /// </summary>
    static string strDll_TUTILSBOR_ =  "TUtiAP50.dll";
    /// <summary>
    /// Module handle stored as an int; zero means not loaded, and FreeStaticResources sets it back
    /// to zero after freeing.
    /// </summary>
    static int hmod_ = 0;
    /// <summary>
    /// Becomes true only as the last step of the static constructor, after the version check and
    /// the required lookups all succeed.
    /// </summary>
    static bool bIsDllInitialized_ = false;
    /// <summary>
    /// Native entry-point addresses, where zero means not yet resolved. The static constructor
    /// fills the create, free and error addresses eagerly; each remaining method fills its own
    /// address on first call.
    /// </summary>
    static int fpCreateCTHBBorder = 0;
    static int fpFreeCTHBBorder = 0;
    static int fpGetError = 0;
    static int fpSetError = 0;
    /// <summary>
    /// Resolved only when HasEvents is true, so with the current HasEvents these stay zero.
    /// </summary>
    static int fpAddIXNEBEXBorderEvents = 0;
    static int fpRemoveIXNEBEXBorderEvents = 0;
    static int fpGetColor = 0;
    static int fpSetColor = 0;
    static int fpGetForceAtLeastRightBorder = 0;
    static int fpSetForceAtLeastRightBorder = 0;
    static int fpSetSides = 0;
    static int fpGetSides = 0;
    static int fpSetSkinImageList = 0;
    static int fpGetSkinImageList = 0;
    static int fpSetSkinImageListDx = 0;
    static int fpGetSkinImageListDx = 0;
    static int fpSetStyle = 0;
    static int fpGetStyle = 0;
    static int fpSetThin = 0;
    static int fpGetThin = 0;
    static int fpGetWidth = 0;
    static int fpSetWidth = 0;
    static int fpCalcBorderWidth = 0;
    static int fpCalcBorderWidthPerHDC = 0;
    static int fpCopyFrom = 0;
    /// <summary>
    /// Message of the exception caught in the static constructor; empty means startup succeeded,
    /// and both instance constructors throw it when non-empty.
    /// </summary>
    static string staticerror = "";


    /// <summary>
    /// Every extern shares the TDLLUTILS_InvokeFunc export of TDllAP10 and differs only in its C#
    /// signature. The first argument is the resolved address of the TUTILSBOR_ function to run,
    /// followed by that function's own arguments.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public extern static IntPtr CreateCTHBBorder(int fp);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public extern static int FreeCTHBBorder(int fp, IntPtr obj);


    /// <summary>
    /// Writes ANSI error text into lpszError; GetError below supplies a 1024-byte buffer.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public extern static int GetError(int fp, IntPtr obj, byte[] lpszError);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetColor(int fp, IntPtr obj, out int pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetColor(int fp, IntPtr obj, int newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetForceAtLeastRightBorder(int fp, IntPtr obj, out bool pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetForceAtLeastRightBorder(int fp, IntPtr obj, bool newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetSides(int fp, IntPtr obj, ixnebexBorderSides newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetSides(int fp, IntPtr obj, out ixnebexBorderSides pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetSkinImageList(int fp, IntPtr obj, IntPtr newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetSkinImageList(int fp, IntPtr obj, out IntPtr pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetSkinImageListDx(int fp, IntPtr obj, IntPtr newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetSkinImageListDx(int fp, IntPtr obj, out IntPtr pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetStyle(int fp, IntPtr obj, ixnebexEdge newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetStyle(int fp, IntPtr obj, out ixnebexEdge pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetThin(int fp, IntPtr obj, bool newVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetThin(int fp, IntPtr obj, out bool pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int GetWidth(int fp, IntPtr obj, out int pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int SetWidth(int fp, IntPtr obj, int newVal);


    /// <summary>
    /// The result arrives as a pointer, which CalcBorderWidth converts with
    /// CTHBCSUtils.CRectToIXNEBEXRect.
    /// </summary>
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int CalcBorderWidth(int fp, IntPtr obj, out IntPtr pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int CalcBorderWidthPerHDC(int fp, IntPtr obj, int hdc, out IntPtr pRetVal);


    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private extern static int CopyFrom(int fp, IntPtr obj, IntPtr pSource);


    /// <summary>
    /// Used by property getters to throw a plain Exception when the static constructor did not
    /// finish.
    /// </summary>
    private static void VerifyDllInitialized()
    {
        if (! IsDllInitialized)
        {
            throw new Exception("Dll not successfully loaded!");
        }
    }


    private static bool IsDllInitialized
    {

        get
        {

            return bIsDllInitialized_;
        }

    }


    /// <summary>
    /// False for an instance built from IntPtr.Zero or one that has already been disposed.
    /// </summary>
    private bool IsObjectCreated
    {

        get
        {
            return (obj != IntPtr.Zero);
        }

    }


    /// <summary>
    /// GetError uses this so it calls native code only when the library is loaded and the object is
    /// live.
    /// </summary>
    private bool IsStatusOk
    {

        get
        {
            return IsDllInitialized && IsObjectCreated;
        }

    }
    
    
    // true: className has events else false
    private static bool HasEvents
    {

        get
        {
            // Constant false, so the static constructor skips resolving the event add and remove
            // functions.
            return false;
        }

    }


    /// <summary>
    /// Runs once before the type is first used. A missing DLL, an unreadable or wrong version, or a
    /// missing required export is caught and saved in staticerror. The type therefore still
    /// initializes, and the error surfaces from the instance constructors instead.
    /// </summary>
    static IXNEBEXBorder()
    {
        try
        {
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSBOR_);

            if (hmod_ == 0)
            {
                throw new IXNEBEXBorderException("Dll '" + strDll_TUTILSBOR_ + "' not found!");
            }

            string strPath = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
            string strRequireFileVersion = "5.0.3.";

            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strPath);

                if (fvi == null)
                {
                    throw new Exception("Can't retrieve fileversion of dll '" + strPath + "'!");
                }
                else if (!fvi.FileVersion.StartsWith(strRequireFileVersion))
                {
                    throw new Exception("Require version '" + strRequireFileVersion + "' of dll '" + strPath + "'!");
                }
            }
            // Resolving these eagerly makes a missing export fail the whole type at startup rather
            // than at the first create call.
            fpCreateCTHBBorder = GetProc("TUTILSBOR_CreateCTHBBorder");
            fpFreeCTHBBorder = GetProc("TUTILSBOR_FreeCTHBBorder");
            fpGetError = GetProc("TUTILSBOR_GetError");
            fpSetError = GetProc("TUTILSBOR_SetError");

            if (HasEvents)
            {
                fpAddIXNEBEXBorderEvents = GetProc("TUTILSBOR_AddIXNEBEXBorderEvents");
                fpRemoveIXNEBEXBorderEvents = GetProc("TUTILSBOR_RemoveIXNEBEXBorderEvents");
            }
            // Reached only if every step above succeeded without throwing.
            bIsDllInitialized_ = true;

        }
        catch (Exception exc)
        {
            staticerror = exc.Message;
        }
    }


    /// <summary>
    /// Looks up an export by name in hmod_. A zero address throws IXNEBEXBorderException naming the
    /// entry, the DLL and the last Win32 error code. This way a lazy lookup fails at its first call
    /// instead of handing a zero address to the dispatcher.
    /// </summary>
    private static int GetProc(string entrypoint)
    {
        int address = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);

        if (address == 0)
        {
            throw new IXNEBEXBorderException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSBOR_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
        }
        return address;
    }



    /// <summary>
    /// Releases the library handle; resetting hmod_ to zero makes any further call do nothing.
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
    /// Native border handle owned by this instance; IntPtr.Zero means there is none or it was
    /// disposed.
    /// </summary>
    private IntPtr obj = IntPtr.Zero;


    /// <summary>
    /// Creates a new native border. The staticerror check must come first, because after a failed
    /// startup fpCreateCTHBBorder could still be zero.
    /// </summary>
    public IXNEBEXBorder()
    {
        if (staticerror != "")
        {
            throw new Exception(staticerror);
        }

        obj = CreateCTHBBorder(fpCreateCTHBBorder);
        InitInt();
    }


    /// <summary>
    /// Wraps an existing native handle instead of creating one. Dispose frees any nonzero handle,
    /// so this instance takes over freeing the object passed in.
    /// </summary>
    public IXNEBEXBorder(IntPtr obj)
    {

        if (staticerror != "")
        {
            throw new Exception(staticerror);
        }

        this.obj = obj;
        InitInt();
    }


    /// <summary>
    /// Empty hook that both constructors call after obj is set.
    /// </summary>
    private void InitInt()
    {
    }


    /// <summary>
    /// Frees the native object and zeroes obj, so calling Dispose again does nothing.
    /// </summary>
    public void Dispose()
    {

        if (obj != IntPtr.Zero)
        {
            FreeCTHBBorder(fpFreeCTHBBorder, obj);
            obj = IntPtr.Zero;
        }
    }


    /// <summary>
    /// Treats zero as success. Marshal.ThrowExceptionForHR throws only for failure codes, which are
    /// negative HRESULTs. A positive nonzero code such as 1 falls through to the next line, which
    /// throws with the native object's own error text.
    /// </summary>
    public void SC(int hr)
    {
        if (hr != 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            throw new IXNEBEXBorderException(GetError());
        }
    }


    /// <summary>
    /// Reads the error text into a 1024-byte buffer, decodes it with Encoding.Default, and trims
    /// trailing NUL bytes. For example, "abc" followed by zero bytes becomes "abc". Without a
    /// loaded library or a live object it returns a fixed message instead.
    /// </summary>
    public string GetError()
    {
        string functionReturnValue = "";

        if (IsStatusOk)
        {
            byte[] result = new byte[1024];
            GetError(fpGetError, obj, result);
            functionReturnValue = Encoding.Default.GetString(result).TrimEnd('\0');
            return functionReturnValue;
        }
        else
        {
            return "Error occured after disposing!";
        }
    }


    /// <summary>
    /// Hands out the raw handle without giving up ownership; this instance still frees it on
    /// Dispose.
    /// </summary>
    public IntPtr GetPtr()
    {
        return obj;
    }


    /// <summary>
    /// Returns the full name of the assembly containing this class, not the version of the native
    /// DLL.
    /// </summary>
    [Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
        get
        {
            return GetType().Assembly.FullName;
        }
    }



    #region Methods






    /// <summary>
    /// Every method in this region follows one pattern. It resolves and caches its entry address on
    /// first use, calls through the dispatcher, passes the result code to SC, and only then returns
    /// the out value.
    /// </summary>
    public int GetColor()
    {

        if (fpGetColor == 0)
        {
            fpGetColor = GetProc("TUTILSBOR_GetColor");
        }

        int pRetVal;
        // pRetVal is returned only when SC did not throw, that is, when the native call returned
        // zero.
        SC(GetColor(fpGetColor, obj, out pRetVal));
        return pRetVal;
    }


    public void SetColor(int newVal)
    {

        if (fpSetColor == 0)
        {
            fpSetColor = GetProc("TUTILSBOR_SetColor");
        }
        SC(SetColor(fpSetColor, obj, newVal));
    }


    public bool GetForceAtLeastRightBorder()
    {

        if (fpGetForceAtLeastRightBorder == 0)
        {
            fpGetForceAtLeastRightBorder = GetProc("TUTILSBOR_GetForceAtLeastRightBorder");
        }

        bool pRetVal;
        SC(GetForceAtLeastRightBorder(fpGetForceAtLeastRightBorder, obj, out pRetVal));
        return pRetVal;
    }


    public void SetForceAtLeastRightBorder(bool newVal)
    {

        if (fpSetForceAtLeastRightBorder == 0)
        {
            fpSetForceAtLeastRightBorder = GetProc("TUTILSBOR_SetForceAtLeastRightBorder");
        }
        SC(SetForceAtLeastRightBorder(fpSetForceAtLeastRightBorder, obj, newVal));
    }


    public void SetSides(ixnebexBorderSides newVal)
    {

        if (fpSetSides == 0)
        {
            fpSetSides = GetProc("TUTILSBOR_SetSides");
        }
        SC(SetSides(fpSetSides, obj, newVal));
    }


    public ixnebexBorderSides GetSides()
    {

        if (fpGetSides == 0)
        {
            fpGetSides = GetProc("TUTILSBOR_GetSides");
        }

        ixnebexBorderSides pRetVal;
        SC(GetSides(fpGetSides, obj, out pRetVal));
        return pRetVal;
    }


    /// <summary>
    /// Converts the managed image list to a native pointer with CTHBCSUtils.TOITHBImageListSp
    /// before the call.
    /// </summary>
    public void SetSkinImageList(IXNEBEXImageList newVal)
    {

        if (fpSetSkinImageList == 0)
        {
            fpSetSkinImageList = GetProc("TUTILSBOR_SetSkinImageList");
        }
        SC(SetSkinImageList(fpSetSkinImageList, obj, CTHBCSUtils.TOITHBImageListSp(newVal)));
    }


    /// <summary>
    /// Wraps the returned native pointer back into an IXNEBEXImageList through
    /// CTHBCSUtils.TOITHBImageList.
    /// </summary>
    public IXNEBEXImageList GetSkinImageList()
    {

        if (fpGetSkinImageList == 0)
        {
            fpGetSkinImageList = GetProc("TUTILSBOR_GetSkinImageList");
        }

        IntPtr pRetVal;
        SC(GetSkinImageList(fpGetSkinImageList, obj, out pRetVal));
        IXNEBEXImageList functionReturnValue = CTHBCSUtils.TOITHBImageList(pRetVal);
        return functionReturnValue;
    }


    /// <summary>
    /// Follows the same path as SetSkinImageList, using the DX list type and its own conversion
    /// helper.
    /// </summary>
    public void SetSkinImageListDx(IXNEBEXImageListDX newVal)
    {

        if (fpSetSkinImageListDx == 0)
        {
            fpSetSkinImageListDx = GetProc("TUTILSBOR_SetSkinImageListDx");
        }
        SC(SetSkinImageListDx(fpSetSkinImageListDx, obj, CTHBCSUtils.TOITHBImageListDXSp(newVal)));
    }


    /// <summary>
    /// Converts the returned pointer with CTHBCSUtils.TOITHBImageListDX.
    /// </summary>
    public IXNEBEXImageListDX GetSkinImageListDx()
    {

        if (fpGetSkinImageListDx == 0)
        {
            fpGetSkinImageListDx = GetProc("TUTILSBOR_GetSkinImageListDx");
        }

        IntPtr pRetVal;
        SC(GetSkinImageListDx(fpGetSkinImageListDx, obj, out pRetVal));
        IXNEBEXImageListDX functionReturnValue = CTHBCSUtils.TOITHBImageListDX(pRetVal);
        return functionReturnValue;
    }


    public void SetStyle(ixnebexEdge newVal)
    {

        if (fpSetStyle == 0)
        {
            fpSetStyle = GetProc("TUTILSBOR_SetStyle");
        }
        SC(SetStyle(fpSetStyle, obj, newVal));
    }


    public ixnebexEdge GetStyle()
    {

        if (fpGetStyle == 0)
        {
            fpGetStyle = GetProc("TUTILSBOR_GetStyle");
        }

        ixnebexEdge pRetVal;
        SC(GetStyle(fpGetStyle, obj, out pRetVal));
        return pRetVal;
    }


    public void SetThin(bool newVal)
    {

        if (fpSetThin == 0)
        {
            fpSetThin = GetProc("TUTILSBOR_SetThin");
        }
        SC(SetThin(fpSetThin, obj, newVal));
    }


    public bool GetThin()
    {

        if (fpGetThin == 0)
        {
            fpGetThin = GetProc("TUTILSBOR_GetThin");
        }

        bool pRetVal;
        SC(GetThin(fpGetThin, obj, out pRetVal));
        return pRetVal;
    }


    public int GetWidth()
    {

        if (fpGetWidth == 0)
        {
            fpGetWidth = GetProc("TUTILSBOR_GetWidth");
        }

        int pRetVal;
        SC(GetWidth(fpGetWidth, obj, out pRetVal));
        return pRetVal;
    }


    public void SetWidth(int newVal)
    {

        if (fpSetWidth == 0)
        {
            fpSetWidth = GetProc("TUTILSBOR_SetWidth");
        }
        SC(SetWidth(fpSetWidth, obj, newVal));
    }


    /// <summary>
    /// Like every property below, the getter calls VerifyDllInitialized before the native call,
    /// while the setter goes straight to its Set method.
    /// </summary>
    [Description("")]
    public int Color
    {
        get
        {
            VerifyDllInitialized();
            return GetColor();
        }
        set
        {
            SetColor(value);
        }
    }






    [Description("")]
    public bool ForceAtLeastRightBorder
    {
        get
        {
            VerifyDllInitialized();
            return GetForceAtLeastRightBorder();
        }
        set
        {
            SetForceAtLeastRightBorder(value);
        }
    }







    [Description("")]
    public ixnebexBorderSides Sides
    {
        get
        {
            VerifyDllInitialized();
            return GetSides();
        }
        set
        {
            SetSides(value);
        }
    }







    [Description("if you assign a skin imagelist the contained  pictures will be used to draw the border returns the skin imagelist ")]
    public IXNEBEXImageList SkinImageList
    {
        get
        {
            VerifyDllInitialized();
            return GetSkinImageList();
        }
        set
        {
            SetSkinImageList(value);
        }
    }







    [Description("{partOf:GetSkinImageListDx} ")]
    public IXNEBEXImageListDX SkinImageListDx
    {
        get
        {
            VerifyDllInitialized();
            return GetSkinImageListDx();
        }
        set
        {
            SetSkinImageListDx(value);
        }
    }







    [Description("returns or sets the borderstyle ")]
    public ixnebexEdge Style
    {
        get
        {
            VerifyDllInitialized();
            return GetStyle();
        }
        set
        {
            SetStyle(value);
        }
    }







    [Description("")]
    public bool Thin
    {
        get
        {
            VerifyDllInitialized();
            return GetThin();
        }
        set
        {
            SetThin(value);
        }
    }







    [Description("")]
    public int Width
    {
        get
        {
            VerifyDllInitialized();
            return GetWidth();
        }
        set
        {
            SetWidth(value);
        }
    }







    /// <summary>
    /// Asks the native object for its border widths and converts the returned pointer into an
    /// IXNEBEXRect.
    /// </summary>
    public IXNEBEXRect CalcBorderWidth()
    {

        if (fpCalcBorderWidth == 0)
        {
            fpCalcBorderWidth = GetProc("TUTILSBOR_CalcBorderWidth");
        }

        IntPtr pRetVal;
        SC(CalcBorderWidth(fpCalcBorderWidth, obj, out pRetVal));
        IXNEBEXRect functionReturnValue = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
        return functionReturnValue;
    }


    /// <summary>
    /// Performs the same calculation for a given device context handle, passed as an int.
    /// </summary>
    public IXNEBEXRect CalcBorderWidthPerHDC(int hdc)
    {

        if (fpCalcBorderWidthPerHDC == 0)
        {
            fpCalcBorderWidthPerHDC = GetProc("TUTILSBOR_CalcBorderWidthPerHDC");
        }

        IntPtr pRetVal;
        SC(CalcBorderWidthPerHDC(fpCalcBorderWidthPerHDC, obj, hdc, out pRetVal));
        IXNEBEXRect functionReturnValue = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
        return functionReturnValue;
    }


    /// <summary>
    /// Converts pSource to a native pointer with CTHBCSUtils.TOITHBBorderCpp and passes it as the
    /// source argument, with this instance's handle as the target object.
    /// </summary>
    public void CopyFrom(IXNEBEXBorder pSource)
    {

        if (fpCopyFrom == 0)
        {
            fpCopyFrom = GetProc("TUTILSBOR_CopyFrom");
        }
        SC(CopyFrom(fpCopyFrom, obj, CTHBCSUtils.TOITHBBorderCpp(pSource)));
    }


    #endregion
}

/// <summary>
/// Exception subclass that only forwards its description to the base message.
/// </summary>
public class THBAIPLogicException : Exception
{

    public THBAIPLogicException(string description) : base(description)
    {
    }

}

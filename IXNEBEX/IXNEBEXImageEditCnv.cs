/*
 * Wraps a native coordinate-converter object from a DLL that is loaded once per process, and
 * raises exceptions when native calls fail. The static constructor loads the library, checks its
 * file version and resolves the create, free and error entry points. Any failure there is kept as
 * a message that every constructor rethrows. Each conversion method resolves its own entry point
 * on first use and caches it in a static field. It passes the native object handle and a
 * marshalled argument through one shared dispatcher export, checks the returned code with SC, and
 * converts the returned pointer back to a managed value. Dispose frees the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace IXNEBEX
{
/// <summary>
/// Thrown when the native library or one of its exports cannot be found, or when a native call
/// returns a nonzero code.
/// </summary>
public class IXNEBEXImageEditCnvException : Exception{
	public IXNEBEXImageEditCnvException(string description) : base(description)
	{}
}

/// <summary>
/// Owns at most one native object handle per instance; the module handle and all resolved entry
/// points are static and shared by every instance.
/// </summary>
public class IXNEBEXImageEditCnv : IDisposable
{
	#region Deklarationsteil
	    //*********************************************************************
    //*                   Declarations for Init/Exit                      *
    //*********************************************************************
	static string strDll_TIMECNV_ = "TImEAP50.dll";
	/// <summary>
	/// Module handle from LoadLibrary; zero means not loaded, or already released by
	/// FreeStaticResources.
	/// </summary>
	static int hmod_ = 0;
	/// <summary>
	/// Set only after loading, the version check and resolving the four base entry points all
	/// succeed.
	/// </summary>
	static bool bIsDllInitialized_ = false;
    //*********************************************************************
    //*                   Declarations for Functions                      *
    //*********************************************************************
	static int fpCreateCTHBImageEditCnv = 0;
	/// <summary>
	/// Each function address below is passed as the first argument to the shared dispatcher, which
	/// calls that address with the remaining arguments.
	/// </summary>
	static int fpFreeCTHBImageEditCnv = 0;
	static int fpGetError = 0;
	static int fpSetError = 0;
	/// <summary>
	/// These two are resolved only when HasEvents is true, and HasEvents always returns false.
	/// </summary>
	static int fpAddIXNEBEXImageEditCnvEvents = 0;
	static int fpRemoveIXNEBEXImageEditCnvEvents = 0;
    //*********************************************************************
    //*      Declarations for Functions from Interfaces                   *
    //*********************************************************************
	static int fpHiMetricToPixel = 0;
	/// <summary>
	/// Conversion entry points start at zero and are filled lazily, the first time their wrapper
	/// method runs.
	/// </summary>
	static int fpHiMetricToPixelImg = 0;
	static int fpPixelToHiMetric = 0;
	static int fpPixelToHiMetricImg = 0;
	static int fpPixelToTwips = 0;
	static int fpPixelToTwipsImg = 0;
	static int fpPixelToWorldRc = 0;
	static int fpPixelToWorldSi = 0;
	static int fpTwipsToPixel = 0;
	static int fpTwipsToPixelImg = 0;
	static int fpWorldToPixelRc = 0;
	static int fpWorldToPixelSi = 0;
	/// <summary>
	/// Holds the message of whatever failed in the static constructor; both constructors throw it,
	/// so no instance can exist when initialization failed.
	/// </summary>
	static string staticerror = "";

	#endregion Deklarationsteil
    #region externe Funktionen
    //*********************************************************************
    //*                        Functions for Init/Exit                    *
    //*********************************************************************
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    public static extern IntPtr CreateCTHBImageEditCnv(int fp);
    /// <summary>
    /// Every import binds to the same dispatcher export; only the declared signature differs, and
    /// that signature sets how the arguments are marshalled.
    /// </summary>
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    public static extern int  FreeCTHBImageEditCnv(int fp, IntPtr obj);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    public static extern int  GetError(int fp, IntPtr obj, Byte[] lpszError);
    //*********************************************************************
    //*                    Functions for Interfaces                       *
    //*********************************************************************
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  HiMetricToPixel(int fp, IntPtr obj, int hdc, IntPtr siHiMetric, out IntPtr pRetVal);
    /// <summary>
    /// The Img variants take no device context argument; everything else matches their hdc
    /// counterparts.
    /// </summary>
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  HiMetricToPixelImg(int fp, IntPtr obj, IntPtr siHiMetric, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToHiMetric(int fp, IntPtr obj, int hdc, IntPtr siPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToHiMetricImg(int fp, IntPtr obj, IntPtr siPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToTwips(int fp, IntPtr obj, int hdc, IntPtr siPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToTwipsImg(int fp, IntPtr obj, IntPtr siPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToWorldRc(int fp, IntPtr obj, IntPtr rcPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  PixelToWorldSi(int fp, IntPtr obj, IntPtr siPixel, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  TwipsToPixel(int fp, IntPtr obj, int hdc, IntPtr siTwips, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  TwipsToPixelImg(int fp, IntPtr obj, IntPtr siTwips, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  WorldToPixelRc(int fp, IntPtr obj, IntPtr rcWorld, out IntPtr pRetVal);
    [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
    private static extern int  WorldToPixelSi(int fp, IntPtr obj, IntPtr siWorld, out IntPtr pRetVal);

	#endregion externe Funktionen
    #region Init/Exit
	/// <summary>
	/// Throws when the static constructor did not complete successfully.
	/// </summary>
	private static void VerifyDllInitialized()
	{
	   if (!IsDllInitialized) {
		  throw new Exception ("Dll not successfully loaded!");
	   }
	}

	private static bool IsDllInitialized{
	get {
		   return bIsDllInitialized_;
	   }
	}

	/// <summary>
	/// A zero handle means either the native create call returned nothing or Dispose has already
	/// run.
	/// </summary>
	private bool IsObjectCreated 
	{
		get 
		{
			return obj != IntPtr.Zero;
		}
	}
	/// <summary>
	/// GetError reads the native error text only while this is true; otherwise a native call with a
	/// freed or null handle would be made.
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
			// Because this is constant, the event entry points are never looked up in the static
			// constructor.
			return false;
		}
	}

    // Static constructor is called at most one time, before any
    // instance constructor is invoked or member is accessed.
    static IXNEBEXImageEditCnv()
    {
	// Failures in this block are caught and stored, not rethrown, because an exception leaving a
	// static constructor would surface as a TypeInitializationException on every later use of the
	// type.
	try {
	   hmod_ = CTHBCSUtils.LoadLibrary (strDll_TIMECNV_);
	   if (hmod_ == 0) {
		  throw new IXNEBEXImageEditCnvException ("Dll '"+strDll_TIMECNV_+"' not found!");
	   }
	   // The version is read from the path of the module actually loaded, not from the bare file
	   // name, so a different copy found on the search path is checked as it is.
	   string sModName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
	   string shouldVersion = "5.0.3.";
	   FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(sModName);
	   if (myFileVersionInfo == null) {
		  throw new Exception("Can't retrieve fileversion of dll '" + sModName + "'!");
	   }
	   // Only the prefix is compared, so any build whose file version starts with the required
	   // string passes, and other versions are rejected. A null FileVersion string would make this
	   // line throw; the catch below records that as the static error.
	   if (!myFileVersionInfo.FileVersion.StartsWith(shouldVersion)) {
		  throw new Exception("Require version '" + shouldVersion + "' of dll '" + sModName + "'!");
	   }

	   fpCreateCTHBImageEditCnv = GetProc("TIMECNV_CreateCTHBImageEditCnv");
	   fpFreeCTHBImageEditCnv = GetProc("TIMECNV_FreeCTHBImageEditCnv");
	   fpGetError = GetProc("TIMECNV_GetError");
	   fpSetError = GetProc("TIMECNV_SetError");
	   if (HasEvents) {
		  fpAddIXNEBEXImageEditCnvEvents = GetProc("TIMECNV_AddIXNEBEXImageEditCnvEvents");
		  fpRemoveIXNEBEXImageEditCnvEvents = GetProc("TIMECNV_RemoveIXNEBEXImageEditCnvEvents");
	   }
	   // Reached only if every step above succeeded, so the flag never reports a partly resolved
	   // DLL.
	   bIsDllInitialized_ = true;
	} catch (Exception ex) {
	   staticerror = ex.Message;
	}}
  
	/// <summary>
	/// Resolves an export by name from the loaded module. A zero address raises an exception that
	/// includes the last Win32 error code.
	/// </summary>
	private static int GetProc(string entrypoint) {
	   int result = CTHBCSUtils.GetProcAddress (hmod_, entrypoint);
	   if (result == 0) {
		  throw new IXNEBEXImageEditCnvException("Function '"+entrypoint+"' not found in Dll '"+strDll_TIMECNV_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());
	   }
	   return result;
	}

  /// <summary>
  /// Releases the shared module handle. Instances call entry points inside this module, so this
  /// belongs after every instance has been disposed.
  /// </summary>
  public static void FreeStaticResources() {
    if (hmod_ != 0) {
	  CTHBCSUtils.FreeLibrary (hmod_);
	  hmod_ = 0;
	} 
  }

	#endregion Init/Exit
	
   private IntPtr obj = IntPtr.Zero;

    /// <summary>
    /// Creates a new native object through the cached create entry point; the handle returned is
    /// owned by this instance and released in Dispose.
    /// </summary>
    public IXNEBEXImageEditCnv()
    {
        if (staticerror != "") {
		   throw new Exception(staticerror);
		}
		obj = CreateCTHBImageEditCnv(fpCreateCTHBImageEditCnv);
		InitInt();}
    
    /// <summary>
    /// Wraps an existing native handle. Dispose frees it like a created one, so ownership passes to
    /// this wrapper.
    /// </summary>
    public IXNEBEXImageEditCnv(IntPtr obj)
    {
        if (staticerror != "") {
		   throw new Exception(staticerror);
		}
		this.obj = obj;
		InitInt();}
    
	private void InitInt() {
    }

	#region IDisposable Member

    /// <summary>
    /// Frees the native object once and clears the handle, so a second Dispose does nothing.
    /// </summary>
    public void Dispose()
    {
        if (obj != IntPtr.Zero) {
		  FreeCTHBImageEditCnv(fpFreeCTHBImageEditCnv, obj);
		  obj = IntPtr.Zero;
		}
	}

	#endregion
	#region zusätzliche Funktionen
	/// <summary>
	/// Any nonzero code is an error. ThrowExceptionForHR throws only for failure codes (negative
	/// values); a positive code such as 1 returns from it, and the next line then throws with the
	/// native error text.
	/// </summary>
	public void SC(int hr){
		if(hr !=0 ){
			Marshal.ThrowExceptionForHR(hr);
			throw new IXNEBEXImageEditCnvException(GetError());
		}
	}

	/// <summary>
	/// Fills a 1024-byte buffer from the native object and decodes all of it with Encoding.Default.
	/// After Dispose, a fixed message is returned and no native call is made.
	/// </summary>
	public string GetError()  
	{
		if (IsStatusOk) {
			 Byte[]  lpszError = new Byte[1024];
			 GetError (fpGetError, this.obj,lpszError);
			 string error = Encoding.Default.GetString(lpszError);
			 return error;
		} else {
			 return "Error occured after disposing!";
		}
	}  
	
	/// <summary>
	/// Returns the raw handle; this instance still owns it and frees it on Dispose.
	/// </summary>
	public IntPtr GetPtr(){
		return obj;
	}		
	#endregion	
	
			 #region CompAssembly (dll)
       /// <summary>
       /// Returns the full name of the assembly this type is defined in.
       /// </summary>
       [Description("returns the full qualified assembly name")]
       public string AssemblyVersion
       { 
          get
          {
             return GetType().Assembly.FullName;
          }
       }

       #endregion

	#region direkte Funktionen der UDLL

	/// <summary>
	/// The hdc value is passed through unchanged. The size is marshalled to a native size, and the
	/// out pointer is read back into an IXNEBEXSize. GetProc throws here if the export is missing.
	/// </summary>
	public IXNEBEXSize HiMetricToPixel (int hdc, IXNEBEXSize siHiMetric)
	{
		if (fpHiMetricToPixel == 0) {
		   fpHiMetricToPixel = GetProc ("TIMECNV_HiMetricToPixel");
		}

		IntPtr pRetVal;
		SC(HiMetricToPixel(fpHiMetricToPixel,this.obj,hdc,CTHBCSUtils.IXNEBEXSizeToCSize(siHiMetric),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Same pattern without a device context: lazy lookup, native call, SC check, then conversion
	/// of the returned pointer.
	/// </summary>
	public IXNEBEXSize HiMetricToPixelImg (IXNEBEXSize siHiMetric)
	{
		if (fpHiMetricToPixelImg == 0) {
		   fpHiMetricToPixelImg = GetProc ("TIMECNV_HiMetricToPixelImg");
		}

		IntPtr pRetVal;
		SC(HiMetricToPixelImg(fpHiMetricToPixelImg,this.obj,CTHBCSUtils.IXNEBEXSizeToCSize(siHiMetric),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Same as HiMetricToPixel but calls the opposite conversion export, with the device context
	/// passed through.
	/// </summary>
	public IXNEBEXSize PixelToHiMetric (int hdc, IXNEBEXSize siPixel)
	{
		if (fpPixelToHiMetric == 0) {
		   fpPixelToHiMetric = GetProc ("TIMECNV_PixelToHiMetric");
		}

		IntPtr pRetVal;
		SC(PixelToHiMetric(fpPixelToHiMetric,this.obj,hdc,CTHBCSUtils.IXNEBEXSizeToCSize(siPixel),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Converts without a device context; the result pointer is read back into an IXNEBEXSize.
	/// </summary>
	public IXNEBEXSize PixelToHiMetricImg (IXNEBEXSize siPixel)
	{
		if (fpPixelToHiMetricImg == 0) {
		   fpPixelToHiMetricImg = GetProc ("TIMECNV_PixelToHiMetricImg");
		}

		IntPtr pRetVal;
		SC(PixelToHiMetricImg(fpPixelToHiMetricImg,this.obj,CTHBCSUtils.IXNEBEXSizeToCSize(siPixel),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Device-context variant; a nonzero return code throws before the result pointer is read.
	/// </summary>
	public IXNEBEXSize PixelToTwips (int hdc, IXNEBEXSize siPixel)
	{
		if (fpPixelToTwips == 0) {
		   fpPixelToTwips = GetProc ("TIMECNV_PixelToTwips");
		}

		IntPtr pRetVal;
		SC(PixelToTwips(fpPixelToTwips,this.obj,hdc,CTHBCSUtils.IXNEBEXSizeToCSize(siPixel),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Img variant of PixelToTwips with no hdc argument.
	/// </summary>
	public IXNEBEXSize PixelToTwipsImg (IXNEBEXSize siPixel)
	{
		if (fpPixelToTwipsImg == 0) {
		   fpPixelToTwipsImg = GetProc ("TIMECNV_PixelToTwipsImg");
		}

		IntPtr pRetVal;
		SC(PixelToTwipsImg(fpPixelToTwipsImg,this.obj,CTHBCSUtils.IXNEBEXSizeToCSize(siPixel),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Takes an integer rectangle and returns an IXNEBEXRectd, so input and output go through
	/// different CTHBCSUtils converters.
	/// </summary>
	public IXNEBEXRectd PixelToWorldRc (IXNEBEXRect rcPixel)
	{
		if (fpPixelToWorldRc == 0) {
		   fpPixelToWorldRc = GetProc ("TIMECNV_PixelToWorldRc");
		}

		IntPtr pRetVal;
		SC(PixelToWorldRc(fpPixelToWorldRc,this.obj,CTHBCSUtils.IXNEBEXRectToCRect(rcPixel),out pRetVal));
		IXNEBEXRectd retVal = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Returns an IXNEBEXSized built from the native result rather than an IXNEBEXSize.
	/// </summary>
	public IXNEBEXSized PixelToWorldSi (IXNEBEXSize siPixel)
	{
		if (fpPixelToWorldSi == 0) {
		   fpPixelToWorldSi = GetProc ("TIMECNV_PixelToWorldSi");
		}

		IntPtr pRetVal;
		SC(PixelToWorldSi(fpPixelToWorldSi,this.obj,CTHBCSUtils.IXNEBEXSizeToCSize(siPixel),out pRetVal));
		IXNEBEXSized retVal = CTHBCSUtils.CSizedToIXNEBEXSized(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Device-context variant of the twips conversion; it follows the same lookup, call and check
	/// order as the others.
	/// </summary>
	public IXNEBEXSize TwipsToPixel (int hdc, IXNEBEXSize siTwips)
	{
		if (fpTwipsToPixel == 0) {
		   fpTwipsToPixel = GetProc ("TIMECNV_TwipsToPixel");
		}

		IntPtr pRetVal;
		SC(TwipsToPixel(fpTwipsToPixel,this.obj,hdc,CTHBCSUtils.IXNEBEXSizeToCSize(siTwips),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Img variant without hdc.
	/// </summary>
	public IXNEBEXSize TwipsToPixelImg (IXNEBEXSize siTwips)
	{
		if (fpTwipsToPixelImg == 0) {
		   fpTwipsToPixelImg = GetProc ("TIMECNV_TwipsToPixelImg");
		}

		IntPtr pRetVal;
		SC(TwipsToPixelImg(fpTwipsToPixelImg,this.obj,CTHBCSUtils.IXNEBEXSizeToCSize(siTwips),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Reverse of PixelToWorldRc: marshals an IXNEBEXRectd in and reads an IXNEBEXRect back.
	/// </summary>
	public IXNEBEXRect WorldToPixelRc (IXNEBEXRectd rcWorld)
	{
		if (fpWorldToPixelRc == 0) {
		   fpWorldToPixelRc = GetProc ("TIMECNV_WorldToPixelRc");
		}

		IntPtr pRetVal;
		SC(WorldToPixelRc(fpWorldToPixelRc,this.obj,CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld),out pRetVal));
		IXNEBEXRect retVal = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
		return retVal;
	}

	/// <summary>
	/// Reverse of PixelToWorldSi: an IXNEBEXSized goes in and an IXNEBEXSize comes out.
	/// </summary>
	public IXNEBEXSize WorldToPixelSi (IXNEBEXSized siWorld)
	{
		if (fpWorldToPixelSi == 0) {
		   fpWorldToPixelSi = GetProc ("TIMECNV_WorldToPixelSi");
		}

		IntPtr pRetVal;
		SC(WorldToPixelSi(fpWorldToPixelSi,this.obj,CTHBCSUtils.IXNEBEXSizedToCSized(siWorld),out pRetVal));
		IXNEBEXSize retVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
		return retVal;
	}


	#endregion direkte Funktionen der UDLL
}

/// <summary>
/// Exception type that carries only a message string.
/// </summary>
public class IXNEBEXGeometryListException : Exception {
	public IXNEBEXGeometryListException(string description) : base(description)
	{}
}
}

/*
 * Wraps a native pen geometry style object that lives in a separately loaded library, and exposes
 * its width, border, color, hotspot, style and symbol as methods and properties. The static
 * constructor loads the library once, checks its file version and resolves the create, free and
 * error entry points. Any failure there is stored as a message, and each instance constructor
 * rethrows it. The remaining accessors resolve their entry points by name on first use and cache
 * them in static fields. Each call passes the cached address and the native object pointer through
 * one generic invoker, and SC turns non-zero return codes into exceptions.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;			// Define custom controls by using the classes and interfaces
										// to implement design-time behavior for custom components.
namespace IXNEBEX
{
public class IXNEBEXPenGeometryStyle : IDisposable
{
	/// <summary>
	/// Library loaded by the static constructor; GetProc looks up every entry point in this module.
	/// </summary>
	static string		strDll_TVECPENSTY_		= "TVecAP50.dll";
	/// <summary>
	/// Module handle kept as an int; 0 means not loaded, or already released by
	/// FreeStaticResources.
	/// </summary>
	static int		hmod_					= 0;
	/// <summary>
	/// Becomes true only after the load, the version check and the fixed lookups all succeed.
	/// </summary>
	static bool		bIsDllInitialized_	= false;
	/// <summary>
	/// Empty means static setup succeeded; otherwise it holds the first failure message, and both
	/// constructors throw it.
	/// </summary>
	static string	staticerror 			= "";			//  contains error message of class static constructor

	/// <summary>
	/// This and every declaration below bind to the same exported invoker. The first argument is
	/// the address of the target function, and the remaining arguments are marshalled as that
	/// function's parameters.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static public extern IntPtr CreateCTHBPenGeometryStyle(int fp);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static public extern int FreeCTHBPenGeometryStyle(int fp, IntPtr obj);

	/// <summary>
	/// Cached function addresses, where 0 means not resolved yet. The static constructor fills the
	/// first four, fills the event pair only when HasEvents is true, and leaves the rest to the
	/// accessor that uses them.
	/// </summary>
	static int fpCreateCTHBPenGeometryStyle                = 0;
	static int fpFreeCTHBPenGeometryStyle                  = 0;
	static int fpGetError									= 0;
	static int fpSetError									= 0;
	static int fpAddIXNEBEXPenGeometryStyleEvents				= 0;
	static int fpRemoveIXNEBEXPenGeometryStyleEvents			= 0;
	static int fpGetBorderWidth							    = 0;
	static int fpSetBorderWidth					            = 0;
	static int fpGetBorderWidthInPixels					    = 0;
	static int fpGetColor									= 0;
	static int fpSetColor									= 0;
	static int fpGetHandle									= 0;
	static int fpGetHotSpot								    = 0;
	static int fpSetHotSpot								    = 0;
	static int fpGetInterfaceITHBObject					    = 0;
	static int fpSetStyle									= 0;
	static int fpGetStyle									= 0;
	static int fpGetSymbol								    = 0;
	static int fpSetSymbol								    = 0;
	static int fpGetSymbolDXDrawer						    = 0;
	static int fpSetWidth									= 0;
	static int fpGetWidth									= 0;
	static int fpGetWidthInPixels						    = 0;
	static int fpCopy										= 0;
	static int fpFreeHandle								    = 0;
	static int fpPrecalcWidthInPixels					    = 0;
	static int fpResetDx									= 0;
	static int fpToStringVal								= 0;


	/// <summary>
	/// Writes the native object's last error text into the caller's byte buffer as ANSI bytes.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static public extern int GetError(int fp, IntPtr obj, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte [] lpszError);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetBorderWidth(int fp, IntPtr obj, out double pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetBorderWidth(int fp, IntPtr obj, double val);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetBorderWidthInPixels(int fp, IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetColor(int fp, IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetColor(int fp, IntPtr obj, int val);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetHandle(int fp, IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetHotSpot(int fp, IntPtr obj, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetHotSpot(int fp, IntPtr obj, IntPtr newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetStyle(int fp, IntPtr obj, ixnebexPenStyle val);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetStyle(int fp, IntPtr obj, out ixnebexPenStyle pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetSymbol(int fp, IntPtr obj, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetSymbol(int fp, IntPtr obj, IntPtr spimgstd);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetSymbolDXDrawer(int fp, IntPtr obj, IntPtr spDx, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int SetWidth(int fp, IntPtr obj, double val);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetWidth(int fp, IntPtr obj, out double pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int GetWidthInPixels(int fp, IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int Copy(int fp, IntPtr obj, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int FreeHandle(int fp, IntPtr obj);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int PrecalcWidthInPixels(int fp, IntPtr obj, bool bScale, IntPtr ScrollZoom);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int ResetDx(int fp, IntPtr obj);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
	static extern int ToStringVal(int fp, IntPtr obj, out IntPtr pRetVal);

	/// <summary>
	/// Used by the property getters so they fail with a plain message when static setup did not
	/// complete.
	/// </summary>
	static void VerifyDllInitialized()
	{
		if (!IsDllInitialized)
			throw new Exception("Dll not successfully loaded!");
	}
	static bool IsDllInitialized { get { return bIsDllInitialized_; } }
	/// <summary>
	/// False before a native object exists and again after Dispose clears the pointer.
	/// </summary>
	bool IsObjectCreated { get { return obj != IntPtr.Zero; } }
	/// <summary>
	/// GetError checks this so that it never calls into native code with a released or missing
	/// object.
	/// </summary>
	bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; } }
	/// <summary>
	/// Always false, so the static constructor never resolves the event entry points.
	/// </summary>
	static bool HasEvents { get { return false; } }
	/// <summary>
	/// Runs once, before the type is first used. Exceptions are caught here instead of escaping, so
	/// the type still initializes; the message goes into staticerror for the constructors to
	/// rethrow.
	/// </summary>
	static IXNEBEXPenGeometryStyle()
	{
		try
		{
	        hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECPENSTY_);
			if (hmod_ == 0)
				throw new IXNEBEXPenGeometryStyleException("Dll '" + strDll_TVECPENSTY_ + "' not found!");

			// Perform a version check
			string strfilename			= CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
			string strFileVersionToFind	= "5.0.3.";
			
			FileVersionInfo dllfileinfo = FileVersionInfo.GetVersionInfo(strfilename);

			if (dllfileinfo == null)
				throw new Exception("Can't retrieve fileversion of dll '" + strfilename + "'!");
			
			// This is a prefix comparison, so any build number after the required prefix is
			// accepted.
			if (!dllfileinfo.FileVersion.StartsWith(strFileVersionToFind))
				throw new Exception("Require version '" + strFileVersionToFind + "' of dll '" + strfilename + "'!");
			
			// Each lookup throws from GetProc if the name is missing, which skips the flag
			// assignment below.
			fpCreateCTHBPenGeometryStyle                = GetProc("TVECPENSTY_CreateCTHBPenGeometryStyle");
			fpFreeCTHBPenGeometryStyle                  = GetProc("TVECPENSTY_FreeCTHBPenGeometryStyle");
			fpGetError									= GetProc("TVECPENSTY_GetError");
			fpSetError									= GetProc("TVECPENSTY_SetError");
			// no events --> don't register dll callbacks!
			if (HasEvents)
			{
				fpAddIXNEBEXPenGeometryStyleEvents				= GetProc("TVECPENSTY_AddIXNEBEXPenGeometryStyleEvents");
				fpRemoveIXNEBEXPenGeometryStyleEvents			= GetProc("TVECPENSTY_RemoveIXNEBEXPenGeometryStyleEvents");
			}
			// Reached only when every preceding step succeeded.
			bIsDllInitialized_							= true;
		}
		catch (Exception ex)
		{
			staticerror = ex.Message;
		}
	}
	/// <summary>
	/// Returns a non-zero function address, or throws with the entry name and the last Win32 error
	/// number. It is called during static setup and lazily by each accessor.
	/// </summary>
	static int GetProc(string entrypoint)
	{
		int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		if (fp == 0)
			throw new IXNEBEXPenGeometryStyleException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECPENSTY_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
		return fp;
	}

	/// <summary>
	/// Unloads the library and zeroes the handle, so a second call does nothing.
	/// </summary>
	public static void FreeStaticResources()
	{
		if (hmod_ != 0)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}
	//-------------------------------------------------------------------------------
	IntPtr obj = IntPtr.Zero;
	/// <summary>
	/// Checks for a static setup failure first, then asks the native side to create a new object
	/// for this instance.
	/// </summary>
	public IXNEBEXPenGeometryStyle()
	{
		if (staticerror != "")
			throw new Exception(staticerror);

		obj = CreateCTHBPenGeometryStyle(fpCreateCTHBPenGeometryStyle);
		InitInt();
	}
	/// <summary>
	/// Wraps an existing native pointer. Dispose frees it through the same free function as objects
	/// created here, so this instance takes over releasing it; passing IntPtr.Zero leaves
	/// IsStatusOk false.
	/// </summary>
	public IXNEBEXPenGeometryStyle(IntPtr obj)
	{
		if (staticerror != "")
			throw new Exception(staticerror);

        this.obj = obj;
		InitInt();
	}

	void InitInt()
	{
	}

	/// <summary>
	/// Frees the native object at most once, because the pointer is zeroed afterwards and later
	/// calls skip the free.
	/// </summary>
	public void Dispose()
	{
		if (obj != IntPtr.Zero)
		{
			FreeCTHBPenGeometryStyle(fpFreeCTHBPenGeometryStyle, obj);
			obj = IntPtr.Zero;
		}
	}
	
	/// <summary>
	/// A zero result returns normally. For a negative result, Marshal.ThrowExceptionForHR throws
	/// the matching .NET exception. A positive non-zero result, such as 1, is not a failure code,
	/// so that call returns and the next line throws with the native error text.
	/// </summary>
	public void SC(int hr)
	{
		if (hr != 0)
		{
			Marshal.ThrowExceptionForHR(hr);
			throw new IXNEBEXPenGeometryStyleException(GetError());
		}
	}
	/// <summary>
	/// Asks the native object for its error text, or returns a fixed message once the object is
	/// gone or the library never initialized.
	/// </summary>
	public string GetError()
	{
		if (IsStatusOk)
		{
			// Fixed 1024-byte buffer that the native side fills; it is decoded with the system
			// default ANSI code page.
			byte [] b = new byte[1024];
			GetError(fpGetError, obj, b);
			string s = Encoding.Default.GetString(b);
			return s;
		}
		else
			return "Error occured after disposing!";
	}

	/// <summary>
	/// Exposes the raw pointer without handing over ownership; after Dispose it is IntPtr.Zero.
	/// </summary>
	public IntPtr		GetPtr(){ return obj; }

	[Description("returns the full qualified assembly name")] 
	public string AssemblyVersion
	{ 
		get { return GetType().Assembly.FullName;}  
	} 	
	//-------------------------------------------------
	// Properties
	//-------------------------------------------------
	public double GetBorderWidth()
	{ 
		// Lazy resolution: the first call looks the function up and stores its address, and later
		// calls reuse it. Every accessor below follows this pattern before invoking and checking
		// the result with SC.
		if (fpGetBorderWidth == 0)
			fpGetBorderWidth = GetProc("TVECPENSTY_GetBorderWidth");
		double _rc_;
		// The out value is returned only after SC confirms a zero result.
		SC(GetBorderWidth(fpGetBorderWidth, obj, out _rc_));
		return _rc_;
	}
	public void SetBorderWidth(double val)
	{ 
		if (fpSetBorderWidth == 0)
			fpSetBorderWidth = GetProc("TVECPENSTY_SetBorderWidth");
		SC(SetBorderWidth(fpSetBorderWidth, obj, val));
	}
	public int GetBorderWidthInPixels()
	{ 
		if (fpGetBorderWidthInPixels == 0)
			fpGetBorderWidthInPixels = GetProc("TVECPENSTY_GetBorderWidthInPixels");
		int _rc_;
		SC(GetBorderWidthInPixels(fpGetBorderWidthInPixels, obj, out _rc_));
		return _rc_;
	}
	public int GetColor()
	{ 
		if (fpGetColor == 0)
			fpGetColor = GetProc("TVECPENSTY_GetColor");
		int _rc_;
		SC(GetColor(fpGetColor, obj, out _rc_));
		return _rc_;
	}
	public void SetColor(int val)
	{ 
		if (fpSetColor == 0)
			fpSetColor = GetProc("TVECPENSTY_SetColor");
		SC(SetColor(fpSetColor, obj, val));
	}
	public int GetHandle()
	{ 
		if (fpGetHandle == 0)
			fpGetHandle = GetProc("TVECPENSTY_GetHandle");
		int _rc_;
		SC(GetHandle(fpGetHandle, obj, out _rc_));
		return _rc_;
	}
	public	IXNEBEXPointf GetHotSpot()
	{ 
		if (fpGetHotSpot == 0)
			fpGetHotSpot = GetProc("TVECPENSTY_GetHotSpot");
		IntPtr _rv_;
		SC(GetHotSpot(fpGetHotSpot, obj, out _rv_));
		// The native side returns a pointer to a point, which the helper converts into the managed
		// point type.
		IXNEBEXPointf _rc_ = CTHBCSUtils.CPointfToIXNEBEXPointf(_rv_);
		return _rc_;
	}
	public	void SetHotSpot(IXNEBEXPointf newVal)
	{ 
		if (fpSetHotSpot == 0)
			fpSetHotSpot = GetProc("TVECPENSTY_SetHotSpot");
		// The managed point is converted to its native form before the call.
		SC(SetHotSpot(fpSetHotSpot, obj,CTHBCSUtils.IXNEBEXPointfToCPointf(newVal)));
	}
	public	IXNEBEXObject GetInterfaceITHBObject()
	{ 
		if (fpGetInterfaceITHBObject == 0)
			fpGetInterfaceITHBObject = GetProc("TVECPENSTY_GetInterfaceITHBObject");
		IntPtr _rv_;
		SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out _rv_));
		// The returned pointer is wrapped by a helper into the managed object type.
		IXNEBEXObject _rc_ = CTHBCSUtils.TOITHBObject(_rv_);
		return _rc_;
	}
	public void SetStyle(ixnebexPenStyle val)
	{ 
		if (fpSetStyle == 0)
			fpSetStyle = GetProc("TVECPENSTY_SetStyle");
		SC(SetStyle(fpSetStyle, obj, val));
	}
	public ixnebexPenStyle GetStyle()
	{ 
		if (fpGetStyle == 0)
			fpGetStyle = GetProc("TVECPENSTY_GetStyle");
		ixnebexPenStyle _rc_;
		SC(GetStyle(fpGetStyle, obj, out _rc_));
		return _rc_;
	}
	public	IXNEBEXImageStandard GetSymbol()
	{ 
		if (fpGetSymbol == 0)
			fpGetSymbol = GetProc("TVECPENSTY_GetSymbol");
		IntPtr _rv_;
		SC(GetSymbol(fpGetSymbol, obj, out _rv_));
		// The native symbol pointer is converted by a helper into the managed image type.
		IXNEBEXImageStandard _rc_ = CTHBCSUtils.TOITHBImageStandard(_rv_);
		return _rc_;
	}
	public	void SetSymbol(IXNEBEXImageStandard spimgstd)
	{ 
		if (fpSetSymbol == 0)
			fpSetSymbol = GetProc("TVECPENSTY_SetSymbol");
		// The managed image is converted to a native pointer before it is stored as the symbol.
		SC(SetSymbol(fpSetSymbol, obj,CTHBCSUtils.TOITHBImageStandardSp(spimgstd)));
	}
	public	IXNEBEXImageDXDrawer GetSymbolDXDrawer(IXNEBEXDirectXSession spDx)
	{ 
		if (fpGetSymbolDXDrawer == 0)
			fpGetSymbolDXDrawer = GetProc("TVECPENSTY_GetSymbolDXDrawer");
		IntPtr _rv_;
		// The DirectX session is converted to a native pointer for the call, and the returned
		// drawer pointer is wrapped for the caller.
		SC(GetSymbolDXDrawer(fpGetSymbolDXDrawer, obj,CTHBCSUtils.TOITHBDirectXSessionSp(spDx), out _rv_));
		IXNEBEXImageDXDrawer _rc_ = CTHBCSUtils.TOITHBImageDXDrawer(_rv_);
		return _rc_;
	}
	public void SetWidth(double val)
	{ 
		if (fpSetWidth == 0)
			fpSetWidth = GetProc("TVECPENSTY_SetWidth");
		SC(SetWidth(fpSetWidth, obj, val));
	}
	public double GetWidth()
	{ 
		if (fpGetWidth == 0)
			fpGetWidth = GetProc("TVECPENSTY_GetWidth");
		double _rc_;
		SC(GetWidth(fpGetWidth, obj, out _rc_));
		return _rc_;
	}
	public int GetWidthInPixels()
	{ 
		if (fpGetWidthInPixels == 0)
			fpGetWidthInPixels = GetProc("TVECPENSTY_GetWidthInPixels");
		int _rc_;
		SC(GetWidthInPixels(fpGetWidthInPixels, obj, out _rc_));
		return _rc_;
	}
	[Description("returns the border width of the pen If the styles scale property is true we get world units here otherwise we get pixels. ")] 
	public double		BorderWidth			{ get { VerifyDllInitialized(); return     GetBorderWidth();			 } set {		  SetBorderWidth(value); } }
	[Description("returns the color of the pen ")] 
	public int		Color				{ get { VerifyDllInitialized(); return     GetColor();				 } set {		  SetColor(value); } }
	[Description("Hotspot X/Y that defines the origin point of the symbol picture Specified in pixels, but if you draw with directx rendertype float (thbdxrtFloat) these values specify world units. ")] 
	public IXNEBEXPointf		HotSpot				{ get { VerifyDllInitialized(); return     GetHotSpot();			 } set {		  SetHotSpot(value); } }
	[Description("returns the style of the pen ")] 
	public ixnebexPenStyle		Style				{ get { VerifyDllInitialized(); return     GetStyle();				 } set {		  SetStyle(value); } }
	[Description("image symbol that will be displayed using the Width to define the size. Use the IXNEBEXGeometryStyle.ScaledStyle property to define if the size is in world units. The rotation of the geometry defines the ")] 
	public  IXNEBEXImageStandard	Symbol				{ get { VerifyDllInitialized(); return     GetSymbol();				 } set {		  SetSymbol(value); } }
	[Description("returns the width of the pen If the styles scale property is true we get world units here otherwise we get pixels. ")] 
	public double		Width				{ get { VerifyDllInitialized(); return     GetWidth();				 } set {		  SetWidth(value); } }
	/// <summary>
	/// These properties are read-only because only Get methods exist for them; the pixel values
	/// come from the native side.
	/// </summary>
	[Description("returns the width of the border in pixels considering scaling ")] 
	public int		    BorderWidthInPixels { get { VerifyDllInitialized(); return     GetBorderWidthInPixels();  } }
	[Description("provides access to the native handle ")] 
	public int		    Handle				{ get { VerifyDllInitialized(); return     GetHandle();				 } }
	[Description("Interface properties give you access to other implemented interfaces ")] 
	public IXNEBEXObject    InterfaceITHBObject	{ get { VerifyDllInitialized(); return     GetInterfaceITHBObject();  } }
	[Description("returns the width of the pen in pixels considering scaling ")] 
	public int		    WidthInPixels		{ get { VerifyDllInitialized(); return     GetWidthInPixels();		 } }
	/// <summary>
	/// The native side hands back a pointer to a new style object, and a helper wraps it as the
	/// return value.
	/// </summary>
	public IXNEBEXPenGeometryStyle Copy()
	{ 
		if (fpCopy == 0)
			fpCopy = GetProc("TVECPENSTY_Copy");
		IntPtr ppGeometryStyle;
		SC(Copy(fpCopy, obj, out ppGeometryStyle));
		IXNEBEXPenGeometryStyle _rc_ = CTHBCSUtils.TOITHBPenGeometryStyle(ppGeometryStyle);
		return _rc_;
	}
	/// <summary>
	/// Passes only the object pointer; whatever the native side releases here, the wrapper keeps
	/// its own pointer, so Dispose still frees the object.
	/// </summary>
	public void FreeHandle()
	{ 
		if (fpFreeHandle == 0)
			fpFreeHandle = GetProc("TVECPENSTY_FreeHandle");
		SC(FreeHandle(fpFreeHandle, obj));
	}
	/// <summary>
	/// Passes the scale flag together with the scroll-zoom object converted to its native form.
	/// </summary>
	public void PrecalcWidthInPixels(bool bScale,
	IXNEBEXScrollZoom ScrollZoom)
	{ 
		if (fpPrecalcWidthInPixels == 0)
			fpPrecalcWidthInPixels = GetProc("TVECPENSTY_PrecalcWidthInPixels");
		SC(PrecalcWidthInPixels(fpPrecalcWidthInPixels, obj,bScale,CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom)));
	}
	public void ResetDx()
	{ 
		if (fpResetDx == 0)
			fpResetDx = GetProc("TVECPENSTY_ResetDx");
		SC(ResetDx(fpResetDx, obj));
	}
	/// <summary>
	/// The native side returns a string pointer, which IXNEBEXDllHelpers.CreateString turns into a
	/// managed string.
	/// </summary>
	public string ToStringVal()
	{ 
		if (fpToStringVal == 0)
			fpToStringVal = GetProc("TVECPENSTY_ToStringVal");
		IntPtr _rv_;
		SC(ToStringVal(fpToStringVal, obj, out _rv_));
		string _rc_ = IXNEBEXDllHelpers.CreateString(_rv_);
		return _rc_;
	}
}}

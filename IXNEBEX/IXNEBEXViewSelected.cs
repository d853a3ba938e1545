/*
 * Wraps one native selection object that lives in the library TVieAP50.dll and exposes its
 * settings and selection operations to .NET callers. The static constructor loads the library
 * once, checks its file version and looks up the create, free and error entry points. Any failure
 * there is stored rather than thrown, and every instance constructor then throws it. Each instance
 * holds one native pointer from creation until Dispose. Most wrapper methods look up their own
 * entry point on first use and cache it in a static field, then call it through TDllAP10 and pass
 * the returned status to SC, which turns a nonzero status into an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Text;

namespace IXNEBEX
{
public class IXNEBEXViewSelected : IDisposable
{
	// our global module handle for dynamic loading:
	private static string		strDll_TVIEWSEL_ = "TVieAP50.dll";
	/// <summary>
	/// Module handle returned by LoadLibrary, shared by all instances; GetProc resolves every entry
	/// point against it, and FreeStaticResources sets it back to zero.
	/// </summary>
	private static int 			hmod_ = 0;
	/// <summary>
	/// Set to true only when loading, the version check and the four eager lookups all succeed;
	/// IsDllInitialized and IsStatusOk read it.
	/// </summary>
	private static bool			bIsDllInitialized_ = false;
	
	// our pointers for dynamic dll loading:
	private static int 			fpCreateCTHBViewSelected = 0;
	/// <summary>
	/// Cached entry-point addresses, one per native function. Zero means the address has not been
	/// resolved yet, so each wrapper method tests for zero and calls GetProc on first use. Once
	/// resolved, the value is shared by every instance for the life of the process.
	/// </summary>
	private static int 			fpFreeCTHBViewSelected = 0;
	private static int 			fpGetError = 0;
	private static int 			fpSetError = 0;
	private static int 			fpAddIXNEBEXViewSelectedEvents = 0;
	private static int 			fpRemoveIXNEBEXViewSelectedEvents = 0;
	private static int			fpSetAddToExisting = 0;
	private static int			fpGetAddToExisting = 0;
	private static int			fpGetCount = 0;
	private static int			fpGetDrawingContentChanged = 0;
	private static int			fpSetDrawingContentChanged = 0;
	private static int			fpSetForeColor = 0;
	private static int			fpGetForeColor = 0;
	private static int			fpGetHitToleranceInScreenPixels = 0;
	private static int			fpSetHitToleranceInScreenPixels = 0;
	private static int			fpGetInterfaceITHBLayer = 0;
	private static int			fpGetInterfaceITHBObject = 0;
	private static int			fpGetMaxGeometryObjects = 0;
	private static int			fpSetMaxGeometryObjects = 0;
	private static int			fpGetMultiSelection = 0;
	private static int			fpGetRectangleSelectionStyle = 0;
	private static int			fpSetRectangleSelectionStyle = 0;
	private static int			fpGetSearchAreaRectangle = 0;
	private static int			fpSetStyle = 0;
	private static int			fpGetStyle = 0;
	private static int			fpAdd = 0;
	private static int			fpAddList = 0;
	private static int			fpDeleteSelectedGeometry = 0;
	private static int			fpFromPoint = 0;
	private static int			fpFromRectangle = 0;
	private static int			fpRedrawAndNotify = 0;
	private static int			fpRemoveList = 0;

	/// <summary>
	/// Holds the message of any exception caught in the static constructor. Both instance
	/// constructors compare against this initial value and throw when it differs, so a failed load
	/// blocks every later construction.
	/// </summary>
	private static string 		staticerror="";

//////////////////////////////////
// dynamic loading
/////////////////////////////////
	// Access to dll functions
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public static extern System.IntPtr CreateCTHBViewSelected(int fp);
	/// <summary>
	/// All of these declarations bind the same exported entry in TDllAP10. Each passes the cached
	/// address of the target TVIEWSEL function first, followed by that function's own arguments,
	/// and the declared parameter list decides how those arguments are marshaled. Every call
	/// returns an int status that callers hand to SC.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public static extern int FreeCTHBViewSelected(int fp, System.IntPtr obj);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    public static extern int GetError(int fp, System.IntPtr  obj, Byte[] lpszError);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetAddToExisting(int fp, System.IntPtr obj, bool newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetAddToExisting(int fp, System.IntPtr obj, out bool pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetCount(int fp, System.IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetDrawingContentChanged(int fp, System.IntPtr obj, out bool pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetDrawingContentChanged(int fp, System.IntPtr obj, bool newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetForeColor(int fp, System.IntPtr obj, int newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetForeColor(int fp, System.IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetHitToleranceInScreenPixels(int fp, System.IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetHitToleranceInScreenPixels(int fp, System.IntPtr obj, int newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetInterfaceITHBLayer(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetMaxGeometryObjects(int fp, System.IntPtr obj, out int pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetMaxGeometryObjects(int fp, System.IntPtr obj, int newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetMultiSelection(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetRectangleSelectionStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetRectangleSelectionStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
	/// <summary>
	/// Takes a converted world point as input and receives the resulting rectangle as a pointer
	/// through the out parameter.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetSearchAreaRectangle(int fp, System.IntPtr obj, System.IntPtr ptWorld, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int SetStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int GetStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int Add(int fp, System.IntPtr obj, System.IntPtr spLayer, System.IntPtr geom);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int AddList(int fp, System.IntPtr obj, System.IntPtr spgl);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int DeleteSelectedGeometry(int fp, System.IntPtr obj);
	/// <summary>
	/// Passes the two flags after the converted point, in the same order that the public FromPoint
	/// receives them.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int FromPoint(int fp, System.IntPtr obj, System.IntPtr ptWorld, bool bResetSelection, bool bDelete);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int FromRectangle(int fp, System.IntPtr obj, System.IntPtr rcSearchArea);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int RedrawAndNotify(int fp, System.IntPtr obj);
	[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
    private static extern int RemoveList(int fp, System.IntPtr obj, System.IntPtr spgl, bool bRectangleSelection);

		
	// Checks verifies dll handle
	private static void VerifyDllInitialized()
	{
		// Throws a plain Exception, not IXNEBEXViewSelectedException. The property getters call
		// this before reaching the native code.
		if (!IsDllInitialized)
			throw new Exception("Dll not successfully loaded!");
	}
	// Checked wheter dll was initialized
	private static bool IsDllInitialized
	{
		// Reads the flag set at the end of the static constructor.
		get {return bIsDllInitialized_;}
	}
	
	// Checks whether we have created our pointer 
	private bool IsObjectCreated
	{
		// The pointer is zero before creation and after Dispose, so a disposed wrapper reports
		// false here.
		get {return this.obj != (System.IntPtr)0;}
	}
	// Checks overall ok for member function call
	private bool IsStatusOk
	{
		// GetError uses this to decide whether the native error buffer can be read.
		get {return ((bIsDllInitialized_) && (IsObjectCreated));}
	}
	// This class does not provide events
	private static bool HasEvents
	{
		// Because this returns false, the static constructor skips looking up the two event entry
		// points, and their fields stay zero.
		get {return false;}
	}

	// Static constructor only called once: we load the Dll
	static IXNEBEXViewSelected()
	{
		// The steps run in order: load, version check, then entry-point lookup. The first failure
		// jumps to the catch, which leaves bIsDllInitialized_ false.
		try
		{
			// load our dll dynamically
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWSEL_);
			// LoadLibrary returns zero when the file cannot be loaded; without this check every
			// later GetProc would fail with a less clear message.
			if (hmod_ == 0)
				throw new IXNEBEXViewSelectedException("Dll '" + strDll_TVIEWSEL_ + "' not found!");

			// Get dll name
			string strModuleFileName = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
			string strVersionWanted = "5.0.3.";

			// Check version of ocx
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strModuleFileName);
			if (fvi == null)
				throw new System.Exception("Can't retrieve fileversion of dll '" +strModuleFileName + "'!");
			// A null FileVersion would make StartsWith throw; the catch below records that message
			// too.
			if (fvi.FileVersion.StartsWith(strVersionWanted) == false)
				throw new System.Exception("Require version '" + strVersionWanted + "' of dll '" + strModuleFileName+ "'!");
			
			// Get our functions pointers
			fpCreateCTHBViewSelected = GetProc("TVIEWSEL_CreateCTHBViewSelected");
			// Only creation, freeing and error text are resolved here; every other entry point is
			// resolved lazily by its own wrapper method.
			fpFreeCTHBViewSelected = GetProc("TVIEWSEL_FreeCTHBViewSelected");
			fpGetError = GetProc("TVIEWSEL_GetError");
			fpSetError = GetProc("TVIEWSEL_SetError");

			// Get events functions
			if (HasEvents)
			{
				// Unreachable while HasEvents returns false.
				fpAddIXNEBEXViewSelectedEvents = GetProc("TVIEWSEL_AddIXNEBEXViewSelectedEvents");
				fpRemoveIXNEBEXViewSelectedEvents = GetProc("TVIEWSEL_RemoveIXNEBEXViewSelectedEvents");
			}
			
			// we can use the dll 
			bIsDllInitialized_ = true;
		}
		// static contructor must not throw an exception (IDE crashes badly)
		catch (Exception e)
		{
			// Static members such as FreeStaticResources can still run after this point, but any
			// attempt to construct an instance throws this message.
			staticerror = e.Message;
		}
	}
	
	/// <summary>
	/// Resolves a named export in the loaded module. It throws IXNEBEXViewSelectedException, with
	/// the name and the value of Marshal.GetLastWin32Error, whenever the address comes back as
	/// zero, so a zero address is never cached.
	/// </summary>
	private static int GetProc(string entrypoint)
	{
		int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		// A zero result here means the export was not found.
		if (fp == 0)
			throw new IXNEBEXViewSelectedException("Function '" + entrypoint +
				"' not found in Dll '"+strDll_TVIEWSEL_+"'! Errornumber: "+ System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
		return fp;
	}

	/// <summary>
	/// Unloads the shared module and clears hmod_, so a second call does nothing; it must not run
	/// while instances still use the library.
	/// </summary>
	public static void FreeStaticResources()
	{
		if (hmod_ != 0)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}
		
/////////////////////////////////
// data members
/////////////////////////////////
	private System.IntPtr	obj = System.IntPtr.Zero;
	
/////////////////////////////////
// constructors
/////////////////////////////////	
	// C# constructor uses dynamically loading
	public IXNEBEXViewSelected()
	{
		// Stops construction before any native call when the static constructor recorded an error.
		if (staticerror != "")
			throw new System.Exception(staticerror);

		// Call our dll
		obj = CreateCTHBViewSelected(fpCreateCTHBViewSelected);
		// Intialize our events if needed
		InitInt();
	}
	// used by the dll only
	public IXNEBEXViewSelected(System.IntPtr obj)
	{
		// Wraps a native pointer that already exists; Dispose frees whatever pointer this instance
		// holds, including one passed in here.
		if (staticerror != "")
			throw new System.Exception(staticerror);

		// remember our pointer
		this.obj = obj;
		// Intialize our events if needed
		InitInt();
	}
	// internal init function which gets called
	// by all contructors (for adding events e.g.)
	private void InitInt()
	{
	}
	// final destructor to free the proper object
	public void Dispose()
	{
		// Frees the native object only once; zeroing obj afterwards makes repeated Dispose calls
		// do nothing and makes IsObjectCreated return false.
		if (obj != System.IntPtr.Zero)
		{
			FreeCTHBViewSelected(fpFreeCTHBViewSelected, obj);
			// After this, GetError returns its fixed message instead of reading the native buffer.
			obj =System.IntPtr.Zero;
		}
	}
	
	// helper function to call it in all interface functions to throw the 
	// provided user specific exception 
	public void SC(int hr)
	{
		// Zero is success. For example, a negative status such as 0x80004005 is thrown by
		// Marshal.ThrowExceptionForHR as the matching .NET exception, while a positive status such
		// as 1 passes through that call and reaches the throw below.
		if (hr != 0)
		{
			// ThrowExceptionForHR throws only for failure codes, which are negative values, so
			// positive nonzero codes fall through to the next statement.
			Marshal.ThrowExceptionForHR(hr);
			
			// incoming coclasses should be released if neccessary before
			// throwing this exception!
			throw new IXNEBEXViewSelectedException(GetError());
		}
	}	
	// call dll via pointer
	public string GetError()
	{
		if (IsStatusOk)
		{
			// The native side writes its message into this fixed 1024-byte buffer.
			// Encoding.Default decodes it, and TrimEnd removes the unused trailing zero bytes:
			// "abc" followed by 1021 zero bytes becomes "abc".
			Byte[] buff = new Byte[1024];
			GetError(fpGetError, obj, buff);
			// Convert the returned buffer to a string
            string strDll = System.Text.Encoding.Default.GetString(buff).TrimEnd('\0');
			return strDll;
		}
		else
			return "Error occured after disposing!";
	}

	// returns the native object pointer
	public System.IntPtr GetPtr()
	{
		// Returns the raw pointer without transferring ownership; it is zero once the instance has
		// been disposed.
		return obj;
	}
/////////////////////////////////
// Property accessors
/////////////////////////////////
	[Description("returns the full qualified assembly name")]
	public string AssemblyVersion {get {return this.GetType().Assembly.FullName;}}
	
/////////////////////////////////
// methods
/////////////////////////////////
	
	// Dynamically call the function after loading the dll during runtime
	// Own raw interface
	public  void SetAddToExisting(bool newVal)
	{
		// Lazy lookup: the first call of this setter resolves and caches the address, and later
		// calls reuse it. A missing export throws from GetProc.
		if (fpSetAddToExisting == 0)
			fpSetAddToExisting = GetProc("TVIEWSEL_SetAddToExisting");
		// SC runs after the native call returns, so a failed call raises an exception here.
		SC(SetAddToExisting(fpSetAddToExisting, obj, newVal));
	}

	public  bool GetAddToExisting()
	{
		if (fpGetAddToExisting == 0)
			fpGetAddToExisting = GetProc("TVIEWSEL_GetAddToExisting");
		// The out value is returned only when SC does not throw, so callers never see an unset
		// result.
		bool pRetVal;SC(GetAddToExisting(fpGetAddToExisting, obj, out pRetVal));return pRetVal;
	}

	public  int GetCount()
	{
		if (fpGetCount == 0)
			fpGetCount = GetProc("TVIEWSEL_GetCount");
		int pRetVal;SC(GetCount(fpGetCount, obj, out pRetVal));return pRetVal;
	}

	public  bool GetDrawingContentChanged()
	{
		if (fpGetDrawingContentChanged == 0)
			fpGetDrawingContentChanged = GetProc("TVIEWSEL_GetDrawingContentChanged");
		bool pRetVal;SC(GetDrawingContentChanged(fpGetDrawingContentChanged, obj, out pRetVal));return pRetVal;
	}

	public  void SetDrawingContentChanged(bool newVal)
	{
		if (fpSetDrawingContentChanged == 0)
			fpSetDrawingContentChanged = GetProc("TVIEWSEL_SetDrawingContentChanged");
		SC(SetDrawingContentChanged(fpSetDrawingContentChanged, obj, newVal));
	}

	public  void SetForeColor(int newVal)
	{
		if (fpSetForeColor == 0)
			fpSetForeColor = GetProc("TVIEWSEL_SetForeColor");
		SC(SetForeColor(fpSetForeColor, obj, newVal));
	}

	public  int GetForeColor()
	{
		if (fpGetForeColor == 0)
			fpGetForeColor = GetProc("TVIEWSEL_GetForeColor");
		int pRetVal;SC(GetForeColor(fpGetForeColor, obj, out pRetVal));return pRetVal;
	}

	public  int GetHitToleranceInScreenPixels()
	{
		if (fpGetHitToleranceInScreenPixels == 0)
			fpGetHitToleranceInScreenPixels = GetProc("TVIEWSEL_GetHitToleranceInScreenPixels");
		int pRetVal;SC(GetHitToleranceInScreenPixels(fpGetHitToleranceInScreenPixels, obj, out pRetVal));return pRetVal;
	}

	public  void SetHitToleranceInScreenPixels(int newVal)
	{
		if (fpSetHitToleranceInScreenPixels == 0)
			fpSetHitToleranceInScreenPixels = GetProc("TVIEWSEL_SetHitToleranceInScreenPixels");
		SC(SetHitToleranceInScreenPixels(fpSetHitToleranceInScreenPixels, obj, newVal));
	}

	public  IXNEBEXLayer GetInterfaceITHBLayer()
	{
		if (fpGetInterfaceITHBLayer == 0)
			fpGetInterfaceITHBLayer = GetProc("TVIEWSEL_GetInterfaceITHBLayer");
		// The native call yields a raw pointer, which CTHBCSUtils.TOITHBLayer turns into the
		// managed wrapper that is returned; the other interface and style getters follow the same
		// pattern with their own converters.
		System.IntPtr pRetVal;SC(GetInterfaceITHBLayer(fpGetInterfaceITHBLayer, obj, out pRetVal));IXNEBEXLayer retVal = CTHBCSUtils.TOITHBLayer(pRetVal);return retVal;
	}

	public  IXNEBEXObject GetInterfaceITHBObject()
	{
		if (fpGetInterfaceITHBObject == 0)
			fpGetInterfaceITHBObject = GetProc("TVIEWSEL_GetInterfaceITHBObject");
		System.IntPtr pRetVal;SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));IXNEBEXObject retVal = CTHBCSUtils.TOITHBObject(pRetVal);return retVal;
	}

	public  int GetMaxGeometryObjects()
	{
		if (fpGetMaxGeometryObjects == 0)
			fpGetMaxGeometryObjects = GetProc("TVIEWSEL_GetMaxGeometryObjects");
		int pRetVal;SC(GetMaxGeometryObjects(fpGetMaxGeometryObjects, obj, out pRetVal));return pRetVal;
	}

	public  void SetMaxGeometryObjects(int newVal)
	{
		if (fpSetMaxGeometryObjects == 0)
			fpSetMaxGeometryObjects = GetProc("TVIEWSEL_SetMaxGeometryObjects");
		SC(SetMaxGeometryObjects(fpSetMaxGeometryObjects, obj, newVal));
	}

	public  IXNEBEXMultiSelectionWindow GetMultiSelection()
	{
		if (fpGetMultiSelection == 0)
			fpGetMultiSelection = GetProc("TVIEWSEL_GetMultiSelection");
		System.IntPtr pRetVal;SC(GetMultiSelection(fpGetMultiSelection, obj, out pRetVal));IXNEBEXMultiSelectionWindow retVal = CTHBCSUtils.TOITHBMultiSelectionWindow(pRetVal);return retVal;
	}

	public  IXNEBEXGeometryStyle GetRectangleSelectionStyle()
	{
		if (fpGetRectangleSelectionStyle == 0)
			fpGetRectangleSelectionStyle = GetProc("TVIEWSEL_GetRectangleSelectionStyle");
		System.IntPtr pRetVal;SC(GetRectangleSelectionStyle(fpGetRectangleSelectionStyle, obj, out pRetVal));IXNEBEXGeometryStyle retVal = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);return retVal;
	}

	public  void SetRectangleSelectionStyle(IXNEBEXGeometryStyle newVal)
	{
		if (fpSetRectangleSelectionStyle == 0)
			fpSetRectangleSelectionStyle = GetProc("TVIEWSEL_SetRectangleSelectionStyle");
		// The managed style is converted to a native pointer before the call; SetStyle follows the
		// same pattern.
		SC(SetRectangleSelectionStyle(fpSetRectangleSelectionStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
	}

	public  IXNEBEXRectd GetSearchAreaRectangle(IXNEBEXPointd ptWorld)
	{
		if (fpGetSearchAreaRectangle == 0)
			fpGetSearchAreaRectangle = GetProc("TVIEWSEL_GetSearchAreaRectangle");
		// The point is converted on the way in and the rectangle pointer is converted on the way
		// out, both after SC has accepted the status.
		System.IntPtr pRetVal;SC(GetSearchAreaRectangle(fpGetSearchAreaRectangle, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorld), out pRetVal));IXNEBEXRectd retVal = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);return retVal;
	}

	public  void SetStyle(IXNEBEXGeometryStyle newVal)
	{
		if (fpSetStyle == 0)
			fpSetStyle = GetProc("TVIEWSEL_SetStyle");
		SC(SetStyle(fpSetStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
	}

	public  IXNEBEXGeometryStyle GetStyle()
	{
		if (fpGetStyle == 0)
			fpGetStyle = GetProc("TVIEWSEL_GetStyle");
		System.IntPtr pRetVal;SC(GetStyle(fpGetStyle, obj, out pRetVal));IXNEBEXGeometryStyle retVal = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);return retVal;
	}

/////////////////////////////////
// Property interface
/////////////////////////////////

	[Description("Add new found objects to existing selection or  clear existing before adding new objects ")]
	public bool AddToExisting
	{
		// Getters call VerifyDllInitialized first, so a failed load raises its own message before
		// any entry point is resolved; setters go straight to the wrapper method.
		get {VerifyDllInitialized();return GetAddToExisting();}
		set {SetAddToExisting(value);}
	}

	[Description("When the selection changes we need a redraw and therefore set this flag ")]
	public bool DrawingContentChanged
	{
		get {VerifyDllInitialized();return GetDrawingContentChanged();}
		set {SetDrawingContentChanged(value);}
	}

	[Description("All geometry objects of this layer get this new color You can use it as a selection or highlight color ")]
	public int ForeColor
	{
		get {VerifyDllInitialized();return GetForeColor();}
		set {SetForeColor(value);}
	}

	[Description("Hit tolerance in screen pixels that we use for selecting objects ")]
	public int HitToleranceInScreenPixels
	{
		get {VerifyDllInitialized();return GetHitToleranceInScreenPixels();}
		set {SetHitToleranceInScreenPixels(value);}
	}

	/// <summary>
	/// According to the description, -1 removes the limit; the value is passed unchanged to the
	/// native setter.
	/// </summary>
	[Description("We just search up to MaxGeometryObjects objects to speed up selection. Use -1 for no limit ")]
	public int MaxGeometryObjects
	{
		get {VerifyDllInitialized();return GetMaxGeometryObjects();}
		set {SetMaxGeometryObjects(value);}
	}

	[Description("Style for the rectangle selection ")]
	public IXNEBEXGeometryStyle RectangleSelectionStyle
	{
		get {VerifyDllInitialized();return GetRectangleSelectionStyle();}
		set {SetRectangleSelectionStyle(value);}
	}

	[Description("Style for selection mode ")]
	public IXNEBEXGeometryStyle Style
	{
		get {VerifyDllInitialized();return GetStyle();}
		set {SetStyle(value);}
	}

	[Description("Returns the number of geometry objects stored in this layer ")]
	public int Count
	{
		// Read-only: the wrapper has no setter for the count.
		get {VerifyDllInitialized();return GetCount();}
	}

	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXLayer InterfaceITHBLayer
	{
		get {VerifyDllInitialized();return GetInterfaceITHBLayer();}
	}

	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXObject InterfaceITHBObject
	{
		get {VerifyDllInitialized();return GetInterfaceITHBObject();}
	}

	[Description("Get the MultiSelection object ")]
	public IXNEBEXMultiSelectionWindow MultiSelection
	{
		get {VerifyDllInitialized();return GetMultiSelection();}
	}

/////////////////////////////////
// Wrap rest of interface functions
/////////////////////////////////

	public  void Add(IXNEBEXLayer spLayer, IXNEBEXGeometry geom)
	{
		// Both the layer and the geometry are converted to native pointers before the single
		// native call.
		if (fpAdd == 0)
			fpAdd = GetProc("TVIEWSEL_Add");
		SC(Add(fpAdd, obj, CTHBCSUtils.TOITHBLayerSp(spLayer), CTHBCSUtils.TOITHBGeometrySp(geom)));
	}

	public  void AddList(IXNEBEXGeometryList spgl)
	{
		if (fpAddList == 0)
			fpAddList = GetProc("TVIEWSEL_AddList");
		SC(AddList(fpAddList, obj, CTHBCSUtils.TOITHBGeometryListSp(spgl)));
	}

	public  void DeleteSelectedGeometry()
	{
		if (fpDeleteSelectedGeometry == 0)
			fpDeleteSelectedGeometry = GetProc("TVIEWSEL_DeleteSelectedGeometry");
		SC(DeleteSelectedGeometry(fpDeleteSelectedGeometry, obj));
	}

	public  void FromPoint(IXNEBEXPointd ptWorld, bool bResetSelection, bool bDelete)
	{
		if (fpFromPoint == 0)
			fpFromPoint = GetProc("TVIEWSEL_FromPoint");
		// The point is converted before the call; the two flags pass straight through in the same
		// order.
		SC(FromPoint(fpFromPoint, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorld), bResetSelection, bDelete));
	}

	public  void FromRectangle(IXNEBEXRectd rcSearchArea)
	{
		if (fpFromRectangle == 0)
			fpFromRectangle = GetProc("TVIEWSEL_FromRectangle");
		// The managed rectangle is converted to its native form with
		// CTHBCSUtils.IXNEBEXRectdToCRectd.
		SC(FromRectangle(fpFromRectangle, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcSearchArea)));
	}

	public  void RedrawAndNotify()
	{
		if (fpRedrawAndNotify == 0)
			fpRedrawAndNotify = GetProc("TVIEWSEL_RedrawAndNotify");
		SC(RedrawAndNotify(fpRedrawAndNotify, obj));
	}

	public  void RemoveList(IXNEBEXGeometryList spgl, bool bRectangleSelection)
	{
		if (fpRemoveList == 0)
			fpRemoveList = GetProc("TVIEWSEL_RemoveList");
		// The list is converted in the same way as in AddList, and the extra flag is passed
		// through unchanged.
		SC(RemoveList(fpRemoveList, obj, CTHBCSUtils.TOITHBGeometryListSp(spgl), bRectangleSelection));
	}

}

}//namespace IXNEBEX

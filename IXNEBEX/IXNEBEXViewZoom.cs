namespace IXNEBEX {

/*!
	class IXNEBEXViewZoom

	Implements dynamic zoom functionality for a \ref IXNEBEX.IXNEBEXVieDockedWindow
	object.

	\remarks

	Dynamic zoom instructs the attached view to move and zoom with time to a
	destination instead of an instant move and resize. The destination of the
	viewport is computed according to a zoom operation, e.g. Fit() to zoom all
	entities on visible area.

	The following code demonstrates the basic usage of IXNEBEXViewZoom:

	\code

	{
		// Create an instance of IXNEBEXViewZoom.
		IXNEBEXViewZoom viewZoom = new IXNEBEXViewZoom();

		{
			// zoom all entities in the visible area.
			viewZoom.Fit();
		}

		{
			// ... disable dynamic zoom
			viewZoom.DynamicEnabled = false;

			// ... and zoom to selected entities.
			viewZoom.Selected();

			// Release the zoom
			viewZoom.Dispose(); 	
		}
		
	}

	\endcode


	\icon{IXNEBEXTransform}

	\ingroup LorraVex

	\sa
	\ref IXNEBEX.IXNEBEXView, \ref IXNEBEX.IXNEBEXViewDockedWindow "IXNEBEXViewDockedWindow", \ref IXNEBEX.IXNEBEXLayer
*/

public class IXNEBEXViewZoom:System.IDisposable {	
	/// <summary>
	/// These statics are shared by every instance. hmod_ holds the module handle as an int, and it
	/// is 0 while nothing is loaded.
	/// </summary>
	private static  string strDll_TVIEWZOOM_;
	private static  int hmod_=0;
	private static  bool bIsDllInitialized_ = false;
	private static void VerifyDllInitialized()
	{
		// Guards the property getters. It throws a plain System.Exception rather than the message
		// stored in staticerror.
		if( !IsDllInitialized ) 
		{
			throw new System.Exception("Dll not successfully loaded!");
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
			// Zero before creation succeeds and again after Dispose.
			return (obj != System.IntPtr.Zero);
		}
	}
	/// <summary>
	/// True only when the static setup succeeded and this instance still holds a native object.
	/// </summary>
	private bool IsStatusOk
	{
		get
		{
			return (IsDllInitialized && IsObjectCreated);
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
	/// Every import binds the same dispatcher export of TDllAP10. The first argument fp is the
	/// address of the real TVieAP50.dll function, found by GetProc, and the other arguments are
	/// passed on to that function. An fp of 0 must never reach these calls, so each wrapper below
	/// resolves its address before calling.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	public static extern System.IntPtr CreateCTHBViewZoom(int fp);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	public static extern int FreeCTHBViewZoom(int fp, System.IntPtr obj);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	public static extern int GetError(int fp, System.IntPtr obj, byte[]lpszError);
	/// <summary>
	/// Resolved once in the static constructor. A zero value here means that setup did not get this
	/// far.
	/// </summary>
	private static int fpCreateCTHBViewZoom = 0;
	private static int fpFreeCTHBViewZoom = 0;
	private static int fpGetError = 0;
	private static int fpSetError = 0;
	private static int fpAddIXNEBEXViewZoomEvents = 0;
	private static int fpRemoveIXNEBEXViewZoomEvents = 0;
	/// <summary>
	/// With no MarshalAs attribute, a C# bool is marshalled as a 4-byte Win32 BOOL. The native side
	/// must use that width for newVal and for the pRetVal outputs of the Get and Zoom calls.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetDynamicEnabled(int fp, System.IntPtr obj, bool newVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetDynamicEnabled(int fp, System.IntPtr obj, out bool  pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetDynamicSpeed(int fp, System.IntPtr obj, int newVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetDynamicSpeed(int fp, System.IntPtr obj, out int pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetFactor(int fp, System.IntPtr obj, double newVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetFactor(int fp, System.IntPtr obj, out double pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetScale(int fp, System.IntPtr obj, double dScale);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetScale(int fp, System.IntPtr obj, out double pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetScreenVisibleWorldUnits(int fp, System.IntPtr obj, out double pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetZoomToSelectedMinimumSize(int fp, System.IntPtr obj, System.IntPtr newVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetZoomToSelectedMinimumSize(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		SetZoomWindowStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		GetZoomWindowStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		DynamicZoomMinus(int fp, System.IntPtr obj, double ZoomFactor, out bool pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		DynamicZoomPlus(int fp, System.IntPtr obj, double ZoomFactor, out bool pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		Fit(int fp, System.IntPtr obj);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		FitHorizontal(int fp, System.IntPtr obj);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		FitVertical(int fp, System.IntPtr obj);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ScaleGetByDPI(int fp, System.IntPtr obj, int nDPI_X, int nDPI_Y, out double pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ScaleSetByDPI(int fp, System.IntPtr obj, double dScale, int nDPI_X, int nDPI_Y);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ScreenWidthInMetersGetByDPI(int fp, System.IntPtr obj, int nDPI_X, int nDPI_Y, out double pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		Selected(int fp, System.IntPtr obj);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ToScreenRectangle(int fp, System.IntPtr obj, int lngLeft, int lngTop, int lngRight, int lngBottom);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ToWorldRectangle(int fp, System.IntPtr obj, System.IntPtr rcdWorld);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ZoomMinus(int fp, System.IntPtr obj, double ZoomFactor, out bool pRetVal);
	[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
	private static extern int
		ZoomPlus(int fp, System.IntPtr obj, double ZoomFactor, out bool pRetVal);
	/// <summary>
	/// Zero means not yet resolved. The first call of the matching method fills it in.
	/// </summary>
	private static    int fpSetDynamicEnabled = 0;
	private static    int fpGetDynamicEnabled = 0;
	private static    int fpSetDynamicSpeed = 0;
	private static    int fpGetDynamicSpeed = 0;
	private static    int fpSetFactor = 0;
	private static    int fpGetFactor = 0;
	private static    int fpSetScale = 0;
	private static    int fpGetScale = 0;
	private static    int fpGetScreenVisibleWorldUnits = 0;
	private static    int fpSetZoomToSelectedMinimumSize = 0;
	private static    int fpGetZoomToSelectedMinimumSize = 0;
	private static    int fpSetZoomWindowStyle = 0;
	private static    int fpGetZoomWindowStyle = 0;
	private static    int fpDynamicZoomMinus = 0;
	private static    int fpDynamicZoomPlus = 0;
	private static    int fpFit = 0;
	private static    int fpFitHorizontal = 0;
	private static    int fpFitVertical = 0;
	private static    int fpScaleGetByDPI = 0;
	private static    int fpScaleSetByDPI = 0;
	private static    int fpScreenWidthInMetersGetByDPI = 0;
	private static    int fpSelected = 0;
	private static    int fpToScreenRectangle = 0;
	private static    int fpToWorldRectangle = 0;
	private static    int fpZoomMinus = 0;
	private static    int fpZoomPlus = 0;
	private System.IntPtr obj = System.IntPtr.Zero;
	private static string staticerror = "";
	/// <summary>
	/// Runs once, before the class is first used. A failure in loading, in the version check or in
	/// resolving the core entry points is not thrown from here. Its message is kept in staticerror
	/// and rethrown by each constructor, and bIsDllInitialized_ stays false.
	/// </summary>
	static IXNEBEXViewZoom()
	{
		strDll_TVIEWZOOM_ = "TVieAP50.dll";
		try
		{
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWZOOM_);
			// LoadLibrary reports failure as 0. The exception thrown here is caught below and
			// stored in staticerror.
			if( hmod_ == 0 )
				throw new IXNEBEXViewZoomException("Dll '" + strDll_TVIEWZOOM_ + "' not found!");

			// check the correct version
			{
				// The version is read from the module that was actually loaded, found through the
				// handle, so the file checked is the one the search order picked.
				string thisdllpath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string versionToCompare = "5.0.3.";
				System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(thisdllpath);
				// If the version data can't be read, the setup fails the same way as a version
				// mismatch.
				if(vi == null) throw new System.Exception("Can't retrieve fileversion of dll '" + thisdllpath + "'!");
				if(! vi.FileVersion.StartsWith(versionToCompare))
					throw new System.Exception("Require version '" + versionToCompare + "' of dll '" + thisdllpath + "'!");
			}

			fpCreateCTHBViewZoom = GetProc("TVIEWZOOM_CreateCTHBViewZoom");
			fpFreeCTHBViewZoom = GetProc("TVIEWZOOM_FreeCTHBViewZoom");
			fpGetError = GetProc("TVIEWZOOM_GetError");
			fpSetError = GetProc("TVIEWZOOM_SetError");
			// HasEvents always returns false, so the event entry points are never resolved and
			// their fields stay 0.
			if( HasEvents ) 
			{
				fpAddIXNEBEXViewZoomEvents = GetProc("TVIEWZOOM_AddIXNEBEXViewZoomEvents");
				fpRemoveIXNEBEXViewZoomEvents = GetProc("TVIEWZOOM_RemoveIXNEBEXViewZoomEvents");
			}
			// Reached only when the library loaded, its version matched and all four core entry
			// points resolved. VerifyDllInitialized and IsStatusOk depend on this flag.
			bIsDllInitialized_ = true;
		}
		catch(System.Exception ex)
		{
			// Only the message is kept. Each constructor rethrows it as a plain System.Exception,
			// so callers lose the original exception type and stack trace.
			staticerror = ex.Message;
		}
	}
	/// <summary>
	/// Returns the export's address as the int that the dispatcher expects. A zero address throws,
	/// and the message names the missing export and the DLL and appends the Win32 last-error
	/// number.
	/// </summary>
	private static int GetProc(string entrypoint)
	{
		int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		if( proc == 0 ) 
		{
			throw new IXNEBEXViewZoomException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWZOOM_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
		}
		return proc;
	}
	public static void FreeStaticResources()
	{
		// The guard makes a second call do nothing, because hmod_ is left at 0.
		if( hmod_ != 0 ) 
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}
	/*! \internal 
	*/
	public IXNEBEXViewZoom()
	{
		// A non-empty message means the static setup failed. Construction stops here, so no native
		// call is made through an address that was never resolved.
		if (staticerror!="") {
			throw new System.Exception(staticerror);
		}
		// This instance owns the native object and releases it in Dispose.
		obj = CreateCTHBViewZoom(fpCreateCTHBViewZoom);
	
		InitInt();
	}
	/*! \internal 
	*/
	public IXNEBEXViewZoom(System.IntPtr obj)
	{
		if (staticerror!="") {
			throw new System.Exception(staticerror);
		}
		// The pointer is taken over as given. Dispose frees whatever non-zero pointer this
		// instance holds, so ownership passes here and the caller must not free it as well.
		this.obj = obj;
		InitInt();
	}
	private void InitInt() {
	}
	/*! \internal 
	*/
	public void Dispose() 
	{
		if( obj !=  System.IntPtr.Zero ) 
		{
			FreeCTHBViewZoom(fpFreeCTHBViewZoom, obj);
			// Clearing obj after the free turns a repeated Dispose into a no-op.
			obj = System.IntPtr.Zero;
		}		
	}
	/*! \internal 
	*/
	public void SC(int hr) 
	{
		// Zero means success. Any other code ends in an exception, so callers never get an out
		// value from a failed call.
		if( hr != 0 ) 
		{
			// ThrowExceptionForHR throws only for failure codes, which are negative HRESULTs. A
			// non-zero success code such as 1 returns from it unthrown, so the next line turns it
			// into an IXNEBEXViewZoomException carrying the native error text.
			System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);          
			throw new IXNEBEXViewZoomException(GetError());
		}
	}
	/*! \internal 
	*/
	public string GetError()
	{
		// This is false after Dispose, when obj is zero, and also when the static setup failed. In
		// both cases the fixed message below is returned, even if the library never loaded.
		if( IsStatusOk )
		{		
			// A fixed 1024-byte buffer is handed to the native side for the message text.
			byte[] lpszError = new byte[1024];
			GetError(fpGetError, obj, lpszError);
			// The bytes are decoded with Encoding.Default.
			string strError = System.Text.Encoding.Default.GetString(lpszError);
			return strError;
		}
		else
		{
			return "Error occured after disposing!";
		}
	}    
	/*!   \internal */
	public System.IntPtr GetPtr() { return obj; }

	
	
	
	/*! \brief returns the full qualified assembly name

	This function returns the full assembly name.
	The result is the same as returned by the moethodinfo GetType().Assembly.FullName.

	\return 
	- full qualified assembly name
	
	\icon{IXNEBEXProperties}
	*/
	[System.ComponentModel.Description(@"returns the full qualified assembly name")]
	public string AssemblyVersion
	{
		get 
		{ 
			return GetType().Assembly.FullName;
		}
	}
	
	/*! \brief switches dynamic zoom to on or off

	This function enables or disables dynamic zoom.

	\param[in] newVal
	- dynamic zoom is enabled (@c true) or disabled (@c false)
	
	\remarks

	Enables/disables dynamic zoom depending on \p newVal:

	- @c true enables dynamic zoom
	- @c false disables dynamic zoom

	By default dynamic zoom is enabled, see also \ref DynamicEnabled.

	\remarks

	You can check the current setting with \ref GetDynamicEnabled().

	Use property \ref DynamicSpeed to manage the speed.

	\since Version 3.2.0 available

	\sa \ref DynamicEnabled, \ref DynamicSpeed
	
	\icon{IXNEBEXSettings}
	*/
	public void SetDynamicEnabled(bool newVal)
	{
		// Entry points other than the core four are resolved on first use. They are cached in
		// static fields shared by all instances, and every method below follows the same pattern.
		// A missing export throws from GetProc here, before any native call is made.
		if(fpSetDynamicEnabled == 0) fpSetDynamicEnabled = GetProc("TVIEWZOOM_SetDynamicEnabled");
		SC(SetDynamicEnabled(fpSetDynamicEnabled, obj, newVal));
	}
	/*! \brief returns true if dynamic zoom is enabled

	This function checks if dynamic zoom is enabled. 
	
	\return
	- @c true if dynamic zoom is enabled and @c false otherwise.
	
	By default dynamic zoom is enabled, see also \ref DynamicEnabled.

	\remarks

	Use property \ref DynamicSpeed to manage the speed.

	\sa \ref DynamicEnabled, \ref DynamicSpeed
	
	\since Version 3.2.0 available

	\icon{IXNEBEXInformation}
	*/
	public bool GetDynamicEnabled()
	{
		if(fpGetDynamicEnabled == 0) fpGetDynamicEnabled = GetProc("TVIEWZOOM_GetDynamicEnabled");
		bool retVal;
		SC(GetDynamicEnabled(fpGetDynamicEnabled, obj, out retVal));
		return retVal;
	}
	/*! \brief sets the speed for dynamic zoom

	This function sets the speed of the dynamic zoom. You can use 
	the values 1 or 2. 

	\param[in] newVal
	- speed of the dynamic zoom (1 or 2)

	By default dynamic zoom is set to 1.

	\remarks

	You can check the current setting with \ref GetDynamicSpeed().

	Use property \ref DynamicSpeed to manage the speed.

	\sa \ref DynamicSpeed, \ref DynamicEnabled
	
	\since Version 3.2.0 available	

	\icon{IXNEBEXSettings}
	*/
	public void SetDynamicSpeed(int newVal)
	{
		if(fpSetDynamicSpeed == 0) fpSetDynamicSpeed = GetProc("TVIEWZOOM_SetDynamicSpeed");
		SC(SetDynamicSpeed(fpSetDynamicSpeed, obj, newVal));
	}
	/*! \brief returns the speed of the dynamic zoom

	This function returns the speed of the dynamic zoom (1 or 2). 
	
	\return
	- the speed of the dynamic zoom

	By default dynamic zoom is set to 1.

	\remarks

	Use property \ref DynamicSpeed to manage the speed.

	\sa \ref DynamicSpeed, \ref DynamicEnabled

	\since Version 3.2.0 available

	\icon{IXNEBEXInformation}
	*/
	public int GetDynamicSpeed()
	{
		if(fpGetDynamicSpeed == 0) fpGetDynamicSpeed = GetProc("TVIEWZOOM_GetDynamicSpeed");
		int retVal;
		SC(GetDynamicSpeed(fpGetDynamicSpeed, obj, out retVal));
		return retVal;
	}
	/*! \brief sets the zoomfactor

	Sets the current zoomfactor. This is always a relative factor compared to the 
	current scale of the view. The real screenresolution is still not valid. 
	With \ref ScaleSetByDPI
	you can set the correct zoomfactor valid for an infinite
	number of possible monitor resolutions. 

	Use \ref SetFactor() to set the current zoomfactor. 

	\param[in] newVal
	- zoomfactor (100% is equal to 1:1)
	
	\remarks

	You can check the current setting with \ref GetFactor().

	Use property \ref Factor to manage the zoomfactor.

	\since Version 5.0.0 available

	\sa \ref Factor, \ref ScaleSetByDPI(double, int, int), \ref GetFactor(), \ref SetScale(), \ref GetScale()
	
	\icon{IXNEBEXSettings}
	*/
	public void SetFactor(double newVal)
	{
		if(fpSetFactor == 0) fpSetFactor = GetProc("TVIEWZOOM_SetFactor");
		SC(SetFactor(fpSetFactor, obj, newVal));
	}
	/*! \brief returns the zoomfactor

	Gets the current zoomfactor. This is always a relative factor compared to the 
	current scale of the view. The real screenresolution is still not valid. 
	With \ref ScaleSetByDPI
	you can set the correct zoomfactor valid for an infinite
	number of possible monitor resolutions.
	
	\return
	- zoomfactor (100% is equal to 1:1)

	Use \ref GetFactor() to get the current zoomfactor. 
	
	\remarks

	You can check the current setting with \ref GetFactor().

	Use property \ref Factor to manage the zoomfactor.

	\since Version 5.0.0 available
	
	\sa \ref Factor, \ref ScaleSetByDPI(double, int, int), \ref SetFactor(), \ref SetScale(), \ref GetScale()
	
	\icon{IXNEBEXInformation}
	*/
	public double GetFactor()
	{
		if(fpGetFactor == 0) fpGetFactor = GetProc("TVIEWZOOM_GetFactor");
		double retVal;
		SC(GetFactor(fpGetFactor, obj, out retVal));
		return retVal;
	}
	/*! \brief sets the current scale using the screen resolution

	This function sets the scale of the view using the screen
	resolution as determined by the video boards descriptor.
	
	\param[in] dScale
	- Scale

	\remarks

	If the window of THBVID does not completly fill the screen
	the determined resolution will be incorrect. 

	Another possible error is the incorrect determination of the 
	resolution. In this case use \ref ScaleSetByDPI(double, int, int)

	Use property \ref Scale to manage the scale.

	\sa \ref Scale, \ref ScaleSetByDPI(double, int, int), \ref SetFactor(), \ref GetScale()
	
	\icon{IXNEBEXInformation}
	*/
	public void SetScale(double dScale)
	{
		if(fpSetScale == 0) fpSetScale = GetProc("TVIEWZOOM_SetScale");
		SC(SetScale(fpSetScale, obj, dScale));
	}
	/*! \brief returns the current scale using the screen resolution.

	This function returns the scale of the view using the screen
	resolution as determined by the video boards descriptor.

	\return
	- Scale

	There is no check to see if the THBVID window really fills 
	the complete screen area. In such a case the determined scale
	will be incorrect.

	Use property \ref Scale to manage the scale.

	\sa \ref Scale, \ref ScaleSetByDPI(double, int, int), \ref SetFactor(), \ref SetScale()
	
	\icon{IXNEBEXInformation}
	*/
	public double GetScale()
	{
		if(fpGetScale == 0) fpGetScale = GetProc("TVIEWZOOM_GetScale");
		double retVal;
		SC(GetScale(fpGetScale, obj, out retVal));
		return retVal;
	}
	/*! \brief returns the width in worldunits that can be displayed 
in the current view area at the current zoomfactor.

	This function does not use the physical screen 
	resolution, instead it uses the width of the 
	THBVID window to compute the width. 

	\return
	- width in worldunits
	
	\icon{IXNEBEXInformation}
	*/
	public double GetScreenVisibleWorldUnits()
	{
		if(fpGetScreenVisibleWorldUnits == 0) fpGetScreenVisibleWorldUnits = GetProc("TVIEWZOOM_GetScreenVisibleWorldUnits");
		double retVal;
		SC(GetScreenVisibleWorldUnits(fpGetScreenVisibleWorldUnits, obj, out retVal));
		return retVal;
	}
	/*! \brief returns or sets the width and height in world units
that has to be visible after a 'Zoom to Selected' operation. 
If you zoom to selected lines or polygons the bounding size 
defines the zoom size. By default a minimum size is defined. 
This makes sure, that you not zoom in too much to a single 
line or polygon. Alternatively you can switch off this functionality.

	This function sets the minimum size of the rectangle used for zoom 
	when performing the \ref Selected() function.

	\param[in] newVal
	- if the width and/or height of the zoom window of \ref Selected() are below any
	  of these values then the minimum vertex size is increased by the 'width' and/or
	  'height'' value of \p newVal - unless 0 which will turn off minimum vertex size operation.
	
	Use property \ref ZoomToSelectedMinimumSize to manage the size.

	\sa \ref ZoomToSelectedMinimumSize, \ref Selected()
	
	\icon{IXNEBEXSettings}
	*/
	public void SetZoomToSelectedMinimumSize(IXNEBEXSized newVal)
	{
		if(fpSetZoomToSelectedMinimumSize == 0) fpSetZoomToSelectedMinimumSize = GetProc("TVIEWZOOM_SetZoomToSelectedMinimumSize");
		// CTHBCSUtils converts the managed size into a native pointer before the call.
		SC(SetZoomToSelectedMinimumSize(fpSetZoomToSelectedMinimumSize, obj, CTHBCSUtils.TOITHBSizedSp(newVal)));
	}
	/*! \brief returns or sets the width and height in world units
that has to be visible after a 'Zoom to Selected' operation. 
If you zoom to selected lines or polygons the bounding size 
defines the zoom size. By default a minimum size is defined. 
This makes sure, that you not zoom in too much to a single 
line or polygon. Alternatively you can switch off this functionality.

	This function returns the minimum size of the rectangle used for zoom 
	when performing the \ref Selected() function.

	\return
	- if the width and/or height of the zoom window of \ref Selected() are below any
	  of these values then the minimum vertex size is increased by the 'width' and/or
	  'height'' value - unless 0 which will turn off minimum vertex size operation.

	Use property \ref ZoomToSelectedMinimumSize to manage the size.

	\sa \ref ZoomToSelectedMinimumSize, \ref Selected()
	
	\icon{IXNEBEXInformation}
	*/
	public IXNEBEXSized GetZoomToSelectedMinimumSize()
	{
		if(fpGetZoomToSelectedMinimumSize == 0) fpGetZoomToSelectedMinimumSize = GetProc("TVIEWZOOM_GetZoomToSelectedMinimumSize");
		System.IntPtr pRetVal;
		SC(GetZoomToSelectedMinimumSize(fpGetZoomToSelectedMinimumSize, obj, out pRetVal));
		// CTHBCSUtils converts the native pointer from the call back into a managed IXNEBEXSized.
		IXNEBEXSized retVal = CTHBCSUtils.TOITHBSized(pRetVal);
		return retVal;
	}
	/*! \brief sets the style for the dynamic zoom by window rectangle

	This function sets the style for the dynamic zoom by window rectangle. 
	
	\param[in] newVal
	- dynamic zoom style

	\remarks

	You can check the current setting with \ref GetZoomWindowStyle().

	Use property \ref ZoomWindowStyle to manage the dynamic zoom geo tool style.
	
	\since Version 5.0.1 available

	\sa \ref ZoomWindowStyle, \ref GetZoomWindowStyle()

	\icon{IXNEBEXSettings}

	*/
	public void SetZoomWindowStyle(IXNEBEXGeometryStyle newVal)
	{
		if(fpSetZoomWindowStyle == 0) fpSetZoomWindowStyle = GetProc("TVIEWZOOM_SetZoomWindowStyle");
		// CTHBCSUtils converts the style into a native pointer before the call.
		SC(SetZoomWindowStyle(fpSetZoomWindowStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
	}
	/*! \brief returns the style for the dynamic zoom by window rectangle

	This function returns the style used for the dynamic zoom by window rectangle. 
	
	\return
	- dynamic zoom style

	\since Version 5.0.1 available
	
	Use property \ref ZoomWindowStyle to manage the dynamic zoom style.

	\sa \ref ZoomWindowStyle, \ref SetZoomWindowStyle()

	\icon{IXNEBEXInformation}
	*/
	public IXNEBEXGeometryStyle GetZoomWindowStyle()
	{
		if(fpGetZoomWindowStyle == 0) fpGetZoomWindowStyle = GetProc("TVIEWZOOM_GetZoomWindowStyle");
		System.IntPtr pRetVal;
		SC(GetZoomWindowStyle(fpGetZoomWindowStyle, obj, out pRetVal));
		// CTHBCSUtils converts the native pointer back into a managed IXNEBEXGeometryStyle.
		IXNEBEXGeometryStyle retVal = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);
		return retVal;
	}

	/*! \brief Dynamically zooms out the graphical display in the current docked view(s).

	This function dynamically zooms out the graphical display.

	Use \ref DynamicEnabled to enable(true) dynamic zoom.
	Use \ref DynamicSpeed to set the speed for dynamic zoom.
	If dynamic zoom is not enabled this behaves like \ref ZoomMinus().
		
	To zoom out use the following code:

	\code

	pView.DynamicZoomMinus(1.25);

	\endcode

	For the rectangle tool where the zoom is specified interactively
	zoomfactor is the number in oercentage:

	\code

	pView.DynamicZoomMinus(62.0);

	\endcode


	\param[in] ZoomFactor
	zoom out using this factor.
	The basic factor is 1.25. In case of the rectangle tool 
	you should use percentages. For example use 125.0 
	so zoom for 125%. 

	\return
	 - true if succeeded.
	 - false if failed.

	\sa \ref DynamicEnabled, \ref DynamicSpeed, \ref ZoomMinus()
	
	\since Version 5.0.0 available

	\icon{IXNEBEXModify3}
	*/
	public bool DynamicZoomMinus(double ZoomFactor)
	{
		if(fpDynamicZoomMinus == 0) fpDynamicZoomMinus = GetProc("TVIEWZOOM_DynamicZoomMinus");
		bool pRetVal;
		// There are two failure channels here. A non-zero result code throws from SC, while a
		// false return means the native zoom reported no success.
		SC(DynamicZoomMinus(fpDynamicZoomMinus, obj, ZoomFactor, out pRetVal));
		return pRetVal;
	}
	/*! \brief Dynamically zooms in the graphical display in the current docked view(s).

	This function zooms in the graphical display.

	Use \ref DynamicEnabled to enable(true) dynamic zoom.
	Use \ref DynamicSpeed to set the speed for dynamic zoom.
	If dynamic zoom is not enabled this behaves like \ref ZoomPlus().
		
	To zoom in using the zoomtool use the following code:

	\code

	pView.DynamicZoomPlus(1.25);

	\endcode

	For the rectangle tool  where the zoom is specified interactively 
	zoomfactor is the number in percent: 

	\code

	pView.DynamicZoomPlus(125.0);

	\endcode

	\param[in] ZoomFactor
	zoom in using this factor.
	The basic factor is 1.25. In case of the rectangle tool 
	you should use percentages. For example use 125.0 
	so zoom for 125%. 

	\return
	 - true if succeeded.
	 - false if failed.

	\sa \ref DynamicEnabled, \ref DynamicSpeed, \ref ZoomPlus()
	
	\since Version 5.0.0 available

	\icon{IXNEBEXModify2}
	*/
	public bool DynamicZoomPlus(double ZoomFactor)
	{
		if(fpDynamicZoomPlus == 0) fpDynamicZoomPlus = GetProc("TVIEWZOOM_DynamicZoomPlus");
		bool pRetVal;
		// As with DynamicZoomMinus, a failure code throws, and a false return is the native call's
		// own report of no success.
		SC(DynamicZoomPlus(fpDynamicZoomPlus, obj, ZoomFactor, out pRetVal));
		return pRetVal;
	}
	/*! \brief starts full zoom operation. 

	This function zooms the active window.
	
	\remarks

	The zoom is always done on the active window.
	
	\sa \ref ZoomPlus, \ref ZoomMinus, \ref DynamicZoomPlus, \ref DynamicZoomMinus
		
	\icon{IXNEBEXOpenScene}
	*/
	public void Fit()
	{
		if(fpFit == 0) fpFit = GetProc("TVIEWZOOM_Fit");
		SC(Fit(fpFit, obj));
	}
	/*! \brief performs a horizontal zoom

	This function zooms horizontally.
		
	\remarks

	The zoom is always done on the active window.

	\sa \ref Fit, \ref FitVertical	
	\since 5.0.0.0
	\icon{IXNEBEXOpenScene}
	*/
	public void FitHorizontal()
	{
		if(fpFitHorizontal == 0) fpFitHorizontal = GetProc("TVIEWZOOM_FitHorizontal");
		SC(FitHorizontal(fpFitHorizontal, obj));
	}
	/*! \brief performs a vertical zoom

	This function zooms vertically.
		
	\remarks

	The zoom is always done on the active window.
		
	\sa \ref Fit, \ref FitHorizontal
	\since 5.0.0.0
	\icon{IXNEBEXOpenScene}
	*/
	public void FitVertical()
	{
		if(fpFitVertical == 0) fpFitVertical = GetProc("TVIEWZOOM_FitVertical");
		SC(FitVertical(fpFitVertical, obj));
	}
	/*! \brief returns the current scale using the screen resolution.

	This function returns the scale of the view using the physical
	screen resolution as determined by the videoboards descriptor.

	Use ScaleSetByDPI(double, int, int) if this function returns an incorrect value.

	Some monitors are not correctly recognized. In that case
	use \ref ScaleSetByDPI(double, int, int) to set and \ref ScaleGetByDPI(int, int) 
	to read the correct resolution.


	\sa \ref ScaleSetByDPI(double, int, int), \ref Scale, \ref SetScale()
	
	\icon{IXNEBEXInformation}
	*/
	public double ScaleGetByDPI(int nDPI_X, int nDPI_Y)
	{
		if(fpScaleGetByDPI == 0) fpScaleGetByDPI = GetProc("TVIEWZOOM_ScaleGetByDPI");
		double retVal;
		// Both DPI values are passed through unchanged. The scale comes back only when the call
		// reports success.
		SC(ScaleGetByDPI(fpScaleGetByDPI, obj, nDPI_X, nDPI_Y, out retVal));
		return retVal;
	}
	/*! \brief sets the current scale using correct screen resolution

	This function sets the scale of the view using the correct physical 
	screen resolution. In case that the determined resolution of the 
	videoboard is incorrect use this memeber function to set the 
	correct resolution. 
	
	\param[in] dScale
	- Scale

	\remarks

	If the window of THBVID does not completly fill the screen
	the determined resolution will be incorrect. In this case
	the resolution should be determined by
	calling nDPI_X=::GetDeviceCaps(viewDC, LOGPIXELSX);
	nDPI_Y=::GetDeviceCaps(viewDC, LOGPIXELSY);
	on a devicecontext retrieved for the window of the THBVID
	hwnd. Then you call 
	\ref ScaleSetByDPI(double, int, int).

	\sa \ref Scale

	\icon{IXNEBEXInformation}
	*/
	public void ScaleSetByDPI(double dScale, int nDPI_X, int nDPI_Y)
	{
		if(fpScaleSetByDPI == 0) fpScaleSetByDPI = GetProc("TVIEWZOOM_ScaleSetByDPI");
		// The scale and both DPI values are passed unchanged. A non-zero result throws from SC.
		SC(ScaleSetByDPI(fpScaleSetByDPI, obj, dScale, nDPI_X, nDPI_Y));
	}
	/*!

	This function has to be used in conjunction with \ref ScaleGetByDPI(int, int) 
	and \ref ScaleSetByDPI(double, int, int). When setting or getting the scale please 
	use always the same nDPI_X values for both functions. 

	\param[in] nDPI_X	
	- DPI (Dots per Inch) for the direction of the x axis. Horizontal DPI resolution
	  of the screen retrieved via a call
	  like this: nDPI_X=::GetDeviceCaps(hdc, LOGPIXELSX). 

	\param[in] nDPI_Y
	- DPI (Dots per Inch) for the direction of the y axis. Vertical DPI resolution
	  of the screen retrieved via a call
	  like this: nDPI_Y=::GetDeviceCaps(hdc, LOGPIXELSY). 

	\return
	- width of visible screen in meters

	\sa \ref ScaleGetByDPI(int, int)
	
	\since Version 5.0.0 available

	\icon{IXNEBEXInformation}
	*/
	public double ScreenWidthInMetersGetByDPI(int nDPI_X, int nDPI_Y)
	{
		if(fpScreenWidthInMetersGetByDPI == 0) fpScreenWidthInMetersGetByDPI = GetProc("TVIEWZOOM_ScreenWidthInMetersGetByDPI");
		double pRetVal;
		// The width comes back only when the call reports success. Otherwise SC throws first.
		SC(ScreenWidthInMetersGetByDPI(fpScreenWidthInMetersGetByDPI, obj, nDPI_X, nDPI_Y, out pRetVal));
		return pRetVal;
	}
	/*! \brief starts zoom to selected entities

	This function zooms to selected entities.
	
	\remarks

	The zoom is always done on the active window.
	There is a minimum vertex size of what is possible to be zoomed
	that you would set using \ref SetZoomToSelectedMinimumSize(IXNEBEX.IXNEBEXSized). 

	\sa \ref SetZoomToSelectedMinimumSize(IXNEBEX.IXNEBEXSized), \ref ZoomToSelectedMinimumSize, \ref ZoomPlus, \ref ZoomMinus, \ref DynamicZoomPlus, \ref DynamicZoomMinus
		
	\icon{IXNEBEXOpenScene}
	*/
	public void Selected()
	{
		if(fpSelected == 0) fpSelected = GetProc("TVIEWZOOM_Selected");
		SC(Selected(fpSelected, obj));
	}
	/*! \brief based on a given screen rectangle compute the world coordinates

	This function converts a given screen rectangle to the corrwesping world coordinates.


	\param[in] lngLeft, lngTop, lngRight, lngBottom
	 - screen coordinates

	\icon{IXNEBEXInformation}
	*/
	public void ToScreenRectangle(int lngLeft, int lngTop, int lngRight, int lngBottom)
	{
		if(fpToScreenRectangle == 0) fpToScreenRectangle = GetProc("TVIEWZOOM_ToScreenRectangle");
		// The four ints are passed unchanged in the order left, top, right, bottom. The call
		// itself returns nothing to the caller.
		SC(ToScreenRectangle(fpToScreenRectangle, obj, lngLeft, lngTop, lngRight, lngBottom));
	}
	/*! \brief based on a given world rectangle compute the screen coordinates.

	This function converts a given world rectangle to the corrwesping screen coordinates.


	\param[in] rcdWorld
	 - a world rectangle

	\icon{IXNEBEXInformation}
	*/
	public void ToWorldRectangle(IXNEBEXRectd rcdWorld)
	{
		if(fpToWorldRectangle == 0) fpToWorldRectangle = GetProc("TVIEWZOOM_ToWorldRectangle");
		// CTHBCSUtils converts the rectangle to its native form before the call. The call itself
		// returns nothing to the caller.
		SC(ToWorldRectangle(fpToWorldRectangle, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcdWorld)));
	}
	/*! \brief Zooms out the graphical display in the current docked view(s).

	This function zooms out the graphical display.

	Use \ref SetDynamicEnabled(bool) to disable dynamic zoom.
	Then ZoomMinus() uses no dynamic zoom.
		
	To zoom out using the zoomtool use the following code:

	\code

	pView.ZoomMinus(1.25);

	\endcode

	For the rectangle tool where the zoom is specified interactively
	zoomfactor is the number in oercentage:

	\code

	pView.ZoomMinus(62.0);

	\endcode


	\param[in] ZoomFactor
	zoom out using this factor.
	The basic factor is 1.25. In case of the rectangle tool 
	you should use percentages. For example use 125.0 
	so zoom for 125%. 

	\return
	 - true if succeeded.
	 - false if failed.

	\sa \ref SetDynamicEnabled(bool)	
	\since 5.0.0.0
	\icon{IXNEBEXModify3}
	*/
	public bool ZoomMinus(double ZoomFactor)
	{
		if(fpZoomMinus == 0) fpZoomMinus = GetProc("TVIEWZOOM_ZoomMinus");
		bool pRetVal;
		// A failure code throws from SC, while a false return is the native call's own report of
		// no success.
		SC(ZoomMinus(fpZoomMinus, obj, ZoomFactor, out pRetVal));
		return pRetVal;
	}
	/*! \brief Zooms in the graphical display in the current docked view(s).

	This function zooms in the graphical display.

	Use \ref SetDynamicEnabled(bool) to disable dynamic zoom.
	Then ZoomPlus() uses no dynamic zoom.
		
	To zoom in using the zoomtool use the following code:

	\code

	pView.ZoomPlus(1.25);

	\endcode

	For the rectangle tool  where the zoom is specified interactively 
	zoomfactor is the number in percent: 

	\code

	pView.ZoomPlus(125.0);

	\endcode

	\param[in] ZoomFactor
	zoom in using this factor.
	The basic factor is 1.25. In case of the rectangle tool 
	you should use percentages. For example use 125.0 
	so zoom for 125%. 

	\return
	 - true if succeeded.
	 - false if failed.

	\sa \ref SetDynamicEnabled(bool)	
	\since 5.0.0.0
	\icon{IXNEBEXModify2}
	*/
	public bool ZoomPlus(double ZoomFactor)
	{
		if(fpZoomPlus == 0) fpZoomPlus = GetProc("TVIEWZOOM_ZoomPlus");
		bool pRetVal;
		// A failure code throws from SC, while a false return is the native call's own report of
		// no success.
		SC(ZoomPlus(fpZoomPlus, obj, ZoomFactor, out pRetVal));
		return pRetVal;
	}


	///gets dynamic zoom enabled 
	[System.ComponentModel.Description(@"property DynamicEnabled: returns/sets if dynamic zoom is enabled ")]
	public bool DynamicEnabled 
	{
		get 
		{ 
			// Getters check the static setup first and throw a plain System.Exception if it
			// failed. Setters go straight to the Set methods, where failures come out of GetProc
			// or SC instead.
			VerifyDllInitialized();
			return GetDynamicEnabled();
		}
		set 
		{ 
			SetDynamicEnabled(value); 
		} 
	}
	///gets dynamic zoom speed
	[System.ComponentModel.Description(@"property DynamicSpeed: returns/sets the speed for dynamic zoom(just use the values 1 or 2) = 0 ")]
	public int DynamicSpeed 
	{
		get 
		{ 
			VerifyDllInitialized();
			return GetDynamicSpeed();
		}
		set 
		{ 
			SetDynamicSpeed(value); 
		} 
	}
	///gets the zoomfactor in percentage
	[System.ComponentModel.Description(@"property Factor: returns/sets the zoomfactor (100% is equal to 1:1) ")]
	public double Factor 
	{
		get 
		{ 
			VerifyDllInitialized();
			return GetFactor();
		}
		set 
		{ 
			SetFactor(value); 
		} 
	}
	///gets the scale using the screen resolution
	[System.ComponentModel.Description(@"returns the current scale using the screen resolution. ")]
	public double Scale 
	{
		get 
		{ 
			VerifyDllInitialized();
			return GetScale();
		}
		set 
		{ 
			SetScale(value); 
		} 
	}
	///minimum of the zoomwindow - used for zoom to only
	[System.ComponentModel.Description(@"returns or sets the width and height in world units that  has to be visible after a 'Zoom to Selected' operation.  If you zoom to selected lines or polygons the bounding size  defines the zoom size. B")]
	public IXNEBEXSized ZoomToSelectedMinimumSize 
	{
		get 
		{ 
			VerifyDllInitialized();
			return GetZoomToSelectedMinimumSize();
		}
		set 
		{ 
			SetZoomToSelectedMinimumSize(value); 
		} 
	}
	[System.ComponentModel.Description(@"Returns the style for the dynamic zoom by window rectangle ")]
	public IXNEBEX.IXNEBEXGeometryStyle ZoomWindowStyle 
	{
		get 
		{ 
			VerifyDllInitialized();
			return GetZoomWindowStyle();
		}
		set 
		{ 
			SetZoomWindowStyle(value); 
		} 
	}
	///width in world units that are possible to be displayed in view area
	[System.ComponentModel.Description(@"returns the width in worldunits that can be displayed  in the current view area at the current zoomfactor. This function does not use the physical screen  resolution, instead it uses the width of the ")]
	public double ScreenVisibleWorldUnits 
	{
		// Read-only. Only a getter is wrapped for this value.
		get 
		{ 
			VerifyDllInitialized();
			return GetScreenVisibleWorldUnits();
		}
		
	}

}

/*!
	exception IXNEBEXViewPageNavigationException

	IXNEBEXViewPageNavigationException is thrown when using a class of the IXNEBEXImageLib.dotnet 
	assembly	that may throw an exception.

	\icon{IXNEBEXException}

	\ingroup LorraVex
*/
public class IXNEBEXViewPageNavigationException : System.Exception
 {
	/// <summary>
	/// Carries only the message text given to it.
	/// </summary>
	public IXNEBEXViewPageNavigationException(string description) : base(description)
	{

	}
};
}

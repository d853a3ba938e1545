using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;

namespace IXNEBEX {
/// <summary>
/// constructor and destructor for the DLL object
/// </summary>
public class IXNEBEXVectorAnalysis : System.IDisposable {
	static string strDll_TVECANA_ = "TVeAAP50.dll";
	/// <summary>
	/// Module handle from LoadLibrary, where 0 means not loaded or already released by
	/// FreeStaticResources.
	/// </summary>
	static int hmod_ = 0;
	static bool bIsDllInitialized_ = false;
	static int fpCreateCTHBVectorAnalysis = 0;
	static int fpFreeCTHBVectorAnalysis = 0;
	static int fpGetError = 0;
	static int fpSetError = 0;
	static int fpAddIXNEBEXVectorAnalysisEvents = 0;
	static int fpRemoveIXNEBEXVectorAnalysisEvents = 0;
	static int fpSetCancel = 0;
	static int fpGetCancel = 0;
	static int fpSetIntegerScaling = 0;
	static int fpGetIntegerScaling = 0;
	static int fpGetInterfaceITHBObject = 0;
	static int fpSetInvertVectorData = 0;
	static int fpGetInvertVectorData = 0;
	static int fpSetLicense = 0;
	static int fpSetLogFile = 0;
	static int fpGetLogFile = 0;
	static int fpSetIXNEBEXUtilsFactory = 0;
	static int fpGetIXNEBEXUtilsFactory = 0;
	static int fpSetIXNEBEXVectorFactory = 0;
	static int fpGetIXNEBEXVectorFactory = 0;
	static int fpAutoDeskew = 0;
	static int fpContours = 0;
	static int fpConvexHull = 0;
	static int fpDeskewAngle = 0;
	static int fpMinimumBoundingRect = 0;
	static int fpPrepareForDeskew = 0;
	/// <summary>
	/// Empty means the class constructor succeeded; otherwise it holds the load error message that
	/// each instance constructor rethrows.
	/// </summary>
	static string staticerror = "";
	/// <summary>
	/// Every import below shares this one native entry point. The first argument is the address
	/// returned by GetProc, and the remaining parameters are passed on to that function, so each
	/// signature must match its target's parameters in number, order and type.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	public static extern System.IntPtr CreateCTHBVectorAnalysis(int fp);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	public static extern int FreeCTHBVectorAnalysis(int fp, System.IntPtr obj);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);
	/// <summary>
	/// The bool parameter uses the default P/Invoke marshaling as a 4-byte Win32 BOOL, and the out
	/// bool parameters below are marshaled the same way.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetCancel(int fp, System.IntPtr obj, bool newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetCancel(int fp, System.IntPtr obj, out bool pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetIntegerScaling(int fp, System.IntPtr obj, double newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetIntegerScaling(int fp, System.IntPtr obj, out double pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetInvertVectorData(int fp, System.IntPtr obj, bool newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetInvertVectorData(int fp, System.IntPtr obj, out bool pRetVal);
	/// <summary>
	/// With CharSet.Ansi the string is passed as a null-terminated ANSI character pointer for the
	/// duration of the call.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetLicense(int fp, System.IntPtr obj, string newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetLogFile(int fp, System.IntPtr obj, string newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetLogFile(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetIXNEBEXUtilsFactory(int fp, System.IntPtr obj, System.IntPtr newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetIXNEBEXUtilsFactory(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int SetIXNEBEXVectorFactory(int fp, System.IntPtr obj, System.IntPtr newVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int GetIXNEBEXVectorFactory(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int AutoDeskew(int fp, System.IntPtr obj, System.IntPtr spieOriginal, System.IntPtr spiePrepared, bool bCropObjectOfInterest, int nCropBorderInPixels, double dAngleOffset, bool bCropResult, out bool pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int Contours(int fp, System.IntPtr obj, System.IntPtr spie, System.IntPtr spStyle, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int ConvexHull(int fp, System.IntPtr obj, System.IntPtr spvec, System.IntPtr spStyle, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int DeskewAngle(int fp, System.IntPtr obj, System.IntPtr spie, out double pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int MinimumBoundingRect(int fp, System.IntPtr obj, System.IntPtr spvec, System.IntPtr spStyle, out IntPtr pRetVal);
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	private static extern int PrepareForDeskew(int fp, System.IntPtr obj, System.IntPtr spie, int nResolutionInPixels);


	/// <summary>
	/// The following two member functions prohibit use, when initialization failed
	/// </summary>
	static void VerifyDllInitialized() {
		// Only the property getters call this. The setters and the Get/Set methods go straight to
		// GetProc and the native call.
		if (!IsDllInitialized) {
			throw new Exception("Dll not successfully loaded!");
		}
	}
	static bool IsDllInitialized {
		get {
			return bIsDllInitialized_;
		}
	}
	bool IsObjectCreated {
		get {
			return ( obj != System.IntPtr.Zero );
		}
	}
	/// <summary>
	/// GetError needs both the loaded library and a live native object, and this becomes false
	/// after Dispose.
	/// </summary>
	bool IsStatusOk {
		get {
			return IsDllInitialized && IsObjectCreated;
		}
	}
	/// <summary>
	/// This is fixed at false. Returning true would make the class constructor also require the two
	/// event exports, and loading would fail without them.
	/// </summary>
	static bool HasEvents {
		get {
			return false;
		}
	}
	// C L A S S  constructor
	//   Constructor will be called once at class first useage. Load Dll with
	//   the application, or, if load error occurs, keep the error message
	static IXNEBEXVectorAnalysis () {
		// Every failure here, including a version mismatch, is caught below and kept in
		// staticerror rather than rethrown. The type initializer therefore never fails, and the
		// error only surfaces when an instance is constructed.
		try {
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECANA_);
			if (hmod_ == 0) {
				throw new IXNEBEXVectorAnalysisException("Dll '"+strDll_TVECANA_+"' not found!");
			}
			string strDllPath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
			string strCheckVerion = "5.0.3.";
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDllPath);
			if (fvi == null) {
				throw new Exception("Can't retrieve fileversion of dll '"+strDllPath+"'!");
			}
			if ( ! fvi.FileVersion.StartsWith(strCheckVerion) ) {
				throw new Exception("Require version '"+strCheckVerion+"' of dll '"+strDllPath+"'!");
			}
			// Only these entry points are resolved at load time. All others are looked up on first
			// use, so a missing export shows up only when its method is first called.
			fpCreateCTHBVectorAnalysis = GetProc("TVECANA_CreateCTHBVectorAnalysis");
			fpFreeCTHBVectorAnalysis = GetProc("TVECANA_FreeCTHBVectorAnalysis");
			fpGetError = GetProc("TVECANA_GetError");
			fpSetError = GetProc("TVECANA_SetError");
			// HasEvents is always false, so the event entry points are never resolved and their
			// fields stay 0.
			if (HasEvents) {
				fpAddIXNEBEXVectorAnalysisEvents = GetProc("TVECANA_AddIXNEBEXVectorAnalysisEvents");
				fpRemoveIXNEBEXVectorAnalysisEvents = GetProc("TVECANA_RemoveIXNEBEXVectorAnalysisEvents");
			}
			// This is set last, so it is true only when the library loaded, the version matched
			// and all four required exports were found.
			bIsDllInitialized_ = true;
		}
		catch (System.Exception e) {
			staticerror = e.Message;
		}
	}
	static int GetProc(string entrypoint) {
		// A return of 0 means the export is absent, which becomes an exception instead of a zero
		// address being cached.
		int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		if (fp==0) {
			throw new IXNEBEXVectorAnalysisException("Function '"+entrypoint+"' not found in Dll '"+strDll_TVECANA_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());
		}
		return fp;
	}
	/// <summary>
	/// FreeStaticResources frees all ressources of the constructor
	/// </summary>
	public static void FreeStaticResources() {
		// Only the module handle is released and reset; the cached function addresses and
		// bIsDllInitialized_ keep their values.
		if (hmod_ != 0) {
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}
	/// <summary>
	/// Native object handle owned by this instance. It is IntPtr.Zero before creation and after
	/// Dispose, and it is passed as obj to every native call.
	/// </summary>
	System.IntPtr obj = System.IntPtr.Zero;
	/// <summary>
	/// public constructor which creates the dll 
	/// </summary>
	public IXNEBEXVectorAnalysis() {
		// Rethrows the load error captured by the class constructor. When loading succeeded,
		// staticerror is still empty and construction proceeds.
		if ( staticerror != "" ) {
			throw new Exception(staticerror );
		}
		obj = IXNEBEXVectorAnalysis.CreateCTHBVectorAnalysis(fpCreateCTHBVectorAnalysis);
		InitInt();
	}
	/// <summary>
	/// Internal constructor to create a DLL association when the handle already exists
	/// </summary>
	/// <param name="obj">existing handle to an object</param>
	public IXNEBEXVectorAnalysis(System.IntPtr obj) {
		// Dispose frees whatever handle is held, including one passed in here, so this wrapper
		// takes over releasing it. Only one wrapper should hold a given handle.
		if ( staticerror != "" ) {
			throw new Exception(staticerror );
		}
		this.obj = obj;
		InitInt();
	}
	void InitInt() {
	}
	/// <summary>
	/// public method Dispose which releases the object instance
	/// </summary>
	public void Dispose() {
		// Zeroing obj makes a second Dispose do nothing. It also makes IsObjectCreated false, so a
		// later GetError returns the fixed message instead of calling into the library.
		if (obj!=System.IntPtr.Zero) {
			FreeCTHBVectorAnalysis(fpFreeCTHBVectorAnalysis, obj);
			obj = System.IntPtr.Zero;
		}
	}
	/// <summary>
	/// SC evaluates the result of a function call and throws an exception
	/// if necessary
	/// </summary>
	/// <param name="hr"></param>
	public void SC(int hr) {
		// Any nonzero code counts as failure. ThrowExceptionForHR throws only for failure codes,
		// which are negative values such as 0x80004005. Positive codes such as 1 return from it
		// and fall through to the next line, which throws with the native error text.
		if (hr!=0) {
			Marshal.ThrowExceptionForHR(hr);
			throw new IXNEBEXVectorAnalysisException( GetError() );
		}
	}

	/* Procedure: GetError

		GetError returns the error description to the given dll.

	*/
	public string GetError() {
		if (IsStatusOk) {
			// The native side fills this fixed 1024-byte buffer. Encoding.Default decodes it with
			// the system ANSI code page, matching CharSet.Ansi. The whole buffer is decoded, so
			// unused zero bytes remain as NUL characters after the message.
			byte[] strerror = new byte[1024];
			GetError(fpGetError, obj, strerror);
			string error=System.Text.Encoding.Default.GetString(strerror);
			return error;
		} else {
			return "Error occured after disposing!";
		}
	}
	public IntPtr GetPtr() {
		return obj;
	}
	[Description("returns the full qualified assembly name")]
	public string AssemblyVersion {
		get {
			return GetType().Assembly.FullName;
		}
	}
	/* Procedure: SetCancel

		SetCancel replaces the current value of the Cancel.

	*/
	public void SetCancel(bool newVal) {
		// The address is looked up lazily and cached in a static field shared by all instances,
		// where 0 means not yet looked up. Every method below follows the same pattern.
		if ( fpSetCancel==0 ) {
			fpSetCancel = GetProc("TVECANA_SetCancel");
		}
		SC(SetCancel(fpSetCancel, obj, newVal));
	}
	/* Procedure: GetCancel

		GetCancel returns the current value of the Cancel.

	*/
	public bool GetCancel() {
		if ( fpGetCancel==0 ) {
			fpGetCancel = GetProc("TVECANA_GetCancel");
		}
		bool retVal;
		SC(GetCancel(fpGetCancel, obj,out retVal));
		return retVal;
	}
	/* Procedure: SetIntegerScaling

		SetIntegerScaling replaces the current value of the IntegerScaling.

	*/
	public void SetIntegerScaling(double newVal) {
		if ( fpSetIntegerScaling==0 ) {
			fpSetIntegerScaling = GetProc("TVECANA_SetIntegerScaling");
		}
		SC(SetIntegerScaling(fpSetIntegerScaling, obj, newVal));
	}
	/* Procedure: GetIntegerScaling

		GetIntegerScaling returns the current value of the IntegerScaling.

	*/
	public double GetIntegerScaling() {
		if ( fpGetIntegerScaling==0 ) {
			fpGetIntegerScaling = GetProc("TVECANA_GetIntegerScaling");
		}
		double retVal;
		SC(GetIntegerScaling(fpGetIntegerScaling, obj,out retVal));
		return retVal;
	}
	/* Procedure: GetInterfaceITHBObject

		GetInterfaceITHBObject returns the current value of the InterfaceITHBObject.

	*/
	public IXNEBEX.IXNEBEXObject GetInterfaceITHBObject() {
		if ( fpGetInterfaceITHBObject==0 ) {
			fpGetInterfaceITHBObject = GetProc("TVECANA_GetInterfaceITHBObject");
		}
		System.IntPtr retValPtr;
		SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj,out retValPtr));
		IXNEBEX.IXNEBEXObject retVal=CTHBCSUtils.TOITHBObject(retValPtr);
		return retVal;
	}
	/* Procedure: SetInvertVectorData

		SetInvertVectorData replaces the current value of the InvertVectorData.

	*/
	public void SetInvertVectorData(bool newVal) {
		if ( fpSetInvertVectorData==0 ) {
			fpSetInvertVectorData = GetProc("TVECANA_SetInvertVectorData");
		}
		SC(SetInvertVectorData(fpSetInvertVectorData, obj, newVal));
	}
	/* Procedure: GetInvertVectorData

		GetInvertVectorData returns the current value of the InvertVectorData.

	*/
	public bool GetInvertVectorData() {
		if ( fpGetInvertVectorData==0 ) {
			fpGetInvertVectorData = GetProc("TVECANA_GetInvertVectorData");
		}
		bool retVal;
		SC(GetInvertVectorData(fpGetInvertVectorData, obj,out retVal));
		return retVal;
	}
	/* Procedure: SetLicense

		SetLicense replaces the current value of the License.

	*/
	public void SetLicense(string newVal) {
		if ( fpSetLicense==0 ) {
			fpSetLicense = GetProc("TVECANA_SetLicense");
		}
		SC(SetLicense(fpSetLicense, obj, newVal));
	}
	/* Procedure: SetLogFile

		SetLogFile replaces the current value of the LogFile.

	*/
	public void SetLogFile(string newVal) {
		if ( fpSetLogFile==0 ) {
			fpSetLogFile = GetProc("TVECANA_SetLogFile");
		}
		SC(SetLogFile(fpSetLogFile, obj, newVal));
	}
	/* Procedure: GetLogFile

		GetLogFile returns the current value of the LogFile.

	*/
	public string GetLogFile() {
		if ( fpGetLogFile==0 ) {
			fpGetLogFile = GetProc("TVECANA_GetLogFile");
		}
		System.IntPtr retValPtr;
		SC(GetLogFile(fpGetLogFile, obj,out retValPtr));
		string retVal=IXNEBEXDllHelpers.CreateString(retValPtr);
		return retVal;
	}
	/* Procedure: SetIXNEBEXUtilsFactory

		SetIXNEBEXUtilsFactory replaces the current value of the IXNEBEXUtilsFactory.

	*/
	public void SetIXNEBEXUtilsFactory(IXNEBEX.IXNEBEXUtilsFactory newVal) {
		if ( fpSetIXNEBEXUtilsFactory==0 ) {
			fpSetIXNEBEXUtilsFactory = GetProc("TVECANA_SetIXNEBEXUtilsFactory");
		}
		SC(SetIXNEBEXUtilsFactory(fpSetIXNEBEXUtilsFactory, obj, CTHBCSUtils.TOITHBUtilsFactorySp(newVal)));
	}
	/* Procedure: GetIXNEBEXUtilsFactory

		GetIXNEBEXUtilsFactory returns the current value of the IXNEBEXUtilsFactory.

	*/
	public IXNEBEX.IXNEBEXUtilsFactory GetIXNEBEXUtilsFactory() {
		if ( fpGetIXNEBEXUtilsFactory==0 ) {
			fpGetIXNEBEXUtilsFactory = GetProc("TVECANA_GetIXNEBEXUtilsFactory");
		}
		System.IntPtr retValPtr;
		SC(GetIXNEBEXUtilsFactory(fpGetIXNEBEXUtilsFactory, obj,out retValPtr));
		IXNEBEX.IXNEBEXUtilsFactory retVal=CTHBCSUtils.TOITHBUtilsFactory(retValPtr);
		return retVal;
	}
	/* Procedure: SetIXNEBEXVectorFactory

		SetIXNEBEXVectorFactory replaces the current value of the IXNEBEXVectorFactory.

	*/
	public void SetIXNEBEXVectorFactory(IXNEBEX.IXNEBEXVectorFactory newVal) {
		if ( fpSetIXNEBEXVectorFactory==0 ) {
			fpSetIXNEBEXVectorFactory = GetProc("TVECANA_SetIXNEBEXVectorFactory");
		}
		SC(SetIXNEBEXVectorFactory(fpSetIXNEBEXVectorFactory, obj, CTHBCSUtils.TOITHBVectorFactorySp(newVal)));
	}
	/* Procedure: GetIXNEBEXVectorFactory

		GetIXNEBEXVectorFactory returns the current value of the IXNEBEXVectorFactory.

	*/
	public IXNEBEX.IXNEBEXVectorFactory GetIXNEBEXVectorFactory() {
		if ( fpGetIXNEBEXVectorFactory==0 ) {
			fpGetIXNEBEXVectorFactory = GetProc("TVECANA_GetIXNEBEXVectorFactory");
		}
		System.IntPtr retValPtr;
		SC(GetIXNEBEXVectorFactory(fpGetIXNEBEXVectorFactory, obj,out retValPtr));
		IXNEBEX.IXNEBEXVectorFactory retVal=CTHBCSUtils.TOITHBVectorFactory(retValPtr);
		return retVal;
	}
	/// <summary>
	/// cancel any running operation 
	/// </summary>
	[Description("cancel any running operation ")]
	public bool Cancel {
		// The getter checks that loading succeeded before resolving the export; the setter skips
		// that check.
		get {
			VerifyDllInitialized();
			return GetCancel();
		}
		set {
			SetCancel(value);
		}
	}

	/// <summary>
	/// assign a multiplication factor for converting from 
	/// integer values to decimal values.
	/// 
	/// Default value will be 1.0
	/// 
	/// This conversion will happen when transforming from raster 
	/// image pixels to vectordata coordinates.
	/// </summary>
	[Description("assign a multiplication factor for converting from  integer values to decimal values. Default value will be 1.0 This conversion will happen when transforming from raster  image pixels to vectordata co")]
	public double IntegerScaling {
		get {
			VerifyDllInitialized();
			return GetIntegerScaling();
		}
		set {
			SetIntegerScaling(value);
		}
	}

	/// <summary>
	/// when transforming from raster 
	/// image pixels to vectordata coordinates the 
	/// resulting output will be upside down due to 
	/// the inverted y axis of rasterdata.
	/// 
	/// If you set InvertVectorData to true, the 
	/// displayed output will be correctly upwards again.
	/// </summary>
	[Description("when transforming from raster  image pixels to vectordata coordinates the  resulting output will be upside down due to  the inverted y axis of rasterdata. If you set InvertVectorData to true, the  dis")]
	public bool InvertVectorData {
		get {
			VerifyDllInitialized();
			return GetInvertVectorData();
		}
		set {
			SetInvertVectorData(value);
		}
	}

	/// <summary>
	/// Optionally you can assign a logfile to output error messages 
	/// </summary>
	[Description("Optionally you can assign a logfile to output error messages ")]
	public string LogFile {
		get {
			VerifyDllInitialized();
			return GetLogFile();
		}
		set {
			SetLogFile(value);
		}
	}

	/// <summary>
	/// assign the IXNEBEXUtilsFactory here.
	/// This object will not function correctly 
	/// without the factory.
	/// </summary>
	[Description("assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. ")]
	public IXNEBEXUtilsFactory IXNEBEXUtilsFactory {
		get {
			VerifyDllInitialized();
			return GetIXNEBEXUtilsFactory();
		}
		set {
			SetIXNEBEXUtilsFactory(value);
		}
	}

	/// <summary>
	/// assign the IXNEBEXVectorFactory here.
	/// This object will not function correctly 
	/// without the factory.
	/// </summary>
	[Description("assign the IXNEBEXVectorFactory here. This object will not function correctly without the factory. ")]
	public IXNEBEXVectorFactory IXNEBEXVectorFactory {
		get {
			VerifyDllInitialized();
			return GetIXNEBEXVectorFactory();
		}
		set {
			SetIXNEBEXVectorFactory(value);
		}
	}

	/// <summary>
	/// Interface properties give you access to other implemented interfaces 
	/// </summary>

	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXObject InterfaceITHBObject {
		get {
			VerifyDllInitialized();
			return GetInterfaceITHBObject();
		}
	}
	/// <summary>
	/// License is write-only; no getter entry point is bound for it.
	/// </summary>
	public string License {
		set {
			SetLicense(value);
		}
	}
	/* Procedure: AutoDeskew

		AutoDeskew rotates with auto-detection.

		CropBorderInPixels sets the padding after cropping in image pixels

		AngleOffset sets the angle offset in degrees. Might be negative or positive
		and may be [-180, 180] degrees. 0 degree is pointing to the right. Positive
		angles are rotating counter clockwise. If you use the ImageRotation function
		with the IntegerScaling value, you can ignore this setting.

		bCropResult
		When set to true, and rotation results in a borderdisplacement of the
		image, crop (extend) your output image. If set to false, the image
		will  be  rotated  to  fit its original size, but the outer most regions
		might be lost.

	*/
	public bool AutoDeskew(IXNEBEXImageEdit spieOriginal, IXNEBEXImageEdit spiePrepared, bool bCropObjectOfInterest, int nCropBorderInPixels, double dAngleOffset, bool bCropResult) {
		if ( fpAutoDeskew==0 ) {
			fpAutoDeskew = GetProc("TVECANA_AutoDeskew");
		}
		bool retVal;
		SC(AutoDeskew(fpAutoDeskew, obj, CTHBCSUtils.TOITHBImageEditSp(spieOriginal), CTHBCSUtils.TOITHBImageEditSp(spiePrepared), bCropObjectOfInterest, nCropBorderInPixels, dAngleOffset, bCropResult,out retVal));
		return retVal;
	}
	/* Procedure: Contours

		Extract polylines.

		spStyle must point to a valid set of settings.

	*/
	public IXNEBEXVector Contours(IXNEBEXImageEdit spie, IXNEBEXGeometryStyle spStyle) {
		if ( fpContours==0 ) {
			fpContours = GetProc("TVECANA_Contours");
		}
		System.IntPtr retValPtr;
		SC(Contours(fpContours, obj, CTHBCSUtils.TOITHBImageEditSp(spie), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle),out retValPtr));
		IXNEBEXVector retVal=CTHBCSUtils.TOITHBVector(retValPtr);
		return retVal;
	}
	/* Procedure: ConvexHull

		Extracts a polygon from a vector set.

		spStyle must point to a valid set of settings.

	*/
	public IXNEBEXGeometry ConvexHull(IXNEBEXVector spvec, IXNEBEXGeometryStyle spStyle) {
		if ( fpConvexHull==0 ) {
			fpConvexHull = GetProc("TVECANA_ConvexHull");
		}
		System.IntPtr retValPtr;
		SC(ConvexHull(fpConvexHull, obj, CTHBCSUtils.TOITHBVectorSp(spvec), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle),out retValPtr));
		IXNEBEXGeometry retVal=CTHBCSUtils.TOITHBGeometry(retValPtr);
		return retVal;
	}
	/* Procedure: DeskewAngle

		DeskewAngle extracts the prefered skew angle of objects greater than 45 degrees.

	*/
	public double DeskewAngle(IXNEBEXImageEdit spie) {
		if ( fpDeskewAngle==0 ) {
			fpDeskewAngle = GetProc("TVECANA_DeskewAngle");
		}
		double retVal;
		SC(DeskewAngle(fpDeskewAngle, obj, CTHBCSUtils.TOITHBImageEditSp(spie),out retVal));
		return retVal;
	}
	/* Procedure: MinimumBoundingRect

		Extracts a rectangle from a given vector with specified style.

	*/
	public IXNEBEXGeometry MinimumBoundingRect(IXNEBEXVector spvec, IXNEBEXGeometryStyle spStyle) {
		if ( fpMinimumBoundingRect==0 ) {
			fpMinimumBoundingRect = GetProc("TVECANA_MinimumBoundingRect");
		}
		System.IntPtr retValPtr;
		SC(MinimumBoundingRect(fpMinimumBoundingRect, obj, CTHBCSUtils.TOITHBVectorSp(spvec), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle),out retValPtr));
		IXNEBEXGeometry retVal=CTHBCSUtils.TOITHBGeometry(retValPtr);
		return retVal;
	}
	/* Procedure: PrepareForDeskew

		Milde isodata binarization with Despeckle.

	*/
	public void PrepareForDeskew(IXNEBEX.IXNEBEXImageEdit spie, int nResolutionInPixels) {
		if ( fpPrepareForDeskew==0 ) {
			fpPrepareForDeskew = GetProc("TVECANA_PrepareForDeskew");
		}
		SC(PrepareForDeskew(fpPrepareForDeskew, obj, CTHBCSUtils.TOITHBImageEditSp(spie), nResolutionInPixels));
	}
}}

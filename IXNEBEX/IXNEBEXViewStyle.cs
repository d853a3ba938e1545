/*
 * Wraps a native view-style object from TVieAP50.dll that exposes button size settings and
 * sub-objects for buttons, panels, labels, the progress bar and scrollbars. A static constructor
 * loads the DLL, requires a file version starting with 5.0.3., and resolves the create, free and
 * error entry points. It keeps any failure message for the instance constructors to throw. Each
 * accessor resolves its own entry point on first use, calls through the TDllAP10 dispatcher with
 * the native pointer, and checks the status in SC. Sub-object getters then convert the returned
 * pointer through a CTHBCSUtils helper, and Dispose frees the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing; // for structure point
using System.Windows.Forms;
using System.Collections; //interface ienumerable

namespace IXNEBEX
{

	/// <summary>
	/// Thrown for a missing DLL or entry point, and by SC when a nonzero status is not a failure
	/// code.
	/// </summary>
	public class IXNEBEXViewStyleException: Exception
	{

		public IXNEBEXViewStyleException(string description): base(description)
		{
		} // IXNEBEXViewStyleException

	} // IXNEBEXViewStyleException

// This class is used to access an unmanaged object from the dll
// it acts as an interface between the unmanaged and the managed world

	public class IXNEBEXViewStyle: IDisposable
	{

		//global/static variables -----------------------

		// dll name:
		static string
		strDll_TVIEWSTY_ = "TVieAP50.dll";

		// dll handle:
		static int hmod_ = 0;

		/// <summary>
		/// Set only as the static constructor's last step, after loading, the version check and the
		/// four base lookups all succeeded; VerifyDllInitialized and IsStatusOk depend on it.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		// function pointers

		static int fpCreateCTHBViewStyle = 0;
		static int fpFreeCTHBViewStyle = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;

		/// <summary>
		/// These stay zero: HasEvents returns false, so the static constructor skips their lookup.
		/// </summary>
		static int fpAddIXNEBEXViewStyleEvents = 0;
		static int fpRemoveIXNEBEXViewStyleEvents = 0;

		/// <summary>
		/// Lazily filled by the accessor of the same name and shared by every instance; zero means
		/// the entry point has not been looked up yet.
		/// </summary>
		static int fpGetButton = 0;
		static int fpSetButtonHeight = 0;
		static int fpGetButtonHeight = 0;
		static int fpSetButtonWidth = 0;
		static int fpGetButtonWidth = 0;
		static int fpGetDockingPanel = 0;
		static int fpGetLabel = 0;
		static int fpGetMainPanel = 0;
		static int fpGetMultiSelectionWindow = 0;
		static int fpGetProgressBar = 0;
		static int fpGetScrollBar = 0;

// external function & properties -------------------------------------

		// function imports..

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBViewStyle(int fp);

		/// <summary>
		/// All imports target one TDllAP10 entry point; the address from GetProc goes first, the
		/// native object pointer second, then the call's own arguments, so only the declared
		/// signature differs.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBViewStyle(
			int fp,
			IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(
			int fp,
			IntPtr obj,
			byte[] lpszError);

		/// <summary>
		/// The out pointer receives the native sub-object, which the getter hands to a CTHBCSUtils
		/// conversion.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetButton(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int SetButtonHeight(
			int fp,
			IntPtr obj,
			int newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetButtonHeight(
			int fp,
			IntPtr obj,
			out int pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int SetButtonWidth(
			int fp,
			IntPtr obj,
			int newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetButtonWidth(
			int fp,
			IntPtr obj,
			out int pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetDockingPanel(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetLabel(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMainPanel(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMultiSelectionWindow(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetProgressBar(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetScrollBar(
			int fp,
			IntPtr obj,
			out IntPtr pRetVal);

		// property procedures..

		static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		} // VerifyDllInitialized

		static bool IsDllInitialized
		{
			get
			{
				return bIsDllInitialized_;
			}
		} // IsDllInitialized

		bool IsObjectCreated
		{
			get
			{
				return obj != IntPtr.Zero;
			}
		} // IsObjectCreated

		bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		} // IsStatusOk

// methods ------------------------------------------

		static bool HasEvents
		{
			get
			{
				return false;
			}
		} // HasEvents

		// static constructor:
		// used to initialize the dll and static fields..

		static IXNEBEXViewStyle()
		{
			try {
				// A zero handle means loading failed; throwing here lands in the catch below
				// rather than escaping the type initializer.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWSTY_);
				if (hmod_ == 0) {
					throw new IXNEBEXViewStyleException("Dll '" + strDll_TVIEWSTY_ + "' not found!");
				}

				String strDllLoaded = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				String req_prefix = "5.0.3.";
				System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllLoaded);
				if (fi == null) {
					throw new Exception("Can't retrieve fileversion of dll '" + strDllLoaded + "'!");
				}
				else if (!fi.FileVersion.StartsWith(req_prefix)) {
					throw new Exception("Require version '" + req_prefix + "' of dll '" + strDllLoaded + "'!");
				}

				fpCreateCTHBViewStyle = GetProc("TVIEWSTY_CreateCTHBViewStyle");
				fpFreeCTHBViewStyle = GetProc("TVIEWSTY_FreeCTHBViewStyle");
				fpGetError = GetProc("TVIEWSTY_GetError");
				fpSetError = GetProc("TVIEWSTY_SetError");

				if (HasEvents) {
					fpAddIXNEBEXViewStyleEvents = GetProc("TVIEWSTY_AddIXNEBEXViewStyleEvents");
					fpRemoveIXNEBEXViewStyleEvents = GetProc("TVIEWSTY_RemoveIXNEBEXViewStyleEvents");
				}

				bIsDllInitialized_ = true;
			}
			catch (Exception ex) {
				// Catching here prevents a TypeInitializationException; bIsDllInitialized_ stays
				// false and both instance constructors rethrow this text.
				staticerror = ex.Message;
			}
		} // static constructor

		static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0) {
				// GetProc is shared by the static constructor and every lazy accessor, so a
				// missing export surfaces either at load time or on the first call of that
				// accessor.
				throw new IXNEBEXViewStyleException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWSTY_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return fp;
		} // GetProc

		// static destructor
		public static void FreeStaticResources()
		{
			// Zeroing the handle makes repeated calls do nothing.
			if (hmod_ != 0) {
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		} // FreeStaticResources

		private IntPtr obj = IntPtr.Zero;
		//in case, that dll is not initialized
		static String staticerror = "";

		public IXNEBEXViewStyle()
		{
			// Field initializers run before the static constructor body, so staticerror is empty
			// here unless that body caught a failure.
			if (staticerror != "") { //error occured in static constructor, probably dll not loaded or wrong version
				throw new Exception(staticerror);
			}
			obj = CreateCTHBViewStyle(fpCreateCTHBViewStyle);
			InitInt();
		}

		/// <summary>
		/// Adopts a pointer created elsewhere; Dispose will free it as well, so ownership passes to
		/// this wrapper.
		/// </summary>
		public IXNEBEXViewStyle(IntPtr obj)
		{
			if (staticerror != "") { //error occured in static constructor, probably dll not loaded or wrong version
				throw new Exception(staticerror);
			}
			this.obj = obj;
			InitInt();
		}


		void InitInt()
		{
		}

		public void Dispose()
		{
			// obj is cleared after the free so a second Dispose does nothing and GetError reports
			// the disposed message.
			if (obj != IntPtr.Zero) {
				FreeCTHBViewStyle(fpFreeCTHBViewStyle, obj);
				obj = IntPtr.Zero;
			}
		}


		public void SC(int hr)
		{
			// Example: E_INVALIDARG (0x80070057) is a failure code, so ThrowExceptionForHR raises
			// ArgumentException; a success code such as 1 does not throw there and reaches the
			// view-style exception with the DLL's error text.
			if (hr != 0) {
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXViewStyleException(GetError());
			}
		}

		public string GetError()
		{
			if (IsStatusOk) {
				// Encoding.Default decodes all 1024 bytes, so anything after the native text's
				// terminator is kept in the result.
				byte[] lpszError = new byte[1024];
				GetError(fpGetError, obj, lpszError);
				string str = System.Text.Encoding.Default.GetString(lpszError);
				return str;
			}
			else {
				return "Error occured after disposing!";
			}
		} // GetError

		public IntPtr GetPtr()
		{
			return obj;
		} // GetPtr

// methods and accessor for TLB coclasses ------------------------------------

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return this.GetType().Assembly.FullName;
			}
		} // AssemblyVersion

// methods and accessor for TLB interfaces or coclasses ------------------------------------

		public IXNEBEXButton GetButton()
		{
			// One lookup per process; the address is cached in the static field for later calls
			// from any instance.
			if (fpGetButton == 0) {
				fpGetButton = GetProc("TVIEWSTY_GetButton");
			}

			IntPtr pRetVal;
			SC(GetButton(fpGetButton, obj, out pRetVal));
			// This wrapper keeps no copy: every call asks the DLL again and converts the fresh
			// pointer.
			IXNEBEXButton buttonObj = CTHBCSUtils.TOITHBButton(pRetVal);
			return buttonObj;

		} // GetButton

		[Description("returns or sets the height of user interface buttons ")]
		public int ButtonHeight {
			get
			{
				// Reading checks DLL initialization first; writing calls SetButtonHeight directly,
				// which relies only on GetProc.
				VerifyDllInitialized();
				return GetButtonHeight();
			}
			set
			{
				SetButtonHeight(value);
			}
		} // ButtonHeight

		public void SetButtonHeight(int newVal)
		{
			if (fpSetButtonHeight == 0) {
				fpSetButtonHeight = GetProc("TVIEWSTY_SetButtonHeight");
			}

			SC(SetButtonHeight(fpSetButtonHeight, obj, newVal));

		} // SetButtonHeight


		public int GetButtonHeight()
		{
			if (fpGetButtonHeight == 0) {
				fpGetButtonHeight = GetProc("TVIEWSTY_GetButtonHeight");
			}

			int pRetVal;
			SC(GetButtonHeight(fpGetButtonHeight, obj, out pRetVal));
			return pRetVal;

		} // GetButtonHeight


		/// <summary>
		/// Backed by GetButtonWidth and SetButtonWidth; the getter checks initialization, the
		/// setter does not.
		/// </summary>
		[Description("returns or sets the height of user interface buttons ")]
		public int ButtonWidth {
			get
			{
				VerifyDllInitialized();
				return GetButtonWidth();
			}
			set
			{
				SetButtonWidth(value);
			}
		} // ButtonWidth

		public void SetButtonWidth(int newVal)
		{
			if (fpSetButtonWidth == 0) {
				// Width uses its own entry point and cached address, independent of the height
				// setter.
				fpSetButtonWidth = GetProc("TVIEWSTY_SetButtonWidth");
			}

			SC(SetButtonWidth(fpSetButtonWidth, obj, newVal));

		} // SetButtonWidth


		public int GetButtonWidth()
		{
			if (fpGetButtonWidth == 0) {
				fpGetButtonWidth = GetProc("TVIEWSTY_GetButtonWidth");
			}

			int pRetVal;
			SC(GetButtonWidth(fpGetButtonWidth, obj, out pRetVal));
			return pRetVal;

		} // GetButtonWidth


		[Description("returns a template element that affects the style of all user interface buttons ")]
		public IXNEBEXButton Button {
			get
			{
				VerifyDllInitialized();
				return GetButton();
			}
		} // Button

		public IXNEBEXPanel GetDockingPanel()
		{
			if (fpGetDockingPanel == 0) {
				fpGetDockingPanel = GetProc("TVIEWSTY_GetDockingPanel");
			}

			IntPtr pRetVal;
			SC(GetDockingPanel(fpGetDockingPanel, obj, out pRetVal));
			// DockingPanel, MainPanel and MultiSelectionWindow all convert through TOITHBPanel and
			// return IXNEBEXPanel, differing only in the entry point they call.
			IXNEBEXPanel dockingpanelObj = CTHBCSUtils.TOITHBPanel(pRetVal);
			return dockingpanelObj;

		} // GetDockingPanel

		[Description("returns a template element that affects the style of all docking panels of the user interface ")]
		public IXNEBEXPanel DockingPanel {
			get
			{
				VerifyDllInitialized();
				return GetDockingPanel();
			}
		} // DockingPanel

		public IXNEBEXLabel GetLabel()
		{
			if (fpGetLabel == 0) {
				fpGetLabel = GetProc("TVIEWSTY_GetLabel");
			}

			IntPtr pRetVal;
			SC(GetLabel(fpGetLabel, obj, out pRetVal));
			// Labels convert through TOITHBLabel; a nonzero status makes SC throw before the
			// conversion runs.
			IXNEBEXLabel labelObj = CTHBCSUtils.TOITHBLabel(pRetVal);
			return labelObj;

		} // GetLabel

		[Description("returns a template element that affects the style of all user interface labels ")]
		public IXNEBEXLabel Label {
			get
			{
				VerifyDllInitialized();
				return GetLabel();
			}
		} // Label

		public IXNEBEXPanel GetMainPanel()
		{
			if (fpGetMainPanel == 0) {
				fpGetMainPanel = GetProc("TVIEWSTY_GetMainPanel");
			}

			IntPtr pRetVal;
			SC(GetMainPanel(fpGetMainPanel, obj, out pRetVal));
			IXNEBEXPanel mainpanelObj = CTHBCSUtils.TOITHBPanel(pRetVal);
			return mainpanelObj;

		} // GetMainPanel

		[Description("returns a template element that affects the style of the main panel ")]
		public IXNEBEXPanel MainPanel {
			get
			{
				// Every read makes a new native call and conversion, as for the other sub-object
				// properties.
				VerifyDllInitialized();
				return GetMainPanel();
			}
		} // MainPanel

		public IXNEBEXPanel GetMultiSelectionWindow()
		{
			if (fpGetMultiSelectionWindow == 0) {
				fpGetMultiSelectionWindow = GetProc("TVIEWSTY_GetMultiSelectionWindow");
			}

			IntPtr pRetVal;
			SC(GetMultiSelectionWindow(fpGetMultiSelectionWindow, obj, out pRetVal));
			IXNEBEXPanel multiselectionwindowObj = CTHBCSUtils.TOITHBPanel(pRetVal);
			return multiselectionwindowObj;

		} // GetMultiSelectionWindow

		[Description("returns a template element that affects the style of the multiselectionwindow ")]
		public IXNEBEXPanel MultiSelectionWindow {
			get
			{
				VerifyDllInitialized();
				return GetMultiSelectionWindow();
			}
		} // MultiSelectionWindow

		public IXNEBEXProgressBar GetProgressBar()
		{
			if (fpGetProgressBar == 0) {
				fpGetProgressBar = GetProc("TVIEWSTY_GetProgressBar");
			}

			IntPtr pRetVal;
			SC(GetProgressBar(fpGetProgressBar, obj, out pRetVal));
			// Same pattern as the other sub-object getters: lazy lookup, status check, then
			// conversion of the returned pointer.
			IXNEBEXProgressBar progressbarObj = CTHBCSUtils.TOITHBProgressBar(pRetVal);
			return progressbarObj;

		} // GetProgressBar

		[Description("returns a template element that affects the style of the progressbar ")]
		public IXNEBEXProgressBar ProgressBar {
			get
			{
				VerifyDllInitialized();
				return GetProgressBar();
			}
		} // ProgressBar

		public IXNEBEXScrollbar GetScrollBar()
		{
			if (fpGetScrollBar == 0) {
				fpGetScrollBar = GetProc("TVIEWSTY_GetScrollBar");
			}

			IntPtr pRetVal;
			SC(GetScrollBar(fpGetScrollBar, obj, out pRetVal));
			// The returned type is IXNEBEXScrollbar, built by TOITHBScrollbar from the pointer the
			// DLL filled in.
			IXNEBEXScrollbar scrollbarObj = CTHBCSUtils.TOITHBScrollbar(pRetVal);
			return scrollbarObj;

		} // GetScrollBar

		[Description("returns a template element that affects the style of the scrollbars ")]
		public IXNEBEXScrollbar ScrollBar {
			get
			{
				// Throws a plain Exception when the static setup failed; otherwise delegates to
				// GetScrollBar.
				VerifyDllInitialized();
				return GetScrollBar();
			}
		} // ScrollBar

	} // IXNEBEXViewStyle

} // IXNEBEX

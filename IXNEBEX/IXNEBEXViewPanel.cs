using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing; // for structure point
using System.Windows.Forms;
using System.Collections; //interface ienumerable

namespace IXNEBEX
{

	public class IXNEBEXViewPanelException: Exception
	{

		public IXNEBEXViewPanelException(string description): base(description)
		{
		} // IXNEBEXViewPanelException

	} // IXNEBEXViewPanelException

// This class is used to access an unmanaged object from the dll
// it acts as an interface between the unmanaged and the managed world

	public class IXNEBEXViewPanel: IDisposable
	{

		//global/static variables -----------------------

		// dll name:
		static string strDll_THBVIEPAN_ = "TVieAP50.dll";

		// dll handle:
		static int hmod_ = 0;

		/// <summary>
		/// Set only after load, version check and all required entry points succeed. Any failure
		/// leaves it false.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		// function pointers

		static int fpCreateCTHBViewPanel = 0;
		static int fpFreeCTHBViewPanel = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;

		static int fpAddIXNEBEXViewPanelEvents = 0;
		static int fpRemoveIXNEBEXViewPanelEvents = 0;

		static int fpGetIXNEBEXView = 0;

// external function & properties -------------------------------------

		// function imports..

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBViewPanel(int fp);

		/// <summary>
		/// All imports share one export. The resolved function address goes first, followed by the
		/// target's own arguments.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBViewPanel(
			int fp,
			IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(
			int fp,
			IntPtr obj,
			byte[] lpszError);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetIXNEBEXView(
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

		static IXNEBEXViewPanel()
		{
			try {
				// This dll name is also loaded by IXNEBEXViewStyle, and each class keeps its own
				// handle. Failures in this block are stored in staticerror so that they do not
				// escape the static constructor.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_THBVIEPAN_);
				if (hmod_ == 0) {
					throw new IXNEBEXViewPanelException("Dll '" + strDll_THBVIEPAN_ + "' not found!");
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

				fpCreateCTHBViewPanel = GetProc("THBVIEPAN_CreateCTHBViewPanel");
				fpFreeCTHBViewPanel = GetProc("THBVIEPAN_FreeCTHBViewPanel");
				fpGetError = GetProc("THBVIEPAN_GetError");
				fpSetError = GetProc("THBVIEPAN_SetError");

				// HasEvents always returns false, so the event entry points stay 0.
				if (HasEvents) {
					fpAddIXNEBEXViewPanelEvents = GetProc("THBVIEPAN_AddIXNEBEXViewPanelEvents");
					fpRemoveIXNEBEXViewPanelEvents = GetProc("THBVIEPAN_RemoveIXNEBEXViewPanelEvents");
				}

				bIsDllInitialized_ = true;
			}
			catch (Exception ex) {
				staticerror = ex.Message;
			}
		} // static constructor

		static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0) {
				throw new IXNEBEXViewPanelException("Function '" + entrypoint + "' not found in Dll '" + strDll_THBVIEPAN_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return fp;
		} // GetProc

		// static destructor
		public static void FreeStaticResources()
		{
			// Zeroing the handle makes a repeated call do nothing.
			if (hmod_ != 0) {
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		} // FreeStaticResources

		private IntPtr obj = IntPtr.Zero;
		//in case, that dll is not initialized
		static String staticerror = "";

		public IXNEBEXViewPanel()
		{
			// Reports the load failure recorded once by the static constructor.
			if (staticerror != "") { //error occured in static constructor, probably dll not loaded or wrong version
				throw new Exception(staticerror);
			}
			obj = CreateCTHBViewPanel(fpCreateCTHBViewPanel);
			InitInt();
		}

		/// <summary>
		/// Wraps an existing native object. Dispose frees any non-zero pointer, so this instance
		/// takes over freeing it.
		/// </summary>
		public IXNEBEXViewPanel(IntPtr obj)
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
			// Zeroing obj makes a second Dispose a no-op and switches GetError to its
			// after-dispose text.
			if (obj != IntPtr.Zero) {
				FreeCTHBViewPanel(fpFreeCTHBViewPanel, obj);
				obj = IntPtr.Zero;
			}
		}


		/// <summary>
		/// ThrowExceptionForHR throws only for failure codes. A nonzero success code such as 1
		/// reaches the wrapper exception carrying the dll's error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0) {
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXViewPanelException(GetError());
			}
		}

		public string GetError()
		{
			if (IsStatusOk) {
				// The dll fills this fixed 1024-byte buffer. It is decoded with the system ANSI
				// code page, matching CharSet.Ansi.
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

		public IXNEBEXView GetIXNEBEXView()
		{
			// Resolved on first call and cached statically. A missing export throws here, not at
			// load time.
			if (fpGetIXNEBEXView == 0) {
				fpGetIXNEBEXView = GetProc("THBVIEPAN_GetIXNEBEXView");
			}

			IntPtr pRetVal;
			// SC runs before the conversion, so a failed call never passes an unset pointer on to
			// TOITHBView.
			SC(GetIXNEBEXView(fpGetIXNEBEXView, obj, out pRetVal));
			IXNEBEXView viewObj = CTHBCSUtils.TOITHBView(pRetVal);
			return viewObj;

		} // GetIXNEBEXView

		[Description("")]
		public IXNEBEXView IXNEBEXView {
			get
			{
				VerifyDllInitialized();
				return GetIXNEBEXView();
			}
		} // IXNEBEXView

	} // IXNEBEXViewPanel

} // IXNEBEX

/*
 * Wraps a native vector palette object held in TVecAP50.dll behind a disposable managed class. The
 * static constructor loads the DLL once, checks that its file version starts with 5.0.3., and
 * resolves the create, free and error entry points. Any failure there is stored as a message that
 * every later constructor call throws. Color and palette-size calls resolve their entry points on
 * first use, call through the shared TDllAP10 dispatcher with the native pointer, and pass the
 * returned status to SC, which turns every nonzero result into an exception. Dispose releases the
 * native object once.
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
	public class IXNEBEXVectorPaletteException: Exception
	{

		public IXNEBEXVectorPaletteException(string description): base(description)
		{
		} // IXNEBEXVectorPaletteException

	} // IXNEBEXVectorPaletteException

// This class is used to access an unmanaged object from the dll
// it acts as an interface between the unmanaged and the managed world

	public class IXNEBEXVectorPalette: IDisposable
	{

		//global/static variables -----------------------

		// dll name:
		static string strDll_TVECPAL_ = "TVecAP50.dll";

		// dll handle:
		static int hmod_ = 0;

		/// <summary>
		/// Becomes true only at the end of a fully successful static constructor;
		/// VerifyDllInitialized and IsStatusOk read it.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		// function pointers

		static int fpCreateCTHBVectorPalette = 0;
		static int fpFreeCTHBVectorPalette = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;

		/// <summary>
		/// HasEvents returns false, so these two are never looked up and stay zero.
		/// </summary>
		static int fpAddIXNEBEXVectorPaletteEvents = 0;
		static int fpRemoveIXNEBEXVectorPaletteEvents = 0;

		/// <summary>
		/// Resolved on the first call of the matching method and cached for all instances; zero
		/// means not looked up yet.
		/// </summary>
		static int fpSetColor = 0;
		static int fpGetColor = 0;
		static int fpSetNumColors = 0;
		static int fpGetNumColors = 0;

// external function & properties -------------------------------------

		// function imports..

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBVectorPalette(int fp);

		/// <summary>
		/// Every import binds to the same TDllAP10 entry point: the first argument carries the
		/// address that GetProc found and the rest follow it, so each declaration only fixes the
		/// marshaled signature.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBVectorPalette(
			int fp,
			IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(
			int fp,
			IntPtr obj,
			byte[] lpszError);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int SetColor(
			int fp,
			IntPtr obj,
			int lngColIndex,
			int newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetColor(
			int fp,
			IntPtr obj,
			int lngColIndex,
			out int pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int SetNumColors(
			int fp,
			IntPtr obj,
			int newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint   = "TDLLUTILS_InvokeFunc")]
		private static extern int GetNumColors(
			int fp,
			IntPtr obj,
			out int pRetVal);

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

		static IXNEBEXVectorPalette()
		{
			try {
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECPAL_);
				if (hmod_ == 0) {
					throw new IXNEBEXVectorPaletteException("Dll '" + strDll_TVECPAL_ + "' not found!");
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

				fpCreateCTHBVectorPalette = GetProc("TVECPAL_CreateCTHBVectorPalette");
				fpFreeCTHBVectorPalette = GetProc("TVECPAL_FreeCTHBVectorPalette");
				fpGetError = GetProc("TVECPAL_GetError");
				fpSetError = GetProc("TVECPAL_SetError");

				if (HasEvents) {
					fpAddIXNEBEXVectorPaletteEvents = GetProc("TVECPAL_AddIXNEBEXVectorPaletteEvents");
					fpRemoveIXNEBEXVectorPaletteEvents = GetProc("TVECPAL_RemoveIXNEBEXVectorPaletteEvents");
				}

				bIsDllInitialized_ = true;
			}
			catch (Exception ex) {
				// The failure is kept instead of rethrown so the type still loads;
				// bIsDllInitialized_ stays false and each instance constructor rethrows this
				// message.
				staticerror = ex.Message;
			}
		} // static constructor

		static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0) {
				throw new IXNEBEXVectorPaletteException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECPAL_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return fp;
		} // GetProc

		// static destructor
		public static void FreeStaticResources()
		{
			if (hmod_ != 0) {
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		} // FreeStaticResources

		private IntPtr obj = IntPtr.Zero;
		//in case, that dll is not initialized
		static String staticerror = "";

		public IXNEBEXVectorPalette()
		{
			// staticerror's initializer runs before the static constructor body despite being
			// declared later, so here it is either empty or the captured message.
			if (staticerror != "") { //error occured in static constructor, probably dll not loaded or wrong version
				throw new Exception(staticerror);
			}
			obj = CreateCTHBVectorPalette(fpCreateCTHBVectorPalette);
			InitInt();
		}

		/// <summary>
		/// Wraps an existing native pointer instead of creating one; Dispose frees it like any
		/// other, so the wrapper takes ownership.
		/// </summary>
		public IXNEBEXVectorPalette(IntPtr obj)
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
			if (obj != IntPtr.Zero) {
				FreeCTHBVectorPalette(fpFreeCTHBVectorPalette, obj);
				obj = IntPtr.Zero;
			}
		}


		public void SC(int hr)
		{
			// Marshal.ThrowExceptionForHR throws only for failure codes, mapping a negative
			// HRESULT to a matching .NET exception; a positive nonzero status such as 1 passes
			// through it and ends in the palette exception carrying the DLL's error text.
			if (hr != 0) {
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXVectorPaletteException(GetError());
			}
		}

		public string GetError()
		{
			if (IsStatusOk) {
				// The whole 1024-byte buffer is decoded with Encoding.Default, so any bytes after
				// the native text's terminator stay in the returned string.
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

		public void SetColor(int lngColIndex, int newVal)
		{
			// The lookup runs once; a missing entry point throws from GetProc on this first call
			// rather than when the DLL loads.
			if (fpSetColor == 0) {
				fpSetColor = GetProc("TVECPAL_SetColor");
			}

			SC(SetColor(fpSetColor, obj, lngColIndex, newVal));

		} // SetColor


		public int GetColor(int lngColIndex)
		{
			if (fpGetColor == 0) {
				fpGetColor = GetProc("TVECPAL_GetColor");
			}

			int pRetVal;
			SC(GetColor(fpGetColor, obj, lngColIndex, out pRetVal));
			return pRetVal;

		} // GetColor


		[Description("returns the palette size ")]
		public int NumColors {
			get
			{
				// The getter throws a plain Exception if the static setup failed before asking the
				// DLL; the setter goes straight to SetNumColors.
				VerifyDllInitialized();
				return GetNumColors();
			}
			set
			{
				SetNumColors(value);
			}
		} // NumColors

		public void SetNumColors(int newVal)
		{
			if (fpSetNumColors == 0) {
				fpSetNumColors = GetProc("TVECPAL_SetNumColors");
			}

			SC(SetNumColors(fpSetNumColors, obj, newVal));

		} // SetNumColors


		public int GetNumColors()
		{
			if (fpGetNumColors == 0) {
				fpGetNumColors = GetProc("TVECPAL_GetNumColors");
			}

			int pRetVal;
			SC(GetNumColors(fpGetNumColors, obj, out pRetVal));
			return pRetVal;

		} // GetNumColors


	} // IXNEBEXVectorPalette

} // IXNEBEX

/*
 * Wraps a native device-context object from a separately loaded library and exposes drawing and
 * text-measuring calls on it. A static constructor loads the library, checks its file version and
 * resolves the create, free and error entry points once per process. Any failure there is stored
 * and rethrown by every constructor. Each drawing method resolves its own entry point on first use
 * and calls through the shared invoke import with that address as the first argument. It then
 * hands the returned status code to SC, which turns nonzero codes into exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Text;

namespace IXNEBEX {
	public class IXNEBEXDeviceContextException : Exception {
		public IXNEBEXDeviceContextException (string description) : base(description) {
		}
	}
	///<summary>
	/// <component>ccIXNEBEXDeviceContext</component>
	///</summary>
	public class IXNEBEXDeviceContext : IDisposable {
		/// <summary>
		/// Native object handle; zero means not created or already disposed, which IsStatusOk and
		/// Dispose test.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;
		private static string strDll_TUTILDC_ = "TUtiAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; GetProc resolves every entry point against it, and
		/// FreeStaticResources resets it to zero.
		/// </summary>
		private static int  hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Cached entry-point addresses shared by all instances; zero means not yet resolved, and
		/// each draw method fills its own lazily.
		/// </summary>
		static int fpCreateCTHBDeviceContext = 0;
		static int fpFreeCTHBDeviceContext = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXDeviceContextEvents = 0;
		static int fpRemoveIXNEBEXDeviceContextEvents = 0;
		static int fpDrawEllipse = 0;
		static int fpDrawLine = 0;
		static int fpDrawLines = 0;
		static int fpDrawPicWithClipping = 0;
		static int fpDrawPoint = 0;
		static int fpDrawPolygon = 0;
		static int fpDrawPolygonWithHolesWithClipping = 0;
		static int fpDrawRectangle = 0;
		static int fpDrawText = 0;
		static int fpMeasureText = 0;
		/// <summary>
		/// Holds the static constructor's failure message, or empty on success; constructors throw
		/// it, so no instance is built over a library that failed to load.
		/// </summary>
		private static string staticerror;
		// create CTHBDeviceContext.cpp helper functions
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBDeviceContext(int fp);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBDeviceContext(int fp, IntPtr obj);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
		private static void VerifyDllInitialized () {
			if (!IsDllInitialized) {
				throw new Exception("Dll not successfully loaded!");
			}
		}
		private static bool IsDllInitialized { get { return bIsDllInitialized_; }}
		private bool IsObjectCreated { get { return obj != IntPtr.Zero; }}
		private bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; }}
		/// <summary>
		/// Always false, so the static constructor never resolves the event entry points.
		/// </summary>
		private static bool HasEvents { get { return false; }}
		/// <summary>
		/// Runs once before the type is first used. The version check comes before resolving entry
		/// points, and the flag is set last, so bIsDllInitialized_ is true only if every step
		/// succeeded. Exceptions are caught and kept in staticerror instead of escaping, since an
		/// exception leaving a static constructor would make the type unusable for the rest of the
		/// process.
		/// </summary>
		static IXNEBEXDeviceContext() {
			staticerror = "";
			try {
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILDC_);
				if (hmod_ == 0) {
					throw new IXNEBEXDeviceContextException("Dll '" + strDll_TUTILDC_ + "' not found!");
				}
				string strDllPath = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strVersion = "5.0.3.";
				FileVersionInfo fv = FileVersionInfo.GetVersionInfo(strDllPath);
				if (fv == null) {
					throw new Exception("Can't retrieve fileversion of dll '" + strDllPath + "'!");
				}
				if (!fv.FileVersion.StartsWith(strVersion)) {
					throw new Exception("Require version '" + strVersion + "' of dll '" + strDllPath + "'!");
				}
				fpCreateCTHBDeviceContext = GetProc("TUTILDC_CreateCTHBDeviceContext");
				fpFreeCTHBDeviceContext = GetProc("TUTILDC_FreeCTHBDeviceContext");
				fpGetError = GetProc("TUTILDC_GetError");
				fpSetError = GetProc("TUTILDC_SetError");
				if (HasEvents) {
					fpAddIXNEBEXDeviceContextEvents = GetProc("TUTILDC_AddIXNEBEXDeviceContextEvents");
					fpRemoveIXNEBEXDeviceContextEvents = GetProc("TUTILDC_RemoveIXNEBEXDeviceContextEvents");
				}
				bIsDllInitialized_ = true;
			}
			catch (Exception ex) {
				staticerror = ex.Message;
			}
		}
		/// <summary>
		/// Looks up an export by name in the loaded module; a zero address throws with
		/// Marshal.GetLastWin32Error in the message, so callers never cache a zero.
		/// </summary>
		private static int GetProc(string entrypoint) {
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0) {
				throw new IXNEBEXDeviceContextException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILDC_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return fp;
		}
		/// <summary>
		/// Unloads the module if loaded; repeated calls do nothing because hmod_ is zeroed after
		/// the first.
		/// </summary>
		public static void FreeStaticResources() {
			if (hmod_ != 0) {
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		// object constructor
		public IXNEBEXDeviceContext () {
			if (staticerror != "") {
				throw new Exception (staticerror);
			}
			// Creates a new native object through the resolved create entry point; Dispose frees
			// it.
			obj = CreateCTHBDeviceContext (fpCreateCTHBDeviceContext);
			InitInt ();
		}
		// object constructor with pointer to existing object
		public IXNEBEXDeviceContext (IntPtr obj) {
			if (staticerror != "") {
				throw new Exception (staticerror);
			}
			// Adopts the given pointer; because Dispose frees any nonzero obj, disposing this
			// wrapper also frees the object passed in.
			this.obj = obj;
			InitInt ();
		}
		private void InitInt () {
		}
		/// <summary>
		/// Frees the native object at most once: obj is zeroed after the free, so repeated calls do
		/// nothing and GetError afterwards returns the fixed disposal message.
		/// </summary>
		public void Dispose () {
			if (obj != IntPtr.Zero) {
				FreeCTHBDeviceContext (fpFreeCTHBDeviceContext, obj);
				obj = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Zero means success. Marshal.ThrowExceptionForHR throws only for failure codes (negative
		/// values); for other nonzero codes, such as 1, it returns and the next line throws with
		/// the native error text.
		/// </summary>
		public void SC (int hr) {
			if (hr != 0) {
				Marshal.ThrowExceptionForHR (hr);
				throw new IXNEBEXDeviceContextException (GetError ());
			}
		}
		public string GetError () {
			string error;
			if (IsStatusOk) {
				// Fixed 1024-byte buffer that the native side fills with its error text, decoded
				// with Encoding.Default.
				byte[] errorText = new byte[1024];
				GetError(fpGetError, obj, errorText);
				error = System.Text.Encoding.Default.GetString(errorText);
			}
			else error = "Error occured after disposing!";
			return error;
		}
		// operations

		/// <summary>
		/// pointer retrieval
		/// </summary>
		public IntPtr GetPtr () {
			// Returns the raw handle without handing over ownership; it becomes invalid after
			// Dispose.
			return obj;
		}
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion {
			get {
				return GetType().Assembly.FullName;
			}
		}
		// geometric primitives
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawEllipse(int fp, IntPtr obj, IntPtr rcDst, IntPtr spStyle);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawLine(int fp, IntPtr obj, int startx, int starty, int endx, int endy, IntPtr spStyle);
		/// <summary>
		/// ref int passes the address of the caller's int, so the native side can read further ints
		/// stored contiguously after it.
		/// </summary>
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawLines(int fp, IntPtr obj, ref int pts, int nNumPoints, IntPtr spStyle);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawPicWithClipping(int fp, IntPtr obj, IntPtr spPicture, IntPtr rcDst, IntPtr spClip);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawPoint(int fp, IntPtr obj, int x, int y, IntPtr style, IntPtr spClip);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawPolygon(int fp, IntPtr obj, ref int pts, int nNumPoints, IntPtr spStyle);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawPolygonWithHolesWithClipping(int fp, IntPtr obj, IntPtr spClip, ref int pts, int nNumPoints, int nNumHoles, ref int HolesCounters, ref int HolesPOINTS, IntPtr spStyle);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawRectangle(int fp, IntPtr obj, IntPtr rc, IntPtr spStyle);
		/// <summary>
		/// CharSet.Ansi marshals the text argument as an ANSI string.
		/// </summary>
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int DrawText(int fp, IntPtr obj, string text, int x, int y, IntPtr style, ixnebexPosition pos, double dRotation);
		[DllImport("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int MeasureText(int fp, IntPtr obj, string text, IntPtr style, out IntPtr pRetVal);
		/// <summary>
		/// draws an ellipse
		/// </summary>
		public void DrawEllipse(IXNEBEXRect rcDst, IXNEBEXGeometryStyle spStyle) {
			// Resolves the entry point on the first call and caches it in the static field; if the
			// export is missing GetProc throws, the field stays zero and the next call tries
			// again.
			if (fpDrawEllipse == 0) {
				fpDrawEllipse = GetProc("TUTILDC_DrawEllipse");
			}
			// Rectangle and style are converted to native pointers by CTHBCSUtils before the call;
			// SC throws on a nonzero status.
			SC(DrawEllipse(fpDrawEllipse, obj, CTHBCSUtils.IXNEBEXRectToCRect(rcDst), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws line
		/// </summary>
		public void DrawLine(int startx, int starty, int endx, int endy, IXNEBEXGeometryStyle spStyle) {
			if (fpDrawLine == 0) {
				fpDrawLine = GetProc("TUTILDC_DrawLine");
			}
			SC(DrawLine(fpDrawLine, obj, startx, starty, endx, endy, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws open polyline
		/// </summary>
		public void DrawLines(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle) {
			if (fpDrawLines == 0) {
				fpDrawLines = GetProc("TUTILDC_DrawLines");
			}
			// pts should be the first element of a contiguous buffer, such as an array element
			// passed by ref, holding the nNumPoints points the native side reads.
			SC(DrawLines(fpDrawLines, obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws a picture
		/// </summary>
		public void DrawPicWithClipping(IXNEBEXImageStandard spPicture, IXNEBEXRect rcDst, IXNEBEXClipRegionHierarchy spClip) {
			if (fpDrawPicWithClipping == 0) {
				fpDrawPicWithClipping = GetProc("TUTILDC_DrawPicWithClipping");
			}
			SC(DrawPicWithClipping(fpDrawPicWithClipping, obj, CTHBCSUtils.TOITHBImageStandardSp(spPicture), CTHBCSUtils.IXNEBEXRectToCRect(rcDst), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip)));
		}
		/// <summary>
		/// draws a point
		/// </summary>
		public void DrawPoint(int x, int y, IXNEBEXGeometryStyle style, IXNEBEXClipRegionHierarchy spClip) {
			if (fpDrawPoint == 0) {
				fpDrawPoint = GetProc("TUTILDC_DrawPoint");
			}
			SC(DrawPoint(fpDrawPoint, obj, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip)));
		}
		/// <summary>
		/// draws polygon
		/// </summary>
		public void DrawPolygon(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle) {
			if (fpDrawPolygon == 0) {
				fpDrawPolygon = GetProc("TUTILDC_DrawPolygon");
			}
			SC(DrawPolygon(fpDrawPolygon, obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws polygon with holes
		/// </summary>
		public void DrawPolygonWithHolesWithClipping(IXNEBEXClipRegionHierarchy spClip, ref int pts, int nNumPoints, int nNumHoles, ref int HolesCounters, ref int HolesPOINTS, IXNEBEXGeometryStyle spStyle) {
			if (fpDrawPolygonWithHolesWithClipping == 0) {
				fpDrawPolygonWithHolesWithClipping = GetProc("TUTILDC_DrawPolygonWithHolesWithClipping");
			}
			// HolesCounters and HolesPOINTS are passed by reference like pts, so each should start
			// a contiguous buffer that the native side reads using nNumHoles.
			SC(DrawPolygonWithHolesWithClipping(fpDrawPolygonWithHolesWithClipping, obj, CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip), ref pts, nNumPoints, nNumHoles, ref HolesCounters, ref HolesPOINTS, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws rectangle
		/// </summary>
		public void DrawRectangle(IXNEBEXRect rc, IXNEBEXGeometryStyle spStyle) {
			if (fpDrawRectangle == 0) {
				fpDrawRectangle = GetProc("TUTILDC_DrawRectangle");
			}
			SC(DrawRectangle(fpDrawRectangle, obj, CTHBCSUtils.IXNEBEXRectToCRect(rc), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}
		/// <summary>
		/// draws text
		/// </summary>
		public void DrawText(string text, int x, int y, IXNEBEXGeometryStyle style, ixnebexPosition pos, double dRotation) {
			if (fpDrawText == 0) {
				fpDrawText = GetProc("TUTILDC_DrawText");
			}
			// pos and dRotation pass through unchanged; only the style is converted to a native
			// pointer.
			SC(DrawText(fpDrawText, obj, text, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style), pos, dRotation));
		}
		/// <summary>
		/// returns the size of the text
		/// </summary>
		public IXNEBEXSize MeasureText(string text, IXNEBEXGeometryStyle style) {
			if (fpMeasureText == 0) {
				fpMeasureText = GetProc("TUTILDC_MeasureText");
			}
			IntPtr pRetVal;
			// SC runs before the conversion, so pRetVal is converted only when the status is zero.
			SC(MeasureText(fpMeasureText, obj, text, CTHBCSUtils.TOITHBGeometryStyleSp(style), out pRetVal));
			// The native size pointer is turned into the managed size type by CTHBCSUtils.
			IXNEBEXSize retValue = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
			return retValue;
		}
	}
}

/*
 * Wraps a native session object that lives in a separately loaded library, and exposes its
 * drawing, shader-constant, window-message and factory calls as managed methods and properties.
 * The static constructor loads that library once, checks its file version and resolves the create,
 * free and error entry points. Any failure there is kept as a message, and both constructors
 * rethrow it. Most other methods resolve their native address on first use, cache it in a shared
 * static field, and call through the single helper export declared below, passing that address
 * first and the instance pointer second. Most result codes go through SC, which turns failures
 * into exceptions, and Dispose releases the native object once.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 618, 1591

namespace IXNEBEX
{
	public class IXNEBEXDirectXSession : IDisposable
	{
		/// <summary>
		/// File name handed to the loader in the static constructor; GetProc also puts it into its
		/// not-found messages.
		/// </summary>
		static string strDll_TVIEWDXSESS_ = "TVieAP50.dll";
		/// <summary>
		/// Module handle of the loaded library, kept as an int. Zero means it is not loaded, or
		/// that FreeStaticResources has released it. GetProc reads it for every lookup.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Set to true only as the last step of a successful static constructor. IsDllInitialized
		/// reads it, and through that so do VerifyDllInitialized and IsStatusOk.
		/// </summary>
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Cached native function addresses, one per wrapped call, where zero means not resolved
		/// yet. The create, free, get-error and set-error fields are filled by the static
		/// constructor; the others are filled lazily on the first call of their method. Because
		/// they are static, one resolution serves every instance.
		/// </summary>
		private static int fpCreateCTHBDirectXSession = 0;
		private static int fpFreeCTHBDirectXSession = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		/// <summary>
		/// Resolved only when HasEvents is true, which the shown code never makes it, so these two
		/// stay zero.
		/// </summary>
		private static int fpAddIXNEBEXDirectXSessionEvents = 0;
		private static int fpRemoveIXNEBEXDirectXSessionEvents = 0;
		private static int fpGetBatch = 0;
		private static int fpSetFrame = 0;
		private static int fpGetFrame = 0;
		private static int fpGetGUIImageList = 0;
		private static int fpGetHwnd = 0;
		private static int fpGetInterfaceITHBDirectXSession = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpSetPixelShaderConstant = 0;
		private static int fpGetScreenRect = 0;
		private static int fpSetIXNEBEXImageFactory = 0;
		private static int fpGetIXNEBEXImageFactory = 0;
		private static int fpSetIXNEBEXViewFactory = 0;
		private static int fpGetIXNEBEXViewFactory = 0;
		private static int fpSetVertexShaderConstant = 0;
		private static int fpCreateIXNEBEXDirectXBatchData = 0;
		private static int fpCreateIXNEBEXImageDXDrawer = 0;
		private static int fpCreateIXNEBEXImageEditDX = 0;
		private static int fpCreateIXNEBEXImageListDXFixedSize = 0;
		private static int fpMeasureText = 0;
		private static int fpMsgActivateApp = 0;
		private static int fpMsgEnterSizeMove = 0;
		private static int fpMsgExitSizeMove = 0;
		private static int fpMsgPaint = 0;
		private static int fpMsgSize = 0;
		private static int fpRenderEllipse = 0;
		private static int fpRenderEllipseFloat = 0;
		private static int fpRenderLine = 0;
		private static int fpRenderLineFloat = 0;
		private static int fpRenderLines = 0;
		private static int fpRenderLinesFloat = 0;
		private static int fpRenderPicWithClipping = 0;
		private static int fpRenderPoint = 0;
		private static int fpRenderPointFloat = 0;
		private static int fpRenderPolygon = 0;
		private static int fpRenderPolygonWithHolesWithClipping = 0;
		private static int fpRenderRectangle = 0;
		private static int fpRenderRectangleFloat = 0;
		private static int fpRenderText = 0;
		private static int fpRenderTextFloat = 0;
		private static int fpRenderTriangles = 0;
		private static int fpRenderTrianglesFloat = 0;
		private static int fpStartDirectX = 0;
		private static int fpStopDirectX = 0;
		/// <summary>
		/// Stays empty unless the static constructor caught an exception, in which case it holds
		/// that exception's message. Both constructors compare against it and throw it as a plain
		/// Exception.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Every extern here binds to the same export of a helper library. The first argument is an
		/// address obtained from GetProc or from the static constructor, and the other arguments
		/// follow it. The managed signature must therefore match the native function at that
		/// address. This create call is the only one that returns a pointer rather than a result
		/// code.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBDirectXSession(int fp);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBDirectXSession(int fp, IntPtr obj);
		
		/// <summary>
		/// The byte array is marshalled as a pointer to its first element, so the caller decides
		/// how much room the native side gets.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetBatch(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetFrame(int fp, IntPtr obj, int newVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetFrame(int fp, IntPtr obj, out int pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetGUIImageList(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetHwnd(int fp, IntPtr obj, out int pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBDirectXSession(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetPixelShaderConstant(int fp, IntPtr obj, int nRegister, double x, double y, double z, double w);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetScreenRect(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetIXNEBEXImageFactory(int fp, IntPtr obj, IntPtr newVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetIXNEBEXImageFactory(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetIXNEBEXViewFactory(int fp, IntPtr obj, IntPtr newVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetIXNEBEXViewFactory(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetVertexShaderConstant(int fp, IntPtr obj, int nRegister, double x, double y, double z, double w);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int CreateIXNEBEXDirectXBatchData(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int CreateIXNEBEXImageDXDrawer(int fp, IntPtr obj, IntPtr spie, IntPtr rc , out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int CreateIXNEBEXImageEditDX(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int CreateIXNEBEXImageListDXFixedSize(int fp, IntPtr obj, out IntPtr pRetVal);
		
		/// <summary>
		/// CharSet.Ansi marshals text as a zero-terminated string in the system ANSI code page, so
		/// characters outside that code page do not reach the native side intact.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MeasureText(int fp, IntPtr obj, string text, IntPtr style , out IntPtr pRetVal);
		
		/// <summary>
		/// By default a bool parameter is marshalled as a 4-byte Win32 BOOL: 1 for true, 0 for
		/// false.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MsgActivateApp(int fp, IntPtr obj, bool bHasFocus);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MsgEnterSizeMove(int fp, IntPtr obj);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MsgExitSizeMove(int fp, IntPtr obj);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MsgPaint(int fp, IntPtr obj, IntPtr spCtrl);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int MsgSize(int fp, IntPtr obj, bool bMaxHide, bool bMinimized);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderEllipse(int fp, IntPtr obj, IntPtr rcDst, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderEllipseFloat(int fp, IntPtr obj, IntPtr rcDst, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderLine(int fp, IntPtr obj, int startx, int starty, int endx, int endy, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderLineFloat(int fp, IntPtr obj, double startx, double starty, double endx, double endy, IntPtr spStyle);
		
		/// <summary>
		/// Because pts is declared ref int, the native side receives the address of the int the
		/// caller passes. When that is an array element, the memory after it in the array is
		/// reachable from that address for the length of the call. nNumPoints travels separately as
		/// a plain count.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderLines(int fp, IntPtr obj,  ref int pts, int nNumPoints, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderLinesFloat(int fp, IntPtr obj,  ref int pts, int nNumPoints, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderPicWithClipping(int fp, IntPtr obj, IntPtr spPicture, IntPtr rcDst, IntPtr spClip);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderPoint(int fp, IntPtr obj, int x, int y, IntPtr style);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderPointFloat(int fp, IntPtr obj, double x, double y, IntPtr style);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderPolygon(int fp, IntPtr obj,  ref int pts, int nNumPoints, IntPtr spStyle);
		
		/// <summary>
		/// Three by-reference ints, for the outline, the hole counters and the hole points, each
		/// passed as an address. nNumPoints and nNumHoles go as plain counts, and the clip and
		/// style as pointers.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderPolygonWithHolesWithClipping(int fp, IntPtr obj, IntPtr spClip,  ref int pts, int nNumPoints, int nNumHoles, ref int HolesCounters, ref int HolesPOINTS, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderRectangle(int fp, IntPtr obj, IntPtr rc, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderRectangleFloat(int fp, IntPtr obj, IntPtr rc, IntPtr spStyle);
		
		/// <summary>
		/// Text is marshalled as ANSI, and pos and dRotation are passed by value after the style
		/// pointer.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderText(int fp, IntPtr obj, string text, int x, int y, IntPtr style, ixnebexPosition pos, double dRotation);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderTextFloat(int fp, IntPtr obj, string text, double x, double y, IntPtr style, ixnebexPosition pos, double dRotation);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderTriangles(int fp, IntPtr obj,  ref int pts, int nNumPoints, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RenderTrianglesFloat(int fp, IntPtr obj,  ref int pts, int nNumPoints, IntPtr spStyle);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int StartDirectX(int fp, IntPtr obj);
		
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int StopDirectX(int fp, IntPtr obj);
		

		/// <summary>
		/// Throws a plain Exception when the static constructor did not reach its final step. Every
		/// property getter calls it before making its native call.
		/// </summary>
		static private void VerifyDllInitialized()
		{
			if (!IXNEBEXDirectXSession.IsDllInitialized)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}

		static private bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}

		/// <summary>
		/// True while the instance holds a native pointer. Dispose sets the pointer back to zero,
		/// so this becomes false after disposal.
		/// </summary>
		private bool IsObjectCreated
		{
			get { return this.obj != System.IntPtr.Zero; }
		}

		/// <summary>
		/// GetError needs both conditions: a library that finished loading, and an object that
		/// still has a native pointer.
		/// </summary>
		private bool IsStatusOk
		{
			get { return IsDllInitialized && IsObjectCreated; }
		}

		/// <summary>
		/// Always false, so the static constructor skips resolving the two event entry points.
		/// </summary>
		private static bool HasEvents
		{
			get { return false; }
		}

		/// <summary>
		/// Runs once, before the type is first used. The order matters: the handle must be valid
		/// before its file path can be read for the version check, and before GetProc, which reads
		/// hmod_. Any exception stops the sequence at that point, leaves bIsDllInitialized_ false
		/// and is stored in staticerror instead of escaping. The failure therefore surfaces when an
		/// instance is constructed, not as a type initialization error.
		/// </summary>
		static IXNEBEXDirectXSession()
		{
			try
			{
				// A zero handle is treated as a failed load and turned into an exception, so the
				// catch below records a readable message.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWDXSESS_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXDirectXSessionException(
						"Dll '" + strDll_TVIEWDXSESS_ + "' not found!");
				}

				// The path is read back from the handle itself, so the version check examines the
				// exact file that was loaded.
				string dll_name = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string req_version = "5.0.3.";
				System.Diagnostics.FileVersionInfo vi =
					System.Diagnostics.FileVersionInfo.GetVersionInfo(dll_name);
				if (vi == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + dll_name + "'!");
				}
				// The check is a prefix match on the version string. The trailing dot in
				// req_version means a version whose third part only starts with 3, such as one
				// whose third part is 30, does not match.
				if (!vi.FileVersion.StartsWith(req_version))
				{
					throw new System.Exception("Require version '" + req_version + "' of dll '" + dll_name + "'!");
				}

				// Only these four addresses are resolved eagerly. If any export is missing,
				// GetProc throws, and the rest of the sequence, including setting the flag, is
				// skipped.
				fpCreateCTHBDirectXSession = 
					GetProc("TVIEWDXSESS_CreateCTHBDirectXSession");
				fpFreeCTHBDirectXSession =
					GetProc("TVIEWDXSESS_FreeCTHBDirectXSession");
				fpGetError =
					GetProc("TVIEWDXSESS_GetError");
				fpSetError =
					GetProc("TVIEWDXSESS_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXDirectXSessionEvents =
						GetProc("TVIEWDXSESS_AddIXNEBEXDirectXSessionEvents");
					fpRemoveIXNEBEXDirectXSessionEvents =
						GetProc("TVIEWDXSESS_RemoveIXNEBEXDirectXSessionEvents");
				}
				// Reached only when loading, the version check and all four lookups succeeded.
				bIsDllInitialized_ = true;
			}
			catch (System.Exception e)
			{
				// The exception is recorded rather than rethrown. Static members such as
				// FreeStaticResources stay callable, while both constructors refuse to create an
				// instance.
				staticerror = e.Message;
			}
		}


		/// <summary>
		/// Looks an export up by name in the module held in hmod_. When the address comes back zero
		/// it throws IXNEBEXDirectXSessionException, so callers can cache the result without
		/// checking it. The static constructor calls it, and so does every wrapper method on its
		/// first use.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int procaddr = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (procaddr == 0)
			{
				// The message includes the export name, the library file name and the value of
				// Marshal.GetLastWin32Error at that moment.
				throw new IXNEBEXDirectXSessionException(
					"Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWDXSESS_
					+ "'! Errornumber: "
					+ System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return procaddr;
		}

		///<summary>Frees the resources which were allocated by creating the first instance of this object. Can be used similar to an destructor. Use this function if you want to free these ressources before the garbage collector gets called.</summary>
		public static void FreeStaticResources()
		{
			// The zero check means repeated calls free the library only once, because hmod_ is set
			// back to zero afterwards.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}


		/// <summary>
		/// Native instance pointer that this wrapper frees in Dispose. It is zero before creation
		/// and after Dispose, and it is passed as the second argument of every native call.
		/// </summary>
		IntPtr obj = IntPtr.Zero;

		 

		public IXNEBEXDirectXSession()
		{
			// Fails fast with the recorded load message before any native call is made.
			if (IXNEBEXDirectXSession.staticerror != "") 
			{
				throw new System.Exception(IXNEBEXDirectXSession.staticerror);
			}
			// The create call returns the new pointer directly, with no result code, so no SC
			// check follows. A zero result would leave IsObjectCreated false.
			this.obj = CreateCTHBDirectXSession(fpCreateCTHBDirectXSession);
			InitInt();
		}

		///<summary>Creates a new instance using an existing unmanaged instance of the according object.
		///NOTE: This is unsafe because there is no type check in the constructor. So ensure that you provide the right pointer.</summary>
		/// <param name="obj"> Pointer to an existing unmanged instance</param>
		public IXNEBEXDirectXSession(IntPtr obj)
		{
			// This constructor adopts an existing native pointer without any type check. Dispose
			// frees whatever obj holds, so after this the wrapper is responsible for freeing the
			// pointer it was given.
			if (IXNEBEXDirectXSession.staticerror != "") 
			{
				throw new System.Exception(IXNEBEXDirectXSession.staticerror);
			}
			this.obj = obj;
			InitInt();
		}

		/// <summary>
		/// Called last by both constructors. Its body is empty, so construction does nothing beyond
		/// storing the pointer.
		/// </summary>
		private void InitInt()
		{
				 
		}

		///<summary> Dispose, called for freeing resources.</summary>
		public void Dispose()
		{
					
			// The zero check makes Dispose idempotent: a second call finds zero and does nothing.
			// The free call's result code is not passed to SC.
			if (this.obj != System.IntPtr.Zero)
			{
				
				FreeCTHBDirectXSession(fpFreeCTHBDirectXSession, obj);
				// Clearing the pointer makes IsObjectCreated false, so a later GetError returns
				// the fixed message instead of calling into the native side.
				obj = System.IntPtr.Zero;
			}
		}

		///<summary> Checks a function's (int) hresult and throws an exception if the value does not equal S_OK.
		///1.parameter: functions hresult 
		///</summary>
		public void SC (int hr) 
		{
			// Zero means success. For any nonzero code, Marshal.ThrowExceptionForHR throws only
			// when the code is a failure code, that is, a negative value. A positive code such as
			// 1 returns normally and falls through to the next throw, which carries the native
			// object's own error text. For example, hr = -1 makes the marshaler throw, while hr =
			// 1 raises IXNEBEXDirectXSessionException.
			if( hr != 0 ) 
			{
				Marshal.ThrowExceptionForHR( hr ); 
				// if there was no exception thrown, 
				// then throw an exception with the 
				// error message of the object 
				throw new IXNEBEXDirectXSessionException( this.GetError() ); 
			} 
		}

		///<summary> Returns the full qualified assembly name </summary>
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{	
				return GetType().Assembly.FullName; 
			}
		}

		///<summary> Returns the last error message of the unmanaged object.</summary>
		///<returns>String describing the error from last function call.</returns>
		public string GetError() 
		{
			// The native error is read only while the library is loaded and the instance still
			// holds a pointer. Otherwise the native call would receive a zero instance pointer.
			if (IsStatusOk != false)
			{
				// Fixed 1024-byte buffer that the native side writes into. GetString then decodes
				// all 1024 bytes with the system default encoding; it does not stop at the first
				// zero byte.
				byte[] str = new byte[1024]; 
				GetError(fpGetError , this.obj, str);

				string s = System.Text.Encoding.Default.GetString(str);

				return s;
			}
			else
			{
				// Returned after Dispose, or when the library never loaded. When SC reaches this
				// path, it throws with this text.
				return "Error occured after disposing!";
			}
		}

		///<summary> This method returns the unmanaged pointer of the according object. </summary>
		/// <returns>Returns the pointer</returns>
		public IntPtr GetPtr() 
		{
			// Raw pointer for handing to other native calls. This wrapper still owns it, and it
			// becomes zero after Dispose.
			return this.obj;
		}

		/// <returns>returns IXNEBEXDirectXBatch</returns>
		public IXNEBEXDirectXBatch GetBatch()
		{
			// This lazy-resolution step repeats in every method below. A zero field means the
			// address is unresolved; GetProc throws if the export is absent; otherwise the address
			// is cached in the static field for all instances. The cached field is written without
			// locking, so two first calls racing on different threads may each look the address
			// up.
			if (fpGetBatch == 0) {
				fpGetBatch = GetProc("TVIEWDXSESS_GetBatch");
			}
			IntPtr pRetVal;
			// The result code is checked before pRetVal is used, so a failed call throws instead
			// of wrapping a pointer that was never set.
			SC(GetBatch(fpGetBatch, this.obj, out pRetVal));
				
			// The native pointer is handed to a CTHBCSUtils converter, and this class keeps no
			// reference to the result.
			IXNEBEXDirectXBatch retObj = CTHBCSUtils.TOITHBDirectXBatch(pRetVal);
			return retObj;
		}

		/// <summary>
		/// The frame number goes to the native side by value. The Frame property setter forwards
		/// here.
		/// </summary>
		public void SetFrame(int newVal)
		{
			if (fpSetFrame == 0) {
				fpSetFrame = GetProc("TVIEWDXSESS_SetFrame");
			}
			SC(SetFrame(fpSetFrame, this.obj, newVal));
		}

		/// <returns>returns int</returns>
		public int GetFrame()
		{
			if (fpGetFrame == 0) {
				fpGetFrame = GetProc("TVIEWDXSESS_GetFrame");
			}
			// Filled by the native call through the out parameter, and returned only after SC has
			// accepted the result code.
			int retObj;
			SC(GetFrame(fpGetFrame, this.obj, out retObj));
				
			return retObj;
		}

		/// <returns>returns IXNEBEXImageListDXFixedSize</returns>
		public IXNEBEXImageListDXFixedSize GetGUIImageList()
		{
			if (fpGetGUIImageList == 0) {
				fpGetGUIImageList = GetProc("TVIEWDXSESS_GetGUIImageList");
			}
			IntPtr pRetVal;
			SC(GetGUIImageList(fpGetGUIImageList, this.obj, out pRetVal));
				
			IXNEBEXImageListDXFixedSize retObj = CTHBCSUtils.TOITHBImageListDXFixedSize(pRetVal);
			return retObj;
		}

		/// <returns>returns int</returns>
		public int GetHwnd()
		{
			if (fpGetHwnd == 0) {
				fpGetHwnd = GetProc("TVIEWDXSESS_GetHwnd");
			}
			int retObj;
			// The window handle comes back as an int, not as an IntPtr, and is returned unchanged.
			SC(GetHwnd(fpGetHwnd, this.obj, out retObj));
				
			return retObj;
		}

		/// <returns>returns IXNEBEXDirectXSession</returns>
		public IXNEBEXDirectXSession GetInterfaceITHBDirectXSession()
		{
			if (fpGetInterfaceITHBDirectXSession == 0) {
				fpGetInterfaceITHBDirectXSession = GetProc("TVIEWDXSESS_GetInterfaceITHBDirectXSession");
			}
			IntPtr pRetVal;
			SC(GetInterfaceITHBDirectXSession(fpGetInterfaceITHBDirectXSession, this.obj, out pRetVal));
				
			IXNEBEXDirectXSession retObj = CTHBCSUtils.TOITHBDirectXSession(pRetVal);
			return retObj;
		}

		/// <returns>returns IXNEBEXObject</returns>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if (fpGetInterfaceITHBObject == 0) {
				fpGetInterfaceITHBObject = GetProc("TVIEWDXSESS_GetInterfaceITHBObject");
			}
			IntPtr pRetVal;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, this.obj, out pRetVal));
				
			IXNEBEXObject retObj = CTHBCSUtils.TOITHBObject(pRetVal);
			return retObj;
		}

		public void SetPixelShaderConstant(int nRegister, double x, double y, double z, double w)
		{
			if (fpSetPixelShaderConstant == 0) {
				fpSetPixelShaderConstant = GetProc("TVIEWDXSESS_SetPixelShaderConstant");
			}
			// The register index and the four components are passed by value. The managed side
			// does no range check on nRegister.
			SC(SetPixelShaderConstant(fpSetPixelShaderConstant, this.obj, nRegister, x, y, z, w));
		}

		/// <returns>returns IXNEBEXRect</returns>
		public IXNEBEXRect GetScreenRect()
		{
			if (fpGetScreenRect == 0) {
				fpGetScreenRect = GetProc("TVIEWDXSESS_GetScreenRect");
			}
			IntPtr pRetVal;
			SC(GetScreenRect(fpGetScreenRect, this.obj, out pRetVal));
				
			// The native rectangle pointer is converted into a managed IXNEBEXRect by a
			// CTHBCSUtils helper.
			IXNEBEXRect retObj = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
			return retObj;
		}

		///<param name = "newVal">Sets IXNEBEXImageFactory</param>
		public void SetIXNEBEXImageFactory(IXNEBEXImageFactory newVal)
		{
			if (fpSetIXNEBEXImageFactory == 0) {
				fpSetIXNEBEXImageFactory = GetProc("TVIEWDXSESS_SetIXNEBEXImageFactory");
			}
			// The managed factory is converted to a native pointer before the call. The
			// IXNEBEXImageFactory property setter forwards here.
			SC(SetIXNEBEXImageFactory(fpSetIXNEBEXImageFactory, this.obj, CTHBCSUtils.TOITHBImageFactorySp(newVal)));
		}

		/// <returns>returns IXNEBEXImageFactory</returns>
		public IXNEBEXImageFactory GetIXNEBEXImageFactory()
		{
			if (fpGetIXNEBEXImageFactory == 0) {
				fpGetIXNEBEXImageFactory = GetProc("TVIEWDXSESS_GetIXNEBEXImageFactory");
			}
			IntPtr pRetVal;
			SC(GetIXNEBEXImageFactory(fpGetIXNEBEXImageFactory, this.obj, out pRetVal));
				
			IXNEBEXImageFactory retObj = CTHBCSUtils.TOITHBImageFactory(pRetVal);
			return retObj;
		}

		///<param name = "newVal">Sets IXNEBEXViewFactory</param>
		public void SetIXNEBEXViewFactory(IXNEBEXViewFactory newVal)
		{
			if (fpSetIXNEBEXViewFactory == 0) {
				fpSetIXNEBEXViewFactory = GetProc("TVIEWDXSESS_SetIXNEBEXViewFactory");
			}
			// Same shape as the image factory setter. The IXNEBEXViewFactory property setter
			// forwards here.
			SC(SetIXNEBEXViewFactory(fpSetIXNEBEXViewFactory, this.obj, CTHBCSUtils.TOITHBViewFactorySp(newVal)));
		}

		/// <returns>returns IXNEBEXViewFactory</returns>
		public IXNEBEXViewFactory GetIXNEBEXViewFactory()
		{
			if (fpGetIXNEBEXViewFactory == 0) {
				fpGetIXNEBEXViewFactory = GetProc("TVIEWDXSESS_GetIXNEBEXViewFactory");
			}
			IntPtr pRetVal;
			SC(GetIXNEBEXViewFactory(fpGetIXNEBEXViewFactory, this.obj, out pRetVal));
				
			IXNEBEXViewFactory retObj = CTHBCSUtils.TOITHBViewFactory(pRetVal);
			return retObj;
		}

		public void SetVertexShaderConstant(int nRegister, double x, double y, double z, double w)
		{
			if (fpSetVertexShaderConstant == 0) {
				fpSetVertexShaderConstant = GetProc("TVIEWDXSESS_SetVertexShaderConstant");
			}
			// Same by-value layout as SetPixelShaderConstant: register index first, then x, y, z,
			// w. No range check is done on the managed side.
			SC(SetVertexShaderConstant(fpSetVertexShaderConstant, this.obj, nRegister, x, y, z, w));
		}

		///<summary>returns or sets the current frame number </summary>
		[System.ComponentModel.Description("returns or sets the current frame number ")]
		public int Frame
		{
			get
			{
				// Getters check the load flag and throw a plain Exception if loading failed. The
				// setters below forward straight to their Set methods.
				VerifyDllInitialized();
				return this.GetFrame();
			}
			set
			{
				this.SetFrame(value);
			}
		}

		///<summary>assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. </summary>
		[System.ComponentModel.Description("assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEXImageFactory IXNEBEXImageFactory
		{
			set
			{
				this.SetIXNEBEXImageFactory(value);
			}
			get
			{
				VerifyDllInitialized();
				return this.GetIXNEBEXImageFactory();
			}
		}

		///<summary>assign the IXNEBEXViewFactory here. This object will not function correctly without the factory. </summary>
		[System.ComponentModel.Description("assign the IXNEBEXViewFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEXViewFactory IXNEBEXViewFactory
		{
			set
			{
				this.SetIXNEBEXViewFactory(value);
			}
			get
			{
				VerifyDllInitialized();
				return this.GetIXNEBEXViewFactory();
			}
		}

		///<summary>directx batch processing object </summary>
		[System.ComponentModel.Description("directx batch processing object ")]
		public IXNEBEXDirectXBatch Batch
		{
			// Each read makes a fresh native call, and nothing is cached on the managed side.
			get
			{
				VerifyDllInitialized();
				return this.GetBatch();
			}
		}

		///<summary>stores the GUI icons </summary>
		[System.ComponentModel.Description("stores the GUI icons ")]
		public IXNEBEXImageListDXFixedSize GUIImageList
		{
			get
			{
				VerifyDllInitialized();
				return this.GetGUIImageList();
			}
		}

		[System.ComponentModel.Description("")]
		public int Hwnd
		{
			get
			{
				// Each read fetches the handle from the native side again, after the load check.
				VerifyDllInitialized();
				return this.GetHwnd();
			}
		}

		///<summary>Interface properties give you access to other implemented interfaces </summary>
		[System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXDirectXSession InterfaceITHBDirectXSession
		{
			get
			{
				VerifyDllInitialized();
				return this.GetInterfaceITHBDirectXSession();
			}
		}

		///<summary>Interface properties give you access to other implemented interfaces </summary>
		[System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{
				VerifyDllInitialized();
				return this.GetInterfaceITHBObject();
			}
		}

		///<summary>returns the DirectX surface size in pixels </summary>
		[System.ComponentModel.Description("returns the DirectX surface size in pixels ")]
		public IXNEBEXRect ScreenRect
		{
			get
			{
				// Each read fetches the rectangle from the native side again and converts it to a
				// managed IXNEBEXRect.
				VerifyDllInitialized();
				return this.GetScreenRect();
			}
		}

		/// <returns>returns IXNEBEXDirectXBatchData</returns>
		public IXNEBEXDirectXBatchData CreateIXNEBEXDirectXBatchData()
		{
			if (fpCreateIXNEBEXDirectXBatchData == 0) {
				fpCreateIXNEBEXDirectXBatchData = GetProc("TVIEWDXSESS_CreateIXNEBEXDirectXBatchData");
			}
			IntPtr pRetVal;
			SC(CreateIXNEBEXDirectXBatchData(fpCreateIXNEBEXDirectXBatchData, this.obj, out pRetVal));
				
			IXNEBEXDirectXBatchData retObj = CTHBCSUtils.TOITHBDirectXBatchData(pRetVal);
			return retObj;
		}

		/// <returns>returns IXNEBEXImageDXDrawer</returns>
		public IXNEBEXImageDXDrawer CreateIXNEBEXImageDXDrawer(IXNEBEXImageEditDX spie, IXNEBEXRect rc)
		{
			if (fpCreateIXNEBEXImageDXDrawer == 0) {
				fpCreateIXNEBEXImageDXDrawer = GetProc("TVIEWDXSESS_CreateIXNEBEXImageDXDrawer");
			}
			IntPtr pRetVal;
			// Both arguments are converted to native form before the call: the edit object to its
			// pointer, and the managed rectangle to a native rectangle.
			SC(CreateIXNEBEXImageDXDrawer(fpCreateIXNEBEXImageDXDrawer, this.obj, CTHBCSUtils.TOITHBImageEditDXSp(spie), CTHBCSUtils.IXNEBEXRectToCRect(rc), out pRetVal));
				
			IXNEBEXImageDXDrawer retObj = CTHBCSUtils.TOITHBImageDXDrawer(pRetVal);
			return retObj;
		}

		/// <returns>returns IXNEBEXImageEditDX</returns>
		public IXNEBEXImageEditDX CreateIXNEBEXImageEditDX()
		{
			if (fpCreateIXNEBEXImageEditDX == 0) {
				fpCreateIXNEBEXImageEditDX = GetProc("TVIEWDXSESS_CreateIXNEBEXImageEditDX");
			}
			IntPtr pRetVal;
			SC(CreateIXNEBEXImageEditDX(fpCreateIXNEBEXImageEditDX, this.obj, out pRetVal));
				
			IXNEBEXImageEditDX retObj = CTHBCSUtils.TOITHBImageEditDX(pRetVal);
			return retObj;
		}

		/// <returns>returns IXNEBEXImageListDXFixedSize</returns>
		public IXNEBEXImageListDXFixedSize CreateIXNEBEXImageListDXFixedSize()
		{
			if (fpCreateIXNEBEXImageListDXFixedSize == 0) {
				fpCreateIXNEBEXImageListDXFixedSize = GetProc("TVIEWDXSESS_CreateIXNEBEXImageListDXFixedSize");
			}
			IntPtr pRetVal;
			SC(CreateIXNEBEXImageListDXFixedSize(fpCreateIXNEBEXImageListDXFixedSize, this.obj, out pRetVal));
				
			IXNEBEXImageListDXFixedSize retObj = CTHBCSUtils.TOITHBImageListDXFixedSize(pRetVal);
			return retObj;
		}

		/// <returns>returns IXNEBEXSize</returns>
		public IXNEBEXSize MeasureText(string text, IXNEBEXGeometryStyle style)
		{
			if (fpMeasureText == 0) {
				fpMeasureText = GetProc("TVIEWDXSESS_MeasureText");
			}
			IntPtr pRetVal;
			// text is marshalled as ANSI according to the extern's CharSet, the style is converted
			// to its native pointer, and after SC the result pointer is converted into an
			// IXNEBEXSize.
			SC(MeasureText(fpMeasureText, this.obj, text, CTHBCSUtils.TOITHBGeometryStyleSp(style), out pRetVal));
				
			IXNEBEXSize retObj = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
			return retObj;
		}

		public void MsgActivateApp(bool bHasFocus)
		{
			if (fpMsgActivateApp == 0) {
				fpMsgActivateApp = GetProc("TVIEWDXSESS_MsgActivateApp");
			}
			// bHasFocus crosses as a 4-byte BOOL. A failure code raises through SC.
			SC(MsgActivateApp(fpMsgActivateApp, this.obj, bHasFocus));
		}

		public void MsgEnterSizeMove()
		{
			if (fpMsgEnterSizeMove == 0) {
				fpMsgEnterSizeMove = GetProc("TVIEWDXSESS_MsgEnterSizeMove");
			}
			// Only the instance pointer is passed. The wrapper keeps no state between this call
			// and MsgExitSizeMove.
			SC(MsgEnterSizeMove(fpMsgEnterSizeMove, this.obj));
		}

		public void MsgExitSizeMove()
		{
			if (fpMsgExitSizeMove == 0) {
				fpMsgExitSizeMove = GetProc("TVIEWDXSESS_MsgExitSizeMove");
			}
			SC(MsgExitSizeMove(fpMsgExitSizeMove, this.obj));
		}

		public void MsgPaint(IXNEBEXControl spCtrl)
		{
			if (fpMsgPaint == 0) {
				fpMsgPaint = GetProc("TVIEWDXSESS_MsgPaint");
			}
			// The control is converted to its native pointer before the call.
			SC(MsgPaint(fpMsgPaint, this.obj, CTHBCSUtils.TOITHBControlSp(spCtrl)));
		}

		public void MsgSize(bool bMaxHide, bool bMinimized)
		{
			if (fpMsgSize == 0) {
				fpMsgSize = GetProc("TVIEWDXSESS_MsgSize");
			}
			// Two flags, both sent as 4-byte BOOLs, in the order bMaxHide then bMinimized.
			SC(MsgSize(fpMsgSize, this.obj, bMaxHide, bMinimized));
		}

		public void RenderEllipse(IXNEBEXRect rcDst, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderEllipse == 0) {
				fpRenderEllipse = GetProc("TVIEWDXSESS_RenderEllipse");
			}
			// Integer rectangle variant. RenderEllipseFloat below converts an IXNEBEXRectf
			// instead.
			SC(RenderEllipse(fpRenderEllipse, this.obj, CTHBCSUtils.IXNEBEXRectToCRect(rcDst), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderEllipseFloat(IXNEBEXRectf rcDst, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderEllipseFloat == 0) {
				fpRenderEllipseFloat = GetProc("TVIEWDXSESS_RenderEllipseFloat");
			}
			SC(RenderEllipseFloat(fpRenderEllipseFloat, this.obj, CTHBCSUtils.IXNEBEXRectfToCRectf(rcDst), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderLine(int startx, int starty, int endx, int endy, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderLine == 0) {
				fpRenderLine = GetProc("TVIEWDXSESS_RenderLine");
			}
			SC(RenderLine(fpRenderLine, this.obj, startx, starty, endx, endy, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderLineFloat(double startx, double starty, double endx, double endy, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderLineFloat == 0) {
				fpRenderLineFloat = GetProc("TVIEWDXSESS_RenderLineFloat");
			}
			// Same as RenderLine except that the four coordinates are doubles passed by value.
			SC(RenderLineFloat(fpRenderLineFloat, this.obj, startx, starty, endx, endy, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderLines(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderLines == 0) {
				fpRenderLines = GetProc("TVIEWDXSESS_RenderLines");
			}
			// pts is forwarded by reference, so the native side receives its address. nNumPoints
			// is passed as a separate count, and the managed side does not compare it with any
			// array length.
			SC(RenderLines(fpRenderLines, this.obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderLinesFloat(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderLinesFloat == 0) {
				fpRenderLinesFloat = GetProc("TVIEWDXSESS_RenderLinesFloat");
			}
			SC(RenderLinesFloat(fpRenderLinesFloat, this.obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderPicWithClipping(IXNEBEXImageEditDX spPicture, IXNEBEXRect rcDst, IXNEBEXClipRegionHierarchy spClip)
		{
			if (fpRenderPicWithClipping == 0) {
				fpRenderPicWithClipping = GetProc("TVIEWDXSESS_RenderPicWithClipping");
			}
			// Three conversions happen before the call: the picture to its native pointer, the
			// destination rectangle to native form, and the clip hierarchy to its pointer.
			SC(RenderPicWithClipping(fpRenderPicWithClipping, this.obj, CTHBCSUtils.TOITHBImageEditDXSp(spPicture), CTHBCSUtils.IXNEBEXRectToCRect(rcDst), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip)));
		}

		public void RenderPoint(int x, int y, IXNEBEXGeometryStyle style)
		{
			if (fpRenderPoint == 0) {
				fpRenderPoint = GetProc("TVIEWDXSESS_RenderPoint");
			}
			SC(RenderPoint(fpRenderPoint, this.obj, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style)));
		}

		public void RenderPointFloat(double x, double y, IXNEBEXGeometryStyle style)
		{
			if (fpRenderPointFloat == 0) {
				fpRenderPointFloat = GetProc("TVIEWDXSESS_RenderPointFloat");
			}
			SC(RenderPointFloat(fpRenderPointFloat, this.obj, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style)));
		}

		public void RenderPolygon(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderPolygon == 0) {
				fpRenderPolygon = GetProc("TVIEWDXSESS_RenderPolygon");
			}
			// Same argument layout as RenderLines: a by-reference int, a plain count and the
			// converted style.
			SC(RenderPolygon(fpRenderPolygon, this.obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderPolygonWithHolesWithClipping(IXNEBEXClipRegionHierarchy spClip, ref int pts, int nNumPoints, int nNumHoles, ref int HolesCounters, ref int HolesPOINTS, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderPolygonWithHolesWithClipping == 0) {
				fpRenderPolygonWithHolesWithClipping = GetProc("TVIEWDXSESS_RenderPolygonWithHolesWithClipping");
			}
			// Clip and style are converted to native pointers. The three by-reference ints and the
			// two counts go through as given, so their sizes must agree with what the native side
			// expects.
			SC(RenderPolygonWithHolesWithClipping(fpRenderPolygonWithHolesWithClipping, this.obj, CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip), ref pts, nNumPoints, nNumHoles, ref HolesCounters, ref HolesPOINTS, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderRectangle(IXNEBEXRect rc, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderRectangle == 0) {
				fpRenderRectangle = GetProc("TVIEWDXSESS_RenderRectangle");
			}
			SC(RenderRectangle(fpRenderRectangle, this.obj, CTHBCSUtils.IXNEBEXRectToCRect(rc), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderRectangleFloat(IXNEBEXRectf rc, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderRectangleFloat == 0) {
				fpRenderRectangleFloat = GetProc("TVIEWDXSESS_RenderRectangleFloat");
			}
			SC(RenderRectangleFloat(fpRenderRectangleFloat, this.obj, CTHBCSUtils.IXNEBEXRectfToCRectf(rc), CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderText(string text, int x, int y, IXNEBEXGeometryStyle style, ixnebexPosition pos, double dRotation)
		{
			if (fpRenderText == 0) {
				fpRenderText = GetProc("TVIEWDXSESS_RenderText");
			}
			// The style is converted to its native pointer. pos and dRotation pass unchanged, and
			// text is marshalled as ANSI.
			SC(RenderText(fpRenderText, this.obj, text, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style), pos, dRotation));
		}

		public void RenderTextFloat(string text, double x, double y, IXNEBEXGeometryStyle style, ixnebexPosition pos, double dRotation)
		{
			if (fpRenderTextFloat == 0) {
				fpRenderTextFloat = GetProc("TVIEWDXSESS_RenderTextFloat");
			}
			// Same as RenderText except that the position is given as doubles.
			SC(RenderTextFloat(fpRenderTextFloat, this.obj, text, x, y, CTHBCSUtils.TOITHBGeometryStyleSp(style), pos, dRotation));
		}

		public void RenderTriangles(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderTriangles == 0) {
				fpRenderTriangles = GetProc("TVIEWDXSESS_RenderTriangles");
			}
			// Same argument layout as RenderLines and RenderPolygon.
			SC(RenderTriangles(fpRenderTriangles, this.obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void RenderTrianglesFloat(ref int pts, int nNumPoints, IXNEBEXGeometryStyle spStyle)
		{
			if (fpRenderTrianglesFloat == 0) {
				fpRenderTrianglesFloat = GetProc("TVIEWDXSESS_RenderTrianglesFloat");
			}
			SC(RenderTrianglesFloat(fpRenderTrianglesFloat, this.obj, ref pts, nNumPoints, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		}

		public void StartDirectX()
		{
			if (fpStartDirectX == 0) {
				fpStartDirectX = GetProc("TVIEWDXSESS_StartDirectX");
			}
			// Passes only the instance pointer. A failure code raises through SC.
			SC(StartDirectX(fpStartDirectX, this.obj));
		}

		public void StopDirectX()
		{
			if (fpStopDirectX == 0) {
				fpStopDirectX = GetProc("TVIEWDXSESS_StopDirectX");
			}
			// Passes only the instance pointer and keeps no managed state. A failure code raises
			// through SC.
			SC(StopDirectX(fpStopDirectX, this.obj));
		}
	}
}

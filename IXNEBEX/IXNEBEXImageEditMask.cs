/*
 * Wraps a native mask object from a separately loaded library and exposes its mask queries and
 * edits as methods and properties. The static constructor loads the library, checks its file
 * version and resolves the create, free and error addresses. Any failure there is stored in
 * staticerror, which each constructor rethrows. Every other native address is resolved on the
 * first call of its wrapper and cached in a static field. Each wrapper passes that address and the
 * instance pointer to a shared import, then hands the returned code to SC, which turns a non-zero
 * code into an exception. Dispose frees the native object.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using IXNEBEX;


namespace IXNEBEX {
	#region class IXNEBEXImageEditMask 
	[Description("Main object for handling image mask (Alpha) with no viewing-functionality")]
	public class IXNEBEXImageEditMask: IDisposable {

		#region Funktionsdeklarationen 
		/// <summary>
		/// Every import below binds to the same export, TDLLUTILS_InvokeFunc, and differs only in
		/// signature. The first argument fp carries the address GetProc resolved for the wanted
		/// function, and obj is the native instance. Marshalling follows each signature, so a
		/// signature must keep matching the native function its address points to.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBImageEditMask(int fp);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageEditMask(int fp, System.IntPtr obj);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] lpszError);
		
		/// <summary>
		/// Getters deliver their value through an out parameter, while the int result is the status
		/// code that the wrapper passes to SC.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHasMask1(int fp, System.IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHasMask2(int fp, System.IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetImageMemory(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetImageSizeInBytes(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetLoadMaskData(int fp, System.IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetLoadMaskData(int fp, System.IntPtr obj, bool newVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask1(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetMask1(int fp, System.IntPtr obj, System.IntPtr spMask);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask1Height(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask1Width(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask2(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask2Height(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetMask2Height(int fp, System.IntPtr obj, int newVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask2ImageMemory(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask2ImageSizeInBytes(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetMask2Width(int fp, System.IntPtr obj, int newVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMask2Width(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ApplyTransparency(int fp, System.IntPtr obj, System.Double dOpacity);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Clear(int fp, System.IntPtr obj);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateEmptyMask(int fp, System.IntPtr obj, int color);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateMaskFromTransparentColor(int fp, System.IntPtr obj, int col);
		
		/// <summary>
		/// The memory address and the byte count both cross as 32-bit int values, not IntPtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ImageMemoryAttach(int fp, System.IntPtr obj, int pBits, int lngMaskSizeInBytes);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ImageMemoryCopy(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ImageMemoryDetach(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Invert(int fp, System.IntPtr obj);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Mask2ImageMemoryAttach(int fp, System.IntPtr obj, int pBits, int lngMaskSizeInBytes);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Mask2ImageMemoryCopy(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Mask2ImageMemoryDetach(int fp, System.IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Overlay(int fp, System.IntPtr obj, System.IntPtr ieMaskOverlay, int nPosX, int nPosY, System.Double dOpacity);
		#endregion 

		#region DLL-Handling
		/// <summary>
		/// Library loaded by the static constructor; its name also appears in the error messages of
		/// GetProc and the static constructor.
		/// </summary>
		private static String strDll_TIMEMSK_ = "TImEAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; 0 means the library is not loaded or was released by
		/// FreeStaticResources.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Becomes true only at the end of a static constructor run in which the load, the version
		/// check and every eager lookup succeeded.
		/// </summary>
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Each property getter calls this before its native call; it throws a plain Exception when
		/// static initialization did not complete.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized) {
				throw new Exception("Dll not successfully loaded!");
			}
		}
		private static bool IsDllInitialized { get { return bIsDllInitialized_; } }
		/// <summary>
		/// False after Dispose, which zeroes obj.
		/// </summary>
		private bool IsObjectCreated { get { return (obj != IntPtr.Zero); } }
		/// <summary>
		/// GetError reads the native error text only when both the library and the instance exist.
		/// </summary>
		private bool IsStatusOk { get { return (IsDllInitialized && IsObjectCreated); } }

		/// <summary>
		/// Fixed to false, so the static constructor never resolves the two event entry points.
		/// </summary>
		private static bool HasEvents { get { return false; } }

		#region entrypoints 
		/// <summary>
		/// Cached native addresses, 0 until resolved. The first four are resolved in the static
		/// constructor, and the rest by their wrapper on first use. Being static, they are shared
		/// by all instances.
		/// </summary>
		private static int fpCreateCTHBImageEditMask = 0;
		private static int fpFreeCTHBImageEditMask = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXImageEditMaskEvents = 0;
		private static int fpRemoveIXNEBEXImageEditMaskEvents = 0;
		private static int fpGetHasMask1 = 0;
		private static int fpGetHasMask2 = 0;
		private static int fpGetImageMemory = 0;
		private static int fpGetImageSizeInBytes = 0;
		private static int fpGetLoadMaskData = 0;
		private static int fpSetLoadMaskData = 0;
		private static int fpGetMask1 = 0;
		private static int fpSetMask1 = 0;
		private static int fpGetMask1Height = 0;
		private static int fpGetMask1Width = 0;
		private static int fpGetMask2 = 0;
		private static int fpGetMask2Height = 0;
		private static int fpSetMask2Height = 0;
		private static int fpGetMask2ImageMemory = 0;
		private static int fpGetMask2ImageSizeInBytes = 0;
		private static int fpSetMask2Width = 0;
		private static int fpGetMask2Width = 0;
		private static int fpApplyTransparency = 0;
		private static int fpClear = 0;
		private static int fpCreateEmptyMask = 0;
		private static int fpCreateMaskFromTransparentColor = 0;
		private static int fpImageMemoryAttach = 0;
		private static int fpImageMemoryCopy = 0;
		private static int fpImageMemoryDetach = 0;
		private static int fpInvert = 0;
		private static int fpMask2ImageMemoryAttach = 0;
		private static int fpMask2ImageMemoryCopy = 0;
		private static int fpMask2ImageMemoryDetach = 0;
		private static int fpOverlay = 0;
		#endregion 
		/// <summary>
		/// Holds the message of the exception caught in the static constructor. When it is not
		/// empty, both constructors throw a new Exception with this text.
		/// </summary>
		private static string staticerror = "";
		/// <summary>
		/// Looks up an export in the loaded module. A 0 address becomes an
		/// IXNEBEXImageEditMaskException that names the export, the library and
		/// Marshal.GetLastWin32Error. Because it throws before returning, a wrapper never caches 0
		/// as a resolved address.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0)
				throw new IXNEBEXImageEditMaskException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMEMSK_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			return fp;
		}
		/// <summary>
		/// Runs once, before the type is first used. The order is load, version check, then address
		/// lookups, because GetProc needs hmod_. Any failure skips the remaining steps and leaves
		/// bIsDllInitialized_ false.
		/// </summary>
		static IXNEBEXImageEditMask() 
		{
			try {
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMEMSK_);
				if (hmod_ == 0) throw new IXNEBEXImageEditMaskException("Dll '" + strDll_TIMEMSK_ + "' not found!");
				string dllfilename = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string version = "5.0.3.";
				FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(dllfilename);
				if(myFileVersionInfo == null) throw new Exception("Can't retrieve fileversion of dll '" + dllfilename + "'!");
				// A missing FileVersion string throws here too and is caught below like any other
				// failure.
				if(!myFileVersionInfo.FileVersion.StartsWith(version)) throw new Exception("Require version '" + version + "' of dll '" + dllfilename + "'!");
				fpCreateCTHBImageEditMask = GetProc("TIMEMSK_CreateCTHBImageEditMask");
				fpFreeCTHBImageEditMask = GetProc("TIMEMSK_FreeCTHBImageEditMask");
				fpGetError = GetProc("TIMEMSK_GetError");
				fpSetError = GetProc("TIMEMSK_SetError");
				if (IXNEBEXImageEditMask.HasEvents) {
					fpAddIXNEBEXImageEditMaskEvents = GetProc("TIMEMSK_AddIXNEBEXImageEditMaskEvents");
					fpRemoveIXNEBEXImageEditMaskEvents = GetProc("TIMEMSK_RemoveIXNEBEXImageEditMaskEvents");
				}
				bIsDllInitialized_ = true;
			}
			catch (Exception ex) {
				// Catching the exception keeps type initialization from failing. The message
				// surfaces later through the constructors, and because bIsDllInitialized_ stays
				// false, VerifyDllInitialized throws as well.
				staticerror = ex.Message;
			}
		}
		/// <summary>
		/// Releases the module handle; a second call does nothing because hmod_ is zeroed. The
		/// cached addresses and bIsDllInitialized_ keep their values.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_ != 0) {
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		#endregion

		/// <summary>
		/// Native instance pointer. IntPtr.Zero means there is none, either because none was set or
		/// because Dispose freed it.
		/// </summary>
		private IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// Creates a native instance through the create address resolved in the static constructor,
		/// and this object owns it.
		/// </summary>
		public IXNEBEXImageEditMask()
		{
			if(staticerror != "") {
				throw new Exception(staticerror);
			}
			obj = IXNEBEXImageEditMask.CreateCTHBImageEditMask(fpCreateCTHBImageEditMask);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native pointer and takes ownership of it: Dispose passes it to the
		/// free function just like one created by the other constructor.
		/// </summary>
		public IXNEBEXImageEditMask(IntPtr obj)
		{
			if(staticerror != "") {
				throw new Exception(staticerror);
			}
			// The passed pointer is stored as is, without any check.
			this.obj = obj;
			InitInt();		}
		private void InitInt()
		{
		}
		/// <summary>
		/// Frees the native instance at most once. obj is zeroed after the free call, so calling
		/// Dispose again does nothing.
		/// </summary>
		public void Dispose()
		{
			if (obj != IntPtr.Zero) {
				// The free address was resolved eagerly, so disposal does no lookup.
				IXNEBEXImageEditMask.FreeCTHBImageEditMask(fpFreeCTHBImageEditMask, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Checks a native status code. A code of 0 returns normally, and any other code ends in an
		/// exception.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0) {
				// ThrowExceptionForHR throws only for negative codes; for example, E_FAIL gives a
				// COMException. A positive code such as 1 passes through it and reaches the next
				// line, which throws an IXNEBEXImageEditMaskException carrying the native error
				// text.
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditMaskException(GetError());
			}
		}		
		/// <summary>
		/// Returns the native error text for this instance. It returns a fixed message instead when
		/// the library did not initialize or the instance has been disposed.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk) {
			// Fixed 1024-byte buffer handed to the native error function.
			byte[] lpszError = new byte[1024];
			IXNEBEXImageEditMask.GetError(fpGetError, obj, lpszError);
				// All 1024 bytes are decoded with Encoding.Default.
				string ret = System.Text.Encoding.Default.GetString(lpszError);
				return ret;
			}
			else {
				return "Error occured after disposing!";
			}
		}
		/// <summary>
		/// Exposes the raw native pointer without transferring ownership. The pointer is no longer
		/// valid once Dispose has freed it.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion { get { return GetType().Assembly.FullName; } }
		/// <summary>
		/// Pattern shared by every wrapper below: resolve the export on first use and cache it,
		/// call the shared import with that address and obj, pass the status to SC, and return the
		/// out value only if SC did not throw. obj is not checked here, so after Dispose the native
		/// call receives IntPtr.Zero.
		/// </summary>
		public bool GetHasMask1()
		{
			if (fpGetHasMask1 == 0) fpGetHasMask1 = GetProc("TIMEMSK_GetHasMask1");
			bool pRetVal;
			SC(IXNEBEXImageEditMask.GetHasMask1(fpGetHasMask1, obj, out pRetVal));
			return pRetVal;
		}
		public bool GetHasMask2()
		{
			if (fpGetHasMask2 == 0) fpGetHasMask2 = GetProc("TIMEMSK_GetHasMask2");
			bool pRetVal;
			SC(IXNEBEXImageEditMask.GetHasMask2(fpGetHasMask2, obj, out pRetVal));
			return pRetVal;
		}
		public int GetImageMemory()
		{
			if (fpGetImageMemory == 0) fpGetImageMemory = GetProc("TIMEMSK_GetImageMemory");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetImageMemory(fpGetImageMemory, obj, out pRetVal));
			return pRetVal;
		}
		public int GetImageSizeInBytes()
		{
			if (fpGetImageSizeInBytes == 0) fpGetImageSizeInBytes = GetProc("TIMEMSK_GetImageSizeInBytes");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetImageSizeInBytes(fpGetImageSizeInBytes, obj, out pRetVal));
			return pRetVal;
		}
		public bool GetLoadMaskData()
		{
			if (fpGetLoadMaskData == 0) fpGetLoadMaskData = GetProc("TIMEMSK_GetLoadMaskData");
			bool pRetVal;
			SC(IXNEBEXImageEditMask.GetLoadMaskData(fpGetLoadMaskData, obj, out pRetVal));
			return pRetVal;
		}
		public void SetLoadMaskData(bool newVal)
		{
			if (fpSetLoadMaskData == 0) fpSetLoadMaskData = GetProc("TIMEMSK_SetLoadMaskData");
			SC(IXNEBEXImageEditMask.SetLoadMaskData(fpSetLoadMaskData, obj, newVal));
			return;
		}
		public IXNEBEXImageEdit GetMask1()
		{
			if (fpGetMask1 == 0) fpGetMask1 = GetProc("TIMEMSK_GetMask1");
			System.IntPtr pRetVal;
			SC(IXNEBEXImageEditMask.GetMask1(fpGetMask1, obj, out pRetVal));
			// The native pointer is converted by CTHBCSUtils.TOITHBImageEdit only after SC has
			// accepted the status.
			IXNEBEXImageEdit retVal = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return retVal;
		}
		public void SetMask1(IXNEBEXImageEdit spMask)
		{
			if (fpSetMask1 == 0) fpSetMask1 = GetProc("TIMEMSK_SetMask1");
			// The managed mask is turned into a native pointer by CTHBCSUtils.TOITHBImageEditSp
			// before the call.
			SC(IXNEBEXImageEditMask.SetMask1(fpSetMask1, obj, CTHBCSUtils.TOITHBImageEditSp(spMask)));
			return;
		}
		public int GetMask1Height()
		{
			if (fpGetMask1Height == 0) fpGetMask1Height = GetProc("TIMEMSK_GetMask1Height");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask1Height(fpGetMask1Height, obj, out pRetVal));
			return pRetVal;
		}
		public int GetMask1Width()
		{
			if (fpGetMask1Width == 0) fpGetMask1Width = GetProc("TIMEMSK_GetMask1Width");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask1Width(fpGetMask1Width, obj, out pRetVal));
			return pRetVal;
		}
		public IXNEBEXImageEdit GetMask2()
		{
			if (fpGetMask2 == 0) fpGetMask2 = GetProc("TIMEMSK_GetMask2");
			System.IntPtr pRetVal;
			SC(IXNEBEXImageEditMask.GetMask2(fpGetMask2, obj, out pRetVal));
			IXNEBEXImageEdit retVal = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return retVal;
		}
		public int GetMask2Height()
		{
			if (fpGetMask2Height == 0) fpGetMask2Height = GetProc("TIMEMSK_GetMask2Height");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask2Height(fpGetMask2Height, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Only the second mask has size setters; the first mask exposes its height and width as
		/// read-only values.
		/// </summary>
		public void SetMask2Height(int newVal)
		{
			if (fpSetMask2Height == 0) fpSetMask2Height = GetProc("TIMEMSK_SetMask2Height");
			SC(IXNEBEXImageEditMask.SetMask2Height(fpSetMask2Height, obj, newVal));
			return;
		}
		public int GetMask2ImageMemory()
		{
			if (fpGetMask2ImageMemory == 0) fpGetMask2ImageMemory = GetProc("TIMEMSK_GetMask2ImageMemory");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask2ImageMemory(fpGetMask2ImageMemory, obj, out pRetVal));
			return pRetVal;
		}
		public int GetMask2ImageSizeInBytes()
		{
			if (fpGetMask2ImageSizeInBytes == 0) fpGetMask2ImageSizeInBytes = GetProc("TIMEMSK_GetMask2ImageSizeInBytes");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask2ImageSizeInBytes(fpGetMask2ImageSizeInBytes, obj, out pRetVal));
			return pRetVal;
		}
		public void SetMask2Width(int newVal)
		{
			if (fpSetMask2Width == 0) fpSetMask2Width = GetProc("TIMEMSK_SetMask2Width");
			SC(IXNEBEXImageEditMask.SetMask2Width(fpSetMask2Width, obj, newVal));
			return;
		}
		public int GetMask2Width()
		{
			if (fpGetMask2Width == 0) fpGetMask2Width = GetProc("TIMEMSK_GetMask2Width");
			int pRetVal;
			SC(IXNEBEXImageEditMask.GetMask2Width(fpGetMask2Width, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Each property wraps its Get and Set methods. Every getter first calls
		/// VerifyDllInitialized, while each setter calls its Set method directly.
		/// </summary>
		[Description("Should the image mask be loaded when reading a new file ")]
		public bool LoadMaskData{ get { VerifyDllInitialized(); return this.GetLoadMaskData(); } set { this.SetLoadMaskData(value); } }
		[Description("get the mask. Here we copy the maskdata into a new IXNEBEXImageEdit object. Modifying the returned mask has no effect on the mask of the image. ")]
		public IXNEBEXImageEdit Mask1{ get { VerifyDllInitialized(); return this.GetMask1(); } set { this.SetMask1(value); } }
		[Description("returns or sets the height of the second mask ")]
		public int Mask2Height{ get { VerifyDllInitialized(); return this.GetMask2Height(); } set { this.SetMask2Height(value); } }
		[Description("returns or sets the width of the second mask ")]
		public int Mask2Width{ get { VerifyDllInitialized(); return this.GetMask2Width(); } set { this.SetMask2Width(value); } }
		[Description("Is there a mask available ")]
		public bool HasMask1{ get { VerifyDllInitialized(); return this.GetHasMask1(); } }
		[Description("Is there a mask available ")]
		public bool HasMask2{ get { VerifyDllInitialized(); return this.GetHasMask2(); } }
		[Description("Returns the grayscale mask image data.  The returned Image data is the address of a global memory block allocated with the API function GlobalAlloc.  The mask of an image can be used to define a part ")]
		public int ImageMemory{ get { VerifyDllInitialized(); return this.GetImageMemory(); } }
		[Description("Returns the grayscale mask image size in bytes. ")]
		public int ImageSizeInBytes{ get { VerifyDllInitialized(); return this.GetImageSizeInBytes(); } }
		[Description("returns the height of the mask ")]
		public int Mask1Height{ get { VerifyDllInitialized(); return this.GetMask1Height(); } }
		[Description("returns the width of the mask ")]
		public int Mask1Width{ get { VerifyDllInitialized(); return this.GetMask1Width(); } }
		[Description("get the second mask ")]
		public IXNEBEXImageEdit Mask2{ get { VerifyDllInitialized(); return this.GetMask2(); } }
		[Description("Returns the grayscale mask image data Refer to GetImageMemory ")]
		public int Mask2ImageMemory{ get { VerifyDllInitialized(); return this.GetMask2ImageMemory(); } }
		[Description("returns the mask imagedata size of mask 2 ")]
		public int Mask2ImageSizeInBytes{ get { VerifyDllInitialized(); return this.GetMask2ImageSizeInBytes(); } }
		/// <summary>
		/// dOpacity is forwarded unchanged, with no range check on this side.
		/// </summary>
		public void ApplyTransparency(double dOpacity)
		{
			if (fpApplyTransparency == 0) fpApplyTransparency = GetProc("TIMEMSK_ApplyTransparency");
			SC(IXNEBEXImageEditMask.ApplyTransparency(fpApplyTransparency, obj, dOpacity));
			return;
		}
		public void Clear()
		{
			if (fpClear == 0) fpClear = GetProc("TIMEMSK_Clear");
			SC(IXNEBEXImageEditMask.Clear(fpClear, obj));
			return;
		}
		/// <summary>
		/// The color is passed as a plain int, without conversion.
		/// </summary>
		public void CreateEmptyMask(int color)
		{
			if (fpCreateEmptyMask == 0) fpCreateEmptyMask = GetProc("TIMEMSK_CreateEmptyMask");
			SC(IXNEBEXImageEditMask.CreateEmptyMask(fpCreateEmptyMask, obj, color));
			return;
		}
		public void CreateMaskFromTransparentColor(int col)
		{
			if (fpCreateMaskFromTransparentColor == 0) fpCreateMaskFromTransparentColor = GetProc("TIMEMSK_CreateMaskFromTransparentColor");
			SC(IXNEBEXImageEditMask.CreateMaskFromTransparentColor(fpCreateMaskFromTransparentColor, obj, col));
			return;
		}
		/// <summary>
		/// Address and byte count go to native code as 32-bit ints. No check is made here that the
		/// size matches the memory block.
		/// </summary>
		public void ImageMemoryAttach(int pBits, int lngMaskSizeInBytes)
		{
			if (fpImageMemoryAttach == 0) fpImageMemoryAttach = GetProc("TIMEMSK_ImageMemoryAttach");
			SC(IXNEBEXImageEditMask.ImageMemoryAttach(fpImageMemoryAttach, obj, pBits, lngMaskSizeInBytes));
			return;
		}
		/// <summary>
		/// Returns an int through the out value, in the same way as GetImageMemory.
		/// </summary>
		public int ImageMemoryCopy()
		{
			if (fpImageMemoryCopy == 0) fpImageMemoryCopy = GetProc("TIMEMSK_ImageMemoryCopy");
			int pRetVal;
			SC(IXNEBEXImageEditMask.ImageMemoryCopy(fpImageMemoryCopy, obj, out pRetVal));
			return pRetVal;
		}
		public int ImageMemoryDetach()
		{
			if (fpImageMemoryDetach == 0) fpImageMemoryDetach = GetProc("TIMEMSK_ImageMemoryDetach");
			int pRetVal;
			SC(IXNEBEXImageEditMask.ImageMemoryDetach(fpImageMemoryDetach, obj, out pRetVal));
			return pRetVal;
		}
		public void Invert()
		{
			if (fpInvert == 0) fpInvert = GetProc("TIMEMSK_Invert");
			SC(IXNEBEXImageEditMask.Invert(fpInvert, obj));
			return;
		}
		/// <summary>
		/// Same call shape as ImageMemoryAttach, applied to the second mask's memory.
		/// </summary>
		public void Mask2ImageMemoryAttach(int pBits, int lngMaskSizeInBytes)
		{
			if (fpMask2ImageMemoryAttach == 0) fpMask2ImageMemoryAttach = GetProc("TIMEMSK_Mask2ImageMemoryAttach");
			SC(IXNEBEXImageEditMask.Mask2ImageMemoryAttach(fpMask2ImageMemoryAttach, obj, pBits, lngMaskSizeInBytes));
			return;
		}
		public int Mask2ImageMemoryCopy()
		{
			if (fpMask2ImageMemoryCopy == 0) fpMask2ImageMemoryCopy = GetProc("TIMEMSK_Mask2ImageMemoryCopy");
			int pRetVal;
			SC(IXNEBEXImageEditMask.Mask2ImageMemoryCopy(fpMask2ImageMemoryCopy, obj, out pRetVal));
			return pRetVal;
		}
		public int Mask2ImageMemoryDetach()
		{
			if (fpMask2ImageMemoryDetach == 0) fpMask2ImageMemoryDetach = GetProc("TIMEMSK_Mask2ImageMemoryDetach");
			int pRetVal;
			SC(IXNEBEXImageEditMask.Mask2ImageMemoryDetach(fpMask2ImageMemoryDetach, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// The overlay image is converted with CTHBCSUtils.TOITHBImageEditSp, while position and
		/// opacity are passed unchanged.
		/// </summary>
		public void Overlay(IXNEBEXImageEdit ieMaskOverlay, int nPosX, int nPosY, double dOpacity)
		{
			if (fpOverlay == 0) fpOverlay = GetProc("TIMEMSK_Overlay");
			SC(IXNEBEXImageEditMask.Overlay(fpOverlay, obj, CTHBCSUtils.TOITHBImageEditSp(ieMaskOverlay), nPosX, nPosY, dOpacity));
			return;
		}
	}
	#endregion
}

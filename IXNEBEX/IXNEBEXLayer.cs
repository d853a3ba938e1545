/*
 * Wraps one native vector-layer object in a managed class and calls into an unmanaged library
 * through function addresses looked up at run time. The static constructor loads the library,
 * checks its file version and resolves the create, free and error entry points. If any of these
 * steps fails, the message is kept and every constructor rethrows it. Each instance holds one
 * native object pointer. Each wrapper method resolves its own entry point on first call, caches
 * the address in a static field shared by all instances, calls the native function and hands the
 * returned status to SC, which turns a nonzero code into an exception. Properties forward to the
 * Get and Set methods, and Dispose releases the native object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>
	/// Owns at most one native layer pointer in obj, while the static fields hold the module handle
	/// and the resolved function addresses shared by every instance.
	/// </summary>
	public class IXNEBEXLayer : IDisposable
	{
		/// <summary>
		/// File name passed to LoadLibrary in the static constructor and quoted in the load and
		/// lookup error messages.
		/// </summary>
		private static string strDll_TVECLAY_;

		/// <summary>
		/// Module handle from LoadLibrary, stored as an int; 0 means not loaded, or already
		/// released by FreeStaticResources.
		/// </summary>
		private static int hmod_;

		/// <summary>
		/// Becomes true only as the last step of a static constructor that got through every check
		/// without throwing.
		/// </summary>
		private static bool bIsDllInitialized_;

		/// <summary>
		/// Each fp field caches one native function address, and 0 means not yet resolved. The
		/// method that uses the address calls GetProc when the field is 0 and stores the result, so
		/// later calls skip the lookup. The create, free and error addresses are filled in by the
		/// static constructor instead.
		/// </summary>
		private static int fpCreateCTHBLayer;

		private static int fpFreeCTHBLayer;

		private static int fpGetError;

		private static int fpSetError;

		private static int fpAddIXNEBEXLayerEvents;

		private static int fpRemoveIXNEBEXLayerEvents;

		private static int fpGetAll;

		private static int fpGetAllByType;

		private static int fpGetBoundary;

		private static int fpSetCache;

		private static int fpGetCache;

		private static int fpGetCount;

		private static int fpSetDirectXRenderType;

		private static int fpGetDirectXRenderType;

		private static int fpGetInterfaceITHBObject;

		private static int fpSetIsDirty;

		private static int fpGetIsDirty;

		private static int fpSetLocateable;

		private static int fpGetLocateable;

		private static int fpSetMaxScale;

		private static int fpGetMaxScale;

		private static int fpGetMaxZoomFactor;

		private static int fpSetMaxZoomFactor;

		private static int fpGetMinScale;

		private static int fpSetMinScale;

		private static int fpSetMinZoomFactor;

		private static int fpGetMinZoomFactor;

		private static int fpGetName;

		private static int fpSetName;

		private static int fpSetOpacity;

		private static int fpGetOpacity;

		private static int fpGetRAMSize;

		private static int fpSetSealed;

		private static int fpGetSealed;

		private static int fpGetShowWhilePanning;

		private static int fpSetShowWhilePanning;

		private static int fpSetIXNEBEXView;

		private static int fpGetIXNEBEXView;

		private static int fpGetVideoRAMSize;

		private static int fpSetVisible;

		private static int fpGetVisible;

		private static int fpAddGeometry;

		private static int fpAddGeometryAndMatchStyles;

		private static int fpAddGeometryList;

		private static int fpAddGeometryListAndMatchStyles;

		private static int fpAddGeometryListCopy;

		private static int fpAddGeometryListCopyAndMatchStyles;

		private static int fpClearCache;

		private static int fpCopy;

		private static int fpDeleteGeometry;

		private static int fpDeleteGeometryList;

		private static int fpFreeRAM;

		private static int fpFreeVideoRAM;

		private static int fpRemoveAll;

		private static int fpSearchGeometryObjects;

		private static int fpSearchGeometryObjectsInRect;

		private static int fpSelect;

		private static int fpToStringVal;

		private static int fpToStringValShort;

		private static int fpUpdateBoundaryBox;

		/// <summary>
		/// Message of the exception that stopped the static constructor; empty means loading
		/// succeeded, and both instance constructors throw it otherwise.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Native layer object, IntPtr.Zero before creation and after Dispose; IsObjectCreated,
		/// IsStatusOk and GetError test it.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every import below binds to the same exported entry point and differs only in signature.
		/// The first argument is the function address resolved by GetProc, followed by the native
		/// object and that function's own parameters. Out parameters receive the values the wrapper
		/// methods return, and the Ansi CharSet governs the string passed by SetName.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBLayer(int fp);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBLayer(int fp, IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetAll(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetAllByType(int fp, IntPtr obj, ixnebexGeometryType gt, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetBoundary(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetCache(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetCache(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetCount(int fp, IntPtr obj, out int pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetDirectXRenderType(int fp, IntPtr obj, ixnebexDirectXRenderType newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetDirectXRenderType(int fp, IntPtr obj, out ixnebexDirectXRenderType pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetIsDirty(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetIsDirty(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetLocateable(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetLocateable(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetMaxScale(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMaxScale(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMaxZoomFactor(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetMaxZoomFactor(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMinScale(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetMinScale(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetMinZoomFactor(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetMinZoomFactor(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetName(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetName(int fp, IntPtr obj, string newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetOpacity(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetOpacity(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetRAMSize(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetSealed(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetSealed(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetShowWhilePanning(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetShowWhilePanning(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetIXNEBEXView(int fp, IntPtr obj, IntPtr newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetIXNEBEXView(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetVideoRAMSize(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetVisible(int fp, IntPtr obj, bool newVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetVisible(int fp, IntPtr obj, out bool pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometry(int fp, IntPtr obj, IntPtr geom);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometryAndMatchStyles(int fp, IntPtr obj, IntPtr geom);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometryList(int fp, IntPtr obj, IntPtr geomlist);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometryListAndMatchStyles(int fp, IntPtr obj, IntPtr geomlist);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometryListCopy(int fp, IntPtr obj, IntPtr geomlist);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int AddGeometryListCopyAndMatchStyles(int fp, IntPtr obj, IntPtr geomlist);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int ClearCache(int fp, IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int Copy(int fp, IntPtr obj, IntPtr spIXNEBEXVector, bool bCopyGeometry, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int DeleteGeometry(int fp, IntPtr obj, IntPtr geom, bool bNotify);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int DeleteGeometryList(int fp, IntPtr obj, IntPtr spgl, bool bNotify);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int FreeRAM(int fp, IntPtr obj, IntPtr rcWorld, bool bAll);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int FreeVideoRAM(int fp, IntPtr obj, IntPtr rcWorld, bool bAll);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int RemoveAll(int fp, IntPtr obj);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SearchGeometryObjects(int fp, IntPtr obj, IntPtr ptWorld, double dTolerance, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IntPtr gl);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SearchGeometryObjectsInRect(int fp, IntPtr obj, IntPtr rcSearchArea, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IntPtr gl);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int Select(int fp, IntPtr obj, bool bAddToExisting, out int pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int ToStringVal(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int ToStringValShort(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int UpdateBoundaryBox(int fp, IntPtr obj);

		/// <summary>
		/// Called by every property getter before its native call; throws a plain Exception when
		/// the static constructor did not finish successfully.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}

		private static bool IsDllInitialized
		{
			get
			{
				return bIsDllInitialized_;
			}
		}

		/// <summary>
		/// Only tests obj against IntPtr.Zero; a pointer handed to the IntPtr constructor counts as
		/// created without any check.
		/// </summary>
		private bool IsObjectCreated
		{
			get
			{
				return obj != IntPtr.Zero;
			}
		}

		/// <summary>
		/// True only when the module initialized and this instance still holds a native object;
		/// GetError reads the native error text only in that case.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}

		/// <summary>
		/// Always false, so the static constructor never resolves the two event entry points and
		/// their fields stay 0.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Runs before the type is first used. Every exception is caught inside, so a failed load
		/// does not surface as a type-initialization error. Instead it leaves bIsDllInitialized_
		/// false and the message in staticerror for the instance constructors to throw.
		/// </summary>
		static IXNEBEXLayer()
		{
			// All fp fields start at 0 so that each wrapper method resolves its address on first
			// use.
			strDll_TVECLAY_ = "TVecAP50.dll";
			hmod_ = 0;
			bIsDllInitialized_ = false;
			fpCreateCTHBLayer = 0;
			fpFreeCTHBLayer = 0;
			fpGetError = 0;
			fpSetError = 0;
			fpAddIXNEBEXLayerEvents = 0;
			fpRemoveIXNEBEXLayerEvents = 0;
			fpGetAll = 0;
			fpGetAllByType = 0;
			fpGetBoundary = 0;
			fpSetCache = 0;
			fpGetCache = 0;
			fpGetCount = 0;
			fpSetDirectXRenderType = 0;
			fpGetDirectXRenderType = 0;
			fpGetInterfaceITHBObject = 0;
			fpSetIsDirty = 0;
			fpGetIsDirty = 0;
			fpSetLocateable = 0;
			fpGetLocateable = 0;
			fpSetMaxScale = 0;
			fpGetMaxScale = 0;
			fpGetMaxZoomFactor = 0;
			fpSetMaxZoomFactor = 0;
			fpGetMinScale = 0;
			fpSetMinScale = 0;
			fpSetMinZoomFactor = 0;
			fpGetMinZoomFactor = 0;
			fpGetName = 0;
			fpSetName = 0;
			fpSetOpacity = 0;
			fpGetOpacity = 0;
			fpGetRAMSize = 0;
			fpSetSealed = 0;
			fpGetSealed = 0;
			fpGetShowWhilePanning = 0;
			fpSetShowWhilePanning = 0;
			fpSetIXNEBEXView = 0;
			fpGetIXNEBEXView = 0;
			fpGetVideoRAMSize = 0;
			fpSetVisible = 0;
			fpGetVisible = 0;
			fpAddGeometry = 0;
			fpAddGeometryAndMatchStyles = 0;
			fpAddGeometryList = 0;
			fpAddGeometryListAndMatchStyles = 0;
			fpAddGeometryListCopy = 0;
			fpAddGeometryListCopyAndMatchStyles = 0;
			fpClearCache = 0;
			fpCopy = 0;
			fpDeleteGeometry = 0;
			fpDeleteGeometryList = 0;
			fpFreeRAM = 0;
			fpFreeVideoRAM = 0;
			fpRemoveAll = 0;
			fpSearchGeometryObjects = 0;
			fpSearchGeometryObjectsInRect = 0;
			fpSelect = 0;
			fpToStringVal = 0;
			fpToStringValShort = 0;
			fpUpdateBoundaryBox = 0;
			staticerror = "";
			try
			{
				// A handle of 0 means the library could not be loaded, and the message names the
				// file that was requested.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECLAY_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXLayerException("Dll '" + strDll_TVECLAY_ + "' not found!");
				}
				// The version is read from the path of the module actually loaded rather than from
				// the bare file name.
				string moduleFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string value = "5.0.3.";
				// GetVersionInfo throws for a missing file, and a null FileVersion makes the
				// StartsWith call throw. Both cases end up in the catch below, just like the
				// explicit throws.
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(moduleFileName);
				if (versionInfo == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + moduleFileName + "'!");
				}
				if (!versionInfo.FileVersion.StartsWith(value))
				{
					throw new Exception("Require version '" + value + "' of dll '" + moduleFileName + "'!");
				}
				// These four lookups run eagerly, so a library missing any of them fails
				// initialization as a whole. All other entry points are resolved lazily, and a
				// missing one only throws when its method is called.
				fpCreateCTHBLayer = GetProc("TVECLAY_CreateCTHBLayer");
				fpFreeCTHBLayer = GetProc("TVECLAY_FreeCTHBLayer");
				fpGetError = GetProc("TVECLAY_GetError");
				fpSetError = GetProc("TVECLAY_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXLayerEvents = GetProc("TVECLAY_AddIXNEBEXLayerEvents");
					fpRemoveIXNEBEXLayerEvents = GetProc("TVECLAY_RemoveIXNEBEXLayerEvents");
				}
				// Reached only when loading, the version check and the four lookups have all
				// succeeded.
				bIsDllInitialized_ = true;
			}
			catch (Exception ex)
			{
				// The exception is swallowed here and rethrown by each constructor. hmod_ keeps
				// any handle already obtained, so FreeStaticResources can still release it.
				staticerror = ex.Message;
			}
		}

		/// <summary>
		/// Looks up an export by name in hmod_. When the address is 0 it throws
		/// IXNEBEXLayerException naming the function, the library and the last Win32 error;
		/// otherwise it returns the address for the caller to cache.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int procAddress = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			bool flag = procAddress == 0;
			if (flag)
			{
				throw new IXNEBEXLayerException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECLAY_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return procAddress;
		}

		/// <summary>
		/// Releases the module handle and zeroes hmod_, so a second call does nothing. The cached
		/// fp fields, bIsDllInitialized_ and staticerror are left unchanged.
		/// </summary>
		public static void FreeStaticResources()
		{
			bool flag = hmod_ != 0;
			if (flag)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}

		/// <summary>
		/// Creates a fresh native layer owned by this wrapper. The stored load message is thrown
		/// first, so CreateCTHBLayer is reached only after a successful static constructor.
		/// </summary>
		public IXNEBEXLayer()
		{
			bool flag = staticerror != "";
			if (flag)
			{
				throw new Exception(staticerror);
			}
			// The returned pointer is not checked here. A zero result leaves IsObjectCreated
			// false, and GetError then returns its fixed text instead of reading native state.
			obj = CreateCTHBLayer(fpCreateCTHBLayer);
			InitInt();
		}

		/// <summary>
		/// Wraps an existing native pointer instead of creating one. Dispose frees whatever pointer
		/// is held, so this wrapper takes over releasing it.
		/// </summary>
		public IXNEBEXLayer(IntPtr obj)
		{
			bool flag = staticerror != "";
			if (flag)
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
			InitInt();
		}

		/// <summary>
		/// Empty; both constructors call it as their last step.
		/// </summary>
		private void InitInt()
		{
		}

		/// <summary>
		/// Frees the native layer and zeroes obj, so a repeated Dispose does nothing. The status
		/// returned by FreeCTHBLayer is ignored, and methods called afterwards pass IntPtr.Zero to
		/// the native functions.
		/// </summary>
		public void Dispose()
		{
			bool flag = obj != IntPtr.Zero;
			if (flag)
			{
				FreeCTHBLayer(fpFreeCTHBLayer, obj);
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Turns a native status code into an exception and returns normally only when the code is
		/// 0.
		/// </summary>
		public void SC(int hr)
		{
			bool flag = hr != 0;
			if (flag)
			{
				// Marshal.ThrowExceptionForHR throws only for failure codes, i.e. negative
				// HRESULTs, and maps known ones to matching .NET exceptions; for example,
				// 0x80070057 becomes ArgumentException. For a nonzero success code such as 1 it
				// returns without throwing.
				Marshal.ThrowExceptionForHR(hr);
				// Reached for positive nonzero codes, so that case raises an exception carrying
				// the native error text rather than an HRESULT mapping.
				throw new IXNEBEXLayerException(GetError());
			}
		}

		/// <summary>
		/// Copies the last native error message for this layer into a fixed buffer. When the module
		/// is not initialized or the object is gone, it returns a fixed message without calling
		/// native code.
		/// </summary>
		public string GetError()
		{
			bool isStatusOk = IsStatusOk;
			string result;
			if (isStatusOk)
			{
				// 1024 bytes is all the space offered to the native function, and the status
				// returned by the GetError call is not checked.
				byte[] array = new byte[1024];
				GetError(fpGetError, obj, array);
				// Decodes the whole buffer with the system ANSI code page, so unused bytes remain
				// as trailing '\0' characters. For example, a 12-byte single-byte message comes
				// back as 12 characters followed by 1012 NULs.
				string @string = Encoding.Default.GetString(array);
				result = @string;
			}
			else
			{
				result = "Error occured after disposing!";
			}
			return result;
		}

		/// <summary>
		/// Hands out the raw native pointer while the wrapper still frees it on Dispose; the value
		/// becomes IntPtr.Zero after that.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>
		/// Reports the full name of the assembly that contains this class, including its version,
		/// culture and public key token.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return GetType().Assembly.FullName;
			}
		}

		/// <summary>
		/// Pattern shared by every wrapper method below: resolve the address into its fp field when
		/// that is 0, call the native function with obj, pass the status to SC, and convert any out
		/// pointer only after SC has returned. Here the out pointer is turned into a geometry list
		/// by CTHBCSUtils.TOITHBGeometryList.
		/// </summary>
		public IXNEBEXGeometryList GetAll()
		{
			bool flag = fpGetAll == 0;
			if (flag)
			{
				fpGetAll = GetProc("TVECLAY_GetAll");
			}
			IntPtr intPtr;
			SC(GetAll(fpGetAll, obj, out intPtr));
			IXNEBEXGeometryList result = CTHBCSUtils.TOITHBGeometryList(intPtr);
			return result;
		}

		/// <summary>
		/// Same flow as GetAll, but gt is passed to native code as its enum value to filter the
		/// result.
		/// </summary>
		public IXNEBEXGeometryList GetAllByType(ixnebexGeometryType gt)
		{
			bool flag = fpGetAllByType == 0;
			if (flag)
			{
				fpGetAllByType = GetProc("TVECLAY_GetAllByType");
			}
			IntPtr intPtr;
			SC(GetAllByType(fpGetAllByType, obj, gt, out intPtr));
			IXNEBEXGeometryList result = CTHBCSUtils.TOITHBGeometryList(intPtr);
			return result;
		}

		/// <summary>
		/// Once SC has accepted the status, the native out pointer becomes a managed rectangle
		/// through CTHBCSUtils.CRectdToIXNEBEXRectd.
		/// </summary>
		public IXNEBEXRectd GetBoundary()
		{
			bool flag = fpGetBoundary == 0;
			if (flag)
			{
				fpGetBoundary = GetProc("TVECLAY_GetBoundary");
			}
			IntPtr intPtr;
			SC(GetBoundary(fpGetBoundary, obj, out intPtr));
			IXNEBEXRectd result = CTHBCSUtils.CRectdToIXNEBEXRectd(intPtr);
			return result;
		}

		/// <summary>
		/// Setters follow the same lazy-lookup pattern but return nothing, so their only result is
		/// whether SC throws.
		/// </summary>
		public void SetCache(bool newVal)
		{
			bool flag = fpSetCache == 0;
			if (flag)
			{
				fpSetCache = GetProc("TVECLAY_SetCache");
			}
			SC(SetCache(fpSetCache, obj, newVal));
		}

		/// <summary>
		/// Scalar getters like this one receive the value directly through the out parameter, so no
		/// pointer conversion is needed; the value is returned only when the status was 0.
		/// </summary>
		public bool GetCache()
		{
			bool flag = fpGetCache == 0;
			if (flag)
			{
				fpGetCache = GetProc("TVECLAY_GetCache");
			}
			bool result;
			SC(GetCache(fpGetCache, obj, out result));
			return result;
		}

		public int GetCount()
		{
			bool flag = fpGetCount == 0;
			if (flag)
			{
				fpGetCount = GetProc("TVECLAY_GetCount");
			}
			int result;
			SC(GetCount(fpGetCount, obj, out result));
			return result;
		}

		public void SetDirectXRenderType(ixnebexDirectXRenderType newVal)
		{
			bool flag = fpSetDirectXRenderType == 0;
			if (flag)
			{
				fpSetDirectXRenderType = GetProc("TVECLAY_SetDirectXRenderType");
			}
			SC(SetDirectXRenderType(fpSetDirectXRenderType, obj, newVal));
		}

		public ixnebexDirectXRenderType GetDirectXRenderType()
		{
			bool flag = fpGetDirectXRenderType == 0;
			if (flag)
			{
				fpGetDirectXRenderType = GetProc("TVECLAY_GetDirectXRenderType");
			}
			ixnebexDirectXRenderType result;
			SC(GetDirectXRenderType(fpGetDirectXRenderType, obj, out result));
			return result;
		}

		public IXNEBEXObject GetInterfaceITHBObject()
		{
			bool flag = fpGetInterfaceITHBObject == 0;
			if (flag)
			{
				fpGetInterfaceITHBObject = GetProc("TVECLAY_GetInterfaceITHBObject");
			}
			IntPtr intPtr;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out intPtr));
			IXNEBEXObject result = CTHBCSUtils.TOITHBObject(intPtr);
			return result;
		}

		public void SetIsDirty(bool newVal)
		{
			bool flag = fpSetIsDirty == 0;
			if (flag)
			{
				fpSetIsDirty = GetProc("TVECLAY_SetIsDirty");
			}
			SC(SetIsDirty(fpSetIsDirty, obj, newVal));
		}

		public bool GetIsDirty()
		{
			bool flag = fpGetIsDirty == 0;
			if (flag)
			{
				fpGetIsDirty = GetProc("TVECLAY_GetIsDirty");
			}
			bool result;
			SC(GetIsDirty(fpGetIsDirty, obj, out result));
			return result;
		}

		public void SetLocateable(bool newVal)
		{
			bool flag = fpSetLocateable == 0;
			if (flag)
			{
				fpSetLocateable = GetProc("TVECLAY_SetLocateable");
			}
			SC(SetLocateable(fpSetLocateable, obj, newVal));
		}

		public bool GetLocateable()
		{
			bool flag = fpGetLocateable == 0;
			if (flag)
			{
				fpGetLocateable = GetProc("TVECLAY_GetLocateable");
			}
			bool result;
			SC(GetLocateable(fpGetLocateable, obj, out result));
			return result;
		}

		public void SetMaxScale(double newVal)
		{
			bool flag = fpSetMaxScale == 0;
			if (flag)
			{
				fpSetMaxScale = GetProc("TVECLAY_SetMaxScale");
			}
			SC(SetMaxScale(fpSetMaxScale, obj, newVal));
		}

		public double GetMaxScale()
		{
			bool flag = fpGetMaxScale == 0;
			if (flag)
			{
				fpGetMaxScale = GetProc("TVECLAY_GetMaxScale");
			}
			double result;
			SC(GetMaxScale(fpGetMaxScale, obj, out result));
			return result;
		}

		public double GetMaxZoomFactor()
		{
			bool flag = fpGetMaxZoomFactor == 0;
			if (flag)
			{
				fpGetMaxZoomFactor = GetProc("TVECLAY_GetMaxZoomFactor");
			}
			double result;
			SC(GetMaxZoomFactor(fpGetMaxZoomFactor, obj, out result));
			return result;
		}

		public void SetMaxZoomFactor(double newVal)
		{
			bool flag = fpSetMaxZoomFactor == 0;
			if (flag)
			{
				fpSetMaxZoomFactor = GetProc("TVECLAY_SetMaxZoomFactor");
			}
			SC(SetMaxZoomFactor(fpSetMaxZoomFactor, obj, newVal));
		}

		public double GetMinScale()
		{
			bool flag = fpGetMinScale == 0;
			if (flag)
			{
				fpGetMinScale = GetProc("TVECLAY_GetMinScale");
			}
			double result;
			SC(GetMinScale(fpGetMinScale, obj, out result));
			return result;
		}

		public void SetMinScale(double newVal)
		{
			bool flag = fpSetMinScale == 0;
			if (flag)
			{
				fpSetMinScale = GetProc("TVECLAY_SetMinScale");
			}
			SC(SetMinScale(fpSetMinScale, obj, newVal));
		}

		public void SetMinZoomFactor(double newVal)
		{
			bool flag = fpSetMinZoomFactor == 0;
			if (flag)
			{
				fpSetMinZoomFactor = GetProc("TVECLAY_SetMinZoomFactor");
			}
			SC(SetMinZoomFactor(fpSetMinZoomFactor, obj, newVal));
		}

		public double GetMinZoomFactor()
		{
			bool flag = fpGetMinZoomFactor == 0;
			if (flag)
			{
				fpGetMinZoomFactor = GetProc("TVECLAY_GetMinZoomFactor");
			}
			double result;
			SC(GetMinZoomFactor(fpGetMinZoomFactor, obj, out result));
			return result;
		}

		/// <summary>
		/// The name comes back as a native string pointer and is turned into a managed string by
		/// IXNEBEXDllHelpers.CreateString.
		/// </summary>
		public string GetName()
		{
			bool flag = fpGetName == 0;
			if (flag)
			{
				fpGetName = GetProc("TVECLAY_GetName");
			}
			IntPtr intPtr;
			SC(GetName(fpGetName, obj, out intPtr));
			string result = IXNEBEXDllHelpers.CreateString(intPtr);
			return result;
		}

		/// <summary>
		/// newVal is marshaled as an ANSI string, so characters outside the system code page may
		/// not survive the conversion.
		/// </summary>
		public void SetName(string newVal)
		{
			bool flag = fpSetName == 0;
			if (flag)
			{
				fpSetName = GetProc("TVECLAY_SetName");
			}
			SC(SetName(fpSetName, obj, newVal));
		}

		public void SetOpacity(double newVal)
		{
			bool flag = fpSetOpacity == 0;
			if (flag)
			{
				fpSetOpacity = GetProc("TVECLAY_SetOpacity");
			}
			SC(SetOpacity(fpSetOpacity, obj, newVal));
		}

		public double GetOpacity()
		{
			bool flag = fpGetOpacity == 0;
			if (flag)
			{
				fpGetOpacity = GetProc("TVECLAY_GetOpacity");
			}
			double result;
			SC(GetOpacity(fpGetOpacity, obj, out result));
			return result;
		}

		public double GetRAMSize()
		{
			bool flag = fpGetRAMSize == 0;
			if (flag)
			{
				fpGetRAMSize = GetProc("TVECLAY_GetRAMSize");
			}
			double result;
			SC(GetRAMSize(fpGetRAMSize, obj, out result));
			return result;
		}

		public void SetSealed(bool newVal)
		{
			bool flag = fpSetSealed == 0;
			if (flag)
			{
				fpSetSealed = GetProc("TVECLAY_SetSealed");
			}
			SC(SetSealed(fpSetSealed, obj, newVal));
		}

		public bool GetSealed()
		{
			bool flag = fpGetSealed == 0;
			if (flag)
			{
				fpGetSealed = GetProc("TVECLAY_GetSealed");
			}
			bool result;
			SC(GetSealed(fpGetSealed, obj, out result));
			return result;
		}

		public bool GetShowWhilePanning()
		{
			bool flag = fpGetShowWhilePanning == 0;
			if (flag)
			{
				fpGetShowWhilePanning = GetProc("TVECLAY_GetShowWhilePanning");
			}
			bool result;
			SC(GetShowWhilePanning(fpGetShowWhilePanning, obj, out result));
			return result;
		}

		public void SetShowWhilePanning(bool newVal)
		{
			bool flag = fpSetShowWhilePanning == 0;
			if (flag)
			{
				fpSetShowWhilePanning = GetProc("TVECLAY_SetShowWhilePanning");
			}
			SC(SetShowWhilePanning(fpSetShowWhilePanning, obj, newVal));
		}

		/// <summary>
		/// The managed view is converted to a native pointer by CTHBCSUtils.TOITHBViewSp before the
		/// call.
		/// </summary>
		public void SetIXNEBEXView(IXNEBEXView newVal)
		{
			bool flag = fpSetIXNEBEXView == 0;
			if (flag)
			{
				fpSetIXNEBEXView = GetProc("TVECLAY_SetIXNEBEXView");
			}
			SC(SetIXNEBEXView(fpSetIXNEBEXView, obj, CTHBCSUtils.TOITHBViewSp(newVal)));
		}

		/// <summary>
		/// The returned view pointer is wrapped by CTHBCSUtils.TOITHBView only after the status
		/// check.
		/// </summary>
		public IXNEBEXView GetIXNEBEXView()
		{
			bool flag = fpGetIXNEBEXView == 0;
			if (flag)
			{
				fpGetIXNEBEXView = GetProc("TVECLAY_GetIXNEBEXView");
			}
			IntPtr intPtr;
			SC(GetIXNEBEXView(fpGetIXNEBEXView, obj, out intPtr));
			IXNEBEXView result = CTHBCSUtils.TOITHBView(intPtr);
			return result;
		}

		public double GetVideoRAMSize()
		{
			bool flag = fpGetVideoRAMSize == 0;
			if (flag)
			{
				fpGetVideoRAMSize = GetProc("TVECLAY_GetVideoRAMSize");
			}
			double result;
			SC(GetVideoRAMSize(fpGetVideoRAMSize, obj, out result));
			return result;
		}

		public void SetVisible(bool newVal)
		{
			bool flag = fpSetVisible == 0;
			if (flag)
			{
				fpSetVisible = GetProc("TVECLAY_SetVisible");
			}
			SC(SetVisible(fpSetVisible, obj, newVal));
		}

		public bool GetVisible()
		{
			bool flag = fpGetVisible == 0;
			if (flag)
			{
				fpGetVisible = GetProc("TVECLAY_GetVisible");
			}
			bool result;
			SC(GetVisible(fpGetVisible, obj, out result));
			return result;
		}

		/// <summary>
		/// Each property getter first calls VerifyDllInitialized and then the matching Get method,
		/// while the setter calls the Set method directly without that check.
		/// </summary>
		[Description("enable the internal geometry cache ")]
		public bool Cache
		{
			get
			{
				VerifyDllInitialized();
				return GetCache();
			}
			set
			{
				SetCache(value);
			}
		}

		[Description("flags to affect directx rendering ")]
		public ixnebexDirectXRenderType DirectXRenderType
		{
			get
			{
				VerifyDllInitialized();
				return GetDirectXRenderType();
			}
			set
			{
				SetDirectXRenderType(value);
			}
		}

		[Description("flag the layer as modified ")]
		public bool IsDirty
		{
			get
			{
				VerifyDllInitialized();
				return GetIsDirty();
			}
			set
			{
				SetIsDirty(value);
			}
		}

		[Description("returns or sets if mouse interaction with  geometry objects on this layer is allowed. Mouse interaction means selectability and highlightability. ")]
		public bool Locateable
		{
			get
			{
				VerifyDllInitialized();
				return GetLocateable();
			}
			set
			{
				SetLocateable(value);
			}
		}

		[Description("{partOf:GetMinScale} ")]
		public double MaxScale
		{
			get
			{
				VerifyDllInitialized();
				return GetMaxScale();
			}
			set
			{
				SetMaxScale(value);
			}
		}

		[Description("{partOf:GetMinZoomFactor} ")]
		public double MaxZoomFactor
		{
			get
			{
				VerifyDllInitialized();
				return GetMaxZoomFactor();
			}
			set
			{
				SetMaxZoomFactor(value);
			}
		}

		[Description("scale range where this layer is visible or -1 Same as Min MaxZoomFactor but more common in case of geodata. Attention: values get internally sorted to ensure  that min is the smaller and max is the la")]
		public double MinScale
		{
			get
			{
				VerifyDllInitialized();
				return GetMinScale();
			}
			set
			{
				SetMinScale(value);
			}
		}

		[Description("zoom range where this layer is visible or -1 Attention: values get internally sorted to ensure  that min is the smaller and max is the larger value ")]
		public double MinZoomFactor
		{
			get
			{
				VerifyDllInitialized();
				return GetMinZoomFactor();
			}
			set
			{
				SetMinZoomFactor(value);
			}
		}

		[Description("returns or sets the name of the layer ")]
		public string Name
		{
			get
			{
				VerifyDllInitialized();
				return GetName();
			}
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		/// The double is forwarded unchanged with no managed-side range check, so keeping it inside
		/// the range the description gives is left to the caller.
		/// </summary>
		[Description("Opacity defines how transparent the layer will be drawn. This setting will just be in use when drawing in DirectX mode. Opacity ranges from 0 to 100 percent.  Where 0 means invisible and 100 means com")]
		public double Opacity
		{
			get
			{
				VerifyDllInitialized();
				return GetOpacity();
			}
			set
			{
				SetOpacity(value);
			}
		}

		[Description("flag to set the layer to sealed. A sealed layer is a layer which conten t will not change any more. If you are sure that a vector layer will not change its content any more you can flag it as sealed. ")]
		public bool Sealed
		{
			get
			{
				VerifyDllInitialized();
				return GetSealed();
			}
			set
			{
				SetSealed(value);
			}
		}

		[Description("allows you to hide layers while panning with the mouse ")]
		public bool ShowWhilePanning
		{
			get
			{
				VerifyDllInitialized();
				return GetShowWhilePanning();
			}
			set
			{
				SetShowWhilePanning(value);
			}
		}

		[Description("Some functions can use the IXNEBEXView interface to interact  with the IXNEBEXView object  ")]
		public IXNEBEXView IXNEBEXView
		{
			get
			{
				VerifyDllInitialized();
				return GetIXNEBEXView();
			}
			set
			{
				SetIXNEBEXView(value);
			}
		}

		[Description("is this layer visible ")]
		public bool Visible
		{
			get
			{
				VerifyDllInitialized();
				return GetVisible();
			}
			set
			{
				SetVisible(value);
			}
		}

		/// <summary>
		/// From here on the properties are read-only, and each getter calls VerifyDllInitialized
		/// before its Get method.
		/// </summary>
		[Description("Returns a list of all contained geometry objects ")]
		public IXNEBEXGeometryList All
		{
			get
			{
				VerifyDllInitialized();
				return GetAll();
			}
		}

		[Description("returns the rectangle that encloses this world ")]
		public IXNEBEXRectd Boundary
		{
			get
			{
				VerifyDllInitialized();
				return GetBoundary();
			}
		}

		/// <summary>
		/// Nothing is cached on the managed side, so every read makes a native call and reflects
		/// the layer's current contents.
		/// </summary>
		[Description("Returns the number of geometry objects stored in this layer ")]
		public int Count
		{
			get
			{
				VerifyDllInitialized();
				return GetCount();
			}
		}

		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{
				VerifyDllInitialized();
				return GetInterfaceITHBObject();
			}
		}

		[Description("returns the size of the allocated RAM in MB 	 ")]
		public double RAMSize
		{
			get
			{
				VerifyDllInitialized();
				return GetRAMSize();
			}
		}

		[Description("returns the size of the allocated Video RAM in MB 	 ")]
		public double VideoRAMSize
		{
			get
			{
				VerifyDllInitialized();
				return GetVideoRAMSize();
			}
		}

		/// <summary>
		/// The geometry is converted to a native pointer by CTHBCSUtils.TOITHBGeometrySp.
		/// AddGeometryAndMatchStyles below follows the same path with its own entry point.
		/// </summary>
		public void AddGeometry(IXNEBEXGeometry geom)
		{
			bool flag = fpAddGeometry == 0;
			if (flag)
			{
				fpAddGeometry = GetProc("TVECLAY_AddGeometry");
			}
			SC(AddGeometry(fpAddGeometry, obj, CTHBCSUtils.TOITHBGeometrySp(geom)));
		}

		public void AddGeometryAndMatchStyles(IXNEBEXGeometry geom)
		{
			bool flag = fpAddGeometryAndMatchStyles == 0;
			if (flag)
			{
				fpAddGeometryAndMatchStyles = GetProc("TVECLAY_AddGeometryAndMatchStyles");
			}
			SC(AddGeometryAndMatchStyles(fpAddGeometryAndMatchStyles, obj, CTHBCSUtils.TOITHBGeometrySp(geom)));
		}

		/// <summary>
		/// The four list variants differ only in the entry point they call, and all of them convert
		/// the managed list with CTHBCSUtils.TOITHBGeometryListSp.
		/// </summary>
		public void AddGeometryList(IXNEBEXGeometryList geomlist)
		{
			bool flag = fpAddGeometryList == 0;
			if (flag)
			{
				fpAddGeometryList = GetProc("TVECLAY_AddGeometryList");
			}
			SC(AddGeometryList(fpAddGeometryList, obj, CTHBCSUtils.TOITHBGeometryListSp(geomlist)));
		}

		public void AddGeometryListAndMatchStyles(IXNEBEXGeometryList geomlist)
		{
			bool flag = fpAddGeometryListAndMatchStyles == 0;
			if (flag)
			{
				fpAddGeometryListAndMatchStyles = GetProc("TVECLAY_AddGeometryListAndMatchStyles");
			}
			SC(AddGeometryListAndMatchStyles(fpAddGeometryListAndMatchStyles, obj, CTHBCSUtils.TOITHBGeometryListSp(geomlist)));
		}

		public void AddGeometryListCopy(IXNEBEXGeometryList geomlist)
		{
			bool flag = fpAddGeometryListCopy == 0;
			if (flag)
			{
				fpAddGeometryListCopy = GetProc("TVECLAY_AddGeometryListCopy");
			}
			SC(AddGeometryListCopy(fpAddGeometryListCopy, obj, CTHBCSUtils.TOITHBGeometryListSp(geomlist)));
		}

		public void AddGeometryListCopyAndMatchStyles(IXNEBEXGeometryList geomlist)
		{
			bool flag = fpAddGeometryListCopyAndMatchStyles == 0;
			if (flag)
			{
				fpAddGeometryListCopyAndMatchStyles = GetProc("TVECLAY_AddGeometryListCopyAndMatchStyles");
			}
			SC(AddGeometryListCopyAndMatchStyles(fpAddGeometryListCopyAndMatchStyles, obj, CTHBCSUtils.TOITHBGeometryListSp(geomlist)));
		}

		/// <summary>
		/// Takes no arguments beyond the layer itself, so the native status is the only result.
		/// </summary>
		public void ClearCache()
		{
			bool flag = fpClearCache == 0;
			if (flag)
			{
				fpClearCache = GetProc("TVECLAY_ClearCache");
			}
			SC(ClearCache(fpClearCache, obj));
		}

		/// <summary>
		/// Passes the converted vector and bCopyGeometry to the native copy. The returned pointer
		/// is wrapped as a new layer through CTHBCSUtils.TOITHBLayer once SC accepts the status.
		/// </summary>
		public IXNEBEXLayer Copy(IXNEBEXVector spIXNEBEXVector, bool bCopyGeometry)
		{
			bool flag = fpCopy == 0;
			if (flag)
			{
				fpCopy = GetProc("TVECLAY_Copy");
			}
			IntPtr intPtr;
			SC(Copy(fpCopy, obj, CTHBCSUtils.TOITHBVectorSp(spIXNEBEXVector), bCopyGeometry, out intPtr));
			IXNEBEXLayer result = CTHBCSUtils.TOITHBLayer(intPtr);
			return result;
		}

		/// <summary>
		/// bNotify is passed through unchanged, and the geometry is converted the same way as in
		/// AddGeometry.
		/// </summary>
		public void DeleteGeometry(IXNEBEXGeometry geom, bool bNotify)
		{
			bool flag = fpDeleteGeometry == 0;
			if (flag)
			{
				fpDeleteGeometry = GetProc("TVECLAY_DeleteGeometry");
			}
			SC(DeleteGeometry(fpDeleteGeometry, obj, CTHBCSUtils.TOITHBGeometrySp(geom), bNotify));
		}

		public void DeleteGeometryList(IXNEBEXGeometryList spgl, bool bNotify)
		{
			bool flag = fpDeleteGeometryList == 0;
			if (flag)
			{
				fpDeleteGeometryList = GetProc("TVECLAY_DeleteGeometryList");
			}
			SC(DeleteGeometryList(fpDeleteGeometryList, obj, CTHBCSUtils.TOITHBGeometryListSp(spgl), bNotify));
		}

		/// <summary>
		/// The managed rectangle is converted with CTHBCSUtils.IXNEBEXRectdToCRectd and passed
		/// together with bAll; FreeVideoRAM below has the same shape.
		/// </summary>
		public void FreeRAM(IXNEBEXRectd rcWorld, bool bAll)
		{
			bool flag = fpFreeRAM == 0;
			if (flag)
			{
				fpFreeRAM = GetProc("TVECLAY_FreeRAM");
			}
			SC(FreeRAM(fpFreeRAM, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld), bAll));
		}

		public void FreeVideoRAM(IXNEBEXRectd rcWorld, bool bAll)
		{
			bool flag = fpFreeVideoRAM == 0;
			if (flag)
			{
				fpFreeVideoRAM = GetProc("TVECLAY_FreeVideoRAM");
			}
			SC(FreeVideoRAM(fpFreeVideoRAM, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld), bAll));
		}

		public void RemoveAll()
		{
			bool flag = fpRemoveAll == 0;
			if (flag)
			{
				fpRemoveAll = GetProc("TVECLAY_RemoveAll");
			}
			SC(RemoveAll(fpRemoveAll, obj));
		}

		/// <summary>
		/// Every search option is passed through unchanged. The caller supplies gl, and the method
		/// returns nothing beyond the status that SC checks.
		/// </summary>
		public void SearchGeometryObjects(IXNEBEXPointd ptWorld, double dTolerance, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IXNEBEXGeometryList gl)
		{
			bool flag = fpSearchGeometryObjects == 0;
			if (flag)
			{
				fpSearchGeometryObjects = GetProc("TVECLAY_SearchGeometryObjects");
			}
			SC(SearchGeometryObjects(fpSearchGeometryObjects, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorld), dTolerance, bJustLocateable, bJustVisible, dZoomFactor, dScale, nMaxGeometryObjects, CTHBCSUtils.TOITHBGeometryListSp(gl)));
		}

		/// <summary>
		/// Same as SearchGeometryObjects, with a search rectangle in place of a point and
		/// tolerance.
		/// </summary>
		public void SearchGeometryObjectsInRect(IXNEBEXRectd rcSearchArea, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IXNEBEXGeometryList gl)
		{
			bool flag = fpSearchGeometryObjectsInRect == 0;
			if (flag)
			{
				fpSearchGeometryObjectsInRect = GetProc("TVECLAY_SearchGeometryObjectsInRect");
			}
			SC(SearchGeometryObjectsInRect(fpSearchGeometryObjectsInRect, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcSearchArea), bJustLocateable, bJustVisible, dZoomFactor, dScale, nMaxGeometryObjects, CTHBCSUtils.TOITHBGeometryListSp(gl)));
		}

		/// <summary>
		/// The integer written by the native call is returned as it is once SC accepts the status.
		/// </summary>
		public int Select(bool bAddToExisting)
		{
			bool flag = fpSelect == 0;
			if (flag)
			{
				fpSelect = GetProc("TVECLAY_Select");
			}
			int result;
			SC(Select(fpSelect, obj, bAddToExisting, out result));
			return result;
		}

		/// <summary>
		/// Both string methods convert the returned native pointer with
		/// IXNEBEXDllHelpers.CreateString after the status check.
		/// </summary>
		public string ToStringVal()
		{
			bool flag = fpToStringVal == 0;
			if (flag)
			{
				fpToStringVal = GetProc("TVECLAY_ToStringVal");
			}
			IntPtr intPtr;
			SC(ToStringVal(fpToStringVal, obj, out intPtr));
			string result = IXNEBEXDllHelpers.CreateString(intPtr);
			return result;
		}

		public string ToStringValShort()
		{
			bool flag = fpToStringValShort == 0;
			if (flag)
			{
				fpToStringValShort = GetProc("TVECLAY_ToStringValShort");
			}
			IntPtr intPtr;
			SC(ToStringValShort(fpToStringValShort, obj, out intPtr));
			string result = IXNEBEXDllHelpers.CreateString(intPtr);
			return result;
		}

		/// <summary>
		/// Takes no arguments beyond the layer itself, and a nonzero status is raised through SC
		/// like every other call.
		/// </summary>
		public void UpdateBoundaryBox()
		{
			bool flag = fpUpdateBoundaryBox == 0;
			if (flag)
			{
				fpUpdateBoundaryBox = GetProc("TVECLAY_UpdateBoundaryBox");
			}
			SC(UpdateBoundaryBox(fpUpdateBoundaryBox, obj));
		}
	}
}

/*
 * Wraps one native view-layer object from a dynamically loaded module behind managed methods and
 * properties. The static constructor loads the module, checks its file version and resolves the
 * create, free and error functions; any failure is kept as a message that every instance
 * constructor rethrows. Each instance holds a native object pointer, either created here or handed
 * in, and releases it in Dispose. Every operation resolves its native address on first use into a
 * static field shared by all instances, then calls through one common export and passes the
 * returned code to SC, which throws on anything nonzero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using System.Diagnostics;

namespace IXNEBEX
{
	public class IXNEBEXViewLayer : IDisposable
	{
		/// <summary>
		/// Module loaded by the static constructor; its handle supplies every function address
		/// below, and the name also appears in the lookup error messages.
		/// </summary>
		static string strDll_TVIEWLAY_ = "TVieAP50.dll";
		/// <summary>
		/// Stored as an int; 0 means nothing is loaded, which is both the LoadLibrary failure value
		/// checked after loading and the state FreeStaticResources restores.
		/// </summary>
		static int hmod_ = 0; // handle to dll
		/// <summary>
		/// Set true only as the last step of the static constructor, after the load, the version
		/// check and all eager lookups have succeeded.
		/// </summary>
		static bool bIsDllInitialized_ = false; // avoids crash if dll couldn't be loaded

		#region DLL fp
		/// <summary>
		/// Resolved native function addresses, static so that all instances share one lookup; 0
		/// means not yet resolved. The static constructor fills the create, free and error entries,
		/// the event entries stay 0 because HasEvents is false, and every other entry is filled by
		/// its wrapper method on first call.
		/// </summary>
		static int fpCreateCTHBViewLayer = 0;
		static int fpFreeCTHBViewLayer = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXViewLayerEvents = 0;
		static int fpRemoveIXNEBEXViewLayerEvents = 0;
		static int fpGetHasContent = 0;
		static int fpGetInterfaceITHBObject = 0;
		static int fpSetIsDirty = 0;
		static int fpGetIsDirty = 0;
		static int fpSetJobQueue = 0;
		static int fpGetJobQueue = 0;
		static int fpGetLocateable = 0;
		static int fpSetLocateable = 0;
		static int fpGetMaxScale = 0;
		static int fpSetMaxScale = 0;
		static int fpGetMaxZoomFactor = 0;
		static int fpSetMaxZoomFactor = 0;
		static int fpSetMinScale = 0;
		static int fpGetMinScale = 0;
		static int fpGetMinZoomFactor = 0;
		static int fpSetMinZoomFactor = 0;
		static int fpGetName = 0;
		static int fpSetName = 0;
		static int fpGetOpacity = 0;
		static int fpSetOpacity = 0;
		static int fpGetRAMSize = 0;
		static int fpSetShowOnPrinter = 0;
		static int fpGetShowOnPrinter = 0;
		static int fpSetShowWhilePanning = 0;
		static int fpGetShowWhilePanning = 0;
		static int fpGetVideoRAMSize = 0;
		static int fpSetVisible = 0;
		static int fpGetVisible = 0;
		static int fpSetWorldCoordinates = 0;
		static int fpGetWorldCoordinates = 0;
		static int fpDraw = 0;
		static int fpFreeRAM = 0;
		static int fpFreeVideoRAM = 0;
		static int fpJobData = 0;
		static int fpNotifyPanIdle = 0;
		static int fpRenderDx = 0;
		static int fpSearchGeometryObjects = 0;
		static int fpSearchGeometryObjectsInRect = 0;

		#endregion

		/// <summary>
		/// Stays empty unless the static constructor caught an exception, in which case it holds
		/// that exception's message for the instance constructors to rethrow.
		/// </summary>
		static string staticerror = "";

		#region dll declaration

		/// <summary>
		/// Every declaration below binds to the same export, TDLLUTILS_InvokeFunc, and passes a
		/// resolved address as its first argument, so the native operation that runs is chosen by
		/// the fp value rather than by the C# name. The private externs share names with the public
		/// wrappers and are told apart only by their parameter lists, which start with int fp.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBViewLayer(int fp);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBViewLayer(int fp, System.IntPtr obj);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetHasContent(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetIsDirty(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetIsDirty(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetJobQueue(int fp, System.IntPtr obj, System.IntPtr newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetJobQueue(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetLocateable(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetLocateable(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMaxScale(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMaxScale(int fp, System.IntPtr obj, double newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMaxZoomFactor(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMaxZoomFactor(int fp, System.IntPtr obj, double newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMinScale(int fp, System.IntPtr obj, double newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMinScale(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMinZoomFactor(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMinZoomFactor(int fp, System.IntPtr obj, double newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetName(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetName(int fp, System.IntPtr obj, string newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetOpacity(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetOpacity(int fp, System.IntPtr obj, double newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetRAMSize(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetShowOnPrinter(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetShowOnPrinter(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetShowWhilePanning(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetShowWhilePanning(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetVideoRAMSize(int fp, System.IntPtr obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetVisible(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetVisible(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetWorldCoordinates(int fp, System.IntPtr obj, System.IntPtr newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetWorldCoordinates(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Draw(int fp, System.IntPtr obj, int hdc, System.IntPtr spDeviceContext, System.IntPtr spClip, System.IntPtr ScrollZoom, System.IntPtr rcDstDc, bool bHasRcSrcWorld, System.IntPtr rcSrcWorld, double dZoomFactor, double dScale, bool bPanInProgress);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int FreeRAM(int fp, System.IntPtr obj, System.IntPtr rcWorld, bool bAll);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int FreeVideoRAM(int fp, System.IntPtr obj, System.IntPtr rcWorld, bool bAll);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int JobData(int fp, System.IntPtr obj, System.IntPtr spjob);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int NotifyPanIdle(int fp, System.IntPtr obj);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int RenderDx(int fp, System.IntPtr obj, System.IntPtr spDx, System.IntPtr spClip, System.IntPtr ScrollZoom, System.IntPtr rcDstDc, bool bHasRcSrcWorld, System.IntPtr rcSrcWorld, double dZoomFactor, double dScale, bool bPanInProgress);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SearchGeometryObjects(int fp, System.IntPtr obj, double dWorldX, double dWorldY, double dTolerance, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, System.IntPtr gl);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SearchGeometryObjectsInRect(int fp, System.IntPtr obj, System.IntPtr rcSearchArea, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, System.IntPtr gl);

		#endregion


		/// <summary>
		/// Used by the property getters before they call into native code; throws a plain Exception
		/// rather than IXNEBEXViewLayerException.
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
		/// Zero both before a native object exists and after Dispose has freed it.
		/// </summary>
		private bool IsObjectCreated
		{
			get
			{
				return obj != System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Gates GetError, which needs both a loaded module and a live object to query the native
		/// error text.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return (IsDllInitialized  &&  IsObjectCreated);
			}
		}

		/// <summary>
		/// Constant false, so the static constructor never looks up the two event entry points and
		/// their fp fields stay 0.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}

		

		/// <summary>
		/// Runs once, before the first use of the type. It catches every exception instead of
		/// letting it escape, so a missing or wrong module never surfaces as a type-initialization
		/// failure; the message waits in staticerror until an instance is constructed.
		/// </summary>
		static IXNEBEXViewLayer() // static initializer
		{
			try
			{
				hmod_ = IXNEBEX.CTHBCSUtils.LoadLibrary(strDll_TVIEWLAY_);
				// A zero handle means the load failed; the exception is caught below and its text
				// becomes staticerror.
				if (hmod_ == 0)
				{
					throw new IXNEBEXViewLayerException("Dll '" + strDll_TVIEWLAY_ + "' not found!");
				}

				

				// The full path of the module actually loaded is used, so the version check reads
				// the same file whose functions are resolved, not another copy with the same name.
				string strDll = IXNEBEX.CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string sVers = "5.0.3.";
				FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDll);
				if (fvi == null)
					throw new Exception("Can't retrieve fileversion of dll '" + strDll + "'!");
				if (fvi.FileVersion.StartsWith(sVers) == false)
					throw new Exception("Require version '" + sVers + "' of dll '" + strDll + "'!");

				// assign fp to dll entrypoints
				fpCreateCTHBViewLayer = GetProc("TVIEWLAY_CreateCTHBViewLayer");
				// Only these few are resolved eagerly; each GetProc call throws if its export is
				// missing, which aborts the rest of initialization and leaves bIsDllInitialized_
				// false.
				fpFreeCTHBViewLayer = GetProc("TVIEWLAY_FreeCTHBViewLayer");
				fpGetError = GetProc("TVIEWLAY_GetError");
				fpSetError = GetProc("TVIEWLAY_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXViewLayerEvents = GetProc("TVIEWLAY_AddIXNEBEXViewLayerEvents");
					fpRemoveIXNEBEXViewLayerEvents = GetProc("TVIEWLAY_RemoveIXNEBEXViewLayerEvents");
				}

				bIsDllInitialized_ = true;
			}
			catch (Exception e)
			{
				// Only the message text is kept; bIsDllInitialized_ stays false, and hmod_ may
				// still hold a handle if the failure came after LoadLibrary succeeded.
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// Shared by the static constructor and every lazily resolving wrapper method; it never
		/// returns 0, since a missing export turns into IXNEBEXViewLayerException carrying the
		/// entry point name and the last Win32 error number.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = IXNEBEX.CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0)
			{
				throw new IXNEBEXViewLayerException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWLAY_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
			}
			return fp;
		}

		/// <summary>
		/// Unloads the module and resets the handle so a second call does nothing. Run it only
		/// after every instance is disposed and no more calls will be made, because Dispose and the
		/// cached fp addresses depend on the module staying loaded.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_ != 0)
			{
				IXNEBEX.CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}


		/// <summary>
		/// Native object owned by this wrapper; Zero means no object, either never created or
		/// already freed by Dispose.
		/// </summary>
		System.IntPtr obj = System.IntPtr.Zero;

		/// <summary>
		/// Rethrows the static-initialization message so a failed load is reported at construction.
		/// If the native create returns Zero, the instance still exists but IsStatusOk is false and
		/// GetError returns its fixed text.
		/// </summary>
		public IXNEBEXViewLayer()
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}

			obj = CreateCTHBViewLayer(fpCreateCTHBViewLayer);
			InitInt();
		}

		/// <summary>
		/// Wraps an existing native pointer as it is; Dispose on this wrapper will free it like an
		/// object this class created.
		/// </summary>
		public IXNEBEXViewLayer(IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}

			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{

		}

		#region IDisposable Member

		/// <summary>
		/// Frees the native object once and clears the pointer, so repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				FreeCTHBViewLayer(fpFreeCTHBViewLayer, obj);
				obj = System.IntPtr.Zero;
			}
		}

		#endregion

		/// <summary>
		/// Turns a native return code into an exception. Marshal.ThrowExceptionForHR throws only
		/// for failure codes, which are negative: 0x80004005 raises a COMException there. A
		/// positive nonzero code such as 1 passes through it and reaches the next line, which
		/// throws IXNEBEXViewLayerException with the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXViewLayerException(GetError());
			}
		}

		/// <summary>
		/// Asks the native object to write its last error into a 1024-byte buffer and decodes it
		/// with Encoding.Default, the system ANSI code page on .NET Framework; without a live
		/// object it returns the fixed message below instead.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk == true)
			{
				byte[] bytearray = new byte[1024];

				GetError(fpGetError, obj, bytearray);
				string strTemp = Encoding.Default.GetString(bytearray);

				return strTemp;
			}
			else
			{
				return "Error occured after disposing!";
			}
		}

		/// <summary>
		/// The pointer stays owned by this wrapper; after Dispose a previously returned value no
		/// longer refers to a live object.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>
		/// Reports the full name of the assembly that contains this type, such as "Name,
		/// Version=..., Culture=..., PublicKeyToken=...", not the native module's version.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return GetType().Assembly.FullName;
			}
		}

		#region Methods

		public bool GetHasContent()
		{
		// The shared pattern for every wrapper: resolve the address once into the static field,
		// call through the common export, let SC throw on a nonzero code, then return the out
		// value.
		if (fpGetHasContent==0) { fpGetHasContent = GetProc("TVIEWLAY_GetHasContent"); }
		bool pRetVal;
		SC(GetHasContent(fpGetHasContent, obj, out pRetVal));
			return pRetVal;
		}

		public IXNEBEXObject GetInterfaceITHBObject()
		{
		// The native call yields a raw pointer, which TOITHBObject turns into the managed type.
		if (fpGetInterfaceITHBObject==0) { fpGetInterfaceITHBObject = GetProc("TVIEWLAY_GetInterfaceITHBObject"); }
		System.IntPtr pRetVal;
		SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,  obj, out pRetVal));
		return IXNEBEX.CTHBCSUtils.TOITHBObject(pRetVal);
		}

		public void SetIsDirty(bool newVal)
		{
		// The bool goes to the native side by value; only the return code comes back.
		if (fpSetIsDirty==0) { fpSetIsDirty = GetProc("TVIEWLAY_SetIsDirty"); }
		SC(SetIsDirty(fpSetIsDirty, obj, newVal));
		}

		public bool GetIsDirty()
		{
		if (fpGetIsDirty==0) { fpGetIsDirty = GetProc("TVIEWLAY_GetIsDirty"); }
		bool pRetVal;
		SC(GetIsDirty(fpGetIsDirty, obj, out pRetVal));
			return pRetVal;
		}

		public void SetJobQueue(IXNEBEXJobQueue newVal)
		{
		if (fpSetJobQueue==0) { fpSetJobQueue = GetProc("TVIEWLAY_SetJobQueue"); }
		// The managed job queue is converted to a native pointer before the call, since the extern
		// accepts only IntPtr.
		System.IntPtr newVal_sp = IXNEBEX.CTHBCSUtils.TOITHBJobQueueSp(newVal);
		SC(SetJobQueue(fpSetJobQueue,  obj, newVal_sp));
		}

		public IXNEBEXJobQueue GetJobQueue()
		{
		if (fpGetJobQueue==0) { fpGetJobQueue = GetProc("TVIEWLAY_GetJobQueue"); }
		System.IntPtr pRetVal;
		SC(GetJobQueue(fpGetJobQueue,  obj, out pRetVal));
		// The pointer the native side returns is converted back into a managed job queue.
		return IXNEBEX.CTHBCSUtils.TOITHBJobQueue(pRetVal);
		}

		public bool GetLocateable()
		{
		if (fpGetLocateable==0) { fpGetLocateable = GetProc("TVIEWLAY_GetLocateable"); }
		bool pRetVal;
		SC(GetLocateable(fpGetLocateable, obj, out pRetVal));
			return pRetVal;
		}

		public void SetLocateable(bool newVal)
		{
		// Setter paired with GetLocateable; both go through their own lazily resolved addresses.
		if (fpSetLocateable==0) { fpSetLocateable = GetProc("TVIEWLAY_SetLocateable"); }
		SC(SetLocateable(fpSetLocateable, obj, newVal));
		}

		public double GetMaxScale()
		{
		// Scale and zoom limits are plain doubles passed straight through; any range handling
		// happens on the native side.
		if (fpGetMaxScale==0) { fpGetMaxScale = GetProc("TVIEWLAY_GetMaxScale"); }
		double pRetVal;
		SC(GetMaxScale(fpGetMaxScale, obj, out pRetVal));
			return pRetVal;
		}

		public void SetMaxScale(double newVal)
		{
		if (fpSetMaxScale==0) { fpSetMaxScale = GetProc("TVIEWLAY_SetMaxScale"); }
		SC(SetMaxScale(fpSetMaxScale, obj, newVal));
		}

		public double GetMaxZoomFactor()
		{
		if (fpGetMaxZoomFactor==0) { fpGetMaxZoomFactor = GetProc("TVIEWLAY_GetMaxZoomFactor"); }
		double pRetVal;
		SC(GetMaxZoomFactor(fpGetMaxZoomFactor, obj, out pRetVal));
			return pRetVal;
		}

		public void SetMaxZoomFactor(double newVal)
		{
		// Paired with GetMaxZoomFactor; the same resolve, call and SC steps as the scale setters.
		if (fpSetMaxZoomFactor==0) { fpSetMaxZoomFactor = GetProc("TVIEWLAY_SetMaxZoomFactor"); }
		SC(SetMaxZoomFactor(fpSetMaxZoomFactor, obj, newVal));
		}

		public void SetMinScale(double newVal)
		{
		if (fpSetMinScale==0) { fpSetMinScale = GetProc("TVIEWLAY_SetMinScale"); }
		SC(SetMinScale(fpSetMinScale, obj, newVal));
		}

		public double GetMinScale()
		{
		if (fpGetMinScale==0) { fpGetMinScale = GetProc("TVIEWLAY_GetMinScale"); }
		double pRetVal;
		SC(GetMinScale(fpGetMinScale, obj, out pRetVal));
			return pRetVal;
		}

		public double GetMinZoomFactor()
		{
		if (fpGetMinZoomFactor==0) { fpGetMinZoomFactor = GetProc("TVIEWLAY_GetMinZoomFactor"); }
		double pRetVal;
		SC(GetMinZoomFactor(fpGetMinZoomFactor, obj, out pRetVal));
			return pRetVal;
		}

		public void SetMinZoomFactor(double newVal)
		{
		if (fpSetMinZoomFactor==0) { fpSetMinZoomFactor = GetProc("TVIEWLAY_SetMinZoomFactor"); }
		SC(SetMinZoomFactor(fpSetMinZoomFactor, obj, newVal));
		}

		public string GetName()
		{
		if (fpGetName==0) { fpGetName = GetProc("TVIEWLAY_GetName"); }
		System.IntPtr pRetVal;
		SC(GetName(fpGetName, obj, out pRetVal));
		// The native side returns a string pointer, which IXNEBEXDllHelpers.CreateString converts
		// to a managed string.
		return IXNEBEXDllHelpers.CreateString(pRetVal);
		}

		public void SetName(string newVal)
		{
		if (fpSetName==0) { fpSetName = GetProc("TVIEWLAY_SetName"); }
		// CharSet.Ansi on the declaration makes the string reach native code as a narrow,
		// code-page-encoded char buffer.
		SC(SetName(fpSetName, obj, newVal));
		}

		public double GetOpacity()
		{
		if (fpGetOpacity==0) { fpGetOpacity = GetProc("TVIEWLAY_GetOpacity"); }
		double pRetVal;
		// Opacity is read as a double with no clamping here.
		SC(GetOpacity(fpGetOpacity, obj, out pRetVal));
			return pRetVal;
		}

		public void SetOpacity(double newVal)
		{
		if (fpSetOpacity==0) { fpSetOpacity = GetProc("TVIEWLAY_SetOpacity"); }
		SC(SetOpacity(fpSetOpacity, obj, newVal));
		}

		public double GetRAMSize()
		{
		if (fpGetRAMSize==0) { fpGetRAMSize = GetProc("TVIEWLAY_GetRAMSize"); }
		double pRetVal;
		// Returned as a double read directly from native code.
		SC(GetRAMSize(fpGetRAMSize, obj, out pRetVal));
			return pRetVal;
		}

		public void SetShowOnPrinter(bool newVal)
		{
		if (fpSetShowOnPrinter==0) { fpSetShowOnPrinter = GetProc("TVIEWLAY_SetShowOnPrinter"); }
		SC(SetShowOnPrinter(fpSetShowOnPrinter, obj, newVal));
		}

		public bool GetShowOnPrinter()
		{
		if (fpGetShowOnPrinter==0) { fpGetShowOnPrinter = GetProc("TVIEWLAY_GetShowOnPrinter"); }
		bool pRetVal;
		// Getter and setter for printer display each resolve their own address on first use.
		SC(GetShowOnPrinter(fpGetShowOnPrinter, obj, out pRetVal));
			return pRetVal;
		}

		public void SetShowWhilePanning(bool newVal)
		{
		if (fpSetShowWhilePanning==0) { fpSetShowWhilePanning = GetProc("TVIEWLAY_SetShowWhilePanning"); }
		SC(SetShowWhilePanning(fpSetShowWhilePanning, obj, newVal));
		}

		public bool GetShowWhilePanning()
		{
		if (fpGetShowWhilePanning==0) { fpGetShowWhilePanning = GetProc("TVIEWLAY_GetShowWhilePanning"); }
		bool pRetVal;
		// Paired with SetShowWhilePanning; the value is passed through unchanged.
		SC(GetShowWhilePanning(fpGetShowWhilePanning, obj, out pRetVal));
			return pRetVal;
		}

		public double GetVideoRAMSize()
		{
		if (fpGetVideoRAMSize==0) { fpGetVideoRAMSize = GetProc("TVIEWLAY_GetVideoRAMSize"); }
		double pRetVal;
		// Read-only on the managed side; no setter is declared.
		SC(GetVideoRAMSize(fpGetVideoRAMSize, obj, out pRetVal));
			return pRetVal;
		}

		public void SetVisible(bool newVal)
		{
		if (fpSetVisible==0) { fpSetVisible = GetProc("TVIEWLAY_SetVisible"); }
		SC(SetVisible(fpSetVisible, obj, newVal));
		}

		public bool GetVisible()
		{
		if (fpGetVisible==0) { fpGetVisible = GetProc("TVIEWLAY_GetVisible"); }
		bool pRetVal;
		// Visibility flag read through the same resolve, call and SC sequence as the other
		// getters.
		SC(GetVisible(fpGetVisible, obj, out pRetVal));
			return pRetVal;
		}

		public void SetWorldCoordinates(IXNEBEXRectd newVal)
		{
		if (fpSetWorldCoordinates==0) { fpSetWorldCoordinates = GetProc("TVIEWLAY_SetWorldCoordinates"); }
		// The managed rectangle is converted to a native rectangle pointer before the call.
		System.IntPtr newVal_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(newVal);
		SC(SetWorldCoordinates(fpSetWorldCoordinates,  obj, newVal_c));
		}

		public IXNEBEXRectd GetWorldCoordinates()
		{
		if (fpGetWorldCoordinates==0) { fpGetWorldCoordinates = GetProc("TVIEWLAY_GetWorldCoordinates"); }
		System.IntPtr pRetVal;
		SC(GetWorldCoordinates(fpGetWorldCoordinates,  obj, out pRetVal));
		// The returned native rectangle pointer is converted back into the managed rectangle type.
		return IXNEBEX.CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);
		}

        #endregion
        #region Properties

        /// <summary>
        /// Each property getter runs VerifyDllInitialized and then the matching Get method; each
        /// setter calls the matching Set method, so both sides inherit its lazy lookup and SC error
        /// handling.
        /// </summary>
        [Description("returns true if the content of the layer changed ")]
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
          } // propNumVar
        }

        /// <summary>
        /// The getter returns a new wrapper made from the native pointer, through the conversion in
        /// GetJobQueue.
        /// </summary>
        [Description("IXNEBEXViewLayers that deal with tiles need a jobqueue for loading them ")]
        public IXNEBEXJobQueue JobQueue
        {
          get
          {
          VerifyDllInitialized();
          return GetJobQueue();

          }
          set
          {
          SetJobQueue(value);
          } // propNumVar
        }

        [Description("is this layer locateable ")]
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
          } // propNumVar
        }

        /// <summary>
        /// Getter and setter forward to GetMaxScale and SetMaxScale.
        /// </summary>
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
          } // propNumVar
        }

        [Description("this layer is visible within Min ands Max ZoomFactor. Or set it to -1 to disable it ")]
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
          } // propNumVar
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
          } // propNumVar
        }

        [Description("this layer is visible within Min ands Max ZoomFactor. Or set it to -1 to disable it ")]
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
          } // propNumVar
        }

        /// <summary>
        /// Reading goes through CreateString; writing marshals the value as an ANSI string.
        /// </summary>
        [Description("Returns or sets the name of the layer ")]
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
          } // propNumVar
        }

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
          } // propNumVar
        }

        [Description("Is this layer disabled while printing ")]
        public bool ShowOnPrinter
        {
          get
          {
          VerifyDllInitialized();
          return GetShowOnPrinter();

          }
          set
          {
          SetShowOnPrinter(value);
          } // propNumVar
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
          } // propNumVar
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
          } // propNumVar
        }

        /// <summary>
        /// Get and set both convert between the managed rectangle and a native pointer.
        /// </summary>
        [Description("returns the boundary of the world ")]
        public IXNEBEXRectd WorldCoordinates
        {
          get
          {
          VerifyDllInitialized();
          return GetWorldCoordinates();

          }
          set
          {
          SetWorldCoordinates(value);
          } // propNumVar
        }

        /// <summary>
        /// Read-only properties below wrap getters that have no native setter.
        /// </summary>
        [Description("returns true if there is any content in this layer ")]
        public bool HasContent
        {
          get
          {
          VerifyDllInitialized();
          return GetHasContent();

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

        [Description("returns the size of the allocated RAM in MB \t ")]
        public double RAMSize
        {
          get
          {
          VerifyDllInitialized();
          return GetRAMSize();

          }
        }

        [Description("returns the size of the allocated Video RAM in MB \t ")]
        public double VideoRAMSize
        {
          get
          {
          VerifyDllInitialized();
          return GetVideoRAMSize();

          }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts each managed argument to a native pointer with its CTHBCSUtils helper, then
        /// makes one native call; hdc and the doubles and flags are passed unchanged. rcSrcWorld is
        /// converted and passed even when bHasRcSrcWorld is false, with the flag travelling
        /// alongside it.
        /// </summary>
        public void Draw(int hdc, IXNEBEXDeviceContext spDeviceContext, IXNEBEXClipRegionHierarchy spClip, IXNEBEXScrollZoom ScrollZoom, IXNEBEXRect rcDstDc, bool bHasRcSrcWorld, IXNEBEXRectd rcSrcWorld, double dZoomFactor, double dScale, bool bPanInProgress)
		{
		if (fpDraw==0) { fpDraw = GetProc("TVIEWLAY_Draw"); }
		System.IntPtr spDeviceContext_sp = IXNEBEX.CTHBCSUtils.TOITHBDeviceContextSp(spDeviceContext);
		System.IntPtr spClip_sp = IXNEBEX.CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip);
		System.IntPtr ScrollZoom_c = IXNEBEX.CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom);
		System.IntPtr rcDstDc_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc);
		System.IntPtr rcSrcWorld_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(rcSrcWorld);
		SC(Draw(fpDraw,  obj, hdc, spDeviceContext_sp, spClip_sp, ScrollZoom_c, rcDstDc_c, bHasRcSrcWorld, rcSrcWorld_c, dZoomFactor, dScale, bPanInProgress));
		}

		/// <summary>
		/// The rectangle is converted to a native pointer; bAll is forwarded unchanged.
		/// </summary>
		public void FreeRAM(IXNEBEXRectd rcWorld, bool bAll)
		{
		if (fpFreeRAM==0) { fpFreeRAM = GetProc("TVIEWLAY_FreeRAM"); }
		System.IntPtr rcWorld_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld);
		SC(FreeRAM(fpFreeRAM,  obj, rcWorld_c, bAll));
		}

		/// <summary>
		/// Same shape as FreeRAM but resolves its own native entry point.
		/// </summary>
		public void FreeVideoRAM(IXNEBEXRectd rcWorld, bool bAll)
		{
		if (fpFreeVideoRAM==0) { fpFreeVideoRAM = GetProc("TVIEWLAY_FreeVideoRAM"); }
		System.IntPtr rcWorld_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld);
		SC(FreeVideoRAM(fpFreeVideoRAM,  obj, rcWorld_c, bAll));
		}

		/// <summary>
		/// The job wrapper is converted to a native pointer before the call.
		/// </summary>
		public void JobData(IXNEBEXJob spjob)
		{
		if (fpJobData==0) { fpJobData = GetProc("TVIEWLAY_JobData"); }
		System.IntPtr spjob_sp = IXNEBEX.CTHBCSUtils.TOITHBJobSp(spjob);
		SC(JobData(fpJobData,  obj, spjob_sp));
		}

		/// <summary>
		/// Takes no arguments beyond the object pointer.
		/// </summary>
		public void NotifyPanIdle()
		{
		if (fpNotifyPanIdle==0) { fpNotifyPanIdle = GetProc("TVIEWLAY_NotifyPanIdle"); }
		SC(NotifyPanIdle(fpNotifyPanIdle, obj));
		}

		/// <summary>
		/// Same argument handling as Draw, with a DirectX session wrapper converted in place of the
		/// device handle and device context.
		/// </summary>
		public void RenderDx(IXNEBEXDirectXSession spDx, IXNEBEXClipRegionHierarchy spClip, IXNEBEXScrollZoom ScrollZoom, IXNEBEXRect rcDstDc, bool bHasRcSrcWorld, IXNEBEXRectd rcSrcWorld, double dZoomFactor, double dScale, bool bPanInProgress)
		{
		if (fpRenderDx==0) { fpRenderDx = GetProc("TVIEWLAY_RenderDx"); }
		System.IntPtr spDx_sp = IXNEBEX.CTHBCSUtils.TOITHBDirectXSessionSp(spDx);
		System.IntPtr spClip_sp = IXNEBEX.CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip);
		System.IntPtr ScrollZoom_c = IXNEBEX.CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom);
		System.IntPtr rcDstDc_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc);
		System.IntPtr rcSrcWorld_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(rcSrcWorld);
		SC(RenderDx(fpRenderDx, obj, spDx_sp, spClip_sp, ScrollZoom_c, rcDstDc_c, bHasRcSrcWorld, rcSrcWorld_c, dZoomFactor, dScale, bPanInProgress));
		}

		/// <summary>
		/// Returns nothing; the only way results can reach the caller is through gl, which the
		/// native call receives as a pointer. The world point, tolerance, filters, zoom, scale and
		/// maximum count are forwarded unchanged.
		/// </summary>
		public void SearchGeometryObjects(double dWorldX, double dWorldY, double dTolerance, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IXNEBEXGeometryList gl)
		{
		if (fpSearchGeometryObjects==0) { fpSearchGeometryObjects = GetProc("TVIEWLAY_SearchGeometryObjects"); }
		System.IntPtr gl_sp = IXNEBEX.CTHBCSUtils.TOITHBGeometryListSp(gl);
		SC(SearchGeometryObjects(fpSearchGeometryObjects,  obj, dWorldX, dWorldY, dTolerance, bJustLocateable, bJustVisible, dZoomFactor, dScale, nMaxGeometryObjects, gl_sp));
		}

		/// <summary>
		/// Like SearchGeometryObjects, but the search area is a rectangle converted to a native
		/// pointer instead of a point and tolerance.
		/// </summary>
		public void SearchGeometryObjectsInRect(IXNEBEXRectd rcSearchArea, bool bJustLocateable, bool bJustVisible, double dZoomFactor, double dScale, int nMaxGeometryObjects, IXNEBEXGeometryList gl)
		{
		if (fpSearchGeometryObjectsInRect==0) { fpSearchGeometryObjectsInRect = GetProc("TVIEWLAY_SearchGeometryObjectsInRect"); }
		System.IntPtr rcSearchArea_c = IXNEBEX.CTHBCSUtils.IXNEBEXRectdToCRectd(rcSearchArea);
		System.IntPtr gl_sp = IXNEBEX.CTHBCSUtils.TOITHBGeometryListSp(gl);
		SC(SearchGeometryObjectsInRect(fpSearchGeometryObjectsInRect,  obj, rcSearchArea_c, bJustLocateable, bJustVisible, dZoomFactor, dScale, nMaxGeometryObjects, gl_sp));
		}

		#endregion


	}
}

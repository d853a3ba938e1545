using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IXNEBEX
{
	/// <summary>
	/// Wrapper around a native vector object, reached through TDLLUTILS_InvokeFunc. Each call
	/// passes the function pointer of the target export first, then the object, then the arguments.
	/// </summary>
	public class IXNEBEXGeoVector : IDisposable
	{
		private static string strDll_TGEOVEC_ = "";
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		private static int fpCreateCTHBGeoVector = 0;
		private static int fpFreeCTHBGeoVector = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXGeoVectorEvents = 0;
		private static int fpRemoveIXNEBEXGeoVectorEvents = 0;


		/// <summary>
		/// Resolved on first use and cached for all instances; 0 means not yet looked up. A missing
		/// export therefore fails at its first call, not when the library loads.
		/// </summary>
		private static int fpSetDirectXRenderType = 0;
		private static int fpGetDirectXRenderType = 0;
		private static int fpGetFoundGridRectsGeometry = 0;
		private static int fpGetGeoCache = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpGetInterfaceITHBViewLayer = 0;
		private static int fpSetLicense = 0;
		private static int fpGetLogFile = 0;
		private static int fpSetLogFile = 0;
		private static int fpGetMaxVisibleTiles = 0;
		private static int fpSetMaxVisibleTiles = 0;
		private static int fpGetPreloadPercentage = 0;
		private static int fpSetPreloadPercentage = 0;
		private static int fpGetStyles = 0;
		private static int fpSetIXNEBEXWebRequest = 0;
		private static int fpGetIXNEBEXWebRequest = 0;
		private static int fpClear = 0;
		private static int fpLoadFromFile = 0;
		private static int fpSetEventOnAfterLayerChange = 0;
		private static int fpSetEventOnBeforeLayerChange = 0;
		private static int fpSetEventOnDataChanged = 0;
		private static int fpSetEventOnProgress = 0;
		private static int fpSetEventOnProgressClose = 0;
		private static int fpSetEventOnProgressOpen = 0;

		/// <summary>
		/// Each public handler type has a private twin. Only the twin is marshalled to native code;
		/// it forwards to the public handlers.
		/// </summary>
		public delegate void AfterLayerChangeHandler();
		private delegate void AfterLayerChangeHandlerInt();
		public delegate void BeforeLayerChangeHandler();
		private delegate void BeforeLayerChangeHandlerInt();
		public delegate void DataChangedHandler();
		private delegate void DataChangedHandlerInt();
		public delegate bool ProgressHandler(double newVal);
		private delegate bool ProgressHandlerInt(double newVal);
		public delegate void ProgressCloseHandler();
		private delegate void ProgressCloseHandlerInt();
		public delegate void ProgressOpenHandler();
		private delegate void ProgressOpenHandlerInt();

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnAfterLayerChange(int fp, IntPtr obj, AfterLayerChangeHandlerInt newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnBeforeLayerChange(int fp, IntPtr obj, BeforeLayerChangeHandlerInt newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnDataChanged(int fp, IntPtr obj, DataChangedHandlerInt newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnProgress(int fp, IntPtr obj, ProgressHandlerInt newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnProgressClose(int fp, IntPtr obj, ProgressCloseHandlerInt newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetEventOnProgressOpen(int fp, IntPtr obj, ProgressOpenHandlerInt newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBGeoVector(int fp);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBGeoVector(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetDirectXRenderType(int fp, IntPtr obj, ixnebexDirectXRenderType newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetDirectXRenderType(int fp, IntPtr obj, out ixnebexDirectXRenderType pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetFoundGridRectsGeometry(int fp, IntPtr obj, IntPtr spGeomList, IntPtr rcDisplayedWorld);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetGeoCache(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetInterfaceITHBViewLayer(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetLicense(int fp, IntPtr obj, [MarshalAs(UnmanagedType.LPStr)] string newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetLogFile(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetLogFile(int fp, IntPtr obj, [MarshalAs(UnmanagedType.LPStr)] string newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetMaxVisibleTiles(int fp, IntPtr obj, out int pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetMaxVisibleTiles(int fp, IntPtr obj, int newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetPreloadPercentage(int fp, IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetPreloadPercentage(int fp, IntPtr obj, double newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetStyles(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetIXNEBEXWebRequest(int fp, IntPtr obj, IntPtr newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetIXNEBEXWebRequest(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int Clear(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int LoadFromFile(int fp, IntPtr obj, [MarshalAs(UnmanagedType.LPStr)] string strFile, ixnebexGeoImgFormat ifImgFormat);

		private static void VerifyDllInitialized()
		{
			// Only the property getters check this; the Get and Set methods go straight to the
			// export lookup.
			if (!IsDllInitialized)
				throw new System.Exception("Dll not successfully loaded!");
		}

		private static bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}

		private bool IsObjectCreated
		{
			get { return (obj != IntPtr.Zero); }
		}

		private bool IsStatusOk
		{
			get { return (IsDllInitialized && IsObjectCreated); }
		}

		private static bool HasEvents
		{
			get { return true; }
		}

		static private string staticerror = "";

		/// <summary>
		/// Failures are kept in staticerror rather than thrown, so the type initializer does not
		/// fail; the constructors rethrow them. HasEvents is true here, so the Add and Remove event
		/// exports must exist for the load to succeed.
		/// </summary>
		static IXNEBEXGeoVector()
		{
            try
            {
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TGEOVEC_);
				if (hmod_ == 0)
					throw new IXNEBEXGeoVectorException("Dll '" + strDll_TGEOVEC_ + "' not found!");

				string strDllName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strExpectedVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllName);
				if (vi == null)
					throw new System.Exception("Can't retrieve fileversion of dll '" + strDllName + "'!");
				if (!vi.FileVersion.StartsWith(strExpectedVersion))
					throw new System.Exception("Require version '" + strExpectedVersion + "' of dll '" + strDllName + "'!");

				fpCreateCTHBGeoVector = GetProc("TGEOVEC_CreateCTHBGeoVector");
				fpFreeCTHBGeoVector = GetProc("TGEOVEC_FreeCTHBGeoVector");
				fpGetError = GetProc("TGEOVEC_GetError");
				fpSetError = GetProc("TGEOVEC_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXGeoVectorEvents = GetProc("TGEOVEC_AddIXNEBEXGeoVectorEvents");
					fpRemoveIXNEBEXGeoVectorEvents = GetProc("TGEOVEC_RemoveIXNEBEXGeoVectorEvents");
				}

				// Set last, so it is true only when every step above succeeded.
				bIsDllInitialized_ = true;
			}
            catch (System.Exception exc)
            {
				staticerror = exc.Message;
			}
		}

		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			// The lazy lookups throw this at the first call of a missing export.
			if (fp == 0)
				throw new IXNEBEXGeoVectorException("Function '" + entrypoint + "' not found in Dll '" + strDll_TGEOVEC_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
			return fp;
		}

		private IntPtr obj = IntPtr.Zero;

		public IXNEBEXGeoVector()
		{
			// Both constructors refuse to run after a failed load and report the kept message.
			if (staticerror != "")
				throw new Exception(staticerror);

			// Created here and owned by this instance; Dispose frees it.
			obj = CreateCTHBGeoVector(fpCreateCTHBGeoVector);
			InitInt();
		}

		public IXNEBEXGeoVector(IntPtr obj)
		{
			if (staticerror != "")
				throw new Exception(staticerror);

			// Wraps an object created elsewhere. Dispose frees it as well, so the caller must not
			// free it too.
			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{
		}

		/// <summary>
		/// Release unmanaged DLL resources
		/// </summary>
		public void Dispose()
		{
			if (obj != IntPtr.Zero)
			{
				FreeCTHBGeoVector(fpFreeCTHBGeoVector, obj);
				// With obj zeroed, a second Dispose does nothing and GetError returns the fixed
				// message.
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Service function that converts the COM HResult to a native exception
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				// Only negative, failing HRESULTs throw here. A positive nonzero hr reaches the
				// exception below.
				Marshal.ThrowExceptionForHR(hr);
				/*
				 * Erreeeur..., the exception was thrown...
				 * Let's make sure we did'nt messed up by adding to much InvokeFunc's.
				 * If we do that, the exception was thrown *inside*
				 * the interop function, instead of *in here*. What does this mean?
				 * If our C++ code throws exceptions somewhere then Marshal.ThrowExceptionForHR()
				 * will also throw the exception which will be CATASTROPHIC if the C++ exception
				 * was thrown from within TDLLUTILS_InvokeFunc function. We must not introduce
				 * these kinds of error because the .Net exceptions passes thru this function undetected.
				 * Exceptions passing the C# <-> C++ bridge must throw a generic SC(ISC_E_EXCEPTION_FROM_NATIVE)
				 * which will then be properly propagated on the C# side. Any other error must cause a return
				 * value of E_UNEXPECTED.
				 */
				throw new IXNEBEXGeoVectorException(GetError());
			}
		}

		private void SetEventOnAfterLayerChange(AfterLayerChangeHandlerInt newVal)
		{
			SC(SetEventOnAfterLayerChange(fpSetEventOnAfterLayerChange, obj, newVal));
		}

		private AfterLayerChangeHandler onAfterLayerChange;
		private AfterLayerChangeHandlerInt onAfterLayerChangeInt;

		[Description("The IXNEBEXVector layers were modified ")]
		public event AfterLayerChangeHandler AfterLayerChange
		{
			add
			{
				// The export is looked up once per process and then shared by all instances.
				if (fpSetEventOnAfterLayerChange == 0)
					fpSetEventOnAfterLayerChange = GetProc("TGEOVEC_SetEventOnAfterLayerChange");
				// The delegate given to native code is kept in a field, so the garbage collector
				// cannot collect it while native code may still call it. Each add registers a
				// fresh delegate and replaces the previous native registration. The managed chain
				// then calls all handlers.
				onAfterLayerChangeInt = new AfterLayerChangeHandlerInt(this.OnAfterLayerChangeInt);
				// Registered before the handler is combined, so if SC throws the handler is not
				// added.
				this.SetEventOnAfterLayerChange(onAfterLayerChangeInt);
				onAfterLayerChange = (AfterLayerChangeHandler)System.Delegate.Combine(onAfterLayerChange, value);
			}
			remove
			{
				// Only the managed chain changes. The native callback stays registered, and with
				// no handlers left OnAfterLayerChange falls back to
				// CTHBCSUtils.GetDefaultValue_void.
				onAfterLayerChange = (AfterLayerChangeHandler)System.Delegate.Remove(onAfterLayerChange, value);
			}
		}

		private void OnAfterLayerChangeInt()
		{
			this.OnAfterLayerChange();
		}

		/// <summary>
		/// Called for native callbacks only after some handler has been added, because the native
		/// registration happens in add.
		/// </summary>
		protected virtual void OnAfterLayerChange()
		{
			if (onAfterLayerChange != null)
				onAfterLayerChange();
			else
				CTHBCSUtils.GetDefaultValue_void();
		}

		private void SetEventOnBeforeLayerChange(BeforeLayerChangeHandlerInt newVal)
		{
			SC(SetEventOnBeforeLayerChange(fpSetEventOnBeforeLayerChange, obj, newVal));
		}

		private BeforeLayerChangeHandler onBeforeLayerChange;
		private BeforeLayerChangeHandlerInt onBeforeLayerChangeInt;

		[Description("The IXNEBEXVector layers were modified ")]
		public event BeforeLayerChangeHandler BeforeLayerChange
		{
			add
			{
				if (fpSetEventOnBeforeLayerChange == 0)
					fpSetEventOnBeforeLayerChange = GetProc("TGEOVEC_SetEventOnBeforeLayerChange");
				// Same pattern as AfterLayerChange: the field keeps the native callback reachable,
				// and registration comes before Combine.
				onBeforeLayerChangeInt = new BeforeLayerChangeHandlerInt(this.OnBeforeLayerChangeInt);
				this.SetEventOnBeforeLayerChange(onBeforeLayerChangeInt);
				onBeforeLayerChange = (BeforeLayerChangeHandler)System.Delegate.Combine(onBeforeLayerChange, value);
			}
			remove
			{
				onBeforeLayerChange = (BeforeLayerChangeHandler)System.Delegate.Remove(onBeforeLayerChange, value);
			}
		}

		private void OnBeforeLayerChangeInt()
		{
			this.OnBeforeLayerChange();
		}

		protected virtual void OnBeforeLayerChange()
		{
			if (onBeforeLayerChange != null)
				onBeforeLayerChange();
			else
				CTHBCSUtils.GetDefaultValue_void();
		}

		private void SetEventOnDataChanged(DataChangedHandlerInt newVal)
		{
			SC(SetEventOnDataChanged(fpSetEventOnDataChanged, obj, newVal));
		}

		private DataChangedHandler onDataChanged;
		private DataChangedHandlerInt onDataChangedInt;

		[Description("The content changed ")]
		public event DataChangedHandler DataChanged
		{
			add
			{
				if (fpSetEventOnDataChanged == 0)
					fpSetEventOnDataChanged = GetProc("TGEOVEC_SetEventOnDataChanged");
				// Same pattern as AfterLayerChange: the field keeps the native callback reachable,
				// and registration comes before Combine.
				onDataChangedInt = new DataChangedHandlerInt(this.OnDataChangedInt);
				this.SetEventOnDataChanged(onDataChangedInt);
				onDataChanged = (DataChangedHandler)System.Delegate.Combine(onDataChanged, value);
			}
			remove
			{
				onDataChanged = (DataChangedHandler)System.Delegate.Remove(onDataChanged, value);
			}
		}

		private void OnDataChangedInt()
		{
			this.OnDataChanged();
		}

		protected virtual void OnDataChanged()
		{
			if (onDataChanged != null)
				onDataChanged();
			else
				CTHBCSUtils.GetDefaultValue_void();
		}

		private void SetEventOnProgress(ProgressHandlerInt newVal)
		{
			SC(SetEventOnProgress(fpSetEventOnProgress, obj, newVal));
		}

		private ProgressHandler onProgress;
		private ProgressHandlerInt onProgressInt;

		[Description("")]
		public event ProgressHandler Progress
		{
			add
			{
				if (fpSetEventOnProgress == 0)
					fpSetEventOnProgress = GetProc("TGEOVEC_SetEventOnProgress");
				// Same pattern as AfterLayerChange: the field keeps the native callback reachable,
				// and registration comes before Combine.
				onProgressInt = new ProgressHandlerInt(this.OnProgressInt);
				this.SetEventOnProgress(onProgressInt);
				onProgress = (ProgressHandler)System.Delegate.Combine(onProgress, value);
			}
			remove
			{
				onProgress = (ProgressHandler)System.Delegate.Remove(onProgress, value);
			}
		}

		private bool OnProgressInt(double newVal)
		{
			return this.OnProgress(newVal);
		}

		protected virtual bool OnProgress(double newVal)
		{
			// The result goes back to the native caller. With several handlers, the multicast
			// delegate returns the last handler's result; with none,
			// CTHBCSUtils.GetDefaultValue_bool is returned.
			if (onProgress != null)
				return onProgress(newVal);
			return CTHBCSUtils.GetDefaultValue_bool();
		}

		private void SetEventOnProgressClose(ProgressCloseHandlerInt newVal)
		{
			SC(SetEventOnProgressClose(fpSetEventOnProgressClose, obj, newVal));
		}

		private ProgressCloseHandler onProgressClose;
		private ProgressCloseHandlerInt onProgressCloseInt;

		[Description("")]
		public event ProgressCloseHandler ProgressClose
		{
			add
			{
				if (fpSetEventOnProgressClose == 0)
					fpSetEventOnProgressClose = GetProc("TGEOVEC_SetEventOnProgressClose");
				// Same pattern as AfterLayerChange: the field keeps the native callback reachable,
				// and registration comes before Combine.
				onProgressCloseInt = new ProgressCloseHandlerInt(this.OnProgressCloseInt);
				this.SetEventOnProgressClose(onProgressCloseInt);
				onProgressClose = (ProgressCloseHandler)System.Delegate.Combine(onProgressClose, value);
			}
			remove
			{
				onProgressClose = (ProgressCloseHandler)System.Delegate.Remove(onProgressClose, value);
			}
		}

		private void OnProgressCloseInt()
		{
			this.OnProgressClose();
		}

		protected virtual void OnProgressClose()
		{
			if (onProgressClose != null)
				onProgressClose();
			else
				CTHBCSUtils.GetDefaultValue_void();
		}

		private void SetEventOnProgressOpen(ProgressOpenHandlerInt newVal)
		{
			SC(SetEventOnProgressOpen(fpSetEventOnProgressOpen, obj, newVal));
		}

		private ProgressOpenHandler onProgressOpen;
		private ProgressOpenHandlerInt onProgressOpenInt;

		[Description("")]
		public event ProgressOpenHandler ProgressOpen
		{
			add
			{
				if (fpSetEventOnProgressOpen == 0)
					fpSetEventOnProgressOpen = GetProc("TGEOVEC_SetEventOnProgressOpen");
				// Same pattern as AfterLayerChange: the field keeps the native callback reachable,
				// and registration comes before Combine.
				onProgressOpenInt = new ProgressOpenHandlerInt(this.OnProgressOpenInt);
				this.SetEventOnProgressOpen(onProgressOpenInt);
				onProgressOpen = (ProgressOpenHandler)System.Delegate.Combine(onProgressOpen, value);
			}
			remove
			{
				onProgressOpen = (ProgressOpenHandler)System.Delegate.Remove(onProgressOpen, value);
			}
		}

		private void OnProgressOpenInt()
		{
			this.OnProgressOpen();
		}

		protected virtual void OnProgressOpen()
		{
			if (onProgressOpen != null)
				onProgressOpen();
			else
				CTHBCSUtils.GetDefaultValue_void();
		}

		/// <summary>
		/// Use this function to lookup additional information about your exception
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				// The full 1024-byte buffer is decoded, so zero characters after the message
				// remain in the string.
				byte[] error = new byte[1024];
				GetError(fpGetError, obj, error);
				string errstr = System.Text.Encoding.Default.GetString(error);
				return errstr;
			}
			return "Error occured after disposing!";
		}

		/// <summary>
		/// Returns the native ptr
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				// Names the assembly that holds this wrapper, not the native library.
				return this.GetType().Assembly.FullName;
			}
		}

		/// <summary>
		/// flags to affect directx rendering 
		/// </summary>
		public void SetDirectXRenderType(ixnebexDirectXRenderType newVal)
		{
			if (fpSetDirectXRenderType == 0)
				fpSetDirectXRenderType = GetProc("TGEOVEC_SetDirectXRenderType");
			SC(SetDirectXRenderType(fpSetDirectXRenderType, obj, newVal));
		}

		/// <summary>
		/// flags to affect directx rendering 
		/// </summary>
		[Description("flags to affect directx rendering ")]
		public ixnebexDirectXRenderType DirectXRenderType
		{
			get
			{
				// Fails with a plain message when the library did not load, before any export
				// lookup is tried.
				VerifyDllInitialized();
				return GetDirectXRenderType();
			}
			set
			{
				SetDirectXRenderType(value);
			}
		}

		/// <summary>
		/// flags to affect directx rendering 
		/// </summary>
		public ixnebexDirectXRenderType GetDirectXRenderType()
		{
			if (fpGetDirectXRenderType == 0)
				fpGetDirectXRenderType = GetProc("TGEOVEC_GetDirectXRenderType");
			ixnebexDirectXRenderType pRetVal;
			SC(GetDirectXRenderType(fpGetDirectXRenderType, obj, out pRetVal));
			return pRetVal;
		}

		/// <summary>
		/// Returns geometry list with geometry from geometry grid that was found by this geovector for specific displayed area
		/// </summary>
		public void GetFoundGridRectsGeometry(IXNEBEXGeometryList spGeomList, IXNEBEXRectd rcDisplayedWorld)
		{
			if (fpGetFoundGridRectsGeometry == 0)
				fpGetFoundGridRectsGeometry = GetProc("TGEOVEC_GetFoundGridRectsGeometry");
			SC(GetFoundGridRectsGeometry(fpGetFoundGridRectsGeometry, obj, CTHBCSUtils.TOITHBGeometryListSp(spGeomList), CTHBCSUtils.IXNEBEXRectdToCRectd(rcDisplayedWorld)));
		}

		/// <summary>
		/// returns the cache for our raster or vector tiles 
		/// </summary>
		public IXNEBEXGeoCache GetGeoCache()
		{
			if (fpGetGeoCache == 0)
				fpGetGeoCache = GetProc("TGEOVEC_GetGeoCache");
			System.IntPtr pRetVal;
			// Each read makes a new native call and wraps the returned pointer again.
			SC(GetGeoCache(fpGetGeoCache, obj, out pRetVal));
			IXNEBEXGeoCache retval = CTHBCSUtils.TOITHBGeoCache(pRetVal);
			return retval;
		}

		/// <summary>
		/// returns the cache for our raster or vector tiles 
		/// </summary>
		[Description("returns the cache for our raster or vector tiles ")]
		public IXNEBEXGeoCache GeoCache
		{
			get
			{
				VerifyDllInitialized();
				return GetGeoCache();
			}
		}

		/// <summary>
		/// Returns IXNEBEXObject interface pointer
		/// </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if (fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TGEOVEC_GetInterfaceITHBObject");
			System.IntPtr pRetVal;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));
			IXNEBEXObject retval = CTHBCSUtils.TOITHBObject(pRetVal);
			return retval;
		}

		[Description("")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{
				VerifyDllInitialized();
				return GetInterfaceITHBObject();
			}
		}

		/// <summary>
		/// Returns IXNEBEXViewLayer interface pointer
		/// </summary>
		public IXNEBEXViewLayer GetInterfaceITHBViewLayer()
		{
			if (fpGetInterfaceITHBViewLayer == 0)
				fpGetInterfaceITHBViewLayer = GetProc("TGEOVEC_GetInterfaceITHBViewLayer");
			System.IntPtr pRetVal;
			SC(GetInterfaceITHBViewLayer(fpGetInterfaceITHBViewLayer, obj, out pRetVal));
			IXNEBEXViewLayer retval = CTHBCSUtils.TOITHBViewLayer(pRetVal);
			return retval;
		}

		[Description("")]
		public IXNEBEXViewLayer InterfaceITHBViewLayer
		{
			get
			{
				VerifyDllInitialized();
				return GetInterfaceITHBViewLayer();
			}
		}

		public void SetLicense(string newVal)
		{
			if (fpSetLicense == 0)
				fpSetLicense = GetProc("TGEOVEC_SetLicense");
			SC(SetLicense(fpSetLicense, obj, newVal));
		}

		/// <summary>
		/// Write-only: no getter export is used for the license.
		/// </summary>
		public string License
		{
			set
			{
				SetLicense(value);
			}
		}

		/// <summary>
		/// Optionally you can assign a logfile to output error messages
		/// </summary>
		public string GetLogFile()
		{
			if (fpGetLogFile == 0)
				fpGetLogFile = GetProc("TGEOVEC_GetLogFile");
			System.IntPtr pRetVal;
			SC(GetLogFile(fpGetLogFile, obj, out pRetVal));
			// The native string comes back as a pointer and is converted by
			// IXNEBEXDllHelpers.CreateString.
			string retval = IXNEBEXDllHelpers.CreateString(pRetVal);
			return retval;
		}

		/// <summary>
		/// Optionally you can assign a logfile to output error messages 
		/// </summary>
		[Description("Optionally you can assign a logfile to output error messages ")]
		public string LogFile
		{
			get
			{
				VerifyDllInitialized();
				return GetLogFile();
			}
			set
			{
				SetLogFile(value);
			}
		}

		/// <summary>
		/// Optionally you can assign a logfile to output error messages
		/// </summary>
		public void SetLogFile(string newVal)
		{
			if (fpSetLogFile == 0)
				fpSetLogFile = GetProc("TGEOVEC_SetLogFile");
			SC(SetLogFile(fpSetLogFile, obj, newVal));
		}

		/// <summary>
		/// When more than MaxVisibleTiles are visible at once, we produce a 
		/// logentry and do not draw the tiles. Use this property to 
		/// prevent drawing all tiles of a huge geofile. A value of 0 means no limit.
		/// </summary>
		public int GetMaxVisibleTiles()
		{
			if (fpGetMaxVisibleTiles == 0)
				fpGetMaxVisibleTiles = GetProc("TGEOVEC_GetMaxVisibleTiles");
			int pRetVal;
			SC(GetMaxVisibleTiles(fpGetMaxVisibleTiles, obj, out pRetVal));
			return pRetVal;
		}

		/// <summary>
		/// When more than MaxVisibleTiles are visible at once, we produce a 
		/// logentry and do not draw the tiles. Use this property to 
		/// prevent drawing all tiles of a huge geofile. A value of 0 means no limit.
		/// </summary>
		[Description("When more than MaxVisibleTiles are visible at once, we produce a  logentry and do not draw the tiles. Use this property to  prevent drawing all tiles of a huge geofile. A value of 0 means no limit. ")]
		public int MaxVisibleTiles
		{
			get
			{
				VerifyDllInitialized();
				return GetMaxVisibleTiles();
			}
			set
			{
				SetMaxVisibleTiles(value);
			}
		}

		/// <summary>
		/// When more than MaxVisibleTiles are visible at once, we produce a 
		/// logentry and do not draw the tiles. Use this property to 
		/// prevent drawing all tiles of a huge geofile. A value of 0 means no limit.
		/// </summary>
		public void SetMaxVisibleTiles(int newVal)
		{
			if (fpSetMaxVisibleTiles == 0)
				fpSetMaxVisibleTiles = GetProc("TGEOVEC_SetMaxVisibleTiles");
			SC(SetMaxVisibleTiles(fpSetMaxVisibleTiles, obj, newVal));
		}

		/// <summary>
		/// ranging from 0 percent to 300 percent
		/// We preload tiles that are within PreloadPercentage * currently displayed world size.
		/// If there are 100 m visible a value of 100 we preload 100m around the currently displayed area
		/// </summary>
		public double GetPreloadPercentage()
		{
			if (fpGetPreloadPercentage == 0)
				fpGetPreloadPercentage = GetProc("TGEOVEC_GetPreloadPercentage");
			double pRetVal;
			SC(GetPreloadPercentage(fpGetPreloadPercentage, obj, out pRetVal));
			return pRetVal;
		}

		/// <summary>
		/// ranging from 0 percent to 300 percent
		/// We preload tiles that are within PreloadPercentage * currently displayed world size.
		/// If there are 100 m visible a value of 100 we preload 100m around the currently displayed area
		/// </summary>
		[Description("ranging from 0 percent to 300 percent We preload tiles that are within PreloadPercentage * currently displayed world size. If there are 100 m visible a value of 100 we preload 100m around the currentl")]
		public double PreloadPercentage
		{
			get
			{
				VerifyDllInitialized();
				return GetPreloadPercentage();
			}
			set
			{
				SetPreloadPercentage(value);
			}
		}

		/// <summary>
		/// ranging from 0 percent to 300 percent
		/// We preload tiles that are within PreloadPercentage * currently displayed world size.
		/// If there are 100 m visible a value of 100 we preload 100m around the currently displayed area
		/// </summary>
		public void SetPreloadPercentage(double newVal)
		{
			if (fpSetPreloadPercentage == 0)
				fpSetPreloadPercentage = GetProc("TGEOVEC_SetPreloadPercentage");
			SC(SetPreloadPercentage(fpSetPreloadPercentage, obj, newVal));
		}

		/// <summary>
		/// The IXNEBEXGeometryStyles object manages all styles that are in use
		/// </summary>
		public IXNEBEXGeometryStyles GetStyles()
		{
			if (fpGetStyles == 0)
				fpGetStyles = GetProc("TGEOVEC_GetStyles");
			System.IntPtr pRetVal;
			SC(GetStyles(fpGetStyles, obj, out pRetVal));
			IXNEBEXGeometryStyles retval = CTHBCSUtils.TOITHBGeometryStyles(pRetVal);
			return retval;
		}

		/// <summary>
		/// The IXNEBEXGeometryStyles object manages all styles that are in use
		/// </summary>
		[Description("{ alias: IXNEBEXGeoVector.Styles } The IXNEBEXGeometryStyles object manages all styles that are in use ")]
		public IXNEBEXGeometryStyles Styles
		{
			get
			{
				VerifyDllInitialized();
				return GetStyles();
			}
		}

		/// <summary>
		/// returns or sets the webrequest object
		/// </summary>
		public void SetIXNEBEXWebRequest(IXNEBEXWebRequest newVal)
		{
			if (fpSetIXNEBEXWebRequest == 0)
				fpSetIXNEBEXWebRequest = GetProc("TGEOVEC_SetIXNEBEXWebRequest");
			SC(SetIXNEBEXWebRequest(fpSetIXNEBEXWebRequest, obj, CTHBCSUtils.TOITHBWebRequestSp(newVal)));
		}

		/// <summary>
		/// returns or sets the webrequest object
		/// </summary>
		public IXNEBEXWebRequest GetIXNEBEXWebRequest()
		{
			if (fpGetIXNEBEXWebRequest == 0)
				fpGetIXNEBEXWebRequest = GetProc("TGEOVEC_GetIXNEBEXWebRequest");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXWebRequest(fpGetIXNEBEXWebRequest, obj, out pRetVal));
			IXNEBEXWebRequest retval = CTHBCSUtils.TOITHBWebRequest(pRetVal);
			return retval;
		}

		/// <summary>
		/// returns or sets the webrequest object
		/// </summary>
		[Description("returns or sets the webrequest object ")]
		public IXNEBEXWebRequest IXNEBEXWebRequest
		{
			get
			{
				VerifyDllInitialized();
				return GetIXNEBEXWebRequest();
			}
			set
			{
				SetIXNEBEXWebRequest(value);
			}
		}

		public void Clear()
		{
			if (fpClear == 0)
				fpClear = GetProc("TGEOVEC_Clear");
			SC(Clear(fpClear, obj));
		}

		/// <summary>
		/// Loads vector data from a file in the given format
		/// </summary>
		public void LoadFromFile(string strFile, ixnebexGeoImgFormat ifImgFormat)
		{
			if (fpLoadFromFile == 0)
				fpLoadFromFile = GetProc("TGEOVEC_LoadFromFile");
			SC(LoadFromFile(fpLoadFromFile, obj, strFile, ifImgFormat));
		}

		/// <summary>
		/// Dispose every instance first, because their Free export lives in this library. The
		/// static constructor runs only once, so nothing loads the library again for this process.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				// Zeroed so a second call does nothing.
				hmod_ = 0;
			}
		}
	}
}

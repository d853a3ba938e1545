/*
 * Wraps a native collection of view layers held as an IntPtr and adds count, append,
 * clear-and-append and indexed access on top of the load-and-check pattern. The static constructor
 * loads TVieAP50.dll, verifies its version and resolves only the free and error exports. The four
 * collection exports are looked up on first use and cached in static fields. Each collection call
 * passes the resolved address, the native object and its arguments to TDLLUTILS_InvokeFunc, and SC
 * turns a nonzero result into an exception. Layers cross the boundary through CTHBCSUtils
 * conversions in both directions.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// collection of the layers displayed by IXNEBEXView
	/// </summary>
	public class IXNEBEXViewLayers : IDisposable 
	{
		private static string strDll_TVIEWLAYS_ = "TVieAP50.dll";	
		/// <summary>
		/// Module handle from LoadLibrary, shared by all instances; 0 means loading failed.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Native collection owned by this wrapper; Dispose frees it and resets it to IntPtr.Zero.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every import below binds to the same helper export, with the address from GetProc as
		/// first argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBViewLayers(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		/// <summary>
		/// Receives the native layer pointer produced by CTHBCSUtils.TOITHBViewLayerSp, not the
		/// managed wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Add(int fp, IntPtr obj, IntPtr spLayer);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ClearAndAdd(int fp, IntPtr obj, IntPtr spLayer);

		/// <summary>
		/// The layer pointer comes back through the out parameter; the int return value is the
		/// status that SC checks.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetAt(int fp, IntPtr obj, int nIndex, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetCount(int fp, IntPtr obj, out int pRetVal);

		#region Initialized Dll
		/// <summary>
		/// Only the first two addresses are set by the static constructor; fpAdd, fpClearAndAdd,
		/// fpGetAt and fpGetCount stay 0 until their method first runs.
		/// </summary>
		private static int fpFreeCTHBViewLayers = 0;
		private static int fpGetError = 0;
		private static int fpAdd = 0;
		private static int fpClearAndAdd = 0;
		private static int fpGetAt = 0;
		private static int fpGetCount = 0;
		/// <summary>
		/// Set only as the last step of the static constructor, after the load, the version check
		/// and both lookups succeeded.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Throws when static initialization failed; among the shown members only the Count getter
		/// calls it.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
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
		private bool IsObjectCreated
		{
			get
			{
				return(obj != IntPtr.Zero);
			}
		}
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		/// <summary>
		/// Message of the exception caught during static initialization; empty means it succeeded.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Looks up an export in the loaded module and throws IXNEBEXViewLayersException when the
		/// address is 0, adding the Marshal.GetLastWin32Error value.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXViewLayersException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWLAYS_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		static IXNEBEXViewLayers()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWLAYS_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXViewLayersException("Dll '" + strDll_TVIEWLAYS_ + "' not found!");
				}
				
				// check version
				string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strRequiredVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDllFileName );
				if (info == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strDllFileName + "'!");
				}
				else if (!info.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strDllFileName + "'!");
				}
				
				
				// A missing export makes GetProc throw here, leaving the flag below false.
				fpFreeCTHBViewLayers = GetProc("TVIEWLAYS_FreeCTHBViewLayers");
				fpGetError = GetProc("TVIEWLAYS_GetError");
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				// Storing the message keeps type initialization from failing; the instance
				// constructor rethrows it.
				staticerror = e.Message;
			}
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXViewLayers(IntPtr obj)
		{
			// A stored initialization error blocks construction with a plain Exception.
			if(staticerror != "") throw new Exception(staticerror);
			this.obj = obj;
		}

		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			// Repeated Dispose calls do nothing once the pointer has been cleared.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBViewLayers(fpFreeCTHBViewLayers, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion


		#region private conversion functions
		/// <summary>
		/// Does the error checking
		/// </summary>
		/// <param name="hr">HResult value</param>
		public void SC( int hr )
		{
			if( hr != 0 )
			{
				// Negative failure codes throw here; a nonzero success code such as 1 reaches the
				// next line and throws with the native error text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXViewLayersException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			if(IsStatusOk == true)
			{
				// The native error text is written into this 1024-byte buffer and decoded with the
				// system default ANSI code page.
				byte[] lpszError=new byte[1024];
				GetError(fpGetError, obj, lpszError);
				string lpszReturn = System.Text.Encoding.Default.GetString(lpszError);
				return lpszReturn;
			}
			else
			{
				return ("Error occured after disposing!");
			}
		}

		/// <summary>
		/// Returns the COM object hosted by this object
		/// </summary>
		/// <returns>pointer to COM object</returns>
		public System.IntPtr GetPtr()
		{
			return obj;
		}

		#endregion
	
		#region Internal functions

		public int GetCount()
		{
			// Resolves the export on the first call and caches it; a missing export therefore
			// throws IXNEBEXViewLayersException at use time, not at load time.
			if(fpGetCount == 0) { fpGetCount = GetProc("TVIEWLAYS_GetCount"); }

 			int pRetVal=0;
			// pRetVal is read only after SC returned, which means the native call reported 0.
			SC(GetCount(fpGetCount, obj, out pRetVal));
			int result = pRetVal;

			return result;

		}

		#endregion

		#region Properties
		/// <summary>Gets or sets Count.
		/// Readonly Count property
		/// </summary>	
		[Description("number of layers ")]
		public int Count
		{
			get
			{
				// Fails early with a plain Exception when the DLL did not load, before any lazy
				// lookup is tried.
				VerifyDllInitialized();
				return GetCount();
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Appends a layer: the managed layer is converted to its native pointer, and the native
		/// status is checked by SC.
		/// </summary>
		public void Add(IXNEBEXViewLayer spLayer)
		{
			if(fpAdd == 0) { fpAdd = GetProc("TVIEWLAYS_Add"); }
			SC(Add(fpAdd, obj, CTHBCSUtils.TOITHBViewLayerSp(spLayer)));
		}

		/// <summary>
		/// Like Add, but through the native ClearAndAdd export; the layer is converted the same way
		/// and the status goes through SC.
		/// </summary>
		public void ClearAndAdd(IXNEBEXViewLayer spLayer)
		{
			if(fpClearAndAdd == 0) { fpClearAndAdd = GetProc("TVIEWLAYS_ClearAndAdd"); }
			SC(ClearAndAdd(fpClearAndAdd, obj, CTHBCSUtils.TOITHBViewLayerSp(spLayer)));
		}

		/// <summary>
		/// No range check happens here: the native status for nIndex goes through SC, and on
		/// success the returned pointer is wrapped by CTHBCSUtils.TOITHBViewLayer.
		/// </summary>
		public IXNEBEXViewLayer GetAt(int nIndex)
		{
			if(fpGetAt == 0) { fpGetAt = GetProc("TVIEWLAYS_GetAt"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetAt(fpGetAt, obj, nIndex, out pRetVal));
			IXNEBEXViewLayer result = CTHBCSUtils.TOITHBViewLayer(pRetVal);

			return result;

		}

		#endregion
	}
}

using System;
using System.ComponentModel;

/// <summary>Contains all IXNEBEX classes used by the IXNEBEXImage .NET component.
/// /// </summary>
namespace IXNEBEX
{
	public class IXNEBEXImageEditHDRException : System.Exception
	{
		public 
			IXNEBEXImageEditHDRException(string description) : base(description) {}
	}

	/// <summary>
	/// Owns a native HDR object, either created here or adopted from a pointer, and frees it in
	/// Dispose.
	/// </summary>
	public class IXNEBEXImageEditHDR : System.IDisposable
	{
		private static String strDll_TIMEHDR_;
		private static int	  hmod_;
		private static bool   bIsDllInitialized_;

		private static int	fpCreateCTHBImageEditHDR;
		private static int	fpFreeCTHBImageEditHDR;
		private static int	fpGetError;
		private static int	fpSetError;
		private static int	fpAddIXNEBEXImageEditHDREvents;
		private static int	fpRemoveIXNEBEXImageEditHDREvents;
		private static int	fpSetAutoScaleDown;
		private static int	fpGetAutoScaleDown;
		private static int	fpScaleDown;
		private static int	fpScaleDownAuto;
		private static int	fpScaleDownSimple;

		private static string staticerror = "";

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static System.IntPtr CreateCTHBImageEditHDR(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static int FreeCTHBImageEditHDR(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static int GetError(int fp, System.IntPtr obj, byte[] lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetAutoScaleDown(int fp, System.IntPtr obj, bool newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetAutoScaleDown(int fp, System.IntPtr obj, out bool pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int ScaleDown(int fp, System.IntPtr obj, int nMinIntensityLevel, int nMaxIntensityLevel);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int ScaleDownAuto(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int ScaleDownSimple(int fp, System.IntPtr obj, int nBitsPerSample);

		#region Dll-Utilities
		/// <summary>
		/// Throws when the static constructor failed to load or bind the DLL.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized == true)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}		
		}
		private static Boolean IsDllInitialized
		{
			get 
			{ 
				return bIsDllInitialized_; 
			}
		}

		private  Boolean IsObjectCreated
		{
			get 
			{ 
				return (obj != System.IntPtr.Zero); 
			}
		}

		private  Boolean IsStatusOk
		{
			get 
			{ 
				return (IsDllInitialized && IsObjectCreated); 
			}
		}

		#endregion

		#region Performance Options
		/// <summary>
		/// Always false, so the event entry points are never resolved and their addresses stay 0.
		/// </summary>
		private static Boolean HasEvents
		{
			get 
			{ 
				return false; 
			}
		}
		#endregion

		/// <summary>
		/// Every static field is reset here before loading, so a failed load leaves the addresses
		/// at 0 and bIsDllInitialized_ false.
		/// </summary>
		static IXNEBEXImageEditHDR()
		{
			#region Load com-dll and initialize static members of form control
			strDll_TIMEHDR_ = "TImEAP50.dll";
			hmod_ = 0;
			bIsDllInitialized_ = false;
			
			fpCreateCTHBImageEditHDR = 0;
			fpFreeCTHBImageEditHDR = 0;
			fpGetError					  = 0;
			fpSetError					  = 0;
			fpAddIXNEBEXImageEditHDREvents		  = 0;
			fpRemoveIXNEBEXImageEditHDREvents	  = 0;
			fpSetAutoScaleDown = 0;
			fpGetAutoScaleDown = 0;
			fpScaleDown = 0;
			fpScaleDownAuto = 0;
			fpScaleDownSimple = 0;

			staticerror = "";

			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMEHDR_);
				if(hmod_ == 0) {
					throw new IXNEBEXImageEditHDRException("Dll '" + strDll_TIMEHDR_ + "' not found!");
				}
				String strFileName = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));				
				String strRequiredVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strFileName);
				if(versionInfo == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strFileName + "'!");
				}
				if(!versionInfo.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strFileName + "'!");
				}

				// These four are resolved eagerly. Method entry points are resolved lazily on
				// first use, so a missing method export fails only the call that needs it.
				fpCreateCTHBImageEditHDR   = GetProc("TIMEHDR_CreateCTHBImageEditHDR");
				fpFreeCTHBImageEditHDR = GetProc("TIMEHDR_FreeCTHBImageEditHDR");
				fpGetError			  = GetProc("TIMEHDR_GetError");
				fpSetError			  = GetProc("TIMEHDR_SetError");
				if(HasEvents == true)
				{
					fpAddIXNEBEXImageEditHDREvents		 = GetProc("TIMEHDR_AddIXNEBEXImageEditHDREvents");
					fpRemoveIXNEBEXImageEditHDREvents	 = GetProc("TIMEHDR_RemoveIXNEBEXImageEditHDREvents");
				}

				// Reached only when the version matched and every eager lookup succeeded.
				bIsDllInitialized_ = true;
			}
			catch(System.Exception ex)
			{
				// Keeping the message instead of rethrowing lets the type load; both constructors
				// rethrow it as a plain Exception.
				staticerror = ex.Message;
				return;
			}
				#endregion
			
			}
		/// <summary>
		/// Resolves the address of the given entry point in the loaded dll.
		/// </summary>
		/// <param name="entrypoint"></param>
		/// <returns></returns>
		private static int GetProc(string entrypoint)
		{
		    int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		    if (proc == 0) 
				{
					// The error number is the last Win32 error recorded for the calling thread.
					throw new IXNEBEXImageEditHDRException("Function '" + entrypoint + "' not found in Dll '" +  strDll_TIMEHDR_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
				}
		    return proc;
		}

		/// <summary>
		/// Call this server method to free all static resources held by this library
		/// This is meant for server implementations that must allow the dll to be unloaded
		/// while the process is not terminated.
		/// Note that you must not call this method before all external resources are freed (everything must be disposed!).
		/// </summary>
		public static void FreeStaticResources()
		{
			// Resetting hmod_ to 0 makes a repeated call a no-op.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}

		private System.IntPtr obj = System.IntPtr.Zero;

		#region Constructors
		/// <summary>
		/// Create class instance
		/// </summary>
		public IXNEBEXImageEditHDR()
		{
			if(staticerror != "")
			{
				throw new System.Exception(staticerror);
			}

			// The new native object is owned by this instance and released by Dispose.
			obj = CreateCTHBImageEditHDR(fpCreateCTHBImageEditHDR);
			InitInt();
		}



		/// <summary>
		/// Constructor for class to bind to an existing com-object.
		/// </summary>
		/// <param name="obj">Existing unmanaged object to bind to</param>
		public IXNEBEXImageEditHDR(System.IntPtr obj)
		{
			if(staticerror != "")
			{
				throw new System.Exception(staticerror);
			}

			// The adopted pointer becomes owned by this instance: Dispose frees it.
			this.obj   = obj;
			InitInt();
		}
		#endregion
		#region Override-Methods
		private void InitInt() {
		}
		#endregion
		#region Utility-methods
		/// <summary>
		/// Dispose the object
		/// </summary>
		public void Dispose() {
			// Zeroing obj after the free makes a second Dispose a no-op and turns GetError into
			// the "after disposing" message.
			if(obj != System.IntPtr.Zero)
			{
				FreeCTHBImageEditHDR(fpFreeCTHBImageEditHDR, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Checks the given HResult and throws a IXNEBEXImageEditHDRException if hr is not null.
		/// </summary>
		/// <param name="hr">The HResult to check.</param>
		public void SC(int hr)
		{
			if(hr != 0)
			{
				// ThrowExceptionForHR throws only for negative (failure) hr values. A positive
				// nonzero code falls through to the exception carrying the library's error text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditHDRException(GetError());
			}
		}
		/// <summary>
		/// Retrieves the last obtained error string
		/// </summary>
		/// <returns>The string holding the last error</returns>
		public string GetError()
		{
			if(IsStatusOk == true)
			{
				// The whole 1024-byte buffer is decoded with the system ANSI code page, matching
				// the CharSet.Ansi imports.
				byte[] Error = new byte[1024];
				GetError(fpGetError, obj, Error);	
				String strRetVal = System.Text.Encoding.Default.GetString(Error);
				return strRetVal;
			}
			else
			{
				return "Error occured after disposing!";
			}
		}
		/// <summary>
		/// returns the internalptr to The associated unmanaged DLL object Class that represents the image
		/// do not additionally free it!
		/// </summary>
		/// <returns></returns>
		public System.IntPtr GetPtr()
		{
			// After Dispose this returns IntPtr.Zero.
			return obj;
		}

        [Description("returns the full qualified assembly name")]
        public String AssemblyVersion
        {
            get
            {
                return this.GetType().Assembly.FullName;
            }
        }

		#endregion	

		#region Property-Access-Methods
		#region raw property API
		public void SetAutoScaleDown(bool newVal)
		{
			// An address of 0 means not yet resolved; GetProc throws if the export is missing,
			// leaving the field at 0.
			if(fpSetAutoScaleDown == 0) 
			{ 
				fpSetAutoScaleDown = GetProc("TIMEHDR_SetAutoScaleDown"); 
			}
			SC(SetAutoScaleDown(fpSetAutoScaleDown, obj, newVal));
		}
		public bool GetAutoScaleDown()
		{
			if(fpGetAutoScaleDown == 0) 
			{ 
				fpGetAutoScaleDown = GetProc("TIMEHDR_GetAutoScaleDown"); 
			}
			// Assigned by the native call through the out parameter; SC throws before it is
			// returned if hr is nonzero.
			bool retVal;
			SC(GetAutoScaleDown(fpGetAutoScaleDown, obj, out retVal));
			return retVal;
		}
		#endregion

		#region raw method API
		public void ScaleDown(int nMinIntensityLevel, int nMaxIntensityLevel)
		{
			if(fpScaleDown == 0) 
			{ 
				fpScaleDown = GetProc("TIMEHDR_ScaleDown"); 
			}
			SC(ScaleDown(fpScaleDown, obj, nMinIntensityLevel, nMaxIntensityLevel));
		}
		public void ScaleDownAuto()
		{
			if(fpScaleDownAuto == 0) 
			{ 
				fpScaleDownAuto = GetProc("TIMEHDR_ScaleDownAuto"); 
			}
			SC(ScaleDownAuto(fpScaleDownAuto, obj));
		}
		public void ScaleDownSimple(int nBitsPerSample)
		{
			if(fpScaleDownSimple == 0) 
			{ 
				fpScaleDownSimple = GetProc("TIMEHDR_ScaleDownSimple"); 
			}
			SC(ScaleDownSimple(fpScaleDownSimple, obj, nBitsPerSample));
		}
		#endregion

		#region migrated property API
		/// <summary>
		/// By default you will get 8 bit per sample imagedata when loading
		/// image files. Setting this flag to False retains the 16bit per sample data
		/// if it is available.  This currently affects loading Jpeg2000 and BMP files.
		/// </summary>
		[Description("By default you will get 8 bit per sample imagedata when loading image files. Setting this flag to False retains the 16bit per sample data if it is available.  This currently affects loading Jpeg2000 a")]
		public Boolean AutoScaleDown
		{
			set 
			{
				// call the set property
				SetAutoScaleDown(value);
			}
			get 
			{
				// Checks the static load before the native getter is resolved or called.
				VerifyDllInitialized();  
				// call the get property
				return GetAutoScaleDown();
			}
		}
		#endregion
		#endregion	
	}
}

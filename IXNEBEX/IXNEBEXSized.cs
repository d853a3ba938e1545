/*
 * Holds a native size object with double-precision width and height from TUtiAP50.dll. The static
 * constructor loads the DLL, demands a 5.0.3.x file version and resolves the free and error-text
 * exports. The four width and height accessors are looked up the first time each one is used. CX
 * and CY forward to these accessors, which call through the TDLLUTILS_InvokeFunc dispatcher and
 * run the status through SC. A nonzero result raises an exception; otherwise the value passes
 * straight through.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Carries load, lookup and status-code failures for the size wrapper.
	/// </summary>
	public class IXNEBEXSizedException : System.Exception
	{
		public IXNEBEXSizedException(string description) : base(description)
		{}
	}

	/// <summary>
	/// size with double precision
	/// </summary>
	public class IXNEBEXSized : IDisposable 
	{
		private static string strDll_TUTILSIZED_ = "TUtiAP50.dll";	
		private static int hmod_ = 0;
		private IntPtr obj = IntPtr.Zero;

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBSized(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		/// <summary>
		/// The double goes by value; the getters below receive theirs through an out double.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetCX(int fp, IntPtr obj, double newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetCX(int fp, IntPtr obj, out double pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetCY(int fp, IntPtr obj, double newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetCY(int fp, IntPtr obj, out double pRetVal);

		#region Initialized Dll
		private static int fpFreeCTHBSized = 0;
		private static int fpGetError = 0;
		/// <summary>
		/// These four start at zero and are filled on first use by their accessor. Because they are
		/// static, one lookup serves every instance.
		/// </summary>
		private static int fpSetCX = 0;
		private static int fpGetCX = 0;
		private static int fpSetCY = 0;
		private static int fpGetCY = 0;
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Used by the CX and CY getters so a failed DLL load reports itself before any native
		/// call.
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
				// GetError uses this so it never calls native code through a zero pointer after
				// Dispose.
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		private static string staticerror = "";

		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				// A zero address from GetProcAddress becomes this exception, with the export name
				// and the last Win32 error.
				throw new IXNEBEXSizedException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSIZED_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		static IXNEBEXSized()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSIZED_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXSizedException("Dll '" + strDll_TUTILSIZED_ + "' not found!");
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
				
				
				fpFreeCTHBSized = GetProc("TUTILSIZED_FreeCTHBSized");
				fpGetError = GetProc("TUTILSIZED_GetError");
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				staticerror = e.Message;
			}
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXSized(IntPtr obj)
		{
			// A failed static setup blocks every construction with its stored message.
			if(staticerror != "") throw new Exception(staticerror);
			this.obj = obj;
		}

		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			if(obj != IntPtr.Zero)
			{
				// Frees the native object, then zeroes the pointer so a repeated Dispose is a
				// no-op.
				FreeCTHBSized(fpFreeCTHBSized, obj);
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
				// Only negative HRESULTs throw here; a positive nonzero value continues to the
				// wrapper exception with native text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXSizedException( this.GetError() );      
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

		public void SetCX(double newVal)
		{
			// The first call resolves the export and later calls reuse it. A missing export throws
			// from GetProc.
			if(fpSetCX == 0) { fpSetCX = GetProc("TUTILSIZED_SetCX"); }
			SC(SetCX(fpSetCX, obj, newVal));
		}

		public double GetCX()
		{
			if(fpGetCX == 0) { fpGetCX = GetProc("TUTILSIZED_GetCX"); }

 			// The value is returned only if SC accepts the status. For example, a width of 12.5
 			// comes back unchanged when the native call returns 0.
 			double pRetVal=0;
			SC(GetCX(fpGetCX, obj, out pRetVal));
			double result = pRetVal;

			return result;

		}

		public void SetCY(double newVal)
		{
			if(fpSetCY == 0) { fpSetCY = GetProc("TUTILSIZED_SetCY"); }
			SC(SetCY(fpSetCY, obj, newVal));
		}

		public double GetCY()
		{
			// Lazy lookup as for the width; the height export is resolved independently on its own
			// first use.
			if(fpGetCY == 0) { fpGetCY = GetProc("TUTILSIZED_GetCY"); }

 			double pRetVal=0;
			SC(GetCY(fpGetCY, obj, out pRetVal));
			double result = pRetVal;

			return result;

		}

		#endregion

		#region Properties
		/// <summary>Gets or sets CX.
		/// </summary>	
		[Description("cx width of the sized ")]
		public double CX
		{
			// Each read goes to native code; the getter first confirms the DLL loaded.
			get
			{
				VerifyDllInitialized();
				return GetCX();
			}

			// The setter skips the DLL check and goes straight to SetCX, which resolves its export
			// if needed.
			set
			{
				SetCX(value);
			}
		}
		/// <summary>Gets or sets CY.
		/// </summary>	
		[Description("cy height of the sized ")]
		public double CY
		{
			get
			{
				VerifyDllInitialized();
				return GetCY();
			}

			set
			{
				SetCY(value);
			}
		}
		#endregion
	}
}

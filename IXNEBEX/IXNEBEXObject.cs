/*
 * Gives a generic native object from TUtiAP50.dll a managed, disposable handle. A static
 * constructor loads the DLL, requires a 5.0.3.x file version and resolves the free and error-text
 * exports, recording any failure instead of letting it escape. The instance constructor rethrows
 * that recorded failure; otherwise it adopts an existing native pointer that Dispose later frees.
 * Native calls go through the TDLLUTILS_InvokeFunc dispatcher with the resolved address as first
 * argument.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// base interface of all IXNEBEX objects
	/// </summary>
	public class IXNEBEXObject : IDisposable 
	{
		private static string strDll_TUTILSOBJ_ = "TUtiAP50.dll";	
		private static int hmod_ = 0;
		private IntPtr obj = IntPtr.Zero;

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBObject(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		#region Initialized Dll
		private static int fpFreeCTHBObject = 0;
		private static int fpGetError = 0;
		private static bool bIsDllInitialized_ = false;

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
		

		private static string staticerror = "";

		/// <summary>
		/// Looks up an export by name. A zero address becomes an exception that names the export
		/// and appends the last Win32 error code.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXObjectException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSOBJ_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		static IXNEBEXObject()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSOBJ_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXObjectException("Dll '" + strDll_TUTILSOBJ_ + "' not found!");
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
				
				
				fpFreeCTHBObject = GetProc("TUTILSOBJ_FreeCTHBObject");
				fpGetError = GetProc("TUTILSOBJ_GetError");
				// Reached only when loading, the version check and both lookups succeeded.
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
		public IXNEBEXObject(IntPtr obj)
		{
			// The wrapper takes ownership of the pointer; a zero pointer is accepted, and Dispose
			// then does nothing.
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
				FreeCTHBObject(fpFreeCTHBObject, obj);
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
				// Negative HRESULTs throw the mapped framework exception here. Positive nonzero
				// codes reach the wrapper exception below.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXObjectException( this.GetError() );      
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
				// The native side writes into a fixed 1024-byte buffer, decoded with the system
				// default ANSI code page.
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
			// The caller gets the raw pointer without ownership; after Dispose it is IntPtr.Zero.
			return obj;
		}

		#endregion
	}
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IXNEBEX
{
	/** A IXNEBEXThumbnail control shows the thumbnails of pictures. */
	[System.ComponentModel.Designer(typeof(IXNEBEX.Design.IXNEBEXThumbnailDesigner))]
	public class IXNEBEXThumbnail : System.Windows.Forms.Control
	{
		#region COM interface to native dll

		private static string strDll_TTHUMBNAIL_ = "TThuAP50.dll";

		/** define a handle to manage the Dll */
		private static int  hmod_ = 0;

		/** flag initialized */
		private static bool   bIsDllInitialized_ = false;

		/** error message of the static initialization */
		private static string staticerror;

		/** dll entrypoint to create the object */
		private static int fpCreateCTHBThumbnail = 0;

		/** dll entrypoint, see IXNEBEXThumbnail::Dispose() */
		private static int fpFreeCTHBThumbnail = 0;

		/** dll entrypoint, see IXNEBEXThumbnail::GetError() */
		private static int fpGetError = 0;

		/** dll entrypoint, see IXNEBEXThumbnail::SetError() */
		private static int fpSetError = 0;

		/* creates an instance of IXNEBEXThumbnail
		 @param fp function pointer to entry point 'TTHUMBNAIL_CreateCTHBThumbnail'
		 @remarks 'Call FreeCTHBThumbnail to release the object' 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern System.IntPtr CreateCTHBThumbnail(int fp);

		/* delete an instance of IXNEBEXThumbnail
		 @param fp function pointer to entry point 'TTHUMBNAIL_FreeCTHBThumbnail'
		 @param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern int FreeCTHBThumbnail(int fp, System.IntPtr obj);

		/** \brief  Returns an error string from the last funciton called 
		@param fp function pointer to entry point 'TTHUMBNAIL_GetError'
		@param obj native object pointer
		@param lpszError ByteArray[1024] that holds the errorstring on output
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);

	/// <summary>
	/// true if the dll was loaded successfully
	/// </summary>
	private static bool IsDllInitialized
	{
		get { return bIsDllInitialized_; }
	}

	/// <summary>
	/// true if the unmanaged object exists
	/// </summary>
	private bool IsObjectCreated
	{
		get { return obj != System.IntPtr.Zero; }
	}

	/// <summary>
	/// true if the dll is loaded and the unmanaged object exists
	/// </summary>
	private bool IsStatusOk
	{
		get { return IsDllInitialized && IsObjectCreated; }
	}

	/// <summary>
	/// initialization of the static class IXNEBEXThumbnail
	/// </summary>
	static IXNEBEXThumbnail()
	{
		// Set before the try so it is never null when the constructor compares it with an empty
		// string.
		staticerror = "";
		try
		{
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TTHUMBNAIL_);
			if (hmod_ == 0)
				throw new IXNEBEXThumbnailException("Dll '"+strDll_TTHUMBNAIL_+"' not found!");
			string	strRoot = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
			string strNeededFileVersion = "5.0.3.";
			System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strRoot);
			if (vi == null)
				throw new Exception("Can't retrieve fileversion of dll \'" + strRoot + "\'!");
			if(!vi.FileVersion.StartsWith(strNeededFileVersion))
				throw new Exception("Require version \'" + strNeededFileVersion + "\' of dll \'" + strRoot + "\'!");


			fpCreateCTHBThumbnail = GetProc("TTHUMBNAIL_CreateCTHBThumbnail");
			fpFreeCTHBThumbnail = GetProc("TTHUMBNAIL_FreeCTHBThumbnail");
			fpGetError = GetProc("TTHUMBNAIL_GetError");
			fpSetError = GetProc("TTHUMBNAIL_SetError");
			// Set only after all four entry points resolve.
			bIsDllInitialized_ = true;
		}
		catch (Exception e)
		{
			staticerror = (e.Message);
		}
	}

	/// <summary>
	/// Get entry point to dll function
	/// </summary>
	/// <param name="entrypoint">string name of entry point</param>
	/// <returns>function pointer</returns>
	private static int        GetProc(string entrypoint)
	{
		int fp = CTHBCSUtils.GetProcAddress(hmod_,  entrypoint );
		if ( fp == 0 )
		{
			throw new IXNEBEXThumbnailException("Function '" + entrypoint + "' not found in Dll '" + strDll_TTHUMBNAIL_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
		}
		return fp;
	}
		#endregion

		#region variables and properties
		/** holds the unmanaged object */
		private System.IntPtr	obj = System.IntPtr.Zero;
		#endregion

		#region constructors and destructors
		/// <summary>
		/// constructor and destructor stuff
		/// </summary>
		public IXNEBEXThumbnail()
		{
			// Rethrows the static load error; the native object is created only after the DLL
			// loaded.
			if (staticerror != "")
				throw new Exception(staticerror);
			obj = CreateCTHBThumbnail( fpCreateCTHBThumbnail);
		}

		/// <summary>
		/// Dispose
		/// </summary>
			protected override void Dispose( bool disposing )
			{
				// The native object is released only on explicit disposal; when disposing is false
				// it is not freed here.
				if( disposing )
				{
					if (obj != System.IntPtr.Zero)
					{
						FreeCTHBThumbnail(fpFreeCTHBThumbnail, obj);
						obj = System.IntPtr.Zero;
					}
				}
				// The base control is disposed after the native object is released.
				base.Dispose( disposing );
			}
	#endregion

	#region Component Designer generated code
		[Category("Appearance"), Description("DesignerInitialized, just for internal use")]
		public bool DesignerInitialized
		{
			get { return designerInitialized;}
			set { designerInitialized = value;}
		}

		/// <summary>
		/// Windows Forms calls this by naming convention; returning false keeps DesignerInitialized
		/// out of generated designer code.
		/// </summary>
		public bool ShouldSerializeDesignerInitialized()
		{
			return false;
		}
	/// <summary>
	/// membervariable
	/// </summary>
	private bool designerInitialized;
	#endregion

	#region general interface functions
		public void         SC(int hr)
		{
			// Failure HRESULTs throw inside ThrowExceptionForHR; non-zero success codes fall
			// through to the native error text.
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXThumbnailException(GetError());
			}
		}

	/** \brief  Returns an error string from the last funciton called 
	*/
		public  string     GetError()
		{
			// All 1024 bytes are decoded, so trailing zero characters remain; the fallback is also
			// returned if the DLL never loaded.
			if (IsStatusOk)
			{
				byte[] lpszError = new byte[1024];
				GetError(fpGetError,  obj ,lpszError);
				System.Text.Encoding encoding = System.Text.Encoding.Default;
				System.String strRetVal = encoding.GetString(lpszError);
				return strRetVal;
			}
			else
				return "Error occured after disposing!";
		}
	/// <summary>
	/// returns the pointer
	/// </summary>
	/// <returns></returns>
		public	System.IntPtr		GetPtr()
		{
			return obj;
		}
		#endregion
	}
}

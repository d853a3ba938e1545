using System;
using System.Drawing;
using System.ComponentModel;

/// <summary>Contains all IXNEBEX classes used by the IXNEBEXImage .NET component.
/// /// </summary>
namespace IXNEBEX
{
	/// <summary>
	/// Thrown when the dll or an entry point is missing, and by SC for nonzero results that
	/// ThrowExceptionForHR does not turn into an exception.
	/// </summary>
	public class IXNEBEXPdfDocumentInfoException : System.Exception
	{
		public 
			IXNEBEXPdfDocumentInfoException(string description) : base(description) {}
	}

	/// <summary>
	/// Wraps a native PDF document-info object from TImEAP50.dll. Strings go to the dll as ANSI
	/// text and come back as native pointers, which IXNEBEXDllHelpers.CreateString turns into
	/// strings.
	/// </summary>
	public class IXNEBEXPdfDocumentInfo : System.IDisposable
	{
		/// <summary>
		/// All statics are assigned in the static constructor. The dll name must be set before
		/// GetProc runs, because its error message includes it.
		/// </summary>
		private static String strDll_TIMEPDFDOCINF_;
		private static int	  hmod_;
		private static bool   bIsDllInitialized_;

		private static int	fpCreateCTHBPdfDocumentInfo;
		private static int	fpFreeCTHBPdfDocumentInfo;
		private static int	fpGetError;
		private static int	fpSetError;
		private static int	fpAddIXNEBEXPdfDocumentInfoEvents;
		private static int	fpRemoveIXNEBEXPdfDocumentInfoEvents;
		private static int	fpSetCreationDate;
		private static int	fpGetCreationDate;
		private static int	fpGetCreator;
		private static int	fpSetCreator;
		private static int	fpGetLayerName;
		private static int	fpSetLayerName;
		private static int	fpSetModDate;
		private static int	fpGetModDate;
		private static int	fpSetPdfVersion;
		private static int	fpGetPdfVersion;
		private static int	fpSetProducer;
		private static int	fpGetProducer;
		private static int	fpSetSavedBy;
		private static int	fpGetSavedBy;
		private static int	fpSetTitle;
		private static int	fpGetTitle;

		/// <summary>
		/// Non-empty after a failed static constructor. Both constructors rethrow it.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// All imports share the TDLLUTILS_InvokeFunc export. The first argument selects the
		/// resolved function, and the rest must match its parameters.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static System.IntPtr CreateCTHBPdfDocumentInfo(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static int FreeCTHBPdfDocumentInfo(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static int GetError(int fp, System.IntPtr obj, byte[] lpszError);
		/// <summary>
		/// With CharSet.Ansi, string arguments marshal as ANSI char*. Characters outside the system
		/// code page do not pass through unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetCreationDate(int fp, System.IntPtr obj, String newVal);
		/// <summary>
		/// Getters receive a native string pointer rather than a marshalled string. The conversion
		/// happens in the raw property API.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetCreationDate(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetCreator(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetCreator(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetLayerName(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetLayerName(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetModDate(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetModDate(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetPdfVersion(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetPdfVersion(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetProducer(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetProducer(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetSavedBy(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetSavedBy(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int SetTitle(int fp, System.IntPtr obj, String newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		extern static int GetTitle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

		#region Dll-Utilities
		private static void VerifyDllInitialized()
		{
			// This reads as (!IsDllInitialized) == true, so it throws whenever the static
			// constructor did not finish.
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
		/// Always false, so the event entry points are never resolved and stay zero.
		/// </summary>
		private static Boolean HasEvents
		{
			get 
			{ 
				return false; 
			}
		}
		#endregion

		static IXNEBEXPdfDocumentInfo()
		{
			#region Load com-dll and initialize static members of form control
			// Assigned first so that both the load error and GetProc's message can name the dll.
			strDll_TIMEPDFDOCINF_ = "TImEAP50.dll";
			hmod_ = 0;
			bIsDllInitialized_ = false;
			
			fpCreateCTHBPdfDocumentInfo = 0;
			fpFreeCTHBPdfDocumentInfo = 0;
			fpGetError					  = 0;
			fpSetError					  = 0;
			fpAddIXNEBEXPdfDocumentInfoEvents		  = 0;
			fpRemoveIXNEBEXPdfDocumentInfoEvents	  = 0;
			fpSetCreationDate = 0;
			fpGetCreationDate = 0;
			fpGetCreator = 0;
			fpSetCreator = 0;
			fpGetLayerName = 0;
			fpSetLayerName = 0;
			fpSetModDate = 0;
			fpGetModDate = 0;
			fpSetPdfVersion = 0;
			fpGetPdfVersion = 0;
			fpSetProducer = 0;
			fpGetProducer = 0;
			fpSetSavedBy = 0;
			fpGetSavedBy = 0;
			fpSetTitle = 0;
			fpGetTitle = 0;

			// Cleared before the try, so only a failure from this run is kept.
			staticerror = "";

			// Nothing escapes this block. A failure becomes the message both constructors rethrow,
			// so the type still loads.
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMEPDFDOCINF_);
				if(hmod_ == 0) {
					throw new IXNEBEXPdfDocumentInfoException("Dll '" + strDll_TIMEPDFDOCINF_ + "' not found!");
				}
				// Reads the version from the module actually loaded, whichever path the loader
				// chose.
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

				fpCreateCTHBPdfDocumentInfo   = GetProc("TIMEPDFDOCINF_CreateCTHBPdfDocumentInfo");
				fpFreeCTHBPdfDocumentInfo = GetProc("TIMEPDFDOCINF_FreeCTHBPdfDocumentInfo");
				fpGetError			  = GetProc("TIMEPDFDOCINF_GetError");
				fpSetError			  = GetProc("TIMEPDFDOCINF_SetError");
				if(HasEvents == true)
				{
					fpAddIXNEBEXPdfDocumentInfoEvents		 = GetProc("TIMEPDFDOCINF_AddIXNEBEXPdfDocumentInfoEvents");
					fpRemoveIXNEBEXPdfDocumentInfoEvents	 = GetProc("TIMEPDFDOCINF_RemoveIXNEBEXPdfDocumentInfoEvents");
				}

				// Set only once every step above has succeeded. An earlier throw leaves it false
				// even though some entry points are already set.
				bIsDllInitialized_ = true;
			}
			catch(System.Exception ex)
			{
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
					throw new IXNEBEXPdfDocumentInfoException("Function '" + entrypoint + "' not found in Dll '" +  strDll_TIMEPDFDOCINF_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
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
			// Cached entry points keep their values and the static constructor does not run again.
			// No instance of this type can be used afterwards in this process.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}

		/// <summary>
		/// IntPtr.Zero means no object or already disposed. This wrapper owns the handle and frees
		/// it in Dispose.
		/// </summary>
		private System.IntPtr obj = System.IntPtr.Zero;

		#region Constructors
		/// <summary>
		/// Create class instance
		/// </summary>
		public IXNEBEXPdfDocumentInfo()
		{
			if(staticerror != "")
			{
				throw new System.Exception(staticerror);
			}

			// If the dll returns zero, IsStatusOk is false and GetError returns the fixed text.
			obj = CreateCTHBPdfDocumentInfo(fpCreateCTHBPdfDocumentInfo);
			InitInt();
		}



		/// <summary>
		/// Constructor for class to bind to an existing com-object.
		/// </summary>
		/// <param name="obj">Existing unmanaged object to bind to</param>
		public IXNEBEXPdfDocumentInfo(System.IntPtr obj)
		{
			if(staticerror != "")
			{
				throw new System.Exception(staticerror);
			}

			// The handle passes to this wrapper, and Dispose frees it. Do not free it elsewhere or
			// dispose two wrappers around it.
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
			// Zeroing makes a repeated Dispose do nothing. There is no finalizer, so the native
			// object is freed only here.
			if(obj != System.IntPtr.Zero)
			{
				FreeCTHBPdfDocumentInfo(fpFreeCTHBPdfDocumentInfo, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Checks the given HResult and throws a IXNEBEXPdfDocumentInfoException if hr is not null.
		/// </summary>
		/// <param name="hr">The HResult to check.</param>
		public void SC(int hr)
		{
			if(hr != 0)
			{
				// Only negative failure codes throw here. Positive nonzero codes continue to the
				// exception carrying the dll's error text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXPdfDocumentInfoException(GetError());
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
				// The dll writes ANSI text into 1024 bytes. The whole buffer is decoded with
				// Encoding.Default, including bytes after the text.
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
		/// returns the internalptr to The associated unmanaged DLL object Class that represents the PDF document info
		/// do not additionally free it!
		/// </summary>
		/// <returns></returns>
		public System.IntPtr GetPtr()
		{
			return obj;
		}

        [Description("returns the full qualified assembly name")]
        public String AssemblyVersion
        {
            get
            {
                // GetType gives the runtime type, so a subclass in another assembly reports that
                // assembly's name.
                return this.GetType().Assembly.FullName;
            }
        }

		#endregion	

		#region Property-Access-Methods
		#region raw property API
		public void SetCreationDate(String newVal)
		{
			// Resolved on first use and cached statically. A missing export throws only for this
			// member. The same pattern applies to every accessor below.
			if(fpSetCreationDate == 0) 
			{ 
				fpSetCreationDate = GetProc("TIMEPDFDOCINF_SetCreationDate"); 
			}
			SC(SetCreationDate(fpSetCreationDate, obj, newVal));
		}
		public String GetCreationDate()
		{
			if(fpGetCreationDate == 0) 
			{ 
				fpGetCreationDate = GetProc("TIMEPDFDOCINF_GetCreationDate"); 
			}
			System.IntPtr temp;
			// temp is converted only after SC accepted a zero result. Any other result throws
			// first.
			SC(GetCreationDate(fpGetCreationDate, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public String GetCreator()
		{
			if(fpGetCreator == 0) 
			{ 
				fpGetCreator = GetProc("TIMEPDFDOCINF_GetCreator"); 
			}
			System.IntPtr temp;
			SC(GetCreator(fpGetCreator, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetCreator(String newVal)
		{
			if(fpSetCreator == 0) 
			{ 
				fpSetCreator = GetProc("TIMEPDFDOCINF_SetCreator"); 
			}
			SC(SetCreator(fpSetCreator, obj, newVal));
		}
		public String GetLayerName()
		{
			if(fpGetLayerName == 0) 
			{ 
				fpGetLayerName = GetProc("TIMEPDFDOCINF_GetLayerName"); 
			}
			System.IntPtr temp;
			SC(GetLayerName(fpGetLayerName, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetLayerName(String newVal)
		{
			if(fpSetLayerName == 0) 
			{ 
				fpSetLayerName = GetProc("TIMEPDFDOCINF_SetLayerName"); 
			}
			SC(SetLayerName(fpSetLayerName, obj, newVal));
		}
		public void SetModDate(String newVal)
		{
			if(fpSetModDate == 0) 
			{ 
				fpSetModDate = GetProc("TIMEPDFDOCINF_SetModDate"); 
			}
			SC(SetModDate(fpSetModDate, obj, newVal));
		}
		public String GetModDate()
		{
			if(fpGetModDate == 0) 
			{ 
				fpGetModDate = GetProc("TIMEPDFDOCINF_GetModDate"); 
			}
			System.IntPtr temp;
			SC(GetModDate(fpGetModDate, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetPdfVersion(String newVal)
		{
			if(fpSetPdfVersion == 0) 
			{ 
				fpSetPdfVersion = GetProc("TIMEPDFDOCINF_SetPdfVersion"); 
			}
			SC(SetPdfVersion(fpSetPdfVersion, obj, newVal));
		}
		public String GetPdfVersion()
		{
			if(fpGetPdfVersion == 0) 
			{ 
				fpGetPdfVersion = GetProc("TIMEPDFDOCINF_GetPdfVersion"); 
			}
			System.IntPtr temp;
			SC(GetPdfVersion(fpGetPdfVersion, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetProducer(String newVal)
		{
			if(fpSetProducer == 0) 
			{ 
				fpSetProducer = GetProc("TIMEPDFDOCINF_SetProducer"); 
			}
			SC(SetProducer(fpSetProducer, obj, newVal));
		}
		public String GetProducer()
		{
			if(fpGetProducer == 0) 
			{ 
				fpGetProducer = GetProc("TIMEPDFDOCINF_GetProducer"); 
			}
			System.IntPtr temp;
			SC(GetProducer(fpGetProducer, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetSavedBy(String newVal)
		{
			if(fpSetSavedBy == 0) 
			{ 
				fpSetSavedBy = GetProc("TIMEPDFDOCINF_SetSavedBy"); 
			}
			SC(SetSavedBy(fpSetSavedBy, obj, newVal));
		}
		public String GetSavedBy()
		{
			if(fpGetSavedBy == 0) 
			{ 
				fpGetSavedBy = GetProc("TIMEPDFDOCINF_GetSavedBy"); 
			}
			System.IntPtr temp;
			SC(GetSavedBy(fpGetSavedBy, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		public void SetTitle(String newVal)
		{
			if(fpSetTitle == 0) 
			{ 
				fpSetTitle = GetProc("TIMEPDFDOCINF_SetTitle"); 
			}
			SC(SetTitle(fpSetTitle, obj, newVal));
		}
		public String GetTitle()
		{
			if(fpGetTitle == 0) 
			{ 
				fpGetTitle = GetProc("TIMEPDFDOCINF_GetTitle"); 
			}
			System.IntPtr temp;
			SC(GetTitle(fpGetTitle, obj, out temp));
			String retVal = IXNEBEXDllHelpers.CreateString(temp);
			return retVal;
		}
		#endregion

		#region migrated property API
		/// <summary>
		/// returns or sets the CreationDate of the PdfDocument.
		/// Pdf dates have the format yyyymmddHHMMSS.
		/// </summary>
		[Description("returns or sets the CreationDate of the PdfDocument. Pdf dates have the format yyyymmddHHMMSS. ")]
		public String CreationDate
		{
			set 
			{
				// call the set property
				SetCreationDate(value);
			}
			get 
			{
				// Checks the static load before GetProc is reached, so a failed dll gives "Dll not
				// successfully loaded!". Every getter below does the same, while the setters call
				// the raw API directly.
				VerifyDllInitialized();  
				// call the get property
				return GetCreationDate();
			}
		}
		/// <summary>
		/// returns or sets the Creator of the PdfDocument
		/// This could be a text like 'IXNEBEX Image Version 5.0'
		/// </summary>
		[Description("returns or sets the Creator of the PdfDocument This could be a text like 'IXNEBEX Image Version 5.0' ")]
		public String Creator
		{
			set 
			{
				// call the set property
				SetCreator(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetCreator();
			}
		}
		/// <summary>
		/// returns or sets the LayerName of the PdfDocument.
		/// The LayerName is just interesting if you add layers to
		/// the pdf document.
		/// The LayerName will be displayed as a description on top of the layers in the
		/// </summary>
		[Description("returns or sets the LayerName of the PdfDocument. The LayerName is just interesting if you add layers to the pdf document. The LayerName will be displayed as a description on top of the layers in the ")]
		public String LayerName
		{
			set 
			{
				// call the set property
				SetLayerName(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetLayerName();
			}
		}
		/// <summary>
		/// returns or sets the Modification Date of the PdfDocument
		/// Pdf dates have the format yyyymmddHHMMSS.
		/// </summary>
		[Description("returns or sets the Modification Date of the PdfDocument Pdf dates have the format yyyymmddHHMMSS. ")]
		public String ModDate
		{
			set 
			{
				// call the set property
				SetModDate(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetModDate();
			}
		}
		/// <summary>
		/// returns or sets the PdfVersion of the PdfDocument.
		/// This is the version text that was found at the beginning of the document.
		/// </summary>
		[Description("returns or sets the PdfVersion of the PdfDocument. This is the version text that was found at the beginning of the document. ")]
		public String PdfVersion
		{
			set 
			{
				// call the set property
				SetPdfVersion(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetPdfVersion();
			}
		}
		/// <summary>
		/// returns or sets the Producer of the PdfDocument
		/// </summary>
		[Description("returns or sets the Producer of the PdfDocument ")]
		public String Producer
		{
			set 
			{
				// call the set property
				SetProducer(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetProducer();
			}
		}
		/// <summary>
		/// returns or sets the SavedBy of the PdfDocument
		/// </summary>
		[Description("returns or sets the SavedBy of the PdfDocument ")]
		public String SavedBy
		{
			set 
			{
				// call the set property
				SetSavedBy(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetSavedBy();
			}
		}
		/// <summary>
		/// returns or sets the title of the PdfDocument. This is a
		/// general title describing the Pdf document.
		/// </summary>
		[Description("returns or sets the title of the PdfDocument. This is a general title describing the Pdf document. ")]
		public String Title
		{
			set 
			{
				// call the set property
				SetTitle(value);
			}
			get 
			{
				VerifyDllInitialized();  
				// call the get property
				return GetTitle();
			}
		}
		#endregion
		#endregion	
	}
}

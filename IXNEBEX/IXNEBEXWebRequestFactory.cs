/*
 * Wraps a native web-request factory object held in a separately loaded library. The static
 * constructor loads that library, checks its file version and resolves the create, free and error
 * entry points, keeping any failure message in staticerror instead of throwing. Each constructor
 * rethrows that message and then holds a native handle in obj. Every native call goes through the
 * shared TDLLUTILS_InvokeFunc import, with a resolved function address as the first argument.
 * Results pass through SC, which turns nonzero codes into exceptions, and Dispose releases the
 * handle once.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace IXNEBEX
{
	///<summary>Common exception from the wrappers of this library
	///</summary>
	public class IXNEBEXWebRequestFactoryException: Exception
	{
		public	IXNEBEXWebRequestFactoryException(string description):base(description){}
	}
	public class IXNEBEXWebRequestFactory:IDisposable
	{
		private static string strDll_TWEBREQF_="TWebAP50.dll";
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;
		//----------------------------
		//static pointers to fp-table
		//----------------------------
		private static int fpCreateCTHBWebRequestFactory=0;
		private static int fpFreeCTHBWebRequestFactory=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddIXNEBEXWebRequestFactoryEvents=0;
		private static int fpRemoveIXNEBEXWebRequestFactoryEvents=0;
		private static int fpCreateIXNEBEXWebRequest=0;
		/// <summary>
		/// Stays empty only when static loading succeeded, and each constructor checks it before
		/// touching the native side.
		/// </summary>
		private static string staticerror="";
        /// <summary>
        /// All four imports bind the same native export and differ only in the arguments they
        /// marshal; the leading int selects which resolved function runs.
        /// </summary>
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBWebRequestFactory (int fp);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBWebRequestFactory (int fp , IntPtr obj);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int GetError (int fp , IntPtr obj , byte[] lpszError);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int CreateIXNEBEXWebRequest (int fp , IntPtr obj , out IntPtr pRetVal);
		private static void VerifyDllInitialized()
		{
			if (!IsDllInitialized) {throw new Exception("Dll not successfully loaded!");}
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
				return obj!=IntPtr.Zero;
			}
		}
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized&&IsObjectCreated;
			}
		}
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Any exception is caught, so type initialization itself never fails; bIsDllInitialized_
		/// then stays false and the message waits in staticerror.
		/// </summary>
		static IXNEBEXWebRequestFactory()
		{
            try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TWEBREQF_);
				if (hmod_==0) {throw new IXNEBEXWebRequestFactoryException("Dll '" + strDll_TWEBREQF_ + "' not found!");}
				string dllfullname=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				const string neededversion="5.0.3.";
				System.Diagnostics.FileVersionInfo fileinfo=System.Diagnostics.FileVersionInfo.GetVersionInfo(dllfullname);
				if (fileinfo==null) {throw new Exception("Can't retrieve fileversion of dll '" + dllfullname + "'!");}
				if (!fileinfo.FileVersion.StartsWith(neededversion)) {throw new Exception("Require version '" + neededversion + "' of dll '" + dllfullname + "'!");}
				fpCreateCTHBWebRequestFactory=GetProc("TWEBREQF_CreateCTHBWebRequestFactory");
				fpFreeCTHBWebRequestFactory=GetProc("TWEBREQF_FreeCTHBWebRequestFactory");
				fpGetError=GetProc("TWEBREQF_GetError");
				fpSetError=GetProc("TWEBREQF_SetError");
				// HasEvents always returns false, so the event entry points are never resolved
				// here.
				if (HasEvents)
				{
					fpAddIXNEBEXWebRequestFactoryEvents=GetProc("TWEBREQF_AddIXNEBEXWebRequestFactoryEvents");
					fpRemoveIXNEBEXWebRequestFactoryEvents=GetProc("TWEBREQF_RemoveIXNEBEXWebRequestFactoryEvents");
				}
				bIsDllInitialized_=true;
			}
			catch (Exception e)
			{
				staticerror=e.Message;
			}
		}
        /// <summary>
        /// Throws if the library lacks the export, and the message carries the last Win32 error
        /// code.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0) { throw new IXNEBEXWebRequestFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TWEBREQF_ + "'! Errornumber: " + Marshal.GetLastWin32Error()); }
            return fp;
        }
        /// <summary>
		/// This method will free all resources used by this class. 
        /// After this call all objects from this class are not usable. 
        /// Normaly, there is no actual need to call this method. 
        /// This call could be used for tidy up in shut down situations of your app.
        /// </summary>
		public static void FreeStaticResources()
		{
			// Resetting hmod_ to zero makes a second call do nothing.
			if (hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		/// <summary>
		/// Zero means no native object exists yet or it has been disposed.
		/// </summary>
		private IntPtr obj=IntPtr.Zero;
        ///<summary>Standard constructor
        ///</summary>
        public IXNEBEXWebRequestFactory()
		{
			if (staticerror!="") {throw new Exception(staticerror);}
			obj=CreateCTHBWebRequestFactory(fpCreateCTHBWebRequestFactory);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native pointer, and Dispose will free it like one created here.
		/// </summary>
		public IXNEBEXWebRequestFactory(IntPtr obj)
		{
			if (staticerror!="") {throw new Exception(staticerror);}
			this.obj=obj;
            InitInt();
        }
        private void InitInt()
		{
		}
        /// <summary>
        /// Free all resources from this object.
        /// </summary>
        public void Dispose()
		{
			// Clearing obj after freeing keeps a repeated Dispose from freeing the same handle
			// twice.
			if (obj!=IntPtr.Zero)
			{
				FreeCTHBWebRequestFactory(fpFreeCTHBWebRequestFactory,obj);obj=IntPtr.Zero;
			}
		}
		/// <summary>
		/// Marshal.ThrowExceptionForHR throws only for failure codes, so a nonzero success code
		/// falls through to the factory exception built from the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr!=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXWebRequestFactoryException(this.GetError());
			}
		}
		/// <summary>
		/// Returns fixed text when the library failed to load or the handle is zero; otherwise it
		/// decodes the 1024-byte buffer with the system default encoding.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				byte[] bLpszError=new byte[1024];
				GetError(fpGetError,obj,bLpszError);
				string strLpszError=System.Text.Encoding.Default.GetString(bLpszError);
				return strLpszError;
			}
			return "Error occured after disposing!";
		}
        /// <summary>
        /// To avoid using the .NET marshaller you could use the internal pointer directly 
        /// in the C/C++ dllname.dll which is defined in dllname.h.
        /// </summary>
        public IntPtr GetPtr()
        {
 	       return obj;
        }
		[Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            // Reports this wrapper assembly's name, not the native library's file version.
            get { return this.GetType().Assembly.FullName; }
        }
		public IXNEBEXWebRequest CreateIXNEBEXWebRequest()
        {
            // Resolved on the first call and cached in a static field shared by all instances.
            if (fpCreateIXNEBEXWebRequest == 0) { fpCreateIXNEBEXWebRequest = GetProc("TWEBREQF_CreateIXNEBEXWebRequest"); }
            IntPtr pRetVal;
            SC(CreateIXNEBEXWebRequest(fpCreateIXNEBEXWebRequest , obj , out pRetVal));
            IXNEBEXWebRequest ret = CTHBCSUtils.TOITHBWebRequest(pRetVal);
			return ret;
		}
	}
}

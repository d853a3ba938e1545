using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace IXNEBEX
{
	///<summary>Creates a color inside a special range based on threshold functions that given the input color
	///will specify a color either inside a given range or to a given value.
	///the generated alphachanel could be used for a special graph-tc layer in the chart or to
	///mark categories or any other dependencies.
	///</summary>
	public class THBAIPThresholding:IDisposable
	{
		/// <summary>
		/// Each instance owns one native object in obj, while the module handle and function
		/// addresses are static and shared by every instance.
		/// </summary>
		private static string strDll_TAIPTHRES_="TImEAP50.dll";
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;
		//----------------------------
		//static pointers to fp-table
		//----------------------------
		private static int fpCreateCTHBAIPThresholding=0;
		private static int fpFreeCTHBAIPThresholding=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddTHBAIPThresholdingEvents=0;
		private static int fpRemoveTHBAIPThresholdingEvents=0;
		private static int fpGreaterThan=0;
		private static int fpGreaterThanVal=0;
		private static int fpLessThan=0;
		private static int fpLessThanVal=0;
		private static int fpLessThanValGreaterThanVal=0;
		private static string staticerror="";
        /// <summary>
        /// All imports share one dispatcher entry point. The first argument is a GetProc address,
        /// so each signature must match the native function at that address.
        /// </summary>
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBAIPThresholding (int fp);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBAIPThresholding (int fp , IntPtr obj);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int GetError (int fp , IntPtr obj , byte[] lpszError);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int GreaterThan (int fp , IntPtr obj , int col);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int GreaterThanVal (int fp , IntPtr obj , int col , int colNewVal);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int LessThan (int fp , IntPtr obj , int col);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int LessThanVal (int fp , IntPtr obj , int col , int colNewVal);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int LessThanValGreaterThanVal (int fp , IntPtr obj , int colLow , int colNewLowVal , int colHigh , int colNewHighVal);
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
		/// Runs once per type. Any failure is caught and kept in staticerror, leaving
		/// bIsDllInitialized_ false, and each constructor rethrows that message.
		/// </summary>
		static THBAIPThresholding()
		{
            try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TAIPTHRES_);
				if (hmod_==0) {throw new THBAIPThresholdingException("Dll '" + strDll_TAIPTHRES_ + "' not found!");}
				string dllfullname=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				// Only the prefix is compared, so any FileVersion beginning with it is accepted.
				const string neededversion="5.0.3.";
				System.Diagnostics.FileVersionInfo fileinfo=System.Diagnostics.FileVersionInfo.GetVersionInfo(dllfullname);
				if (fileinfo==null) {throw new Exception("Can't retrieve fileversion of dll '" + dllfullname + "'!");}
				if (!fileinfo.FileVersion.StartsWith(neededversion)) {throw new Exception("Require version '" + neededversion + "' of dll '" + dllfullname + "'!");}
				fpCreateCTHBAIPThresholding=GetProc("TAIPTHRES_CreateCTHBAIPThresholding");
				fpFreeCTHBAIPThresholding=GetProc("TAIPTHRES_FreeCTHBAIPThresholding");
				fpGetError=GetProc("TAIPTHRES_GetError");
				fpSetError=GetProc("TAIPTHRES_SetError");
				if (HasEvents)
				{
					fpAddTHBAIPThresholdingEvents=GetProc("TAIPTHRES_AddTHBAIPThresholdingEvents");
					fpRemoveTHBAIPThresholdingEvents=GetProc("TAIPTHRES_RemoveTHBAIPThresholdingEvents");
				}
				bIsDllInitialized_=true;
			}
			catch (Exception e)
			{
				staticerror=e.Message;
			}
		}
        /// <summary>
        /// Throws for a missing export. In the static constructor this becomes staticerror; from
        /// the lazy lookups it reaches the caller.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0) { throw new THBAIPThresholdingException("Function '" + entrypoint + "' not found in Dll '" + strDll_TAIPTHRES_ + "'! Errornumber: " + Marshal.GetLastWin32Error()); }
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
			// Releases only the module. Zeroing hmod_ makes a second call do nothing.
			if (hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		private IntPtr obj=IntPtr.Zero;
        public THBAIPThresholding()
		{
			// Stops construction after a failed load, so no native call is made with an unresolved
			// address.
			if (staticerror!="") {throw new Exception(staticerror);}
			obj=CreateCTHBAIPThresholding(fpCreateCTHBAIPThresholding);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native object without creating one. Dispose frees it, so ownership
		/// passes to this wrapper.
		/// </summary>
		public THBAIPThresholding(IntPtr obj)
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
			// Zeroing obj makes a repeated Dispose a no-op, and GetError returns the fixed message
			// afterwards.
			if (obj!=IntPtr.Zero)
			{
				FreeCTHBAIPThresholding(fpFreeCTHBAIPThresholding,obj);obj=IntPtr.Zero;
			}
		}
		/// <summary>
		/// Zero means success. Marshal.ThrowExceptionForHR throws only for negative failure codes,
		/// and other non-zero values fall through to the wrapper exception with the native error
		/// text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr!=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new THBAIPThresholdingException(this.GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				// The native side writes its message into this fixed 1024-byte buffer, decoded
				// with Encoding.Default.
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
            get { return this.GetType().Assembly.FullName; }
        }
		///<summary>Produces an alpha-value for the image white color resulting in a transparency for all pixels greater than the given limit
		///col in [0-255] 
		///</summary>
		public void GreaterThan(int col)
        {
            // Zero means not yet resolved. Looked up on first use and cached for all instances, so
            // a missing export throws here.
            if (fpGreaterThan == 0) { fpGreaterThan = GetProc("TAIPTHRES_GreaterThan"); }
            // col is not checked against [0-255] here. It reaches the native call as given, and
            // any failure comes back through SC.
            SC(GreaterThan(fpGreaterThan , obj , col));
		}
        ///<summary>as GreaterThan only that 'colNewVal in [0-255]' will be set instead of resulting in transparency.
        ///</summary>
        public void GreaterThanVal(int col , int colNewVal)
        {
            if (fpGreaterThanVal == 0) { fpGreaterThanVal = GetProc("TAIPTHRES_GreaterThanVal"); }
            // Neither value is range-checked here; both are passed as given.
            SC(GreaterThanVal(fpGreaterThanVal , obj , col , colNewVal));
		}
		///<summary>Produces an alpha-value for the image white color resulting in a transparency for all pixels smaller than the given limit
		///col in [0-255] 
		///</summary>
		public void LessThan(int col)
        {
            if (fpLessThan == 0) { fpLessThan = GetProc("TAIPTHRES_LessThan"); }
            SC(LessThan(fpLessThan , obj , col));
		}
        ///<summary>as LessThan only that 'colNewVal in [0-255]' will be set instead of resulting in transparency.
        ///</summary>
        public void LessThanVal(int col , int colNewVal)
        {
            if (fpLessThanVal == 0) { fpLessThanVal = GetProc("TAIPTHRES_LessThanVal"); }
            SC(LessThanVal(fpLessThanVal , obj , col , colNewVal));
		}
        ///<summary>as LessThanVal only that 'colLow in [0-255]' and 'colHigh in [0-255]' to define the range 'lower&lt;higher'.
        ///set instead of resulting in transparency with 'colNewLowVal in [0-255]' 'colNewHighVal in [0-255]'.
        ///</summary>
        public void LessThanValGreaterThanVal(int colLow , int colNewLowVal , int colHigh , int colNewHighVal)
        {
            // Arguments alternate between a limit and its replacement. For example, (50, 0, 200,
            // 255) pairs low limit 50 with value 0 and high limit 200 with value 255.
            if (fpLessThanValGreaterThanVal == 0) { fpLessThanValGreaterThanVal = GetProc("TAIPTHRES_LessThanValGreaterThanVal"); }
            // The 'lower<higher' rule from the summary is not checked here, so a reversed pair
            // reaches the native call and any failure comes back through SC.
            SC(LessThanValGreaterThanVal(fpLessThanValGreaterThanVal , obj , colLow , colNewLowVal , colHigh , colNewHighVal));
		}
	}
}

using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace IXNEBEX
{
	///<summary>Common exception from the wrappers of this library
	///</summary>
	public class IXNEBEXViewScreenPointsConverterException: Exception
	{
		public	IXNEBEXViewScreenPointsConverterException(string description):base(description){}
	}
	///<summary>Utility-class to simplify the convertation between view coordinates and 
	///screen coordinates. That means, the object detemines the correct scrollbar 
	///position and has methods to convert floatingpoint coordinates into screen points 
	///and vice versa.
	///In this case worldpoints are used as they are internally used in the 'dll'.
	///Since the neccessary calls to reach this conversion are packed together in 
	///IXNEBEXViewScreenPointsConverter the correct sequence of methodcalls could be forced.
	///</summary>
	public class IXNEBEXViewScreenPointsConverter:IDisposable
	{
		/// <summary>
		/// Each instance owns one native object in obj, while the module handle and all function
		/// addresses below are static and shared by every instance.
		/// </summary>
		private static string strDll_TVIEWSPC_="TVieAP50.dll";
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;
		//----------------------------
		//static pointers to fp-table
		//----------------------------
		private static int fpCreateCTHBViewScreenPointsConverter=0;
		private static int fpFreeCTHBViewScreenPointsConverter=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddIXNEBEXViewScreenPointsConverterEvents=0;
		private static int fpRemoveIXNEBEXViewScreenPointsConverterEvents=0;
		private static int fpGetInterfaceITHBObject=0;
		private static int fpPrepare=0;
		private static int fpWorldOffsetToScreenOffset=0;
		private static int fpWorldToFloat=0;
		private static int fpWorldToScreen=0;
		private static int fpWorldToScreenDirectXConstantsSet=0;
		private static string staticerror="";
        /// <summary>
        /// Every import goes through the same exported dispatcher, and the first argument is an
        /// address from GetProc. Each signature here must therefore match the entry point whose
        /// address is passed to it.
        /// </summary>
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBViewScreenPointsConverter (int fp);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBViewScreenPointsConverter (int fp , IntPtr obj);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		public static extern int GetError (int fp , IntPtr obj , byte[] lpszError);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject (int fp , IntPtr obj , out IntPtr pRetVal);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int Prepare (int fp , IntPtr obj , int nExpectedNumberOfGeometryObjects);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int WorldOffsetToScreenOffset (int fp , IntPtr obj , IntPtr rcDstDc , IntPtr ptWorldOffset , out IntPtr pRetVal);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int WorldToFloat (int fp , IntPtr obj , IntPtr ptOffset);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int WorldToScreen (int fp , IntPtr obj , IntPtr rcDstDc);
        [DllImport ("TDllAP10" , EntryPoint = "TDLLUTILS_InvokeFunc" , CharSet = CharSet.Ansi)]
		private static extern int WorldToScreenDirectXConstantsSet (int fp , IntPtr obj , IntPtr spDx , IntPtr rcDstDc);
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
		/// Runs once per type. Any failure is caught and its message stored in staticerror instead
		/// of being thrown, so bIsDllInitialized_ stays false and every constructor rethrows that
		/// message.
		/// </summary>
		static IXNEBEXViewScreenPointsConverter()
		{
            try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TVIEWSPC_);
				if (hmod_==0) {throw new IXNEBEXViewScreenPointsConverterException("Dll '" + strDll_TVIEWSPC_ + "' not found!");}
				string dllfullname=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				// Only the prefix is compared, so any build whose FileVersion starts with this
				// string is accepted.
				const string neededversion="5.0.3.";
				System.Diagnostics.FileVersionInfo fileinfo=System.Diagnostics.FileVersionInfo.GetVersionInfo(dllfullname);
				if (fileinfo==null) {throw new Exception("Can't retrieve fileversion of dll '" + dllfullname + "'!");}
				if (!fileinfo.FileVersion.StartsWith(neededversion)) {throw new Exception("Require version '" + neededversion + "' of dll '" + dllfullname + "'!");}
				fpCreateCTHBViewScreenPointsConverter=GetProc("TVIEWSPC_CreateCTHBViewScreenPointsConverter");
				fpFreeCTHBViewScreenPointsConverter=GetProc("TVIEWSPC_FreeCTHBViewScreenPointsConverter");
				fpGetError=GetProc("TVIEWSPC_GetError");
				fpSetError=GetProc("TVIEWSPC_SetError");
				// HasEvents always returns false here, so the event entry points are never
				// resolved and stay zero.
				if (HasEvents)
				{
					fpAddIXNEBEXViewScreenPointsConverterEvents=GetProc("TVIEWSPC_AddIXNEBEXViewScreenPointsConverterEvents");
					fpRemoveIXNEBEXViewScreenPointsConverterEvents=GetProc("TVIEWSPC_RemoveIXNEBEXViewScreenPointsConverterEvents");
				}
				bIsDllInitialized_=true;
			}
			catch (Exception e)
			{
				staticerror=e.Message;
			}
		}
        /// <summary>
        /// Throws when the export is missing. Inside the static constructor this ends up in
        /// staticerror; from the lazy lookups in the methods it reaches the caller.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0) { throw new IXNEBEXViewScreenPointsConverterException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWSPC_ + "'! Errornumber: " + Marshal.GetLastWin32Error()); }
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
			// Releases only the module. Resetting hmod_ to zero makes a second call do nothing.
			if (hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		private IntPtr obj=IntPtr.Zero;
        ///<summary>Standard constructor
        ///</summary>
        public IXNEBEXViewScreenPointsConverter()
		{
			// Stops construction after a failed load, so no native call is made with an unresolved
			// address.
			if (staticerror!="") {throw new Exception(staticerror);}
			obj=CreateCTHBViewScreenPointsConverter(fpCreateCTHBViewScreenPointsConverter);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native object without creating one. Dispose frees it, so ownership
		/// passes to this wrapper and the pointer must not be freed elsewhere.
		/// </summary>
		public IXNEBEXViewScreenPointsConverter(IntPtr obj)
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
				FreeCTHBViewScreenPointsConverter(fpFreeCTHBViewScreenPointsConverter,obj);obj=IntPtr.Zero;
			}
		}
		/// <summary>
		/// Zero means success. Marshal.ThrowExceptionForHR throws only for failure codes, which are
		/// negative. Any other non-zero value falls through to the wrapper exception carrying the
		/// native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr!=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXViewScreenPointsConverterException(this.GetError());
			}
		}
		public string GetError()
		{
			// After Dispose, obj is zero and the native object is not queried.
			if (IsStatusOk)
			{
				// The native side writes its message into this fixed 1024-byte buffer, which is
				// decoded with Encoding.Default.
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
 	       // The pointer remains owned by this wrapper and reads as zero after Dispose.
 	       return obj;
        }
		[Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            get { return this.GetType().Assembly.FullName; }
        }
		public IXNEBEXObject GetInterfaceITHBObject()
        {
            // Zero means not yet resolved. The address is looked up on first use and cached for
            // all instances, so a missing export throws here rather than at load time.
            if (fpGetInterfaceITHBObject == 0) { fpGetInterfaceITHBObject = GetProc("TVIEWSPC_GetInterfaceITHBObject"); }
            IntPtr pRetVal;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject , obj , out pRetVal));
            IXNEBEXObject ret = CTHBCSUtils.TOITHBObject(pRetVal);
			return ret;
		}
		[Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
            get
            {
                // Fails with the load error before any native call when the static constructor did
                // not finish.
                VerifyDllInitialized();
                return this.GetInterfaceITHBObject();
            }
        }
		///<summary>Must be called first to set up the neccessary calculations for the expected number of geometry objects that will be added to the view.
		///Not calling this method results in wrong scrollbar-position and wrong whole calculations.
		///</summary>
		public void Prepare(int nExpectedNumberOfGeometryObjects)
        {
            if (fpPrepare == 0) { fpPrepare = GetProc("TVIEWSPC_Prepare"); }
            SC(Prepare(fpPrepare , obj , nExpectedNumberOfGeometryObjects));
		}
		///<summary>Just converts the given offset-point (how far the geometry is off from the origine) into a screen point.
		///rcDstDc is the destination rectangle as used in the draw method of lib
		///ptWorldOffset is the offsetpoint of the object where the worldpoint will be converted to a screenpoint
		///</summary>
		public IXNEBEXPoint WorldOffsetToScreenOffset(IXNEBEXRect rcDstDc , IXNEBEXPointd ptWorldOffset)
        {
            if (fpWorldOffsetToScreenOffset == 0) { fpWorldOffsetToScreenOffset = GetProc("TVIEWSPC_WorldOffsetToScreenOffset"); }
            IntPtr pRetVal;
            // Both arguments are converted to their native forms before the call. pRetVal is
            // converted only when SC did not throw.
            SC(WorldOffsetToScreenOffset(fpWorldOffsetToScreenOffset , obj , CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc) , CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorldOffset) , out pRetVal));
            IXNEBEXPoint ret = CTHBCSUtils.CPointToIXNEBEXPoint(pRetVal);
			return ret;
		}
		///<summary>Converts all geometry objects into floating-point by substract the maximum y of all objects.
		///Woldpoints are floatingpoints where min x and min y would be the offset.
		///ptOffset is the offset-point of all objects.
		///</summary>
		public void WorldToFloat(IXNEBEXPointd ptOffset)
        {
            if (fpWorldToFloat == 0) { fpWorldToFloat = GetProc("TVIEWSPC_WorldToFloat"); }
            SC(WorldToFloat(fpWorldToFloat , obj , CTHBCSUtils.IXNEBEXPointdToCPointd(ptOffset)));
		}
		///<summary>Convert all worldpoints of all geometry objects added in the prepare phase to screenpoints.
		///rcDst is the destination rectangle where it should be later displayed
		///</summary>
		public void WorldToScreen(IXNEBEXRect rcDstDc)
        {
            if (fpWorldToScreen == 0) { fpWorldToScreen = GetProc("TVIEWSPC_WorldToScreen"); }
            SC(WorldToScreen(fpWorldToScreen , obj , CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc)));
		}
		///<summary>All details done in WorldToScreen but with special graphic context destination for directx calls.
		///</summary>
		public void WorldToScreenDirectXConstantsSet(IXNEBEXDirectXSession spDx , IXNEBEXRect rcDstDc)
        {
            if (fpWorldToScreenDirectXConstantsSet == 0) { fpWorldToScreenDirectXConstantsSet = GetProc("TVIEWSPC_WorldToScreenDirectXConstantsSet"); }
            SC(WorldToScreenDirectXConstantsSet(fpWorldToScreenDirectXConstantsSet , obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx) , CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc)));
		}
	}
}

namespace IXNEBEX 
{ 

	using System; 
	using System.Runtime.InteropServices; 
	using System.ComponentModel; 
	using System.Text; 
	using System.Security; 
	using IXNEBEX;

	/// <summary>
	/// Summary description for IXNEBEXScrollZoomException.
	/// </summary>
	public class  IXNEBEXScrollZoomException : Exception 
	{ 
		/// <summary>
		/// Thrown by SC with the native error text, and for a missing or unresolvable native
		/// function.
		/// </summary>
		public IXNEBEXScrollZoomException(string description) : base(description)  {} 
	} 

	/// <summary>
	/// This class supports the zooming and scrolling functionality integrated 
	/// in IXNEBEXView and this class can do it itself. If you want integrate zooming and scrolling 
	/// in your application you can do it with this class and the protocols defined in IXNEBEX:ViewSZInterfaces. 
	/// A protocol shortly describes a set of functions and properties to tell you what functionality 
	/// an object does offer with its interface. E.G. you assume that an object offers a protocol, check it 
	/// with the special functions and if the check indicates success you are allowed to use the special functions 
	/// defined in the protocol without the requirement to determine the type of the object. This provides mean so 
	/// to speak a 'code generic polymorphism'. 
	/// </summary>
	public class IXNEBEXScrollZoom: IDisposable 
	{ 
	   /// <summary>
	   /// This is the only module name tried, and the version check below pins it to the 5.0.3
	   /// series.
	   /// </summary>
	   private static string strDll_TVIEWSZ_ = "TVieAP50.dll";
	   /// <summary>
	   /// 0 means not loaded; it is set only by the static constructor and reset by
	   /// FreeStaticResources.
	   /// </summary>
	   private static int hmod_ = 0;

	   #region static dll helper methods

	   /// <summary>
	   ///  native functions of IXNEBEXScrollZoom, invoked through the looked up function addresses
	   /// </summary>

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		public static extern IntPtr CreateCTHBScrollZoom(int fp); 
		/// <summary>
		/// Every import targets the same native entry point and differs only in the argument list.
		/// The leading fp argument selects which resolved function receives the remaining
		/// arguments, so fp must come from the matching GetProc lookup.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		public static extern int FreeCTHBScrollZoom(int fp, IntPtr obj); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int SetPosition(int fp, IntPtr obj, ixnebexPosition pos); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetPosition(int fp, IntPtr obj, out ixnebexPosition pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetScreenOffset(int fp, IntPtr obj, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetIXNEBEXView(int fp, IntPtr obj, out IntPtr pRetVal); 
		/// <summary>
		/// The sixteen values are filled in place. A bool parameter is marshaled by default as a
		/// 4-byte Win32 BOOL, so the native side must use that width.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetTransformation(int fp, IntPtr obj, 
		    ref double dPreOffsetX, 
		    ref double dPreOffsetY, 
		    ref double dScaleX, 
		    ref double dScaleY, 
		    ref bool bUsePostMul1, 
		    ref double dPostMul1X, 
		    ref double dPostMul1Y, 
		    ref bool bUsePostOffset1, 
		    ref double dPostOffset1X, 
		    ref double dPostOffset1Y, 
		    ref bool bUsePostMul2, 
		    ref double dPostMul2X, 
		    ref double dPostMul2Y, 
		    ref bool bUsePostOffset2, 
		    ref double dPostOffset2X, 
		    ref double dPostOffset2Y); 
		/// <summary>
		/// This overload is only reachable with the (int, IntPtr, out IntPtr) signature, so it does
		/// not clash with the public string GetType() below.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetType(int fp, IntPtr obj, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int GetZoomFactor(int fp, IntPtr obj, out double pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ScreenCoordToWorldCoord(int fp, IntPtr obj, int nScreenX, int nScreenY, ref double dWorldX, ref double dWorldY); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ScreenCoordToWorldCoordRc(int fp, IntPtr obj, IntPtr rcScreen, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ScreenCoordToWorldCoordSi(int fp, IntPtr obj, IntPtr siScreen, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ScreenCoordToZoomCoord(int fp, IntPtr obj, int cx, int cy, ref double cxres, ref double cyres); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ScreenPixelsToWorldDistance(int fp, IntPtr obj, int nDistanceInPixels, out double pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldCoordToScreenCoord(int fp, IntPtr obj, double dWorldX, double dWorldY, ref int nScreenX, ref int nScreenY); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldCoordToScreenCoordRc(int fp, IntPtr obj, IntPtr rcdWorld, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldCoordToScreenCoordSi(int fp, IntPtr obj, IntPtr sidWorld, out IntPtr pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldCoordToWorldZoomCoord(int fp, IntPtr obj, double cx, double cy, ref double cxres, ref double cyres); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldDistanceToScreenPixels(int fp, IntPtr obj, double dWorldDistance, out int pRetVal); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int WorldZoomCoordToWorldCoord(int fp, IntPtr obj, double cx, double cy, ref double cxres, ref double cyres); 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] 
		private static extern int ZoomCoordToScreenCoord(int fp, IntPtr obj, double cx, double cy, ref int pcxres, ref int pcyres); 

		/// <summary>
		/// Becomes true only at the end of the static constructor, after every eager lookup has
		/// succeeded; nothing sets it back to false.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Throws a plain Exception rather than IXNEBEXScrollZoomException. Only the property
		/// getters call this; the Get/Set methods do not.
		/// </summary>
		private static void VerifyDllInitialized() 
		{ 
			if (  !IsDllInitialized  ) 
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
				return (obj != IntPtr.Zero); 
			} 
		} 
      
		/// <summary>
		/// True only when the module initialized and a native object is held. This becomes false
		/// after Dispose, because Dispose resets obj.
		/// </summary>
		private bool IsStatusOk 
		{ 
			get 
			{ 
				return( (IsDllInitialized == true) && (IsObjectCreated == true) ); 
			} 
		} 

		/// <summary>
		/// Always false, so the event add/remove functions are never looked up and their addresses
		/// stay 0.
		/// </summary>
		private static bool HasEvents 
		{ 
			get 
			{ 
				return false; 
			} 
		} 
      
		// function addresses stored in static fields 
		static int fpCreateCTHBScrollZoom = 0 ; 
		static int fpFreeCTHBScrollZoom = 0 ; 
		static int fpGetError = 0 ; 
		static int fpSetError = 0 ; 
		static int fpAddIXNEBEXScrollZoomEvents = 0 ; 
		static int fpRemoveIXNEBEXScrollZoomEvents = 0 ; 
		/// <summary>
		/// From here down each address stays 0 until the matching method first runs. A missing
		/// export therefore fails only when that method is called, not at type load.
		/// </summary>
		static int fpSetPosition = 0 ; 
		static int fpGetPosition = 0 ; 
		static int fpGetScreenOffset = 0 ; 
		static int fpGetIXNEBEXView = 0 ; 
		static int fpGetTransformation = 0 ; 
		static int fpGetType = 0 ; 
		static int fpGetZoomFactor = 0 ; 
		static int fpScreenCoordToWorldCoord = 0 ; 
		static int fpScreenCoordToWorldCoordRc = 0 ; 
		static int fpScreenCoordToWorldCoordSi = 0 ; 
		static int fpScreenCoordToZoomCoord = 0 ; 
		static int fpScreenPixelsToWorldDistance = 0 ; 
		static int fpWorldCoordToScreenCoord = 0 ; 
		static int fpWorldCoordToScreenCoordRc = 0 ; 
		static int fpWorldCoordToScreenCoordSi = 0 ; 
		static int fpWorldCoordToWorldZoomCoord = 0 ; 
		static int fpWorldDistanceToScreenPixels = 0 ; 
		static int fpWorldZoomCoordToWorldCoord = 0 ; 
		static int fpZoomCoordToScreenCoord = 0 ; 
		/// <summary>
		/// An empty value means the static constructor succeeded; any other value is the message of
		/// the first failure, and both instance constructors rethrow it.
		/// </summary>
		private static string staticerror = "";
      
		// static constructor gets calls first 
		static IXNEBEXScrollZoom() 
		{ 
			// Every failure is caught below. An exception escaping a static constructor would
			// become a TypeInitializationException and leave the type unusable for the rest of the
			// process.
			try 
			{ 
			    // we must now find out which dll we have to link 
			    hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWSZ_);
			
			    // A zero handle is treated as "not found". No lookup is attempted with it.
			    if (hmod_ == 0) 
			    { 
			        throw new IXNEBEXScrollZoomException("Dll '" + strDll_TVIEWSZ_ + "' not found!"); 
			    } 
			
			    // get modulename again in case its a generic dll 
			    string strFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_)); 
			    // check version 
			    string strVersion = "5.0.3."; 
			    // The version is read from the path of the module actually loaded, not from the
			    // bare name in strDll_TVIEWSZ_.
			    System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strFileName); 
			    if (fi == null) 
			    { 
			        throw new Exception("Can't retrieve fileversion of dll '" + strFileName + "'!"); 
			    } 
			    if ( ! fi.FileVersion.StartsWith(strVersion) ) 
			    { 
			        throw new Exception("Require version '" + strVersion + "' of dll '" + strFileName + "'!"); 
			    } 
			
			    // Only create, free and the error functions are resolved up front. If any of them
			    // is missing, GetProc throws and the type stays uninitialized.
			    fpCreateCTHBScrollZoom = GetProc("TVIEWSZ_CreateCTHBScrollZoom"); 
			    fpFreeCTHBScrollZoom = GetProc("TVIEWSZ_FreeCTHBScrollZoom"); 
			    fpGetError = GetProc("TVIEWSZ_GetError"); 
			    fpSetError = GetProc("TVIEWSZ_SetError"); 
                // Never taken while HasEvents returns false.
                if (HasEvents) 
                { 
			        fpAddIXNEBEXScrollZoomEvents = GetProc("TVIEWSZ_AddIXNEBEXScrollZoomEvents"); 
			        fpRemoveIXNEBEXScrollZoomEvents = GetProc("TVIEWSZ_RemoveIXNEBEXScrollZoomEvents"); 
                } 
			
			    // Set last, so any throw above leaves it false and records the message in
			    // staticerror.
			    bIsDllInitialized_ = true; 
			} 
			catch (Exception e) 
			{ 
			    // If this runs, hmod_ may already hold a loaded module even though initialization
			    // failed.
			    staticerror = e.Message; // stores error until first object is executed. 
			} 
		} 
      
		/// <summary>
		/// Returns a nonzero address or throws IXNEBEXScrollZoomException. The error number in the
		/// message is whatever Marshal.GetLastWin32Error reports at that point.
		/// </summary>
		private static int GetProc(string entrypoint) 
		{ 
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (fp == 0) 
			{ 
				throw new IXNEBEXScrollZoomException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWSZ_ + 
				    "'! Errornumber: " + Marshal.GetLastWin32Error().ToString()); 
			} 
			return fp; 
		} 
      
		/// <summary>
		/// Releases the module for the whole process, so every instance that still uses it is
		/// affected. The cached function addresses and bIsDllInitialized_ are left as they are.
		/// </summary>
		public static void FreeStaticResources() 
		{ 
			if  (hmod_ != 0) 
			{ 
			    CTHBCSUtils.FreeLibrary(hmod_);
			    // Resetting the handle makes a second call a no-op instead of freeing the module
			    // twice.
			    hmod_ = 0;
			} 
		}
        #endregion

		// members 
		private IntPtr obj = IntPtr.Zero; 

		/// <summary>
		/// Initializes a new instance of the IXNEBEXScrollZoom class
		/// </summary>
		public IXNEBEXScrollZoom() 
		{ 
		    // this check should take place here in addition to using static constructor 
		    if (staticerror != "") 
		    { 
		        // The check must come before the native call, because after a failed
		        // initialization fpCreateCTHBScrollZoom is still 0.
		        throw new Exception(staticerror); 
		    } 
		    obj = CreateCTHBScrollZoom(fpCreateCTHBScrollZoom); 
		    InitInt();
		} 
      
		/// <summary>
		/// Wraps an existing native object without creating one.
		/// </summary>
		public IXNEBEXScrollZoom(IntPtr obj) 
		{ 
		    // this check should take place here in addition to using static constructor 
		    if (staticerror != "") 
		    { 
		        throw new Exception(staticerror); 
		    } 
            // The wrapper takes over the pointer: Dispose frees it through FreeCTHBScrollZoom.
            // Wrapping the same pointer twice, or freeing it elsewhere, leads to a second free.
            this.obj = obj;
		    InitInt(); 
		} 
      
		private void InitInt() 
		{ 
		} 

		/// <summary>
		/// Diposes a IXNEBEXScrollZoom object
		/// </summary>
		public void Dispose() 
		{ 
			// There is no finalizer, so the native object is released only when Dispose runs.
			// Resetting obj makes a repeated Dispose do nothing.
			if (obj != IntPtr.Zero) 
			{ 
				FreeCTHBScrollZoom(fpFreeCTHBScrollZoom, obj); 
				obj = IntPtr.Zero; 
			} 
		} 

		/// <summary>
		/// check return codes for errors and throws a exception if necessary. 
		/// If an error occured in the native dll it is ensured, that the messagetext 
		/// of the exception will match the native errormessage. 
		/// </summary>
		/// <param name="hr"></param>
		public void SC( int hr ) 
		{ 
			// Zero is success. Marshal.ThrowExceptionForHR throws only for failure codes (negative
			// values). A positive nonzero code falls through to the IXNEBEXScrollZoomException
			// carrying the native message.
			if (hr != 0) 
			{ 
				// error marshals string and generates errormessage 
				Marshal.ThrowExceptionForHR( hr ); // insert error number for translation in exception 
				// the next line generates a IXNEBEXScrollZoomException with the native errormessage 
				throw new IXNEBEXScrollZoomException( GetError() ); // should always Throw 
			} 

		} 

		public string GetError() 
		{ 
			// After Dispose, or when the type failed to initialize, no native call is made and a
			// fixed text is returned instead.
			if (IsStatusOk)  
			{ 
				// The buffer starts zeroed and is decoded in full with Encoding.Default, the ANSI
				// code page used with CharSet.Ansi. The result keeps trailing '\0' characters
				// after the native text, up to 1024 in total.
				byte[] buff = new byte[1024];// no special intention of this size, felt ok for errormessage. 
				GetError(fpGetError, obj, buff); 
				string ret = Encoding.Default.GetString(buff); 
				return ret; 
			} 
			else 
			{ 
				return "Error occured after disposing!"; 
			} 
		} 
        /// <summary>
        /// The pointer stays owned by this instance and becomes invalid once Dispose has freed it.
        /// </summary>
        public IntPtr GetPtr()
        {
            return obj;
        }

        #region Object methods
        
        [Description("returns the full qualified assembly name")]
        
        public string AssemblyVersion { 
          get  { 
            // The base. prefix is required because this class declares its own string GetType(),
            // which hides Object.GetType(); without base. this would call the native function.
            return base.GetType().Assembly.FullName;
          } 
        } 
        
        /// <summary>
        /// Sets an alignment position in the window. The image will be positioned here. 
        /// </summary>
        
        public void SetPosition(ixnebexPosition pos) { 
          // Same lazy pattern in every method below: resolve the address on first use, then reuse
          // the cached static value for all instances.
          if (fpSetPosition == 0) { 
            fpSetPosition = GetProc("TVIEWSZ_SetPosition"); 
          } 
          // SC turns a nonzero native result into an exception, so nothing after a failed call
          // runs.
          SC(SetPosition(fpSetPosition, obj, pos));
        } 
        
        
        /// <summary>
        /// returns the current alignment/position type
        /// </summary>
        public ixnebexPosition GetPosition() { 
          if (fpGetPosition == 0) { 
            fpGetPosition = GetProc("TVIEWSZ_GetPosition"); 
          } 
          ixnebexPosition pRetVal;
          SC(GetPosition(fpGetPosition, obj, out pRetVal));
          return pRetVal;
        } 
        
        
        /// <summary>
        /// returns the offset from the upper left screen corner to the 
        /// corner where the drawable screen starts. This is just the 
        /// different from 0 if the picture does not fill 
        /// the full screen area. 
        /// </summary>
        public IXNEBEXSize GetScreenOffset() { 
          if (fpGetScreenOffset == 0) { 
            fpGetScreenOffset = GetProc("TVIEWSZ_GetScreenOffset"); 
          } 
          IntPtr pRetVal;
          SC(GetScreenOffset(fpGetScreenOffset, obj, out pRetVal));
            IXNEBEXSize tRetVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);

             return tRetVal;
        } 
        
        
        /// <summary>
        /// if this IXNEBEXScrollZoom object was created by IXNEBEXView you will get 
        /// a valid IXNEBEXView object here. 
        /// </summary>
        public IXNEBEXView GetIXNEBEXView() { 
          if (fpGetIXNEBEXView == 0) { 
            fpGetIXNEBEXView = GetProc("TVIEWSZ_GetIXNEBEXView"); 
          } 
          IntPtr pRetVal;
          SC(GetIXNEBEXView(fpGetIXNEBEXView, obj, out pRetVal));
          IXNEBEXView oRetVal;
          oRetVal = CTHBCSUtils.TOITHBView(pRetVal);
          return oRetVal;
        } 

        [Description("assign an alignment position the viewarea will be positioned here ")]
        
        public ixnebexPosition Position { 
          // The getters check initialization first. The setter goes straight to SetPosition.
          get  { 
            VerifyDllInitialized(); 
            return this.GetPosition();
          } 
 
          set  { 
            this.SetPosition(value);
          } 
        } 

        [Description("returns the offset from the upper left screen corner to the  corner where the drawable screen starts. This is just the  different from 0 if the picture does not fill  the full screen area. ")]
        
        public IXNEBEXSize ScreenOffset { 
          get  { 
            VerifyDllInitialized(); 
            return this.GetScreenOffset();
          } 
        } 

        [Description("if this IXNEBEXScrollZoom object was created by IXNEBEXView you will get a valid IXNEBEXView object here. ")]
        
        public IXNEBEXView IXNEBEXView { 
          get  { 
            VerifyDllInitialized(); 
            return this.GetIXNEBEXView();
          } 
        } 
        
        
        /// <summary>
        /// returns the parameters of the current coordinate transformation.
        /// </summary>
        public void GetTransformation(ref double dPreOffsetX, ref double dPreOffsetY, ref double dScaleX, ref double dScaleY, ref bool bUsePostMul1, ref double dPostMul1X, ref double dPostMul1Y, ref bool bUsePostOffset1, ref double dPostOffset1X, ref double dPostOffset1Y, ref bool bUsePostMul2, ref double dPostMul2X, ref double dPostMul2Y, ref bool bUsePostOffset2, ref double dPostOffset2X, ref double dPostOffset2Y) { 
          if (fpGetTransformation == 0) { 
            fpGetTransformation = GetProc("TVIEWSZ_GetTransformation"); 
          } 

          // On success the native side overwrites every ref argument; the values passed in are not
          // read as results.
          SC(GetTransformation(fpGetTransformation, obj, ref dPreOffsetX, ref dPreOffsetY, ref dScaleX, ref dScaleY, ref bUsePostMul1, ref dPostMul1X, ref dPostMul1Y, ref bUsePostOffset1, ref dPostOffset1X, ref dPostOffset1Y, ref bUsePostMul2, ref dPostMul2X, ref dPostMul2Y, ref bUsePostOffset2, ref dPostOffset2X, ref dPostOffset2Y));
        } 

        /// <summary>
        /// returns the class type as string. this is used for internal purposes for flattening
        /// </summary>
        public string GetType() { 
          // This hides Object.GetType() for callers that use this type. Code that needs the
          // runtime Type must call it through object or use base.GetType().
          if (fpGetType == 0) { 
            fpGetType = GetProc("TVIEWSZ_GetType"); 
          } 

            IntPtr pRetVal;
          SC(GetType(fpGetType, obj, out pRetVal));
            string psRetVal;
            // Only the string built from pRetVal is returned; the IntPtr itself is not kept.
            psRetVal = IXNEBEXDllHelpers.CreateString(pRetVal);
            return psRetVal;
        } 

        [Description("base class type for internal use only ")]
        
        public string Type { 
          get  { 
            VerifyDllInitialized(); 
            // This calls the native string overload above, not Object.GetType().
            return this.GetType();
          } 
        } 
        
        
        /// <summary>
        /// returns the current zoomfactor.
        /// </summary>
        public double GetZoomFactor() { 
          if (fpGetZoomFactor == 0) { 
            fpGetZoomFactor = GetProc("TVIEWSZ_GetZoomFactor"); 
          } 
          double pRetVal;
          SC(GetZoomFactor(fpGetZoomFactor, obj, out pRetVal));
          return pRetVal;
        } 

        [Description("returns the current zoomfactor. 1.0 means unzoomed. ")]
        
        public double ZoomFactor { 
          get  { 
            VerifyDllInitialized(); 
            return this.GetZoomFactor();
          } 
        } 
        
        /// <summary>
        /// converts a coordinate given on the screen to the correspondig world coordinate
        /// </summary>
        
        public void ScreenCoordToWorldCoord(int nScreenX, int nScreenY, ref double dWorldX, ref double dWorldY) { 
          if (fpScreenCoordToWorldCoord == 0) { 
            fpScreenCoordToWorldCoord = GetProc("TVIEWSZ_ScreenCoordToWorldCoord"); 
          } 

          // dWorldX and dWorldY receive the result; their incoming values are replaced when the
          // call succeeds.
          SC(ScreenCoordToWorldCoord(fpScreenCoordToWorldCoord, obj, nScreenX, nScreenY, ref dWorldX, ref dWorldY));
        } 
        
        
        /// <summary>
        /// converts a rectangle given in screencoordinates to world coordinates. Can be handy   
        /// if you are drawing an xoraround.   
        /// </summary>
        public IXNEBEXRectd ScreenCoordToWorldCoordRc(IXNEBEXRect rcScreen) { 
          if (fpScreenCoordToWorldCoordRc == 0) { 
            fpScreenCoordToWorldCoordRc = GetProc("TVIEWSZ_ScreenCoordToWorldCoordRc"); 
          } 
          IntPtr pRetVal;
          // The input rectangle is converted to a pointer before the call. The result is read back
          // from pRetVal only after SC has confirmed success.
          SC(ScreenCoordToWorldCoordRc(fpScreenCoordToWorldCoordRc, obj, CTHBCSUtils.IXNEBEXRectToCRect(rcScreen), out pRetVal));
            IXNEBEXRectd tRetVal = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);

             return tRetVal;
        } 
        
        
        /// <summary>
        /// converts a Measure given in screencoordinates to world coordinates. Can be handy   
        /// if you are drawing an xoraround.   
        /// </summary>
        public IXNEBEXSized ScreenCoordToWorldCoordSi(IXNEBEXSize siScreen) { 
          if (fpScreenCoordToWorldCoordSi == 0) { 
            fpScreenCoordToWorldCoordSi = GetProc("TVIEWSZ_ScreenCoordToWorldCoordSi"); 
          } 
          IntPtr pRetVal;
          SC(ScreenCoordToWorldCoordSi(fpScreenCoordToWorldCoordSi, obj, CTHBCSUtils.IXNEBEXSizeToCSize(siScreen), out pRetVal));
            IXNEBEXSized tRetVal = CTHBCSUtils.CSizedToIXNEBEXSized(pRetVal);

             return tRetVal;
        } 
        
        /// <summary>
        /// converts a coordinate given on the screen to a world coordinate
        /// The scalefactor of the internal picture is integrated in this calculation.
        /// So this function can be used to convert a coordinate from the picture screen area to
        /// the sourcepicture area. 
        /// </summary>
        
        public void ScreenCoordToZoomCoord(int cx, int cy, ref double cxres, ref double cyres) { 
          if (fpScreenCoordToZoomCoord == 0) { 
            fpScreenCoordToZoomCoord = GetProc("TVIEWSZ_ScreenCoordToZoomCoord"); 
          } 

          // cxres and cyres are outputs. This differs from ScreenCoordToWorldCoord in that the
          // internal picture scale is included in the result.
          SC(ScreenCoordToZoomCoord(fpScreenCoordToZoomCoord, obj, cx, cy, ref cxres, ref cyres));
        } 
        
        /// <summary>
        /// converts a screendistance in pixel to the corresponding worlddistance
        /// </summary>
        
        public double ScreenPixelsToWorldDistance(int nDistanceInPixels) { 
          if (fpScreenPixelsToWorldDistance == 0) { 
            fpScreenPixelsToWorldDistance = GetProc("TVIEWSZ_ScreenPixelsToWorldDistance"); 
          } 
          double pRetVal;
          SC(ScreenPixelsToWorldDistance(fpScreenPixelsToWorldDistance, obj, nDistanceInPixels, out pRetVal));
          return pRetVal;
        } 
        
        /// <summary>
        /// converts a coordinate given in worldcoordinates 
        /// to the corresponding screencoordinate
        /// </summary>
        
        public void WorldCoordToScreenCoord(double dWorldX, double dWorldY, ref int nScreenX, ref int nScreenY) { 
          if (fpWorldCoordToScreenCoord == 0) { 
            fpWorldCoordToScreenCoord = GetProc("TVIEWSZ_WorldCoordToScreenCoord"); 
          } 

          SC(WorldCoordToScreenCoord(fpWorldCoordToScreenCoord, obj, dWorldX, dWorldY, ref nScreenX, ref nScreenY));
        } 
        
        /// <summary>
        /// converts a rectangle given in world coordinates to screencoordinates. Can be handy   
        /// if you are drawing an xoraround.   
        /// </summary>
        public IXNEBEXRect WorldCoordToScreenCoordRc(IXNEBEXRectd rcdWorld) { 
          if (fpWorldCoordToScreenCoordRc == 0) { 
            fpWorldCoordToScreenCoordRc = GetProc("TVIEWSZ_WorldCoordToScreenCoordRc"); 
          } 
          IntPtr pRetVal;
          SC(WorldCoordToScreenCoordRc(fpWorldCoordToScreenCoordRc, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcdWorld), out pRetVal));
            IXNEBEXRect tRetVal = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);

             return tRetVal;
        } 
        
        
        /// <summary>
        /// converts a Measure given in world coordinates to screencoordinates. Can be handy   
        /// if you are drawing a measure with specified width.   
        /// </summary>
        public IXNEBEXSize WorldCoordToScreenCoordSi(IXNEBEXSized sidWorld) { 
          if (fpWorldCoordToScreenCoordSi == 0) { 
            fpWorldCoordToScreenCoordSi = GetProc("TVIEWSZ_WorldCoordToScreenCoordSi"); 
          } 
          IntPtr pRetVal;
          SC(WorldCoordToScreenCoordSi(fpWorldCoordToScreenCoordSi, obj, CTHBCSUtils.IXNEBEXSizedToCSized(sidWorld), out pRetVal));
            IXNEBEXSize tRetVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);

             return tRetVal;
        } 
        
        
/// <summary>
        /// converts a coordinate given in worldcoordinates 
        /// to the corresponding zoomed world coordinate
        /// </summary>
        public void WorldCoordToWorldZoomCoord(double cx, double cy, ref double cxres, ref double cyres) { 
          if (fpWorldCoordToWorldZoomCoord == 0) { 
            fpWorldCoordToWorldZoomCoord = GetProc("TVIEWSZ_WorldCoordToWorldZoomCoord"); 
          } 

          SC(WorldCoordToWorldZoomCoord(fpWorldCoordToWorldZoomCoord, obj, cx, cy, ref cxres, ref cyres));
        } 
        
        /// <summary>
        /// converts a worlddistance to the corresponding 
        /// screendistance in pixel
        /// </summary>
        
        public int WorldDistanceToScreenPixels(double dWorldDistance) { 
          if (fpWorldDistanceToScreenPixels == 0) { 
            fpWorldDistanceToScreenPixels = GetProc("TVIEWSZ_WorldDistanceToScreenPixels"); 
          } 
          int pRetVal;
          // If the call fails, SC throws before pRetVal is returned.
          SC(WorldDistanceToScreenPixels(fpWorldDistanceToScreenPixels, obj, dWorldDistance, out pRetVal));
          return pRetVal;
        } 
        
        public void WorldZoomCoordToWorldCoord(double cx, double cy, ref double cxres, ref double cyres) { 
          if (fpWorldZoomCoordToWorldCoord == 0) { 
            fpWorldZoomCoordToWorldCoord = GetProc("TVIEWSZ_WorldZoomCoordToWorldCoord"); 
          } 

          // This runs in the reverse direction of WorldCoordToWorldZoomCoord. Only cxres and cyres
          // receive the result.
          SC(WorldZoomCoordToWorldCoord(fpWorldZoomCoordToWorldCoord, obj, cx, cy, ref cxres, ref cyres));
        } 
        
        public void ZoomCoordToScreenCoord(double cx, double cy, ref int pcxres, ref int pcyres) { 
          if (fpZoomCoordToScreenCoord == 0) { 
            fpZoomCoordToScreenCoord = GetProc("TVIEWSZ_ZoomCoordToScreenCoord"); 
          } 

          // The result is written to pcxres and pcyres as whole screen pixels.
          SC(ZoomCoordToScreenCoord(fpZoomCoordToScreenCoord, obj, cx, cy, ref pcxres, ref pcyres));
        } 
        
        #endregion
    } 
} 

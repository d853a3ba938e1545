/*
 * Wraps a native font geometry style object in a managed class and routes every native operation
 * through one exported invoker in a helper library. A static constructor loads the target library
 * once, checks its file version and resolves the create, free and error functions. Any failure
 * there is kept in a static message that each constructor rethrows. The other native functions are
 * looked up on first use and cached in static fields that all instances share. Each instance holds
 * one native pointer, from creation or from a caller, until Dispose frees it, and the accessors
 * pass every status code through SC, which turns failures into exceptions.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel; 
    
		
			
    /// <summary>
	/// defines a font geometry style.
	/// </summary>
	public class IXNEBEXFontGeometryStyle  : System.IDisposable
	{
		#region DLL Handling 
		// Static variables.
		static string strDll_TVECFONTSTY_ = "TVecAP50.dll";
		/// <summary>
		/// Module handle set by the static constructor; 0 means the load failed or
		/// FreeStaticResources has released it.
		/// </summary>
		static int hmod_ = 0; // handle to dll
		/// <summary>
		/// Set to true only as the last step of the static constructor, so it stays false if the
		/// load, the version check or any eager lookup throws.
		/// </summary>
		static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Function pointers returned by GetProc and stored as ints, where 0 means not yet
		/// resolved. The create, free and two error pointers are resolved eagerly in the static
		/// constructor and the event pair only when HasEvents is true. The rest are resolved lazily
		/// by the method that needs them.
		/// </summary>
		static int fpCreateCTHBFontGeometryStyle = 0;
		static int fpFreeCTHBFontGeometryStyle = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXFontGeometryStyleEvents = 0;
		static int fpRemoveIXNEBEXFontGeometryStyleEvents = 0;
		static int fpGetEscapement = 0;
		static int fpSetEscapement = 0;
		static int fpSetFacename = 0;
		static int fpGetFacename = 0;
		static int fpGetHandle = 0;
		static int fpGetHeight = 0;
		static int fpGetHeightInPixels = 0;
		static int fpGetInterfaceITHBObject = 0;
		static int fpSetItalic = 0;
		static int fpGetItalic = 0;
		static int fpSetOrientation = 0;
		static int fpGetOrientation = 0;
		static int fpSetPointSize = 0;
		static int fpGetUnderline = 0;
		static int fpSetUnderline = 0;
		static int fpSetWeight = 0;
		static int fpGetWeight = 0;
		static int fpGetWidth = 0;
		static int fpSetWidth = 0;
		static int fpGetWidthInPixels = 0;
		static int fpCopy = 0;
		static int fpFreeHandle = 0;
		static int fpPrecalcWidthInPixels = 0;
		static int fpResetDx = 0;
		static int fpToStringVal = 0;
		// DLL entrypoints:
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBFontGeometryStyle(int fp); 
		/// <summary>
		/// Every declaration here binds the same exported entry point of the helper library and
		/// passes the resolved function pointer as its first argument. They differ only in how the
		/// remaining arguments and out values are marshalled, and strings go as ANSI because of
		/// CharSet.Ansi.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBFontGeometryStyle(int fp, IntPtr obj); 
		/// <summary>
		/// The caller supplies the byte buffer that the native side fills; the instance GetError
		/// allocates 1024 bytes for it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError); 
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetEscapement(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetEscapement(int fp, IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetFacename(int fp, IntPtr obj, string strFacename);
		/// <summary>
		/// Strings come back as a raw pointer rather than as a marshalled string; GetFacename and
		/// ToStringVal pass that pointer to IXNEBEXDllHelpers.CreateString.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetFacename(int fp, IntPtr obj,  out IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHandle(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHeight(int fp, IntPtr obj,  out double pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHeightInPixels(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj,  out IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetItalic(int fp, IntPtr obj, bool val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetItalic(int fp, IntPtr obj,  out bool pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetOrientation(int fp, IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetOrientation(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetPointSize(int fp, IntPtr obj, double dPointSize);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetUnderline(int fp, IntPtr obj,  out bool pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetUnderline(int fp, IntPtr obj, bool val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetWeight(int fp, IntPtr obj, int val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetWeight(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetWidth(int fp, IntPtr obj,  out double pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetWidth(int fp, IntPtr obj, double val);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetWidthInPixels(int fp, IntPtr obj,  out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Copy(int fp, IntPtr obj,  out IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int FreeHandle(int fp, IntPtr obj);
		/// <summary>
		/// The scroll-zoom argument is sent as a native pointer, which the public
		/// PrecalcWidthInPixels gets from CTHBCSUtils.TOITHBScrollZoomCpp.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int PrecalcWidthInPixels(int fp, IntPtr obj, bool bScale, IntPtr ScrollZoom);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ResetDx(int fp, IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ToStringVal(int fp, IntPtr obj,  out IntPtr pRetVal);
	
		/// <summary>
		/// Only the property getters call this. The setters and the Get/Set methods skip it and
		/// depend on the constructors refusing to run when loading failed.
		/// </summary>
		private static void  VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				//Did the class initialize?
				throw new System.Exception("Dll not successfully loaded!");
			}
		}
		// properties
		private static bool IsDllInitialized
		{
			get
			{
                return bIsDllInitialized_;
			}
		}
		
		// Instance variables.
		IntPtr obj = new IntPtr(0);
		private bool IsObjectCreated
		{
			get
			{
				// Zero after Dispose, and also when the pointer passed in or returned by the
				// native create was zero.
				return obj != (IntPtr)0;
			} 
		}
		private bool IsStatusOk
		{
			get
			{
				// GetError checks this so that it never asks the native side for a message after
				// Dispose or when the library never loaded.
				return (IsDllInitialized && IsObjectCreated);
			} 
		}
		private static bool HasEvents
		{
			get
			{
				// Fixed at false, so the static constructor never resolves the event add and
				// remove functions, and their fields stay 0.
				return false;
			} 
		}
		
		// Static constructor. Loads library and calls getprocaddress once for each function.
		static IXNEBEXFontGeometryStyle()
		{
			// Every exception in this block is caught below so that the type still initializes.
			// That includes a missing module, a null FileVersion making StartsWith throw and a
			// missing entry point. The message is kept for the constructors to rethrow.
			try
			{
				// Retrieve module handle...
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECFONTSTY_);
				// A returned handle of 0 is treated as a failed load.
				if (hmod_ == 0) 
					throw new IXNEBEXFontGeometryStyleException("Dll '" + strDll_TVECFONTSTY_ + "' not found!");
				// The path of the loaded module is read back so that the version check inspects
				// the file that was actually loaded.
				string strModuleFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				
				// check for correct version
				string strNeededFileVersionPrefix = "5.0.3.";
				System.Diagnostics.FileVersionInfo FInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strModuleFileName);
				if (FInfo == null)
					throw new Exception("Can't retrieve fileversion of dll '" + strModuleFileName + "'!");
				// Only the leading part of the file version is compared. The prefix followed by
				// any build number passes, and any other leading numbers fail.
				if (!FInfo.FileVersion.StartsWith(strNeededFileVersionPrefix))
					throw new Exception("Require version '" + strNeededFileVersionPrefix + "' of dll '" + strModuleFileName + "'!");
    
		
		
				// retrieve function pointers:
				fpCreateCTHBFontGeometryStyle = GetProc("TVECFONTSTY_CreateCTHBFontGeometryStyle");
				fpFreeCTHBFontGeometryStyle = GetProc("TVECFONTSTY_FreeCTHBFontGeometryStyle");
				fpGetError = GetProc("TVECFONTSTY_GetError");
				fpSetError = GetProc("TVECFONTSTY_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXFontGeometryStyleEvents = GetProc("TVECFONTSTY_AddIXNEBEXFontGeometryStyleEvents");
					fpRemoveIXNEBEXFontGeometryStyleEvents = GetProc("TVECFONTSTY_RemoveIXNEBEXFontGeometryStyleEvents");
    
				}
				// Reached only when the load, the version check and all four eager lookups
				// succeeded.
				bIsDllInitialized_ = true;
			}
			catch (Exception ex)
			{
				// Save error message to static variable.
				staticerror = ex.Message;
			}
		} // static constructor
		
		// get a function pointer for one function
		private static int GetProc(string entrypoint)
		{
			// Throws on a zero result, so no caller ever caches 0. The message includes
			// Marshal.GetLastWin32Error as read right after the lookup.
			int pfn = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (pfn == 0) 
				throw new IXNEBEXFontGeometryStyleException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECFONTSTY_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			return pfn;
		}
		
		/// <summary>
		/// free static resources. Call this function if you have a special Dll handling 
		/// strategy or for debugging purposes
		/// </summary>
		public static void FreeStaticResources()
		{
			// Only the module handle is released and reset to 0; the cached function pointers and
			// bIsDllInitialized_ keep their values.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		} // FreeStaticResources
		#endregion 
		#region instance methods
        /// <summary>
        /// An empty value means the static constructor succeeded. Static field initializers run
        /// before the body of the static constructor, so a message stored by its catch block is not
        /// reset to empty by this initializer.
        /// </summary>
        static string staticerror = "";
		/// <summary>
		/// construct object
		/// </summary>
		public IXNEBEXFontGeometryStyle()
    
		{
            // Rethrows the static constructor's failure message, so no instance is created when
            // the library or its core functions could not be set up.
            if (staticerror != "")
            {
                throw new System.Exception(staticerror);
            }
			// The native object is created through the eagerly resolved create pointer. The result
			// is not checked here, so IsObjectCreated is what reports whether a pointer came back.
			obj = CreateCTHBFontGeometryStyle(fpCreateCTHBFontGeometryStyle);
			InitInt();
		}

		/// use this constructor in yor add-in to construct an CS obj from an C++ obj
		public IXNEBEXFontGeometryStyle(IntPtr obj)
		{
            if (staticerror != "")
            {
                throw new System.Exception(staticerror);
            }

			// The given pointer is taken as is, and Dispose will later pass it to the native free
			// function just like a pointer created by the other constructor.
			this.obj = obj;
			InitInt();
		}
		
		void InitInt()
		{ }

		
		/// <summary>
		/// destruct object, free all resources
		/// </summary>
		public void Dispose()
		{
			// Zeroing obj after the free makes a second Dispose do nothing and makes IsStatusOk
			// false, which GetError checks.
			if (obj != (IntPtr)0)
			{
				FreeCTHBFontGeometryStyle(fpFreeCTHBFontGeometryStyle, obj);
				obj = (IntPtr)0;
			}
		} // Dispose

		/// <summary>
		/// simple errorhandling
		/// </summary>
		public void SC(int hr)
		{
			// Zero means success. For a nonzero code, ThrowExceptionForHR throws only for failure
			// codes, which are negative as an int; for example unchecked((int)0x80004005) becomes
			// a COMException. A positive code such as 1 returns from it, and the next line then
			// throws this class's own exception carrying the native error text.
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXFontGeometryStyleException(GetError());
			}
		} // SC
		
		public string GetError()
		{
			if (IsStatusOk)
			{
				// Fixed buffer of 1024 bytes. The whole buffer is decoded with Encoding.Default,
				// so the zero bytes after the message are decoded into the string as well.
				byte[] b = new byte[1024]; 
				// Its status code is ignored on purpose: this runs inside SC's failure path, and
				// sending it through SC could recurse back into GetError.
				GetError(fpGetError, obj,  b);
				string strError = System.Text.Encoding.Default.GetString(b);
				return strError;
			}
			else
				return "Error occured after disposing!";
		} // GetError
		
		/// <summary>
		/// provides access to the native this pointer, don't use this
		/// </summary>
		public IntPtr GetPtr()
		{
			// Returns the raw native pointer. This wrapper still frees it in Dispose, and after
			// Dispose this returns zero.
			return obj;
		}
    
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return GetType().Assembly.FullName;
			}
		}
		
		
		
		public int GetEscapement()
		{   
			// Each accessor below follows the same steps: resolve the entry point on its first
			// call, cache it in the static field shared by all instances, call through the invoker
			// and pass the status code to SC. The out value is returned only when SC did not
			// throw.
			if (fpGetEscapement == 0)
				fpGetEscapement = GetProc("TVECFONTSTY_GetEscapement");
			int result;
			SC(GetEscapement(fpGetEscapement, obj, out result));
			return result;
		}

		public void SetEscapement(int val)
		{
			if (fpSetEscapement == 0)
				fpSetEscapement = GetProc("TVECFONTSTY_SetEscapement");
			SC(SetEscapement(fpSetEscapement, obj, val));
		}
		
		public void SetFacename(string strFacename)
		{
			if (fpSetFacename == 0)
				fpSetFacename = GetProc("TVECFONTSTY_SetFacename");
			SC(SetFacename(fpSetFacename, obj, strFacename));
		}

		/// <summary>
		/// returns the name of the font 
		/// </summary>
		public string GetFacename()
		{   
			if (fpGetFacename == 0)
				fpGetFacename = GetProc("TVECFONTSTY_GetFacename");
			IntPtr strTypeA;
			SC(GetFacename(fpGetFacename, obj, out strTypeA));
			
			// The native string pointer is turned into a managed string by
			// IXNEBEXDllHelpers.CreateString.
			string strResult = IXNEBEXDllHelpers.CreateString(strTypeA);
			
			return strResult;
		}

		
		
		
		
		/// <summary>
		/// provides access to the native handle 
		/// </summary>
		public int GetHandle()
		{   
			if (fpGetHandle == 0)
				fpGetHandle = GetProc("TVECFONTSTY_GetHandle");
			int result;
			SC(GetHandle(fpGetHandle, obj, out result));
			return result;
		}
		
		/// <summary>
		/// height of the font.  If the styles scale property is true we get world units here otherwise we get pixels. 
		/// </summary>
		public double GetHeight()
		{   
			if (fpGetHeight == 0)
				fpGetHeight = GetProc("TVECFONTSTY_GetHeight");
			double result;
			SC(GetHeight(fpGetHeight, obj, out result));
			return result;
		}
		
		/// <summary>
		/// returns the height of the font in pixels considering scaling 
		/// </summary>
		public int GetHeightInPixels()
		{   
			if (fpGetHeightInPixels == 0)
				fpGetHeightInPixels = GetProc("TVECFONTSTY_GetHeightInPixels");
			int result;
			SC(GetHeightInPixels(fpGetHeightInPixels, obj, out result));
			return result;
		}
		
		/// <summary>
		/// Interface properties give you access to other implemented interfaces 
		/// </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{   
			if (fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TVECFONTSTY_GetInterfaceITHBObject");
			IntPtr objIXNEBEXObject;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out objIXNEBEXObject));
			// The returned interface pointer is wrapped by CTHBCSUtils.TOITHBObject, which
			// produces the managed object that is returned.
			IXNEBEXObject result = CTHBCSUtils.TOITHBObject(objIXNEBEXObject);
			return result;
		}

		public void SetItalic(bool val)
		{
			if (fpSetItalic == 0)
				fpSetItalic = GetProc("TVECFONTSTY_SetItalic");
			SC(SetItalic(fpSetItalic, obj, val));
		}
		
		/// <summary>
		/// is this font italic 
		/// </summary>
		public bool GetItalic()
		{   
			if (fpGetItalic == 0)
				fpGetItalic = GetProc("TVECFONTSTY_GetItalic");
			bool result;
			SC(GetItalic(fpGetItalic, obj, out result));
			return result;
		}

		public void SetOrientation(int val)
		{
			if (fpSetOrientation == 0)
				fpSetOrientation = GetProc("TVECFONTSTY_SetOrientation");
			SC(SetOrientation(fpSetOrientation, obj, val));
		}
		
		public int GetOrientation()
		{   
			if (fpGetOrientation == 0)
				fpGetOrientation = GetProc("TVECFONTSTY_GetOrientation");
			int result;
			SC(GetOrientation(fpGetOrientation, obj, out result));
			return result;
		}

		public void SetPointSize(double dPointSize)
		{
			if (fpSetPointSize == 0)
				fpSetPointSize = GetProc("TVECFONTSTY_SetPointSize");
			SC(SetPointSize(fpSetPointSize, obj, dPointSize));
		}
		
		/// <summary>
		/// is the text underlined 
		/// </summary>
		public bool GetUnderline()
		{   
			if (fpGetUnderline == 0)
				fpGetUnderline = GetProc("TVECFONTSTY_GetUnderline");
			bool result;
			SC(GetUnderline(fpGetUnderline, obj, out result));
			return result;
		}

		public void SetUnderline(bool val)
		{
			if (fpSetUnderline == 0)
				fpSetUnderline = GetProc("TVECFONTSTY_SetUnderline");
			SC(SetUnderline(fpSetUnderline, obj, val));
		}

		public void SetWeight(int val)
		{
			if (fpSetWeight == 0)
				fpSetWeight = GetProc("TVECFONTSTY_SetWeight");
			SC(SetWeight(fpSetWeight, obj, val));
		}
		
		/// <summary>
		/// wheight of the font 
		/// </summary>
		public int GetWeight()
		{   
			if (fpGetWeight == 0)
				fpGetWeight = GetProc("TVECFONTSTY_GetWeight");
			int result;
			SC(GetWeight(fpGetWeight, obj, out result));
			return result;
		}
		
		/// <summary>
		/// width of the font
		/// If the styles scale property is true we get world units here otherwise we get pixels.
		/// </summary>
		public double GetWidth()
		{   
			if (fpGetWidth == 0)
				fpGetWidth = GetProc("TVECFONTSTY_GetWidth");
			double result;
			SC(GetWidth(fpGetWidth, obj, out result));
			return result;
		}

		/// <summary>
		/// width of the font
		/// If the styles scale property is true we get world units here otherwise we get pixels.
		/// </summary>
		public void SetWidth(double val)
		{
			if (fpSetWidth == 0)
				fpSetWidth = GetProc("TVECFONTSTY_SetWidth");
			SC(SetWidth(fpSetWidth, obj, val));
		}
		
		/// <summary>
		/// returns the width of the font in pixels considering scaling 
		/// </summary>
		public int GetWidthInPixels()
		{   
			if (fpGetWidthInPixels == 0)
				fpGetWidthInPixels = GetProc("TVECFONTSTY_GetWidthInPixels");
			int result;
			SC(GetWidthInPixels(fpGetWidthInPixels, obj, out result));
			return result;
		}
		
		
		// properties
        [Description("")]
        public int Escapement
        {
            get
            {
                // The property getters and setters only delegate to the Get/Set methods above.
                // Only the getters check the initialized flag first.
                VerifyDllInitialized();
                return GetEscapement();
            }
            set
            {
                SetEscapement(value);
            }
        }
		
        [Description("returns the name of the font ")]
        public string Facename
        {
            get
            {
                VerifyDllInitialized();
                return GetFacename();
            }
            set
            {
                // The value is marshalled as ANSI, so characters outside the current code page may
                // be altered before the native side sees them.
                SetFacename(value);
            }
        }
		
        [Description("is this font italic ")]
        public bool Italic
        {
            get
            {
                VerifyDllInitialized();
                return GetItalic();
            }
            set
            {
                SetItalic(value);
            }
        }

        [Description("")]
        public int Orientation
        {
            get
            {
                VerifyDllInitialized();
                return GetOrientation();
            }
            set
            {
                SetOrientation(value);
            }
        }
		
        [Description("is the text underlined ")]
        public bool Underline
        {
            get
            {
                VerifyDllInitialized();
                return GetUnderline();
            }
            set
            {
                SetUnderline(value);
            }
        }
		
        [Description("wheight of the font ")]
        public int Weight
        {
            get
            {
                VerifyDllInitialized();
                return GetWeight();
            }
            set
            {
                SetWeight(value);
            }
        }
		
        [Description("width of the font If the styles scale property is true we get world units here otherwise we get pixels. ")]
        public double Width
        {
            get
            {
                VerifyDllInitialized();
                return GetWidth();
            }
            set
            {
                SetWidth(value);
            }
        }
		
        [Description("provides access to the native handle ")]
        public int Handle
        {
            get
            {
                VerifyDllInitialized();
                return GetHandle();
            }
        }
		
        [Description("height of the font.  If the styles scale property is true we get world units here otherwise we get pixels. ")]
        public double Height
        {
            get
            {
                VerifyDllInitialized();
                return GetHeight();
            }
        }
        
        [Description("returns the height of the font in pixels considering scaling ")]
        public int HeightInPixels
        {
            get
            {
                VerifyDllInitialized();
                return GetHeightInPixels();
            }
        }
		
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
            get
            {
                VerifyDllInitialized();
                return GetInterfaceITHBObject();
            }
        }
		
		
        
        [Description("returns the width of the font in pixels considering scaling ")]
        public int WidthInPixels
        {
            get
            {
                VerifyDllInitialized();
                return GetWidthInPixels();
            }
        }
        
		// write only properties
        public double PointSize
        {
            // Write-only, because only a native setter is declared for point size. A size set here
            // can't be read back through this property.
            set
            {
                SetPointSize(value);
            }
        }

		public IXNEBEXFontGeometryStyle Copy()
		{   
			if (fpCopy == 0)
				fpCopy = GetProc("TVECFONTSTY_Copy");
			IntPtr newObj;
			SC(Copy(fpCopy, obj, out newObj));
			// The native copy arrives as a new pointer and is wrapped through
			// CTHBCSUtils.TOITHBFontGeometryStyle; this wrapper and its obj are left unchanged.
			IXNEBEXFontGeometryStyle result = CTHBCSUtils.TOITHBFontGeometryStyle(newObj);
			return result;
		}
		
		public void FreeHandle()
		{
			if (fpFreeHandle == 0)
				fpFreeHandle = GetProc("TVECFONTSTY_FreeHandle");
			// obj is left unchanged here, so Dispose still frees the native object afterwards.
			SC(FreeHandle(fpFreeHandle, obj));
		}
		
		public void PrecalcWidthInPixels(bool bScale, IXNEBEXScrollZoom ScrollZoom)
		{
			if (fpPrecalcWidthInPixels == 0)
				fpPrecalcWidthInPixels = GetProc("TVECFONTSTY_PrecalcWidthInPixels");
			// ScrollZoom is converted to its native pointer by CTHBCSUtils.TOITHBScrollZoomCpp
			// before the call.
			SC(PrecalcWidthInPixels(fpPrecalcWidthInPixels, obj, bScale, CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom)));
		}

		public void ResetDx()
		{
			if (fpResetDx == 0)
				fpResetDx = GetProc("TVECFONTSTY_ResetDx");
			SC(ResetDx(fpResetDx, obj));
		}
		
		/// <summary>
		/// Named ToStringVal instead of overriding ToString, so object.ToString on this class still
		/// returns the default type name.
		/// </summary>
		public string ToStringVal()
		{   
			if (fpToStringVal == 0)
				fpToStringVal = GetProc("TVECFONTSTY_ToStringVal");
			IntPtr strTypeA;
			SC(ToStringVal(fpToStringVal, obj, out strTypeA));
			
			string strResult = IXNEBEXDllHelpers.CreateString(strTypeA);
			
			return strResult;
		}
		#endregion 		
    } // class
} // namespace

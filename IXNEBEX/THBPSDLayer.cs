/*
 * Wraps one native layer object, held by pointer, and sends every operation through a single
 * exported dispatcher in TDllAP10 that takes the target function's address as its first argument.
 * The static constructor loads TImEAP50.dll, checks its file version and resolves the create, free
 * and error entry points; any failure is stored rather than thrown, and each instance constructor
 * rethrows it. Every other accessor resolves its own entry point on first use and caches the
 * address in a static field shared by all instances. Native calls return an int status that SC
 * turns into an exception. String, rectangle and image results pass through helper conversions
 * before reaching the caller.
 */
#pragma warning disable 1591


using System;
using System.Runtime.InteropServices;

namespace IXNEBEX
{
	
	/// <summary> describes a layer in a document (psd or other types ) 
	/// 
	/// </summary>
	public  class THBPSDLayer : IDisposable
	 {
		/// <summary>
		/// Every extern below binds to the same export, TDLLUTILS_InvokeFunc, and only the C#
		/// signature differs. The fp argument is an address obtained from GetProc, so the argument
		/// list declared here has to match the native function at that address.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern IntPtr CreateCTHBPSDLayer(int fp);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBPSDLayer(int fp, IntPtr obj);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError) ;
		 
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetBlendKey(int fp, IntPtr obj,string newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetBlendKey(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetBlendmode(int fp, IntPtr obj,out ixnebexBlendmodes pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetBlendmodename(int fp, IntPtr obj,string newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetBoundaryInPixels(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetClipping(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetClipping(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetFlags(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetFlags(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetHasContent(int fp, IntPtr obj,out bool pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetHeight(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetHeight(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetiOpa(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetiOpa(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetiOpa100(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetIsDirty(int fp, IntPtr obj,bool newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetIsDirty(int fp, IntPtr obj,out bool pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetIsTransparencyProtected(int fp, IntPtr obj,out bool pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetLayerName(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetLayerName(int fp, IntPtr obj,string newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask(int fp, IntPtr obj,IntPtr newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask2(int fp, IntPtr obj,IntPtr newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask2(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask2Height(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask2Height(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask2Width(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask2Width(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask2XOffset(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask2XOffset(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask2YOffset(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask2YOffset(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetOpacity(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetOpacity(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetOpacity100(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetOpacity100(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetSelected(int fp, IntPtr obj,bool newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetSelected(int fp, IntPtr obj,out bool pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetIXNEBEXImageEdit(int fp, IntPtr obj,IntPtr newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetIXNEBEXImageEdit(int fp, IntPtr obj,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetTransparencyProtected(int fp, IntPtr obj,bool newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetVisible(int fp, IntPtr obj,out bool pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetVisible(int fp, IntPtr obj,bool newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetWidth(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetWidth(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetXOffset(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetXOffset(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetYOffset(int fp, IntPtr obj,int newVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetYOffset(int fp, IntPtr obj,out int pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int BlendmodenameToBlendkey(int fp, IntPtr obj,string val,out IntPtr pRetVal) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int DrawLayer(int fp, IntPtr obj,IntPtr ieDest) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int InitLayer(int fp, IntPtr obj,IntPtr ieMaskPrevious,IntPtr rcPrev) ;
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int ToStringVal(int fp, IntPtr obj,out IntPtr pRetVal) ;
		

		/// <summary>
		/// Used by every property getter so that a failed static initialisation surfaces as a plain
		/// Exception before any native call is attempted.
		/// </summary>
		private static void VerifyDllInitialized() {
			if (!IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
		}


        /// <summary>
        /// Reflects a flag that the static constructor sets only as its last step. True therefore
        /// means the library loaded, the version matched and the core entry points resolved.
        /// </summary>
        private static bool IsDllInitialized
        {
            get
            {
                return bIsDllInitialized_;
            }
        }

        /// <summary>
        /// False after Dispose, or when the object was built from IntPtr.Zero or the native create
        /// call returned zero.
        /// </summary>
        private bool IsObjectCreated
        {
            get
            {
				return obj != IntPtr.Zero;
            }
        }
        /// <summary>
        /// GetError checks this before calling native code, so it never passes a zero object
        /// pointer to the error function.
        /// </summary>
        private bool IsStatusOk
        {
            get
            {
                return IsDllInitialized && IsObjectCreated;
            }
        }

        /// <summary>
        /// The property is hard-wired to false, so the static constructor skips the event entry
        /// points and their address fields stay 0.
        /// </summary>
        private static  bool HasEvents
        {
            get
            {
                return false;
            }
        }


         // Boilerplate of static initialisation:
        static string strDll_TPSDLAY_ ="TImEAP50.dll";
        /// <summary>
        /// This is the module handle of the loaded DLL as an int; 0 means it is not loaded, or that
        /// FreeStaticResources has released it.
        /// </summary>
        static int hmod_ = 0;
        /// <summary>
        /// Stays false if any step of the static constructor throws, because the assignment is the
        /// last statement in its try block.
        /// </summary>
        static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Each of these fields holds one native function address as an int, and 0 means not yet
		/// resolved. Create, Free, GetError and SetError are filled in by the static constructor.
		/// The rest are filled in lazily by their accessor and then shared by every instance.
		/// </summary>
		static int fpCreateCTHBPSDLayer = 0;
		static int fpFreeCTHBPSDLayer = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		/// <summary>
		/// The two event addresses are resolved only when HasEvents is true.
		/// </summary>
		static int fpAddTHBPSDLayerEvents = 0;
		static int fpRemoveTHBPSDLayerEvents = 0;
		static int fpSetBlendKey = 0;
		static int fpGetBlendKey = 0;
		static int fpGetBlendmode = 0;
		static int fpSetBlendmodename = 0;
		static int fpGetBoundaryInPixels = 0;
		static int fpSetClipping = 0;
		static int fpGetClipping = 0;
		static int fpGetFlags = 0;
		static int fpSetFlags = 0;
		static int fpGetHasContent = 0;
		static int fpGetHeight = 0;
		static int fpSetHeight = 0;
		static int fpGetInterfaceITHBObject = 0;
		static int fpGetiOpa = 0;
		static int fpSetiOpa = 0;
		static int fpGetiOpa100 = 0;
		static int fpSetIsDirty = 0;
		static int fpGetIsDirty = 0;
		static int fpGetIsTransparencyProtected = 0;
		static int fpGetLayerName = 0;
		static int fpSetLayerName = 0;
		static int fpGetMask = 0;
		static int fpSetMask = 0;
		static int fpSetMask2 = 0;
		static int fpGetMask2 = 0;
		static int fpSetMask2Height = 0;
		static int fpGetMask2Height = 0;
		static int fpGetMask2Width = 0;
		static int fpSetMask2Width = 0;
		static int fpSetMask2XOffset = 0;
		static int fpGetMask2XOffset = 0;
		static int fpGetMask2YOffset = 0;
		static int fpSetMask2YOffset = 0;
		static int fpGetOpacity = 0;
		static int fpSetOpacity = 0;
		static int fpGetOpacity100 = 0;
		static int fpSetOpacity100 = 0;
		static int fpSetSelected = 0;
		static int fpGetSelected = 0;
		static int fpSetIXNEBEXImageEdit = 0;
		static int fpGetIXNEBEXImageEdit = 0;
		static int fpSetTransparencyProtected = 0;
		static int fpGetVisible = 0;
		static int fpSetVisible = 0;
		static int fpSetWidth = 0;
		static int fpGetWidth = 0;
		static int fpGetXOffset = 0;
		static int fpSetXOffset = 0;
		static int fpSetYOffset = 0;
		static int fpGetYOffset = 0;
		static int fpBlendmodenameToBlendkey = 0;
		static int fpDrawLayer = 0;
		static int fpInitLayer = 0;
		static int fpToStringVal = 0;


		// because we can't throw exceptions form inside the static constructor we remember it here
		static string staticerror = "";

        /// <summary>
        /// The steps run in a fixed order: load the DLL, check its version, resolve the core entry
        /// points, then set the flag. An exception at any step skips the remaining steps and stores
        /// only its message in staticerror. Instance constructors throw a new Exception with that
        /// message.
        /// </summary>
        static THBPSDLayer() {
            try
            {
				
                // LoadLibrary yields 0 on failure, which is turned into a THBPSDLayerException and
                // caught below like any other error.
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TPSDLAY_);
                if (hmod_ == 0)
                {
                   throw new THBPSDLayerException("Dll '"+strDll_TPSDLAY_+"' not found!");
                }
				// The actual path of the loaded module is used, since LoadLibrary may find the DLL
				// anywhere on the search path rather than in a fixed folder.
				string dllpath =  CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				const string reqversion = "5.0.3.";
				System.Diagnostics.FileVersionInfo fvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(dllpath);
				if (fvi==null)
					throw new Exception("Can't retrieve fileversion of dll '"+dllpath+"'!");
					
				if (!fvi.FileVersion.StartsWith(reqversion))
					throw new Exception("Require version '"+reqversion+"' of dll '"+dllpath+"'!");
				

				
				// The four core entry points are resolved eagerly. If GetProc throws for any of
				// them, initialisation stops before bIsDllInitialized_ is set.
				fpCreateCTHBPSDLayer = GetProc("TPSDLAY_CreateCTHBPSDLayer");
				fpFreeCTHBPSDLayer = GetProc("TPSDLAY_FreeCTHBPSDLayer");
				fpGetError = GetProc("TPSDLAY_GetError");
				fpSetError = GetProc("TPSDLAY_SetError");
				if (HasEvents) {
					fpAddTHBPSDLayerEvents = GetProc("TPSDLAY_AddTHBPSDLayerEvents");
					fpRemoveTHBPSDLayerEvents = GetProc("TPSDLAY_RemoveTHBPSDLayerEvents");
				}


				// Set last so that any partial initialisation leaves the flag false.
				bIsDllInitialized_ = true; // Set flag.
            }
            catch (Exception e)
            {
                // Only the message is kept; the exception type and stack trace are lost, and the
                // caller sees a plain Exception thrown by the instance constructor.
                staticerror = e.Message;
            }
        }

		/// <summary>
		/// Returns a nonzero function address or throws. Callers assign the result to their cached
		/// field only after this returns, so a failed lookup leaves the field at 0 and the lookup
		/// is attempted again on the next call.
		/// </summary>
		private static int GetProc(string entrypoint) {
			int rval = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);

			if (rval == 0) {
				// The message names the missing entry point and the DLL, and appends the value of
				// Marshal.GetLastWin32Error.
				throw new THBPSDLayerException("Function '"+entrypoint+"' not found in Dll '" +strDll_TPSDLAY_+"'! Errornumber: "+Marshal.GetLastWin32Error());
			}


			return rval;
		}


        // Call from dispose or finalize of allocated static resources
        public static void FreeStaticResources()
        {
            // The zero check makes repeated calls harmless: after the first call hmod_ is 0, so
            // later calls do nothing.
            if (hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }




        // proxied object pointer.
		private IntPtr obj = IntPtr.Zero;

        /// <summary>
        /// Rethrows any stored static error first, so no native call is made when the DLL could not
        /// be set up.
        /// </summary>
        public THBPSDLayer() {

            if (staticerror != "")
                throw new Exception(staticerror);
    		// Uses the create address resolved in the static constructor. The result is not
    		// checked here; a zero pointer simply leaves IsObjectCreated false.
    		obj = CreateCTHBPSDLayer(fpCreateCTHBPSDLayer);

            InitInt();
		}
        /// <summary>
        /// Wraps a pointer created elsewhere. Dispose frees any nonzero obj, so this wrapper takes
        /// ownership and the pointer must not be freed by anyone else.
        /// </summary>
        public THBPSDLayer(IntPtr obj) {
            if (staticerror != "")
                throw new Exception(staticerror);
            this.obj = obj;
            InitInt();
		}
        private void InitInt() {
  		}


		/// <summary>
		/// Frees the native object once and zeroes obj, so calling Dispose again does nothing.
		/// After disposal, GetError reports the fixed text below, and other accessors pass
		/// IntPtr.Zero to native code.
		/// </summary>
		public void Dispose() {
			if (obj != IntPtr.Zero) {
			   FreeCTHBPSDLayer(fpFreeCTHBPSDLayer, obj);
			   obj = IntPtr.Zero;
			}
		}



		/// <summary>
		/// A status of 0 means success. For a negative value, Marshal.ThrowExceptionForHR throws
		/// the mapped exception, for example OutOfMemoryException for E_OUTOFMEMORY. For a positive
		/// nonzero value, ThrowExceptionForHR returns normally and the next line throws a
		/// THBPSDLayerException carrying the native error text.
		/// </summary>
		public void SC(int hr) {
			if (hr != 0) {
            Marshal.ThrowExceptionForHR(hr);

				// Runs right after the failing native call, so the text read by GetError belongs
				// to that failure on this object.
				throw new THBPSDLayerException(GetError() );
			}
		}



		/// <summary>
		/// Returns the native object's last error message, or a fixed text when the DLL is not
		/// initialised or the object is gone.
		/// </summary>
		public string GetError() {
			if (IsStatusOk) {
				// The buffer size is fixed at 1024 bytes, and the native function has to stay
				// within it.
				byte[] fehler = new byte[1024];
				GetError(fpGetError,obj,fehler);
				// Encoding.Default matches the ANSI marshalling used for strings. The whole
				// 1024-byte buffer is decoded, not just the bytes up to a terminator.
				string result = System.Text.Encoding.Default.GetString(fehler); 
				return result;
			}
			// This text is returned both after Dispose and when the static initialisation failed,
			// since IsStatusOk covers both cases.
			return "Error occured after disposing!";
		}

		/// <summary>
		/// Hands out the raw pointer without transferring ownership. It becomes invalid once
		/// Dispose runs, and is IntPtr.Zero afterwards.
		/// </summary>
		public  IntPtr GetPtr() {
			return obj;
		}

		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion {
			// Reports the full name of the assembly that defines this class, including version,
			// culture and public key token.
			get { return GetType().Assembly.FullName; }
		}


// ------------ accessors -----------------

		public void SetBlendKey(string newVal) {
			// Each accessor follows the same pattern: resolve the entry point on first use, cache
			// it in the static field, call through the dispatcher with obj, and pass the returned
			// status to SC. If GetProc throws, nothing is cached and the native call is skipped.
			if (fpSetBlendKey == 0)
				fpSetBlendKey = GetProc("TPSDLAY_SetBlendKey");
			// SC throws on any nonzero status, so a successful return means the native setter
			// reported 0.
			SC(SetBlendKey(fpSetBlendKey, obj, newVal));
		}

		public string GetBlendKey() {
			if (fpGetBlendKey == 0)
				fpGetBlendKey = GetProc("TPSDLAY_GetBlendKey");
			IntPtr pRetVal;
			// If SC throws, the out value is never converted, so no string is built from a failed
			// call.
			SC(GetBlendKey(fpGetBlendKey, obj, out pRetVal));
			// The managed string is built from the returned pointer by
			// IXNEBEXDllHelpers.CreateString.
			return IXNEBEXDllHelpers.CreateString(pRetVal);
		}

		public ixnebexBlendmodes GetBlendmode() {
			if (fpGetBlendmode == 0)
				fpGetBlendmode = GetProc("TPSDLAY_GetBlendmode");
			ixnebexBlendmodes pRetVal;
			// The enum value is returned exactly as the native side wrote it; no range check is
			// done here.
			SC(GetBlendmode(fpGetBlendmode, obj, out pRetVal));
			return pRetVal;
		}

		public void SetBlendmodename(string newVal) {
			if (fpSetBlendmodename == 0)
				fpSetBlendmodename = GetProc("TPSDLAY_SetBlendmodename");
			SC(SetBlendmodename(fpSetBlendmodename, obj, newVal));
		}

		public IXNEBEXRect GetBoundaryInPixels() {
			if (fpGetBoundaryInPixels == 0)
				fpGetBoundaryInPixels = GetProc("TPSDLAY_GetBoundaryInPixels");
			IntPtr pRetVal;
			// The returned pointer is used only after SC confirms success.
			SC(GetBoundaryInPixels(fpGetBoundaryInPixels, obj, out pRetVal));
			// CRectToIXNEBEXRect turns the native rectangle pointer into an IXNEBEXRect.
			return CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
		}

		public void SetClipping(int newVal) {
			if (fpSetClipping == 0)
				fpSetClipping = GetProc("TPSDLAY_SetClipping");
			SC(SetClipping(fpSetClipping, obj, newVal));
		}

		public int GetClipping() {
			if (fpGetClipping == 0)
				fpGetClipping = GetProc("TPSDLAY_GetClipping");
			int pRetVal;
			SC(GetClipping(fpGetClipping, obj, out pRetVal));
			return pRetVal;
		}

		public int GetFlags() {
			if (fpGetFlags == 0)
				fpGetFlags = GetProc("TPSDLAY_GetFlags");
			int pRetVal;
			SC(GetFlags(fpGetFlags, obj, out pRetVal));
			return pRetVal;
		}

		public void SetFlags(int newVal) {
			if (fpSetFlags == 0)
				fpSetFlags = GetProc("TPSDLAY_SetFlags");
			SC(SetFlags(fpSetFlags, obj, newVal));
		}

		public bool GetHasContent() {
			if (fpGetHasContent == 0)
				fpGetHasContent = GetProc("TPSDLAY_GetHasContent");
			bool pRetVal;
			SC(GetHasContent(fpGetHasContent, obj, out pRetVal));
			return pRetVal;
		}

		public int GetHeight() {
			if (fpGetHeight == 0)
				fpGetHeight = GetProc("TPSDLAY_GetHeight");
			int pRetVal;
			SC(GetHeight(fpGetHeight, obj, out pRetVal));
			return pRetVal;
		}

		public void SetHeight(int newVal) {
			if (fpSetHeight == 0)
				fpSetHeight = GetProc("TPSDLAY_SetHeight");
			SC(SetHeight(fpSetHeight, obj, newVal));
		}

		public IXNEBEXObject GetInterfaceITHBObject() {
			if (fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TPSDLAY_GetInterfaceITHBObject");
			IntPtr pRetVal;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));
			// The returned pointer is wrapped by CTHBCSUtils.TOITHBObject before reaching the
			// caller.
			return CTHBCSUtils.TOITHBObject(pRetVal);
		}

		public int GetiOpa() {
			if (fpGetiOpa == 0)
				fpGetiOpa = GetProc("TPSDLAY_GetiOpa");
			int pRetVal;
			SC(GetiOpa(fpGetiOpa, obj, out pRetVal));
			return pRetVal;
		}

		public void SetiOpa(int newVal) {
			if (fpSetiOpa == 0)
				fpSetiOpa = GetProc("TPSDLAY_SetiOpa");
			SC(SetiOpa(fpSetiOpa, obj, newVal));
		}

		public int GetiOpa100() {
			if (fpGetiOpa100 == 0)
				fpGetiOpa100 = GetProc("TPSDLAY_GetiOpa100");
			int pRetVal;
			SC(GetiOpa100(fpGetiOpa100, obj, out pRetVal));
			return pRetVal;
		}

		public void SetIsDirty(bool newVal) {
			if (fpSetIsDirty == 0)
				fpSetIsDirty = GetProc("TPSDLAY_SetIsDirty");
			SC(SetIsDirty(fpSetIsDirty, obj, newVal));
		}

		public bool GetIsDirty() {
			if (fpGetIsDirty == 0)
				fpGetIsDirty = GetProc("TPSDLAY_GetIsDirty");
			bool pRetVal;
			SC(GetIsDirty(fpGetIsDirty, obj, out pRetVal));
			return pRetVal;
		}

		public bool GetIsTransparencyProtected() {
			if (fpGetIsTransparencyProtected == 0)
				fpGetIsTransparencyProtected = GetProc("TPSDLAY_GetIsTransparencyProtected");
			bool pRetVal;
			SC(GetIsTransparencyProtected(fpGetIsTransparencyProtected, obj, out pRetVal));
			return pRetVal;
		}

		public string GetLayerName() {
			if (fpGetLayerName == 0)
				fpGetLayerName = GetProc("TPSDLAY_GetLayerName");
			IntPtr pRetVal;
			SC(GetLayerName(fpGetLayerName, obj, out pRetVal));
			return IXNEBEXDllHelpers.CreateString(pRetVal);
		}

		public void SetLayerName(string newVal) {
			if (fpSetLayerName == 0)
				fpSetLayerName = GetProc("TPSDLAY_SetLayerName");
			SC(SetLayerName(fpSetLayerName, obj, newVal));
		}

		public IXNEBEXImageEdit GetMask() {
			if (fpGetMask == 0)
				fpGetMask = GetProc("TPSDLAY_GetMask");
			IntPtr pRetVal;
			SC(GetMask(fpGetMask, obj, out pRetVal));
			// GetMask, GetMask2 and GetIXNEBEXImageEdit all convert their pointer result with
			// CTHBCSUtils.TOITHBImageEdit.
			return CTHBCSUtils.TOITHBImageEdit(pRetVal);
		}

		public void SetMask(IXNEBEXImageEdit newVal) {
			if (fpSetMask == 0)
				fpSetMask = GetProc("TPSDLAY_SetMask");
			// The managed image is turned into a pointer with TOITHBImageEditSp before the call,
			// and the mask, Mask2 and image-data setters all use this same conversion.
			SC(SetMask(fpSetMask, obj, CTHBCSUtils.TOITHBImageEditSp(newVal)));
		}

		public void SetMask2(IXNEBEXImageEdit newVal) {
			if (fpSetMask2 == 0)
				fpSetMask2 = GetProc("TPSDLAY_SetMask2");
			SC(SetMask2(fpSetMask2, obj, CTHBCSUtils.TOITHBImageEditSp(newVal)));
		}

		public IXNEBEXImageEdit GetMask2() {
			if (fpGetMask2 == 0)
				fpGetMask2 = GetProc("TPSDLAY_GetMask2");
			IntPtr pRetVal;
			SC(GetMask2(fpGetMask2, obj, out pRetVal));
			return CTHBCSUtils.TOITHBImageEdit(pRetVal);
		}

		public void SetMask2Height(int newVal) {
			if (fpSetMask2Height == 0)
				fpSetMask2Height = GetProc("TPSDLAY_SetMask2Height");
			// The second mask has its own size and offset setters, separate from the layer's
			// Width, Height, XOffset and YOffset.
			SC(SetMask2Height(fpSetMask2Height, obj, newVal));
		}

		public int GetMask2Height() {
			if (fpGetMask2Height == 0)
				fpGetMask2Height = GetProc("TPSDLAY_GetMask2Height");
			int pRetVal;
			SC(GetMask2Height(fpGetMask2Height, obj, out pRetVal));
			return pRetVal;
		}

		public int GetMask2Width() {
			if (fpGetMask2Width == 0)
				fpGetMask2Width = GetProc("TPSDLAY_GetMask2Width");
			int pRetVal;
			SC(GetMask2Width(fpGetMask2Width, obj, out pRetVal));
			return pRetVal;
		}

		public void SetMask2Width(int newVal) {
			if (fpSetMask2Width == 0)
				fpSetMask2Width = GetProc("TPSDLAY_SetMask2Width");
			SC(SetMask2Width(fpSetMask2Width, obj, newVal));
		}

		public void SetMask2XOffset(int newVal) {
			if (fpSetMask2XOffset == 0)
				fpSetMask2XOffset = GetProc("TPSDLAY_SetMask2XOffset");
			SC(SetMask2XOffset(fpSetMask2XOffset, obj, newVal));
		}

		public int GetMask2XOffset() {
			if (fpGetMask2XOffset == 0)
				fpGetMask2XOffset = GetProc("TPSDLAY_GetMask2XOffset");
			int pRetVal;
			SC(GetMask2XOffset(fpGetMask2XOffset, obj, out pRetVal));
			return pRetVal;
		}

		public int GetMask2YOffset() {
			if (fpGetMask2YOffset == 0)
				fpGetMask2YOffset = GetProc("TPSDLAY_GetMask2YOffset");
			int pRetVal;
			SC(GetMask2YOffset(fpGetMask2YOffset, obj, out pRetVal));
			return pRetVal;
		}

		public void SetMask2YOffset(int newVal) {
			if (fpSetMask2YOffset == 0)
				fpSetMask2YOffset = GetProc("TPSDLAY_SetMask2YOffset");
			SC(SetMask2YOffset(fpSetMask2YOffset, obj, newVal));
		}

		public int GetOpacity() {
			if (fpGetOpacity == 0)
				fpGetOpacity = GetProc("TPSDLAY_GetOpacity");
			int pRetVal;
			SC(GetOpacity(fpGetOpacity, obj, out pRetVal));
			return pRetVal;
		}

		public void SetOpacity(int newVal) {
			if (fpSetOpacity == 0)
				fpSetOpacity = GetProc("TPSDLAY_SetOpacity");
			SC(SetOpacity(fpSetOpacity, obj, newVal));
		}

		public int GetOpacity100() {
			if (fpGetOpacity100 == 0)
				fpGetOpacity100 = GetProc("TPSDLAY_GetOpacity100");
			int pRetVal;
			// This accessor has its own native entry point, separate from GetOpacity; no
			// conversion between the two scales happens in C#.
			SC(GetOpacity100(fpGetOpacity100, obj, out pRetVal));
			return pRetVal;
		}

		public void SetOpacity100(int newVal) {
			if (fpSetOpacity100 == 0)
				fpSetOpacity100 = GetProc("TPSDLAY_SetOpacity100");
			SC(SetOpacity100(fpSetOpacity100, obj, newVal));
		}

		public void SetSelected(bool newVal) {
			if (fpSetSelected == 0)
				fpSetSelected = GetProc("TPSDLAY_SetSelected");
			SC(SetSelected(fpSetSelected, obj, newVal));
		}

		public bool GetSelected() {
			if (fpGetSelected == 0)
				fpGetSelected = GetProc("TPSDLAY_GetSelected");
			bool pRetVal;
			SC(GetSelected(fpGetSelected, obj, out pRetVal));
			return pRetVal;
		}

		public void SetIXNEBEXImageEdit(IXNEBEXImageEdit newVal) {
			if (fpSetIXNEBEXImageEdit == 0)
				fpSetIXNEBEXImageEdit = GetProc("TPSDLAY_SetIXNEBEXImageEdit");
			// Passes the converted image pointer as the layer's image data; the native side
			// decides what happens to the previous image.
			SC(SetIXNEBEXImageEdit(fpSetIXNEBEXImageEdit, obj, CTHBCSUtils.TOITHBImageEditSp(newVal)));
		}

		public IXNEBEXImageEdit GetIXNEBEXImageEdit() {
			if (fpGetIXNEBEXImageEdit == 0)
				fpGetIXNEBEXImageEdit = GetProc("TPSDLAY_GetIXNEBEXImageEdit");
			IntPtr pRetVal;
			SC(GetIXNEBEXImageEdit(fpGetIXNEBEXImageEdit, obj, out pRetVal));
			return CTHBCSUtils.TOITHBImageEdit(pRetVal);
		}

		public void SetTransparencyProtected(bool newVal) {
			if (fpSetTransparencyProtected == 0)
				fpSetTransparencyProtected = GetProc("TPSDLAY_SetTransparencyProtected");
			SC(SetTransparencyProtected(fpSetTransparencyProtected, obj, newVal));
		}

		public bool GetVisible() {
			if (fpGetVisible == 0)
				fpGetVisible = GetProc("TPSDLAY_GetVisible");
			bool pRetVal;
			SC(GetVisible(fpGetVisible, obj, out pRetVal));
			return pRetVal;
		}

		public void SetVisible(bool newVal) {
			if (fpSetVisible == 0)
				fpSetVisible = GetProc("TPSDLAY_SetVisible");
			SC(SetVisible(fpSetVisible, obj, newVal));
		}

		public void SetWidth(int newVal) {
			if (fpSetWidth == 0)
				fpSetWidth = GetProc("TPSDLAY_SetWidth");
			SC(SetWidth(fpSetWidth, obj, newVal));
		}

		public int GetWidth() {
			if (fpGetWidth == 0)
				fpGetWidth = GetProc("TPSDLAY_GetWidth");
			int pRetVal;
			SC(GetWidth(fpGetWidth, obj, out pRetVal));
			return pRetVal;
		}

		public int GetXOffset() {
			if (fpGetXOffset == 0)
				fpGetXOffset = GetProc("TPSDLAY_GetXOffset");
			int pRetVal;
			SC(GetXOffset(fpGetXOffset, obj, out pRetVal));
			return pRetVal;
		}

		public void SetXOffset(int newVal) {
			if (fpSetXOffset == 0)
				fpSetXOffset = GetProc("TPSDLAY_SetXOffset");
			SC(SetXOffset(fpSetXOffset, obj, newVal));
		}

		public void SetYOffset(int newVal) {
			if (fpSetYOffset == 0)
				fpSetYOffset = GetProc("TPSDLAY_SetYOffset");
			SC(SetYOffset(fpSetYOffset, obj, newVal));
		}

		public int GetYOffset() {
			if (fpGetYOffset == 0)
				fpGetYOffset = GetProc("TPSDLAY_GetYOffset");
			int pRetVal;
			SC(GetYOffset(fpGetYOffset, obj, out pRetVal));
			return pRetVal;
		}


// ------------ properties -----------------

		/// <summary> blendmode setting affects layer composing effect </summary>
		[System.ComponentModel.Description("blendmode setting affects layer composing effect ")]
		public string BlendKey {
			// Every property getter calls VerifyDllInitialized first, so a failed static setup
			// throws a plain Exception before the accessor runs.
			get { 
				 VerifyDllInitialized();
				return GetBlendKey();
			}
			// Setters skip VerifyDllInitialized and go straight to the accessor, where GetProc or
			// SC raise any failure.
			set {
				 SetBlendKey(value);
			}
		}
		[System.ComponentModel.Description("")]
		public int Clipping {
			// Clipping is passed through unchanged as an int; its meaning is set by the native
			// side.
			get { 
				 VerifyDllInitialized();
				return GetClipping();
			}
			set {
				 SetClipping(value);
			}
		}
		/// <summary> various layer settings are stored in the flag </summary>
		[System.ComponentModel.Description("various layer settings are stored in the flag ")]
		public int Flags {
			// The whole flag word is read or written at once. Changing one setting means reading
			// Flags, changing the bits and writing the value back.
			get { 
				 VerifyDllInitialized();
				return GetFlags();
			}
			set {
				 SetFlags(value);
			}
		}
		/// <summary> height of the layer in pixels </summary>
		[System.ComponentModel.Description("height of the layer in pixels ")]
		public int Height {
			get { 
				 VerifyDllInitialized();
				return GetHeight();
			}
			set {
				 SetHeight(value);
			}
		}
		[System.ComponentModel.Description("")]
		public int iOpa {
			get { 
				 VerifyDllInitialized();
				return GetiOpa();
			}
			set {
				 SetiOpa(value);
			}
		}
		/// <summary> flag the layer as modified </summary>
		[System.ComponentModel.Description("flag the layer as modified ")]
		public bool IsDirty {
			get { 
				 VerifyDllInitialized();
				return GetIsDirty();
			}
			set {
				 SetIsDirty(value);
			}
		}
		/// <summary> returns or sets the name of the layer </summary>
		[System.ComponentModel.Description("returns or sets the name of the layer ")]
		public string LayerName {
			get { 
				 VerifyDllInitialized();
				return GetLayerName();
			}
			set {
				 SetLayerName(value);
			}
		}
		/// <summary> returns or sets the mask of this layer </summary>
		[System.ComponentModel.Description("returns or sets the mask of this layer ")]
		public IXNEBEXImageEdit Mask {
			// The getter returns a fresh wrapper from TOITHBImageEdit on every read.
			get { 
				 VerifyDllInitialized();
				return GetMask();
			}
			set {
				 SetMask(value);
			}
		}
		/// <summary> returns or sets the second mask of this layer </summary>
		[System.ComponentModel.Description("returns or sets the second mask of this layer ")]
		public IXNEBEXImageEdit Mask2 {
			get { 
				 VerifyDllInitialized();
				return GetMask2();
			}
			set {
				 SetMask2(value);
			}
		}
		[System.ComponentModel.Description("")]
		public int Mask2Height {
			// Mask2Height, Mask2Width, Mask2XOffset and Mask2YOffset each map to their own native
			// getter and setter pair.
			get { 
				 VerifyDllInitialized();
				return GetMask2Height();
			}
			set {
				 SetMask2Height(value);
			}
		}
		/// <summary> returns or sets the dimension of the second mask. the first mask has always the same size as the layer itself </summary>
		[System.ComponentModel.Description("returns or sets the dimension of the second mask. the first mask has always the same size as the layer itself ")]
		public int Mask2Width {
			get { 
				 VerifyDllInitialized();
				return GetMask2Width();
			}
			set {
				 SetMask2Width(value);
			}
		}
		/// <summary> offset of the second mask </summary>
		[System.ComponentModel.Description("offset of the second mask ")]
		public int Mask2XOffset {
			get { 
				 VerifyDllInitialized();
				return GetMask2XOffset();
			}
			set {
				 SetMask2XOffset(value);
			}
		}
		[System.ComponentModel.Description("")]
		public int Mask2YOffset {
			get { 
				 VerifyDllInitialized();
				return GetMask2YOffset();
			}
			set {
				 SetMask2YOffset(value);
			}
		}
		/// <summary> transparency setting </summary>
		[System.ComponentModel.Description("transparency setting ")]
		public int Opacity {
			get { 
				 VerifyDllInitialized();
				return GetOpacity();
			}
			set {
				 SetOpacity(value);
			}
		}
		/// <summary> Same as opacity but in the range from 0 to 100 </summary>
		[System.ComponentModel.Description("Same as opacity but in the range from 0 to 100 ")]
		public int Opacity100 {
			// Getter and setter call their own native entry points, separate from those behind
			// Opacity.
			get { 
				 VerifyDllInitialized();
				return GetOpacity100();
			}
			set {
				 SetOpacity100(value);
			}
		}
		/// <summary> is this layer selected </summary>
		[System.ComponentModel.Description("is this layer selected ")]
		public bool Selected {
			get { 
				 VerifyDllInitialized();
				return GetSelected();
			}
			set {
				 SetSelected(value);
			}
		}
		/// <summary> returns or sets the imagedata of this layer </summary>
		[System.ComponentModel.Description("returns or sets the imagedata of this layer ")]
		public IXNEBEXImageEdit IXNEBEXImageEdit {
			get { 
				 VerifyDllInitialized();
				return GetIXNEBEXImageEdit();
			}
			set {
				 SetIXNEBEXImageEdit(value);
			}
		}
		/// <summary> is this layer visible </summary>
		[System.ComponentModel.Description("is this layer visible ")]
		public bool Visible {
			get { 
				 VerifyDllInitialized();
				return GetVisible();
			}
			set {
				 SetVisible(value);
			}
		}
		/// <summary> width of the layer in pixels </summary>
		[System.ComponentModel.Description("width of the layer in pixels ")]
		public int Width {
			get { 
				 VerifyDllInitialized();
				return GetWidth();
			}
			set {
				 SetWidth(value);
			}
		}
		/// <summary> layer offset  </summary>
		[System.ComponentModel.Description("layer offset  ")]
		public int XOffset {
			get { 
				 VerifyDllInitialized();
				return GetXOffset();
			}
			set {
				 SetXOffset(value);
			}
		}
		[System.ComponentModel.Description("")]
		public int YOffset {
			get { 
				 VerifyDllInitialized();
				return GetYOffset();
			}
			set {
				 SetYOffset(value);
			}
		}
		/// <summary> blendkey translated to the type </summary>
		[System.ComponentModel.Description("blendkey translated to the type ")]
		public ixnebexBlendmodes Blendmode {
			// Read-only: there is no setter, and the blend mode is changed through BlendKey or the
			// write-only Blendmodename.
			get { 
				 VerifyDllInitialized();
				return GetBlendmode();
			}
			
		}
		/// <summary> returns the boundary around all PSD layers in pixels </summary>
		[System.ComponentModel.Description("returns the boundary around all PSD layers in pixels ")]
		public IXNEBEXRect BoundaryInPixels {
			// Read-only. Each read makes a fresh native call and a new conversion through
			// CRectToIXNEBEXRect.
			get { 
				 VerifyDllInitialized();
				return GetBoundaryInPixels();
			}
			
		}
		/// <summary> is this layer filled with data </summary>
		[System.ComponentModel.Description("is this layer filled with data ")]
		public bool HasContent {
			get { 
				 VerifyDllInitialized();
				return GetHasContent();
			}
			
		}
		[System.ComponentModel.Description("")]
		public IXNEBEXObject InterfaceITHBObject {
			get { 
				 VerifyDllInitialized();
				return GetInterfaceITHBObject();
			}
			
		}
		/// <summary> Same as iOpa but in the range from 0 to 100 </summary>
		[System.ComponentModel.Description("Same as iOpa but in the range from 0 to 100 ")]
		public int iOpa100 {
			// Read-only; the matching iOpa property is read-write.
			get { 
				 VerifyDllInitialized();
				return GetiOpa100();
			}
			
		}
		/// <summary> The background layer has protected transparency </summary>
		[System.ComponentModel.Description("The background layer has protected transparency ")]
		public bool IsTransparencyProtected {
			// Read-only: protection is changed through the write-only TransparencyProtected
			// property, and the current state is read here.
			get { 
				 VerifyDllInitialized();
				return GetIsTransparencyProtected();
			}
			
		}
		
		/// <summary>
		/// Write-only: no getter exists, so the current name cannot be read back through this
		/// property; GetBlendmode or BlendKey give the current setting.
		/// </summary>
		public string Blendmodename
		{
			set {
				 SetBlendmodename(value);
			}
			
		}
		/// <summary>
		/// Write-only counterpart of IsTransparencyProtected. Like every setter here, it does not
		/// call VerifyDllInitialized.
		/// </summary>
		public bool TransparencyProtected
		{
			set {
				 SetTransparencyProtected(value);
			}
			
		}

// ------------ methods -----------------

		/// <summary> convert the blendkey string to one of the available values... </summary>
		public string  BlendmodenameToBlendkey(string val) {
			// Uses the same lazy resolution as the accessors, but the address field is only filled
			// in once the lookup succeeds.
			if (fpBlendmodenameToBlendkey == 0)
				fpBlendmodenameToBlendkey = GetProc("TPSDLAY_BlendmodenameToBlendkey");
			IntPtr var0;
			// The status is kept in m_hr and checked by SC before the out pointer is read, so a
			// failed conversion never reaches CreateString.
			int m_hr=BlendmodenameToBlendkey(fpBlendmodenameToBlendkey, obj ,val,out var0);
			SC(m_hr);
			// The result pointer becomes a managed string in the same way as for the string
			// accessors.
			string ret = IXNEBEXDllHelpers.CreateString( var0);
			return ret;
		}

		/// <summary> layer rendering and transparency compositing</summary>
		public void  DrawLayer(IXNEBEXImageEdit ieDest) {
			if (fpDrawLayer == 0)
				fpDrawLayer = GetProc("TPSDLAY_DrawLayer");
			// The destination image is converted to a pointer and passed along with this layer's
			// object. The layer is drawn into ieDest through the native call.
			int m_hr=DrawLayer(fpDrawLayer, obj ,CTHBCSUtils.TOITHBImageEditSp(ieDest));
			SC(m_hr);
		}

		/// <summary> create all mask needed to render the layer</summary>
		public void  InitLayer(IXNEBEXImageEdit ieMaskPrevious,IXNEBEXRect rcPrev) {
			if (fpInitLayer == 0)
				fpInitLayer = GetProc("TPSDLAY_InitLayer");
			// Both inputs are converted before the call: the previous mask with TOITHBImageEditSp
			// and the rectangle with IXNEBEXRectToCRect. Any nonzero status from the native side
			// is raised by SC.
			int m_hr=InitLayer(fpInitLayer, obj ,CTHBCSUtils.TOITHBImageEditSp(ieMaskPrevious),CTHBCSUtils.IXNEBEXRectToCRect(rcPrev));
			SC(m_hr);
		}

		/// <summary> simple callback for debug use</summary>
		public string  ToStringVal() {
			// Follows the same lazy lookup as the other methods; the text comes from the native
			// object, not from managed state.
			if (fpToStringVal == 0)
				fpToStringVal = GetProc("TPSDLAY_ToStringVal");
			IntPtr var0;
			// Only the native status and the out pointer are produced, and the pointer is read
			// only after SC accepts the status.
			int m_hr=ToStringVal(fpToStringVal, obj ,out var0);
			SC(m_hr);
			string ret = IXNEBEXDllHelpers.CreateString( var0);
			return ret;
		}



	}

}

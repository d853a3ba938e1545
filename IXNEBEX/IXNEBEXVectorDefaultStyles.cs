/*
 * Wraps one native default-styles object from TVecAP50.dll, which holds the area, line, point and
 * text styles used as defaults for vector geometry. The static constructor loads the DLL once,
 * checks its file version and resolves the create, free and error entry points, recording any
 * failure in staticerror instead of throwing. The instance constructors refuse to run when that
 * failure text is set, then either create a new native object or wrap an existing pointer. Style
 * accessors resolve their own entry points on first use, call through the shared invoker and route
 * every result code through SC. Dispose releases the native object once.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Diagnostics;

namespace IXNEBEX
{
	/// <summary>
	/// The instance owns the native pointer in obj, and Dispose frees it whichever constructor
	/// supplied it.
	/// </summary>
	public class IXNEBEXVectorDefaultStyles :IDisposable
	{
        //*************************************************************************
        //*************************************************************************
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        public static extern System.IntPtr CreateCTHBVectorDefaultStyles(int fp);
        /// <summary>
        /// Every import here binds to the same TDLLUTILS_InvokeFunc export and differs only in its
        /// argument list; every call in this class passes, as the first argument, an address
        /// resolved by GetProc for the intended TVecAP50 function.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        public static extern int FreeCTHBVectorDefaultStyles(int fp, System.IntPtr obj);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int SetAreaStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int GetAreaStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int SetLineStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int GetLineStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int SetPointStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int GetPointStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int SetTextStyle(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
        private static extern int GetTextStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        //***********************************************************************
        // private Helpers
        //***********************************************************************
		private static void VerifyDllInitialized()
		{
			// Only the property getters call this check; the Get and Set methods themselves go
			// straight to the native call.
			if (! IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}
        /// <summary>
        /// Module name passed to LoadLibrary and repeated in the error messages.
        /// </summary>
        private static string strDll_TVECDEFST_ ="TVecAP50.dll";
        /// <summary>
        /// Module handle from LoadLibrary; zero means the DLL is not loaded, either because loading
        /// failed or because FreeStaticResources already ran.
        /// </summary>
        private static int hmod_ = 0;
        /// <summary>
        /// Set only at the very end of the static constructor, so it stays false if any earlier
        /// step threw.
        /// </summary>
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
				return (obj != IntPtr.Zero);
            }
        }
        private bool IsStatusOk
        {
            get
            {
                return IsDllInitialized && IsObjectCreated;
            }
        }
        /// <summary>
        /// Cached function addresses, shared by all instances; zero means the entry point has not
        /// been resolved yet.
        /// </summary>
        private static int fpCreateCTHBVectorDefaultStyles = 0;
        private static int fpFreeCTHBVectorDefaultStyles = 0;
        private static int fpGetError = 0;
        private static int fpSetError = 0;
        /// <summary>
        /// These two are resolved only when HasEvents is true, which it never is here, so they stay
        /// zero.
        /// </summary>
        private static int fpAddIXNEBEXVectorDefaultStylesEvents = 0;
        private static int fpRemoveIXNEBEXVectorDefaultStylesEvents = 0;
        private static int fpSetAreaStyle = 0;
        private static int fpGetAreaStyle = 0;
        private static int fpSetLineStyle = 0;
        private static int fpGetLineStyle = 0;
        private static int fpSetPointStyle = 0;
        private static int fpGetPointStyle = 0;
        private static int fpSetTextStyle = 0;
        private static int fpGetTextStyle = 0;
        /// <summary>
        /// Empty means static initialization succeeded; otherwise it holds the message of the
        /// exception that stopped it, and both constructors rethrow it.
        /// </summary>
        private static string staticerror = "";
        private static bool HasEvents
        {
            // A fixed false, so the static constructor never looks up the event entry points.
            get { return false; }
        }
        /// <summary>
        /// Exceptions are caught here because one escaping a static constructor would surface as a
        /// TypeInitializationException and leave the type unusable for the rest of the process.
        /// </summary>
        static IXNEBEXVectorDefaultStyles()
        {
            // ------ load the Dll -----
            try
            {
                // LoadLibrary returns zero when the module cannot be loaded; the check below turns
                // that into the recorded error.
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECDEFST_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXVectorDefaultStylesException("Dll '" + strDll_TVECDEFST_ + "' not found!");
                }
                // verify file version

                string strPath = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));

                string version = "5.0.3.";

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(strPath);

                if (info == null) {throw new System.Exception("Can't retrieve fileversion of dll '" + strPath + "'!"); };

                if (!info.FileVersion.StartsWith(version))
                {
                    throw new System.Exception("Require version '" + version + "' of dll '" + strPath + "'!");
                }

                // Only these four entry points are resolved eagerly; each style getter and setter
                // looks up its own entry point on first call. Any missing one throws from GetProc
                // and ends initialization here.
                fpCreateCTHBVectorDefaultStyles = GetProc("TVECDEFST_CreateCTHBVectorDefaultStyles");
                fpFreeCTHBVectorDefaultStyles = GetProc("TVECDEFST_FreeCTHBVectorDefaultStyles");
                fpGetError = GetProc("TVECDEFST_GetError");
                fpSetError = GetProc("TVECDEFST_SetError");
                if (HasEvents)
                {
                    fpAddIXNEBEXVectorDefaultStylesEvents = GetProc("TVECDEFST_AddIXNEBEXVectorDefaultStylesEvents");
                    fpRemoveIXNEBEXVectorDefaultStylesEvents = GetProc("TVECDEFST_RemoveIXNEBEXVectorDefaultStylesEvents");
                }

                // Reached only when loading, the version check and every eager lookup have
                // succeeded.
                bIsDllInitialized_ = true;
            }
            catch (System.Exception e)
            {
                // The message is kept so that each later constructor call can rethrow it with the
                // original cause.
                staticerror = e.Message;
            }

        }

        /// <summary>
        /// Resolves a named export of the loaded module, throwing if it is absent, so no zero
        /// address is ever cached or passed to the invoker.
        /// </summary>
        private static int GetProc(System.String entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0)
            {
                // The message carries the last Win32 error the marshaler recorded, which helps
                // tell a missing export apart from a bad module handle.
                throw new IXNEBEXVectorDefaultStylesException("Function '" + entrypoint  + "' not found in Dll '" + strDll_TVECDEFST_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
            }

            return fp;
        }

        /// <summary>
        /// Unloads the module for all instances; call it only after every instance has been
        /// disposed, because they share hmod_ and the cached addresses.
        /// </summary>
        public static void  FreeStaticResources()
        {
            if (hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                // Zeroing the handle makes a second call do nothing.
                hmod_ = 0;
            }
        }


		//***********************************************************************
		//***********************************************************************
		//***********************************************************************
		//***********************************************************************
        private IntPtr     obj = IntPtr.Zero;

        /// <summary>
        /// Creates a new native object through the cached create address; the static-error check
        /// must come first because that address is zero when initialization failed.
        /// </summary>
        public IXNEBEXVectorDefaultStyles()
		{

            if (staticerror != "")
            {
                throw new System.Exception(staticerror);
            }
            
            
            // The returned pointer becomes owned by this instance and is freed by Dispose.
            obj = CreateCTHBVectorDefaultStyles(fpCreateCTHBVectorDefaultStyles);

            InitInt();
 			
		}
		//***********************************************************************
		// Usage: e.g
		// IXNEBEXVectorLayer obj = IXNEBEXAddOn.Create..(value);
		// long hAddon = obj.GetPtr().ToInt();
		// theObject theHandle = new theObject(new IntPtr(hAddon));
		//***********************************************************************
        public IXNEBEXVectorDefaultStyles(IntPtr obj )
		{

            // Same guard as the default constructor, so a pointer cannot be wrapped when the DLL
            // failed to initialize.
            if (staticerror != "")
            {
                throw new System.Exception(staticerror);
            }
            
            // The pointer is taken as given; Dispose will free it, so whoever handed it in must
            // not free it as well.
            this.obj = obj;

            InitInt();

		}
		//***********************************************************************
		//***********************************************************************

        private void InitInt()
        {
 
        }

		//***********************************************************************
		//***********************************************************************

		public void Dispose()
		{
			// The zero check together with the reset below makes repeated Dispose calls harmless,
			// and IsStatusOk turns false afterwards.
			if (obj != IntPtr.Zero) 
			{
				FreeCTHBVectorDefaultStyles(fpFreeCTHBVectorDefaultStyles, obj);
				obj = IntPtr.Zero;
			}
	
		}




        //***********************************************************************
        //***********************************************************************
        public void SC(System.Int32 hr)
        {
            // Zero is success. For a failure HRESULT (negative) Marshal.ThrowExceptionForHR throws
            // the matching .NET exception; for a positive non-zero code it returns, and the
            // class's own exception with the native error text is thrown instead.
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXVectorDefaultStylesException(GetError());
            }
        }

		public System.String GetError()
		{
			// Both the DLL and the native object must be present; if either is missing the fixed
			// message below is returned instead of calling native code.
			if(IsStatusOk)
			{
				// Fixed 1024-byte buffer that the native function writes into; the bytes are
				// decoded with the system's default ANSI code page.
				byte[] errorstr = new byte[1024];
				GetError(fpGetError, obj, errorstr);
				System.String temp = System.Text.Encoding.Default.GetString(errorstr);
				return temp ;
			}
			
			// Returned for any failed status check, which covers a DLL that never initialized as
			// well as a disposed or zero object.
			return "Error occured after disposing!" ;
		}

		//***********************************************************************
		//***********************************************************************
		//***********************************************************************
		#region Static

		#endregion

		//***********************************************************************
		//***********************************************************************
		//***********************************************************************
		#region Public

		//***********************************************************************
		//***********************************************************************
		/// <summary>
		/// It's a low-level function. With this function you can get the pointer to the COM-objects.
		/// </summary>
		public System.IntPtr GetPtr()
		{

			// Returns the raw pointer without transferring ownership; it stays valid only until
			// Dispose.
			return obj;

		}
        #endregion

        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        #region Class Properties
        [Description("returns the full qualified assembly name")]
        public System.String AssemblyVersion
        {
            get
            {
                // Reports the identity of the managed assembly containing this class, not that of
                // the native DLL.
                return this.GetType().Assembly.FullName;

            }
        }
        #endregion
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public void SetAreaStyle(IXNEBEXGeometryStyle newVal)
        {

            // Lazy lookup: the first call resolves the export and caches its address in the static
            // field, and later calls on any instance reuse it.
            if (fpSetAreaStyle == 0)
            {
                fpSetAreaStyle = GetProc("TVECDEFST_SetAreaStyle");
            }

            // The style is converted to a native pointer by the helper before the call, and a
            // non-zero result code throws through SC.
            SC(SetAreaStyle(fpSetAreaStyle,
                obj,
                CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public IXNEBEXGeometryStyle GetAreaStyle()
        {
        	System.IntPtr pRetVal;

            // Same lazy lookup as the setter, with its own cached address.
            if (fpGetAreaStyle == 0)
            {
                fpGetAreaStyle = GetProc("TVECDEFST_GetAreaStyle");
            }

            // SC runs before pRetVal is used, so a failing call throws instead of converting an
            // unset pointer.
            SC(GetAreaStyle(fpGetAreaStyle,
                obj,
                out pRetVal));

            // The pointer written by the native side is wrapped into a managed geometry style by
            // the helper.
            IXNEBEXGeometryStyle temp = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

            return temp;

        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public void SetLineStyle(IXNEBEXGeometryStyle newVal)
        {

            // Lazy lookup of the line-style setter, cached for all instances.
            if (fpSetLineStyle == 0)
            {
                fpSetLineStyle = GetProc("TVECDEFST_SetLineStyle");
            }

            // Same conversion and result check as SetAreaStyle.
            SC(SetLineStyle(fpSetLineStyle,
                obj,
                CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public IXNEBEXGeometryStyle GetLineStyle()
        {
        	System.IntPtr pRetVal;

            // Lazy lookup of the line-style getter.
            if (fpGetLineStyle == 0)
            {
                fpGetLineStyle = GetProc("TVECDEFST_GetLineStyle");
            }

            SC(GetLineStyle(fpGetLineStyle,
                obj,
                out pRetVal));

            // Converted only after SC has accepted the result code.
            IXNEBEXGeometryStyle temp = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

            return temp;

        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public void SetPointStyle(IXNEBEXGeometryStyle newVal)
        {

            // Lazy lookup of the point-style setter.
            if (fpSetPointStyle == 0)
            {
                fpSetPointStyle = GetProc("TVECDEFST_SetPointStyle");
            }

            SC(SetPointStyle(fpSetPointStyle,
                obj,
                CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public IXNEBEXGeometryStyle GetPointStyle()
        {
        	System.IntPtr pRetVal;

            // Lazy lookup of the point-style getter.
            if (fpGetPointStyle == 0)
            {
                fpGetPointStyle = GetProc("TVECDEFST_GetPointStyle");
            }

            SC(GetPointStyle(fpGetPointStyle,
                obj,
                out pRetVal));

            IXNEBEXGeometryStyle temp = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

            return temp;

        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public void SetTextStyle(IXNEBEXGeometryStyle newVal)
        {

            // Lazy lookup of the text-style setter.
            if (fpSetTextStyle == 0)
            {
                fpSetTextStyle = GetProc("TVECDEFST_SetTextStyle");
            }

            SC(SetTextStyle(fpSetTextStyle,
                obj,
                CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        public IXNEBEXGeometryStyle GetTextStyle()
        {
        	System.IntPtr pRetVal;

            // Lazy lookup of the text-style getter.
            if (fpGetTextStyle == 0)
            {
                fpGetTextStyle = GetProc("TVECDEFST_GetTextStyle");
            }

            SC(GetTextStyle(fpGetTextStyle,
                obj,
                out pRetVal));

            IXNEBEXGeometryStyle temp = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

            return temp;

        }
        #region Class Property Declarations

        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        [Description("assign the defaultstyle for areageometry ")]
        public IXNEBEXGeometryStyle AreaStyle
        {
            get
            {
                // Throws a plain Exception when the DLL is not initialized, before any native call
                // is attempted.
                VerifyDllInitialized();
            	return GetAreaStyle();
            }

            set
            {
                // The setter skips the DLL check and goes straight to SetAreaStyle.
                SetAreaStyle(value);
            }
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        [Description("assign the defaultstyle for linegeometry ")]
        public IXNEBEXGeometryStyle LineStyle
        {
            get
            {
                VerifyDllInitialized();
            	return GetLineStyle();
            }

            set
            {
                // Like the other setters, forwards without the DLL check.
                SetLineStyle(value);
            }
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        [Description("assign the defaultstyle for pointgeometry ")]
        public IXNEBEXGeometryStyle PointStyle
        {
            get
            {
                VerifyDllInitialized();
            	return GetPointStyle();
            }

            set
            {
                SetPointStyle(value);
            }
        }
        //***********************************************************************
        //***********************************************************************
        //***********************************************************************
        [Description("assign the defaultstyle for textgeometry ")]
        public IXNEBEXGeometryStyle TextStyle
        {
            get
            {
                VerifyDllInitialized();
            	return GetTextStyle();
            }

            set
            {
                SetTextStyle(value);
            }
        }

        #endregion
    }
}

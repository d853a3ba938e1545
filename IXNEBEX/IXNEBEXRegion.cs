/*
 * Wraps a native region object from an external library and exposes its geometry, hyperlink,
 * string data, highlight style and tooltip as managed methods and properties. A static constructor
 * loads the library once, checks its file version and resolves the create, free and error entry
 * points. Any failure there is stored and rethrown by each instance constructor. Each instance
 * holds one native pointer, created or adopted at construction and released by Dispose. Native
 * calls all go through one shared export with a resolved function address as the first argument,
 * and each returned status code is passed to SC, which turns nonzero codes into exceptions.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;

namespace IXNEBEX
{
    public class IXNEBEXRegion : IDisposable
    {
        /// <summary>
        /// Every extern below binds to this same export. The declarations differ only in signature,
        /// and their first argument is a function address obtained from GetProc.
        /// </summary>
        private const string strDll_TVBase = "TDllAP10";
        /// <summary>
        /// Module whose exports GetProc resolves; hmod_ holds its handle, and 0 means it is not
        /// loaded.
        /// </summary>
        private static string strDll_TVECREG_ = "TVecAP50.dll";
        private static int hmod_ = 0;
        /// <summary>
        /// Set only as the last step of the static constructor, so it stays false if any loading,
        /// version or lookup step throws.
        /// </summary>
        private static bool bIsDllInitialized_ = false;

        /// <summary>
        /// The returned pointer becomes obj, and IsObjectCreated treats IntPtr.Zero as no object.
        /// </summary>
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern IntPtr CreateCTHBRegion(int fp);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern int FreeCTHBRegion(int fp, IntPtr obj);
        /// <summary>
        /// The caller supplies a 1024-byte buffer, matching SizeConst, which receives the error
        /// text for obj.
        /// </summary>
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern int GetError(int fp, IntPtr obj, [MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)] byte[] lpszError);
      
      
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int SetGeometry(int fp, IntPtr obj, IntPtr newVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetGeometry(int fp, IntPtr obj,out IntPtr pRetVal);
        /// <summary>
        /// String arguments go through the custom marshaler named by MarshalType instead of the
        /// default ANSI marshaling.
        /// </summary>
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int SetHyperlinkURL(int fp, IntPtr obj,[MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MarshalNofree_Shared")] string newVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetHyperlinkURL(int fp, IntPtr obj,out IntPtr pRetVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetInterfaceITHBGeometry(int fp, IntPtr obj,out IntPtr pRetVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetInterfaceITHBObject(int fp, IntPtr obj,out IntPtr pRetVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int SetStringData(int fp, IntPtr obj,[MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MarshalNofree_Shared")] string newVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetStringData(int fp, IntPtr obj,out IntPtr pRetVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int SetStyleHighlight(int fp, IntPtr obj, IntPtr newVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetStyleHighlight(int fp, IntPtr obj,out IntPtr pRetVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int SetToolTip(int fp, IntPtr obj,[MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "MarshalNofree_Shared")] string newVal);
        [DllImport(strDll_TVBase, EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        static extern int GetToolTip(int fp, IntPtr obj,out IntPtr pRetVal);
        /// <summary>
        /// Only the property getters call this; the Set methods, and Get methods called directly,
        /// skip the check.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
            {
                throw new Exception("Dll not successfully loaded!");
            }
        }

        static bool IsDllInitialized
        {
            get
            {
                return bIsDllInitialized_;
            }
        }
        #region CRCommon
        /// <summary>
        /// True while a native pointer is held; Dispose makes it false again.
        /// </summary>
        bool IsObjectCreated
        {
            get
            {
                return obj != IntPtr.Zero;
            }
        }
        bool IsStatusOk
        {
            get
            {
                return IsDllInitialized && IsObjectCreated;
            }
        }
        #endregion CRCommon
        #region static resources

        /// <summary>
        /// Cache of function addresses, where 0 means not yet resolved. The create, free and error
        /// addresses are filled by the static constructor. The property addresses are filled lazily
        /// by their wrapper on first call and are shared by all instances.
        /// </summary>
        private static int fpCreateCTHBRegion = 0;
        private static int fpFreeCTHBRegion = 0;
        private static int fpGetError = 0;
        private static int fpSetError = 0;
        private static int fpAddIXNEBEXRegionEvents = 0;
        private static int fpRemoveIXNEBEXRegionEvents = 0;
        private static int fpSetGeometry = 0;
        private static int fpGetGeometry = 0;
        private static int fpSetHyperlinkURL = 0;
        private static int fpGetHyperlinkURL = 0;
        private static int fpGetInterfaceITHBGeometry = 0;
        private static int fpGetInterfaceITHBObject = 0;
        private static int fpSetStringData = 0;
        private static int fpGetStringData = 0;
        private static int fpSetStyleHighlight = 0;
        private static int fpGetStyleHighlight = 0;
        private static int fpSetToolTip = 0;
        private static int fpGetToolTip = 0;
        /// <summary>
        /// Constant false, so the static constructor never resolves the event add and remove
        /// exports, and their fields stay 0.
        /// </summary>
        static bool HasEvents
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Empty means static initialization succeeded; otherwise it holds the message of the
        /// exception that stopped it.
        /// </summary>
        private static string staticerror = "";

        /// <summary>
        /// Runs once, before the type is first used. Exceptions are caught instead of propagated,
        /// so instance constructors report the stored message rather than the runtime raising a
        /// TypeInitializationException.
        /// </summary>
        static IXNEBEXRegion()
        {
            try
            {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECREG_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXRegionException("Dll '" + strDll_TVECREG_ + "' not found!");
                }
                // The version is read from the path of the module actually loaded, not from the
                // bare name given to LoadLibrary.
                string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string strRequiredVersion = "5.0.3.";
                FileVersionInfo oFVI = FileVersionInfo.GetVersionInfo(strDllFileName);
                if (oFVI == null)
                {
                    throw new Exception("Can't retrieve fileversion of dll '" + strDllFileName + "'!");
                }
                if (!oFVI.FileVersion.StartsWith(strRequiredVersion))
                {
                    throw new Exception("Require version '" + strRequiredVersion + "' of dll '" + strDllFileName + "'!");
                }

                fpCreateCTHBRegion = GetProc("TVECREG_CreateCTHBRegion");
                fpFreeCTHBRegion = GetProc("TVECREG_FreeCTHBRegion");
                fpGetError = GetProc("TVECREG_GetError");
                fpSetError = GetProc("TVECREG_SetError");
                if (HasEvents)
                {
                    fpAddIXNEBEXRegionEvents = GetProc("TVECREG_AddIXNEBEXRegionEvents");
                    fpRemoveIXNEBEXRegionEvents = GetProc("TVECREG_RemoveIXNEBEXRegionEvents");
                }
                bIsDllInitialized_ = true;
            }
            catch (Exception e)
            {
                staticerror = e.Message;
            }
        }
        /// <summary>
        /// Resolves an export by name from the loaded module. A 0 address throws
        /// IXNEBEXRegionException with the name and the last Win32 error, so callers never cache 0
        /// as a valid address.
        /// </summary>
        static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0)
            {
                throw new IXNEBEXRegionException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECREG_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
            }
            return fp;
        }
        /// <summary>
        /// call this public staticmethod to free static resources
        /// </summary>
        public static void FreeStaticResources()
        {
            // Only the module handle is reset. The cached fp fields and bIsDllInitialized_ keep
            // their values, and existing instances are not disposed.
            if (hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }
        #endregion static resources
        /// <summary>
        /// Native object pointer owned by this instance; IntPtr.Zero before creation and after
        /// Dispose.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;

        public IXNEBEXRegion()
        {
            // Reports the static constructor's failure as a plain Exception before any native call
            // can use unresolved addresses.
            if (staticerror != "")
            {
                throw new Exception(staticerror);
            }
            obj = CreateCTHBRegion(fpCreateCTHBRegion);
            InitInt();
        }
        /// <summary>
        /// Adopts an existing native pointer instead of creating one. This instance then owns it,
        /// and Dispose frees it through FreeCTHBRegion.
        /// </summary>
        public IXNEBEXRegion(IntPtr obj)
        {
            if (staticerror != "")
            {
                throw new Exception(staticerror);
            }
            this.obj = obj;
            InitInt();
        }
        private void InitInt()
        {
        }

        /// <summary>
        /// Frees the native object once and clears obj, so a second call does nothing. No finalizer
        /// is declared, so an instance that is never disposed keeps its native object.
        /// </summary>
        public void Dispose()
        {
            if (obj != IntPtr.Zero)
            {
                FreeCTHBRegion(fpFreeCTHBRegion, obj);
                obj = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Status check for every wrapper call, where 0 is success. Marshal.ThrowExceptionForHR
        /// throws only for failure HRESULTs, which are negative. A positive nonzero code such as 1
        /// returns normally and reaches the next line, which throws with the native error text.
        /// </summary>
        public void SC(int hr)
        {
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXRegionException(GetError());
            }
        }
        /// <summary>
        /// Reads the native error text for this object. After Dispose, or when the library is not
        /// initialized, no native call is made and a fixed message is returned instead.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] btext = new byte[1024]; 
                GetError(fpGetError, obj, btext);
                // Decodes the whole buffer with Encoding.Default, which is the system ANSI code
                // page on .NET Framework and UTF-8 on .NET Core.
                string text = System.Text.Encoding.Default.GetString(btext);
                return text;
            }
            else
            {
                return "Error occured after disposing!";
            }
        }
        /// <summary>
        /// Returns the raw pointer without giving up ownership; it is no longer valid once Dispose
        /// frees it.
        /// </summary>
        public IntPtr GetPtr()
        {
            return obj;
        }
        #region COMMON_UTIL
        /// <summary>
        /// Returns the full qualified assemblyname. You can use this in the PropertyGrid control as an additional property.
        /// </summary>
        [Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            get
            {
                // Assembly.FullName contains the name, version, culture and public key token of
                // the assembly that holds this class.
                return GetType().Assembly.FullName;
            }
        }
        #endregion
      
        #region wrapper implementation of primary interfaces
     
        /// <summary>
        /// Geometry object that the region displays 
        /// </summary>

        public void SetGeometry(IXNEBEXGeometry newVal)
        {
            // Every wrapper below follows this pattern: resolve the export on first use, cache it
            // in the static field, call through the shared export and pass the status to SC. If
            // the export is missing, GetProc throws and the field stays 0, so the lookup is tried
            // again on the next call.
            if (fpSetGeometry == 0) fpSetGeometry = GetProc("TVECREG_SetGeometry");
            // CTHBCSUtils converts the managed geometry to a native pointer before the call.
            SC(SetGeometry(fpSetGeometry, obj, CTHBCSUtils.TOITHBGeometrySp(newVal)));
        }
        public IXNEBEXGeometry GetGeometry()
        {
            if (fpGetGeometry == 0) fpGetGeometry = GetProc("TVECREG_GetGeometry");
            IntPtr pRetVal;
            // pRetVal is converted only after SC returns, so a failing status never reaches the
            // conversion.
            SC(GetGeometry(fpGetGeometry, obj,out pRetVal));
            IXNEBEXGeometry result = CTHBCSUtils.TOITHBGeometry(pRetVal);
            return result;
        }
        /// <summary>
        /// This Hyperlink will be opened when you click on the region geometry 
        /// </summary>

        public void SetHyperlinkURL(string newVal)
        {
            if (fpSetHyperlinkURL == 0) fpSetHyperlinkURL = GetProc("TVECREG_SetHyperlinkURL");
            // The string is passed through the custom marshaler declared on the matching extern.
            SC(SetHyperlinkURL(fpSetHyperlinkURL, obj,newVal));
        }
        public string GetHyperlinkURL()
        {
            if (fpGetHyperlinkURL == 0) fpGetHyperlinkURL = GetProc("TVECREG_GetHyperlinkURL");
            IntPtr pRetVal;
            SC(GetHyperlinkURL(fpGetHyperlinkURL, obj,out pRetVal));
            // IXNEBEXDllHelpers.CreateString turns the returned native pointer into a managed
            // string.
            string result = IXNEBEXDllHelpers.CreateString(pRetVal);
            return result;
        }
        /// <summary>
        /// Interface properties give you access to other implemented interfaces 
        /// </summary>

        public IXNEBEXGeometry GetInterfaceITHBGeometry()
        {
            if (fpGetInterfaceITHBGeometry == 0) fpGetInterfaceITHBGeometry = GetProc("TVECREG_GetInterfaceITHBGeometry");
            IntPtr pRetVal;
            // Same flow as GetGeometry, but through a separate export that yields the geometry
            // interface of the region.
            SC(GetInterfaceITHBGeometry(fpGetInterfaceITHBGeometry, obj,out pRetVal));
            IXNEBEXGeometry result = CTHBCSUtils.TOITHBGeometry(pRetVal);
            return result;
        }
        /// <summary>
        /// Interface properties give you access to other implemented interfaces 
        /// </summary>

        public IXNEBEXObject GetInterfaceITHBObject()
        {
            if (fpGetInterfaceITHBObject == 0) fpGetInterfaceITHBObject = GetProc("TVECREG_GetInterfaceITHBObject");
            IntPtr pRetVal;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj,out pRetVal));
            // The pointer is wrapped by CTHBCSUtils.TOITHBObject, giving the general object
            // interface of the same region.
            IXNEBEXObject result = CTHBCSUtils.TOITHBObject(pRetVal);
            return result;
        }
        /// <summary>
        /// Any internal std::string data that you can use for your own purposes 
        /// </summary>

        public void SetStringData(string newVal)
        {
            if (fpSetStringData == 0) fpSetStringData = GetProc("TVECREG_SetStringData");
            SC(SetStringData(fpSetStringData, obj,newVal));
        }
        public string GetStringData()
        {
            if (fpGetStringData == 0) fpGetStringData = GetProc("TVECREG_GetStringData");
            IntPtr pRetVal;
            SC(GetStringData(fpGetStringData, obj,out pRetVal));
            string result = IXNEBEXDllHelpers.CreateString(pRetVal);
            return result;
        }
        /// <summary>
        /// returns or sets the highlighted style that will be displayed  when the mouse is over the region object. The highlighted style can contain a symbol picture too which will be displayed when the mouse is and moved over the symbol (hotspot) 
        /// </summary>

        public void SetStyleHighlight(IXNEBEXGeometryStyle newVal)
        {
            if (fpSetStyleHighlight == 0) fpSetStyleHighlight = GetProc("TVECREG_SetStyleHighlight");
            // CTHBCSUtils converts the managed style to a native pointer, the same way SetGeometry
            // converts its geometry.
            SC(SetStyleHighlight(fpSetStyleHighlight, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        public IXNEBEXGeometryStyle GetStyleHighlight()
        {
            if (fpGetStyleHighlight == 0) fpGetStyleHighlight = GetProc("TVECREG_GetStyleHighlight");
            IntPtr pRetVal;
            SC(GetStyleHighlight(fpGetStyleHighlight, obj,out pRetVal));
            // The returned pointer is wrapped by CTHBCSUtils.TOITHBGeometryStyle only after SC has
            // accepted the status.
            IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);
            return result;
        }
        /// <summary>
        /// returns or sets the tooltip of this region object  when you move the mouseover the region object  the tooltip will be displayed 
        /// </summary>

        public void SetToolTip(string newVal)
        {
            if (fpSetToolTip == 0) fpSetToolTip = GetProc("TVECREG_SetToolTip");
            // Same flow as SetHyperlinkURL, using the tooltip export and its custom string
            // marshaler.
            SC(SetToolTip(fpSetToolTip, obj,newVal));
        }
        public string GetToolTip()
        {
            if (fpGetToolTip == 0) fpGetToolTip = GetProc("TVECREG_GetToolTip");
            IntPtr pRetVal;
            SC(GetToolTip(fpGetToolTip, obj,out pRetVal));
            // The native string pointer is converted with the same helper that the other string
            // getters use.
            string result = IXNEBEXDllHelpers.CreateString(pRetVal);
            return result;
        }


        #endregion

        #region wrapper implementation for property attributes and events

        
        /// <summary>
        /// Geometry object that the region displays 
        /// </summary>


        [Description("Geometry object that the region displays ")]
        public IXNEBEXGeometry Geometry
        {
            // The setter calls SetGeometry without VerifyDllInitialized. Only GetProc and SC stop
            // a failing call here.
            set 
            {
                SetGeometry( value);
            } 
            get 
            {
                // Throws a plain Exception when the static flag is false, before any export lookup
                // happens.
                VerifyDllInitialized();
                return GetGeometry();
            } 
        }
        /// <summary>
        /// This Hyperlink will be opened when you click on the region geometry 
        /// </summary>


        [Description("This Hyperlink will be opened when you click on the region geometry ")]
        public string HyperlinkURL
        {
            // Like the other setters, it has no initialization check and relies on the wrapper
            // method.
            set 
            {
                SetHyperlinkURL( value);
            } 
            get 
            {
                VerifyDllInitialized();
                return GetHyperlinkURL();
            } 
        }
        /// <summary>
        /// Any internal std::string data that you can use for your own purposes 
        /// </summary>


        [Description("Any internal std::string data that you can use for your own purposes ")]
        public string StringData
        {
            // The value is sent to the native object unchanged through SetStringData.
            set 
            {
                SetStringData( value);
            } 
            get 
            {
                VerifyDllInitialized();
                return GetStringData();
            } 
        }
        /// <summary>
        /// returns or sets the highlighted style that will be displayed  when the mouse is over the region object. The highlighted style can contain a symbol picture too which will be displayed when the mouse is and moved over the symbol (hotspot) 
        /// </summary>


        [Description("returns or sets the highlighted style that will be displayed  when the mouse is over the region object. The highlighted style can contain a symbol picture too which will be displayed when the mouse is")]
        public IXNEBEXGeometryStyle StyleHighlight
        {
            // The style is handed to SetStyleHighlight, which converts it to a native pointer.
            set 
            {
                SetStyleHighlight( value);
            } 
            get 
            {
                VerifyDllInitialized();
                return GetStyleHighlight();
            } 
        }
        /// <summary>
        /// returns or sets the tooltip of this region object  when you move the mouseover the region object  the tooltip will be displayed 
        /// </summary>


        [Description("returns or sets the tooltip of this region object when you move the mouseover the region object  the tooltip will be displayed ")]
        public string ToolTip
        {
            // Setting the tooltip goes straight to SetToolTip, which resolves its export on first
            // use.
            set 
            {
                SetToolTip( value);
            } 
            get 
            {
                VerifyDllInitialized();
                return GetToolTip();
            } 
        }
        /// <summary>
        /// Interface properties give you access to other implemented interfaces 
        /// </summary>


        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXGeometry InterfaceITHBGeometry
        {
             
            // Read-only property: no setter or Set export is declared for this interface.
            get 
            {
                VerifyDllInitialized();
                return GetInterfaceITHBGeometry();
            } 
        }
        /// <summary>
        /// Interface properties give you access to other implemented interfaces 
        /// </summary>


        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
             
            // Read-only as well; each read calls the native export again and wraps a new result.
            get 
            {
                VerifyDllInitialized();
                return GetInterfaceITHBObject();
            } 
        }
        #endregion

    }
 }

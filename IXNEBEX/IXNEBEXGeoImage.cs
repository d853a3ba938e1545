/*
 * Wraps a natively implemented geo image object in a managed class. The static constructor loads
 * the native library once per application domain, checks that its file version begins with
 * "5.0.3.", and resolves the create, free, error and event-registration entry points. Any failure
 * there is kept as a message that each constructor rethrows. Every native call goes through the
 * single export TDLLUTILS_InvokeFunc of TDllAP10, which takes the target function address first
 * and the native object pointer second. Other entry points are looked up on first use and cached
 * in static fields, each result code is checked by SC, and native callbacks reach the public
 * events through private delegates.
 */
namespace IXNEBEX
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;

    public class IXNEBEXGeoImage : IDisposable
    {

        // members
        static string strDll_TGEOIMG_ = "";
        /// <summary>
        /// Module handle of the loaded library, kept as an int and turned into an IntPtr only for
        /// GetModuleFileName. Zero means not loaded, or already released by FreeStaticResources.
        /// </summary>
        static int hmod_ = 0;//HMODULE handle
        /// <summary>
        /// Set only at the very end of the static constructor, so it is true only when loading, the
        /// version check and every eagerly resolved entry point succeeded.
        /// </summary>
        private static bool bIsDllInitialized_ = false;

        // Import Procedure pointers from Dll

        static int fpCreateCTHBGeoImage = 0;
        /// <summary>
        /// The create, free and error addresses, together with the two event add/remove addresses
        /// below, are resolved in the static constructor. If any of them is missing, initialization
        /// fails as a whole.
        /// </summary>
        static int fpFreeCTHBGeoImage = 0;

        static int fpGetError = 0;
        static int fpSetError = 0;

        static int fpAddIXNEBEXGeoImageEvents = 0;
        static int fpRemoveIXNEBEXGeoImageEvents = 0;
        /// <summary>
        /// From here on each address starts at zero, meaning not yet looked up. The method that
        /// needs it fills it in through GetProc on first use and reuses it afterwards; the address
        /// is shared by all instances because the fields are static.
        /// </summary>
        static int fpSetBackColor = 0;
        static int fpGetBackColor = 0;
        static int fpSetBackColorOn = 0;
        static int fpGetBackColorOn = 0;
        static int fpGetCacheOn = 0;
        static int fpSetCacheOn = 0;
        static int fpSetDirectXRenderType = 0;
        static int fpGetDirectXRenderType = 0;
        static int fpGetDrawMode = 0;
        static int fpSetDrawMode = 0;
        static int fpSetDrawQualityHigh = 0;
        static int fpGetDrawQualityHigh = 0;
        static int fpGetFoundGridRectsGeometry = 0;
        static int fpGetGeoCache = 0;
        static int fpGetInterfaceITHBObject = 0;
        static int fpGetInterfaceITHBViewLayer = 0;
        static int fpSetLicense = 0;
        static int fpGetLogFile = 0;
        static int fpSetLogFile = 0;
        static int fpSetMaxVisibleTiles = 0;
        static int fpGetMaxVisibleTiles = 0;
        static int fpSetModuleInstance = 0;
        static int fpGetModuleInstance = 0;
        static int fpGetPreloadPercentage = 0;
        static int fpSetPreloadPercentage = 0;
        static int fpGetPtrInternal = 0;
        static int fpSetIXNEBEXWebRequest = 0;
        static int fpGetIXNEBEXWebRequest = 0;
        static int fpClear = 0;
        static int fpCreateXmlGridFile = 0;
        static int fpLoadFromFile = 0;

        // events

        static int fpSetEventOnPictureChanged = 0;
        static int fpSetEventOnProgress = 0;
        static int fpSetEventOnProgressClose = 0;
        static int fpSetEventOnProgressOpen = 0;
        /// <summary>
        /// Holds the message of whatever exception the static constructor caught. Both constructors
        /// throw it again, so a failed load surfaces on every attempt to create an instance, not
        /// only on the first.
        /// </summary>
        static string staticerror = "";

        #region Event Wrapper Delegates

        /// <summary>
        /// Each event has two fields: the public handler chain that subscribers join, and the
        /// private callback delegate handed to native code. Keeping the callback in a field keeps
        /// it reachable for as long as this wrapper is, which the native side needs while it holds
        /// the function pointer.
        /// </summary>
        private PictureChangedHandler  onPictureChanged;
        private PictureChangedHandlerInt onPictureChangedInt; 

        private ProgressHandler  onProgress;
        private ProgressHandlerInt onProgressInt; 

        private ProgressCloseHandler  onProgressClose;
        private ProgressCloseHandlerInt onProgressCloseInt; 

        private ProgressOpenHandler  onProgressOpen;
        private ProgressOpenHandlerInt onProgressOpenInt; 
        #endregion

        #region event declarations

        /// <summary>
        /// These four imports differ only in the delegate type they pass. The marshaller turns the
        /// delegate into a native function pointer that TDLLUTILS_InvokeFunc forwards to the
        /// registration function addressed by fp.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetEventOnPictureChanged(int fp, IntPtr obj, PictureChangedHandlerInt newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetEventOnProgress(int fp, IntPtr obj, ProgressHandlerInt newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetEventOnProgressClose(int fp, IntPtr obj, ProgressCloseHandlerInt newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetEventOnProgressOpen(int fp, IntPtr obj, ProgressOpenHandlerInt newVal);
        #endregion


        #region external Method declarations

        /// <summary>
        /// Returns the new native object pointer directly instead of an HRESULT, so this call is
        /// not passed through SC.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        public static extern IntPtr CreateCTHBGeoImage(int fp);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        public static extern int FreeCTHBGeoImage(int fp, IntPtr obj);

        /// <summary>
        /// The native side writes the message into the caller's byte buffer; the caller decides the
        /// buffer's size (1024 bytes in the managed GetError).
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetBackColor(int fp, IntPtr obj, int newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetBackColor(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetBackColorOn(int fp, IntPtr obj, bool newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetBackColorOn(int fp, IntPtr obj, out bool pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetCacheOn(int fp, IntPtr obj, out bool pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetCacheOn(int fp, IntPtr obj, bool newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetDirectXRenderType(int fp, IntPtr obj, ixnebexDirectXRenderType newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetDirectXRenderType(int fp, IntPtr obj, out ixnebexDirectXRenderType pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetDrawMode(int fp, IntPtr obj, out ixnebexDrawMode pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetDrawMode(int fp, IntPtr obj, ixnebexDrawMode newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetDrawQualityHigh(int fp, IntPtr obj, bool newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetDrawQualityHigh(int fp, IntPtr obj, out bool pRetVal);


        /// <summary>
        /// Both arguments arrive already converted to native pointers by CTHBCSUtils helpers in the
        /// public wrapper. This import only forwards them.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetFoundGridRectsGeometry(int fp, IntPtr obj, IntPtr spGeomList, IntPtr rcDisplayedWorld);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetGeoCache(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetInterfaceITHBViewLayer(int fp, IntPtr obj, out IntPtr pRetVal);

        /// <summary>
        /// No CharSet is given, so on Windows the string is marshalled as an ANSI, null-terminated
        /// string. The same holds for SetLogFile, CreateXmlGridFile and LoadFromFile.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetLicense(int fp, IntPtr obj, string newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetLogFile(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetLogFile(int fp, IntPtr obj, string newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetMaxVisibleTiles(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetMaxVisibleTiles(int fp, IntPtr obj, out int pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetModuleInstance(int fp, IntPtr obj, int newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetModuleInstance(int fp, IntPtr obj, out int pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetPreloadPercentage(int fp, IntPtr obj, out double pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetPreloadPercentage(int fp, IntPtr obj, double newVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetPtrInternal(int fp, IntPtr obj, out int pRetVal);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int SetIXNEBEXWebRequest(int fp, IntPtr obj, IntPtr newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int GetIXNEBEXWebRequest(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int Clear(int fp, IntPtr obj);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int CreateXmlGridFile(int fp, IntPtr obj, string strSourceFolder, string strSourceFilter, string strDestinationXmlFile);


        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc")]
        private static extern int LoadFromFile(int fp, IntPtr obj, string strFile, ixnebexGeoImgFormat ifImgFormat);
        #endregion

        #region Delegate Declarations

        /// <summary>
        /// Each event has a public delegate for subscribers and a private twin of the same shape.
        /// Only the private one is passed to native code.
        /// </summary>
        public delegate void PictureChangedHandler();
        private delegate void PictureChangedHandlerInt();

        public delegate void ProgressCloseHandler();
        private delegate void ProgressCloseHandlerInt();

        /// <summary>
        /// The bool returned by a Progress subscriber is handed back to the native caller through
        /// OnProgressInt.
        /// </summary>
        public delegate bool ProgressHandler(double newVal);
        private delegate bool ProgressHandlerInt(double newVal);

        public delegate void ProgressOpenHandler();
        private delegate void ProgressOpenHandlerInt();
        #endregion
        // Some verification helpers
        private static void VerifyDllInitialized() 
        {
            // Used by the property getters only. It throws a plain Exception, not
            // IXNEBEXGeoImageException, when the static constructor did not complete.
            if( !(IsDllInitialized) )
                throw new Exception("Dll not successfully loaded!" );
        }

        /// <summary>
        /// Used to test if the dll was successfully loaded
        /// </summary>
        private static bool IsDllInitialized{	get { return bIsDllInitialized_; } }
        /// <summary>
        /// Used to test if an internal object was created
        /// </summary>
        private bool IsObjectCreated{	get { return !( this.obj == IntPtr.Zero ); } }
        /// <summary>
        /// Used to test if class is succesfully initialized
        /// </summary>
        private bool IsStatusOk{	get { return IsDllInitialized && IsObjectCreated; } }
        /// <summary>
        /// Used to test if class supports events
        /// </summary>
        private static bool HasEvents
        {
            // A constant true, so the static constructor always resolves the add/remove event
            // entry points. If they are missing, the class cannot initialize.
            get
            {
                return true;
            }
        }
        // class initialization, load dll and test version
        static IXNEBEXGeoImage()
        {
            // To be safe make the handle unavailable
            hmod_ = 0;
            // Every failure inside this block, whether missing library, unreadable version, wrong
            // version or missing entry point, is caught below. None escapes as a type initializer
            // exception.
            try
            {
                // Find path to dll for dynamic loading
                hmod_ = CTHBCSUtils.LoadLibrary( strDll_TGEOIMG_);
                // LoadLibrary returns zero when the module cannot be found on the search path.
                if( hmod_== 0 ) // Not in windows system path or actual working dir
                {
                    throw new IXNEBEXGeoImageException( "Dll '" + strDll_TGEOIMG_ + "' not found!" ); 
                }

                // Retrieve full File Path to dll and compare with version
                string modulefilename = CTHBCSUtils.GetModuleFileName(new IntPtr( hmod_ ));
                string strReqVersion = "5.0.3.";
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(modulefilename);
                if( info==null)
                    throw new Exception("Can't retrieve fileversion of dll '" + modulefilename + "'!");
                // A failed version check leaves hmod_ loaded but bIsDllInitialized_ false.
                if( !(info.FileVersion.StartsWith( strReqVersion )) )
                    throw new Exception("Require version '" + strReqVersion + "' of dll '" + modulefilename + "'!");

                fpCreateCTHBGeoImage = GetProc("TGEOIMG_CreateCTHBGeoImage"); 
                fpFreeCTHBGeoImage = GetProc("TGEOIMG_FreeCTHBGeoImage"); 
                fpGetError = GetProc("TGEOIMG_GetError"); 
                fpSetError = GetProc("TGEOIMG_SetError"); 
                // Entry points are resolved in this order. The first one missing stops the
                // sequence, and GetProc's exception message names it.
                if( HasEvents )
                {
                    fpAddIXNEBEXGeoImageEvents = GetProc("TGEOIMG_AddIXNEBEXGeoImageEvents"); 
                    fpRemoveIXNEBEXGeoImageEvents = GetProc("TGEOIMG_RemoveIXNEBEXGeoImageEvents"); 
                }


                // If no Exception so far assume module is complete, old versions prevent loading in 
                // the generated constructors
                bIsDllInitialized_ = true;
            }
            catch(  Exception e  )
            {
                // Only the message is kept; bIsDllInitialized_ stays false.
                staticerror = e.Message;
            }
        }

        /// <summary>
        /// Resolves an exported function by name in the loaded module and returns its address as an
        /// int. It is called from the static constructor and lazily from each wrapper method.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint );
            // A zero address means the export was not found. The exception includes the last Win32
            // error code to help tell why.
            if( proc== 0 )
            {
                throw new IXNEBEXGeoImageException("Function '" + entrypoint + "' not found in Dll '" + strDll_TGEOIMG_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
            }
            return proc;
        }

        /// <summary>
        /// Clean up on DLL unload
        /// to be called manually since there is no destructor to dlls
        /// </summary>
        public static void FreeStaticResources()
        {
            // Releases the library handle once and resets it so a second call does nothing. Native
            // objects still alive should be disposed before this call, since their functions live
            // in that module.
            if( hmod_ != 0 )
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }
        // Object instance members
        private IntPtr obj = IntPtr.Zero; 
        /// <summary>
        /// Creates a fresh native object through the eagerly resolved create entry point. If static
        /// initialization failed, the stored message is thrown before any native call is made.
        /// </summary>
        public IXNEBEXGeoImage()
        {
            if( staticerror != "" )
                throw new Exception( staticerror );
            obj = CreateCTHBGeoImage(fpCreateCTHBGeoImage);
            // initialization code below
            InitInt();
        }
        /// <summary>
        /// Wraps an existing native object pointer instead of creating one. Dispose frees whatever
        /// pointer is held, so the wrapper takes over freeing this one too.
        /// </summary>
        public IXNEBEXGeoImage( IntPtr obj )
        {
            if( staticerror != "" )
                throw new Exception( staticerror );
            this.obj = obj;
            // initialization code below
            InitInt();
        }

        private void InitInt()
        {
        }
       

        #region standard methods mainly for creating and destroying the objects

        /// <summary>
        /// frees the internal cpp object if it is still set
        /// </summary>
        public void Dispose()
        {
            // Freeing happens only while obj is non-zero, and obj is cleared afterwards. A second
            // Dispose, or one after construction returned IntPtr.Zero, makes no native call.
            if( obj != IntPtr.Zero)
            {
                FreeCTHBGeoImage(fpFreeCTHBGeoImage, obj );
                obj = IntPtr.Zero;
            }

        }
       
        /// <summary>
        /// manually check return value and raise the exception
        /// </summary>
        public void SC( int hr ) 
        {
            // Zero means success. For a failure HRESULT (high bit set),
            // Marshal.ThrowExceptionForHR throws the matching .NET exception, for example
            // COMException for E_FAIL. For a non-zero success code such as 1, it returns normally
            // and the next line throws with the object's own error text.
            if ( hr != 0)
            {
                Marshal.ThrowExceptionForHR( hr );
                throw new IXNEBEXGeoImageException(GetError() );
            }
        }

        #endregion

        #region event methods
        private void SetEventOnPictureChanged(PictureChangedHandlerInt newVal) 
        {		SC(SetEventOnPictureChanged(fpSetEventOnPictureChanged, this.obj, newVal));	}

        /// <summary>
        /// Every add resolves the registration entry if needed, builds a new private callback and
        /// registers it with the native object, then appends the subscriber. Adding twice registers
        /// twice and the subscriber runs twice per native event.
        /// </summary>
        [Description("")]  public event PictureChangedHandler PictureChanged
        {
            add
            {
                if( fpSetEventOnPictureChanged == 0 )
                    fpSetEventOnPictureChanged = GetProc("TGEOIMG_SetEventOnPictureChanged");
                // Replacing the field drops the previous callback delegate. The native side is
                // given the new one on the next line.
                this.onPictureChangedInt = new PictureChangedHandlerInt(OnPictureChangedInt);
                this.SetEventOnPictureChanged(this.onPictureChangedInt);
                this.onPictureChanged = (PictureChangedHandler)Delegate.Combine(
                    this.onPictureChanged, value);
            }
            // Remove only detaches the subscriber from the managed chain. The native callback
            // stays registered, and once the chain is empty OnPictureChanged takes its else
            // branch.
            remove
            {
                this.onPictureChanged = (PictureChangedHandler)Delegate.Remove(
                    this.onPictureChanged, 
                    value);
            }
        }

        private void OnPictureChangedInt() 
        {
            this.OnPictureChanged();
        }

        /// <summary>
        /// Protected and virtual so a derived class can react before or instead of subscribers.
        /// With no subscribers it calls CTHBCSUtils.GetDefaultValue_void.
        /// </summary>
        protected virtual void OnPictureChanged()
        {
            if (onPictureChanged != null)
            {
                onPictureChanged();
            }
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        private void SetEventOnProgress(ProgressHandlerInt newVal) 
        {		SC(SetEventOnProgress(fpSetEventOnProgress, this.obj, newVal));	}

        /// <summary>
        /// Same registration pattern as PictureChanged, except that the callback returns a bool to
        /// native code.
        /// </summary>
        [Description("")]  public event ProgressHandler Progress
        {
            add
            {
                if( fpSetEventOnProgress == 0 )
                    fpSetEventOnProgress = GetProc("TGEOIMG_SetEventOnProgress");
                this.onProgressInt = new ProgressHandlerInt(OnProgressInt);
                this.SetEventOnProgress(this.onProgressInt);
                this.onProgress = (ProgressHandler)Delegate.Combine(
                    this.onProgress, value);
            }
            remove
            {
                this.onProgress = (ProgressHandler)Delegate.Remove(
                    this.onProgress, 
                    value);
            }
        }

        private bool OnProgressInt(double newVal) 
        {
            return this.OnProgress(newVal);
        }

        /// <summary>
        /// With several subscribers, a multicast delegate call returns the last handler's result.
        /// With none, the value comes from CTHBCSUtils.GetDefaultValue_bool.
        /// </summary>
        protected virtual bool OnProgress(double newVal)
        {
            if (onProgress != null)
            {
                return onProgress( newVal);
            }
            else
                return CTHBCSUtils.GetDefaultValue_bool();

        }

        private void SetEventOnProgressClose(ProgressCloseHandlerInt newVal) 
        {		SC(SetEventOnProgressClose(fpSetEventOnProgressClose, this.obj, newVal));	}

        /// <summary>
        /// Same registration pattern as PictureChanged: each add re-registers with native code, and
        /// remove only touches the managed chain.
        /// </summary>
        [Description("")]  public event ProgressCloseHandler ProgressClose
        {
            add
            {
                if( fpSetEventOnProgressClose == 0 )
                    fpSetEventOnProgressClose = GetProc("TGEOIMG_SetEventOnProgressClose");
                this.onProgressCloseInt = new ProgressCloseHandlerInt(OnProgressCloseInt);
                this.SetEventOnProgressClose(this.onProgressCloseInt);
                this.onProgressClose = (ProgressCloseHandler)Delegate.Combine(
                    this.onProgressClose, value);
            }
            remove
            {
                this.onProgressClose = (ProgressCloseHandler)Delegate.Remove(
                    this.onProgressClose, 
                    value);
            }
        }

        private void OnProgressCloseInt() 
        {
            this.OnProgressClose();
        }

        protected virtual void OnProgressClose()
        {
            if (onProgressClose != null)
            {
                onProgressClose();
            }
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        private void SetEventOnProgressOpen(ProgressOpenHandlerInt newVal) 
        {		SC(SetEventOnProgressOpen(fpSetEventOnProgressOpen, this.obj, newVal));	}

        /// <summary>
        /// Same registration pattern as PictureChanged, for the ProgressOpen notification.
        /// </summary>
        [Description("")]  public event ProgressOpenHandler ProgressOpen
        {
            add
            {
                if( fpSetEventOnProgressOpen == 0 )
                    fpSetEventOnProgressOpen = GetProc("TGEOIMG_SetEventOnProgressOpen");
                this.onProgressOpenInt = new ProgressOpenHandlerInt(OnProgressOpenInt);
                this.SetEventOnProgressOpen(this.onProgressOpenInt);
                this.onProgressOpen = (ProgressOpenHandler)Delegate.Combine(
                    this.onProgressOpen, value);
            }
            remove
            {
                this.onProgressOpen = (ProgressOpenHandler)Delegate.Remove(
                    this.onProgressOpen, 
                    value);
            }
        }

        private void OnProgressOpenInt() 
        {
            this.OnProgressOpen();
        }

        protected virtual void OnProgressOpen()
        {
            if (onProgressOpen != null)
            {
                onProgressOpen();
            }
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        #endregion

        #region native methods

        /// <summary>
        /// Called by SC after a failing native call. If the DLL did not initialize or obj is zero
        /// (disposed or never created), it returns a fixed message instead of calling native code.
        /// </summary>
        public string GetError()
        {
            if( IsStatusOk )
            {
                // Fixed 1024-byte buffer. The result code of the native call is not checked, and
                // the whole buffer is decoded with the system's default ANSI code page.
                byte[] bBuffer= new byte[1024];
                GetError(fpGetError, this.obj, bBuffer);
                string strBuf = System.Text.Encoding.Default.GetString(bBuffer);
                return ( strBuf);
            }
            else
                return "Error occured after disposing!";

        }

        /// <summary>
        /// Returns the raw native object pointer, which is IntPtr.Zero after Dispose. The pointer
        /// stays owned by this wrapper.
        /// </summary>
        public IntPtr GetPtr()
        {
            return this.obj;
        }

        /// <summary>
        /// Returns version of assembly
        /// </summary>
        [Description("returns the full qualified assembly name")]  public string AssemblyVersion
        { 
            // Reports the managed wrapper assembly's full name, not the native library's file
            // version checked in the static constructor.
            get {  return this.GetType().Assembly.FullName.ToString(); } 
        }

        public void SetBackColor( int   newVal) 
        {
            // The lazy lookup pattern used by every wrapper below: resolve the export on first
            // call and cache it in the static field. A missing export throws from GetProc before
            // any native call.
            if( fpSetBackColor == 0 )
                fpSetBackColor = GetProc("TGEOIMG_SetBackColor"); 
            SC(SetBackColor(fpSetBackColor, this.obj, newVal));	
        }



        public int GetBackColor() 
        { 
            if( fpGetBackColor == 0 )
                fpGetBackColor = GetProc("TGEOIMG_GetBackColor"); 
            // The native getter writes through the out parameter. SC throws on a non-zero result
            // before the value is returned.
            int retVal; SC(GetBackColor(fpGetBackColor, this.obj, out retVal));	return retVal;	
        }

        public void SetBackColorOn( bool   newVal) 
        {
            if( fpSetBackColorOn == 0 )
                fpSetBackColorOn = GetProc("TGEOIMG_SetBackColorOn"); 
            SC(SetBackColorOn(fpSetBackColorOn, this.obj, newVal));	
        }



        public bool GetBackColorOn() 
        { 
            if( fpGetBackColorOn == 0 )
                fpGetBackColorOn = GetProc("TGEOIMG_GetBackColorOn"); 
            bool retVal; SC(GetBackColorOn(fpGetBackColorOn, this.obj, out retVal));	return retVal;	
        }

        public bool GetCacheOn() 
        { 
            if( fpGetCacheOn == 0 )
                fpGetCacheOn = GetProc("TGEOIMG_GetCacheOn"); 
            bool retVal; SC(GetCacheOn(fpGetCacheOn, this.obj, out retVal));	return retVal;	
        }

        public void SetCacheOn( bool   newVal) 
        {
            if( fpSetCacheOn == 0 )
                fpSetCacheOn = GetProc("TGEOIMG_SetCacheOn"); 
            SC(SetCacheOn(fpSetCacheOn, this.obj, newVal));	
        }



        public void SetDirectXRenderType( ixnebexDirectXRenderType  newVal) 
        {
            if( fpSetDirectXRenderType == 0 )
                fpSetDirectXRenderType = GetProc("TGEOIMG_SetDirectXRenderType"); 
            SC(SetDirectXRenderType(fpSetDirectXRenderType, this.obj, newVal));	
        }



        public ixnebexDirectXRenderType GetDirectXRenderType() 
        { 
            if( fpGetDirectXRenderType == 0 )
                fpGetDirectXRenderType = GetProc("TGEOIMG_GetDirectXRenderType"); 
            ixnebexDirectXRenderType retVal; SC(GetDirectXRenderType(fpGetDirectXRenderType, this.obj, out retVal));	return retVal;	
        }

        public ixnebexDrawMode GetDrawMode() 
        { 
            if( fpGetDrawMode == 0 )
                fpGetDrawMode = GetProc("TGEOIMG_GetDrawMode"); 
            ixnebexDrawMode retVal; SC(GetDrawMode(fpGetDrawMode, this.obj, out retVal));	return retVal;	
        }

        public void SetDrawMode( ixnebexDrawMode   newVal) 
        {
            if( fpSetDrawMode == 0 )
                fpSetDrawMode = GetProc("TGEOIMG_SetDrawMode"); 
            SC(SetDrawMode(fpSetDrawMode, this.obj, newVal));	
        }


        public void SetDrawQualityHigh( bool newVal) 
        {
            if( fpSetDrawQualityHigh == 0 )
                fpSetDrawQualityHigh = GetProc("TGEOIMG_SetDrawQualityHigh"); 
            SC(SetDrawQualityHigh(fpSetDrawQualityHigh, this.obj, newVal));	
        }



        public bool GetDrawQualityHigh() 
        { 
            if( fpGetDrawQualityHigh == 0 )
                fpGetDrawQualityHigh = GetProc("TGEOIMG_GetDrawQualityHigh"); 
            bool retVal; SC(GetDrawQualityHigh(fpGetDrawQualityHigh, this.obj, out retVal));	return retVal;	
        }

        public void GetFoundGridRectsGeometry( IXNEBEXGeometryList   spGeomList, IXNEBEXRectd rcDisplayedWorld) 
        {
            if( fpGetFoundGridRectsGeometry == 0 )
                fpGetFoundGridRectsGeometry = GetProc("TGEOIMG_GetFoundGridRectsGeometry"); 
            // The managed list and rectangle are converted to native pointers by CTHBCSUtils
            // before the call. The native code is expected to fill the geometry list for the given
            // displayed world rectangle.
            SC(GetFoundGridRectsGeometry(fpGetFoundGridRectsGeometry, this.obj, CTHBCSUtils.TOITHBGeometryListSp(spGeomList), CTHBCSUtils.IXNEBEXRectdToCRectd(rcDisplayedWorld)));	
        }


        public IXNEBEXGeoCache GetGeoCache() 
        { 
            if( fpGetGeoCache == 0 )
                fpGetGeoCache = GetProc("TGEOIMG_GetGeoCache"); 
            // The returned native pointer is wrapped into a managed cache object by
            // CTHBCSUtils.TOITHBGeoCache; the same pattern serves the two interface getters below.
            IntPtr retVal; SC(GetGeoCache(fpGetGeoCache, this.obj, out retVal));	IXNEBEXGeoCache cret = CTHBCSUtils.TOITHBGeoCache(retVal);return cret;	
        }

        public IXNEBEXObject GetInterfaceITHBObject() 
        { 
            if( fpGetInterfaceITHBObject == 0 )
                fpGetInterfaceITHBObject = GetProc("TGEOIMG_GetInterfaceITHBObject"); 
            IntPtr retVal; SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, this.obj, out retVal));	IXNEBEXObject cret = CTHBCSUtils.TOITHBObject(retVal);return cret;	
        }

        public IXNEBEXViewLayer GetInterfaceITHBViewLayer() 
        { 
            if( fpGetInterfaceITHBViewLayer == 0 )
                fpGetInterfaceITHBViewLayer = GetProc("TGEOIMG_GetInterfaceITHBViewLayer"); 
            IntPtr retVal; SC(GetInterfaceITHBViewLayer(fpGetInterfaceITHBViewLayer, this.obj, out retVal));	IXNEBEXViewLayer cret = CTHBCSUtils.TOITHBViewLayer(retVal);return cret;	
        }


        public void SetLicense( string newVal) 
        {
            if( fpSetLicense == 0 )
                fpSetLicense = GetProc("TGEOIMG_SetLicense"); 
            SC(SetLicense(fpSetLicense, this.obj, newVal));	
        }


        public string GetLogFile() 
        { 
            if( fpGetLogFile == 0 )
                fpGetLogFile = GetProc("TGEOIMG_GetLogFile"); 
            // The native call returns a string pointer, which IXNEBEXDllHelpers.CreateString turns
            // into a managed string.
            IntPtr retVal; SC(GetLogFile(fpGetLogFile, this.obj, out retVal));	string cret = IXNEBEXDllHelpers.CreateString(retVal);return cret;	
        }

        public void SetLogFile( string newVal) 
        {
            if( fpSetLogFile == 0 )
                fpSetLogFile = GetProc("TGEOIMG_SetLogFile"); 
            SC(SetLogFile(fpSetLogFile, this.obj, newVal));	
        }

        public void SetMaxVisibleTiles( int   newVal) 
        {
            if( fpSetMaxVisibleTiles == 0 )
                fpSetMaxVisibleTiles = GetProc("TGEOIMG_SetMaxVisibleTiles"); 
            // The value goes to native code unchanged; no range is checked on the managed side.
            SC(SetMaxVisibleTiles(fpSetMaxVisibleTiles, this.obj, newVal));	
        }



        public int GetMaxVisibleTiles() 
        { 
            if( fpGetMaxVisibleTiles == 0 )
                fpGetMaxVisibleTiles = GetProc("TGEOIMG_GetMaxVisibleTiles"); 
            int retVal; SC(GetMaxVisibleTiles(fpGetMaxVisibleTiles, this.obj, out retVal));	return retVal;	
        }

        public void SetModuleInstance( int   newVal) 
        {
            if( fpSetModuleInstance == 0 )
                fpSetModuleInstance = GetProc("TGEOIMG_SetModuleInstance"); 
            SC(SetModuleInstance(fpSetModuleInstance, this.obj, newVal));	
        }



        public int GetModuleInstance() 
        { 
            if( fpGetModuleInstance == 0 )
                fpGetModuleInstance = GetProc("TGEOIMG_GetModuleInstance"); 
            int retVal; SC(GetModuleInstance(fpGetModuleInstance, this.obj, out retVal));	return retVal;	
        }


        public double GetPreloadPercentage() 
        { 
            if( fpGetPreloadPercentage == 0 )
                fpGetPreloadPercentage = GetProc("TGEOIMG_GetPreloadPercentage"); 
            double retVal; SC(GetPreloadPercentage(fpGetPreloadPercentage, this.obj, out retVal));	return retVal;	
        }

        public void SetPreloadPercentage( double   newVal) 
        {
            if( fpSetPreloadPercentage == 0 )
                fpSetPreloadPercentage = GetProc("TGEOIMG_SetPreloadPercentage"); 
            // Passed through as is; the managed side does not enforce the range stated on the
            // property.
            SC(SetPreloadPercentage(fpSetPreloadPercentage, this.obj, newVal));	
        }

        public int GetPtrInternal() 
        { 
            if( fpGetPtrInternal == 0 )
                fpGetPtrInternal = GetProc("TGEOIMG_GetPtrInternal"); 
            int retVal; SC(GetPtrInternal(fpGetPtrInternal, this.obj, out retVal));	return retVal;	
        }


        public void SetIXNEBEXWebRequest( IXNEBEXWebRequest   newVal) 
        {
            if( fpSetIXNEBEXWebRequest == 0 )
                fpSetIXNEBEXWebRequest = GetProc("TGEOIMG_SetIXNEBEXWebRequest"); 
            // The managed web request object is converted to a native pointer by
            // CTHBCSUtils.TOITHBWebRequestSp before being handed over.
            SC(SetIXNEBEXWebRequest(fpSetIXNEBEXWebRequest, this.obj, CTHBCSUtils.TOITHBWebRequestSp(newVal)));	
        }


        public IXNEBEXWebRequest GetIXNEBEXWebRequest() 
        { 
            if( fpGetIXNEBEXWebRequest == 0 )
                fpGetIXNEBEXWebRequest = GetProc("TGEOIMG_GetIXNEBEXWebRequest"); 
            // Wraps the returned native pointer as a managed web request object.
            IntPtr retVal; SC(GetIXNEBEXWebRequest(fpGetIXNEBEXWebRequest, this.obj, out retVal));	IXNEBEXWebRequest cret = CTHBCSUtils.TOITHBWebRequest(retVal);return cret;	
        }





        #endregion

        #region properties
        /// <summary>
        /// Each property forwards to its Get/Set pair. Getters check first that the DLL loaded;
        /// setters go straight to the native call, where SC still reports failures.
        /// </summary>
        [Description("returns or sets the background drawer ")]  public int BackColor
        {    get {  VerifyDllInitialized();  return this.GetBackColor(); }  set {   this.SetBackColor( value); } }
        [Description("You can turn off the backcolor too. This can improve the performance  or keeps the background transparent. ")]  public bool BackColorOn
        {    get {  VerifyDllInitialized();  return this.GetBackColorOn(); }  set {   this.SetBackColorOn( value); } }
        [Description("Should we use the cache for drawing ")]  public bool CacheOn
        {    get {  VerifyDllInitialized();  return this.GetCacheOn(); }  set {   this.SetCacheOn( value); } }
        [Description("flags to affect directx rendering ")]  public ixnebexDirectXRenderType DirectXRenderType
        {    get {  VerifyDllInitialized();  return this.GetDirectXRenderType(); }  set {   this.SetDirectXRenderType( value); } }
        [Description("drawing mode. refer to IXNEBEXImageEdit.DrawMode ")]  public ixnebexDrawMode DrawMode
        {    get {  VerifyDllInitialized();  return this.GetDrawMode(); }  set {   this.SetDrawMode( value); } }
        [Description("Improves the image quality ")]  public bool DrawQualityHigh
        {    get {  VerifyDllInitialized();  return this.GetDrawQualityHigh(); }  set {   this.SetDrawQualityHigh( value); } }
        [Description("Optionally you can assign a logfile to output error messages ")]  public string LogFile
        {    get {  VerifyDllInitialized();  return this.GetLogFile(); }  set {   this.SetLogFile( value); } }
        [Description("When more than MaxVisibleTiles are visible at once, we produce a  logentry and do not draw the tiles. Use this property to  prevent drawing all tiles of a huge geofile. A value of 0 means no limit. ")]  public int MaxVisibleTiles
        {    get {  VerifyDllInitialized();  return this.GetMaxVisibleTiles(); }  set {   this.SetMaxVisibleTiles( value); } }
        [Description("Modul instance handle ")]  public int ModuleInstance
        {    get {  VerifyDllInitialized();  return this.GetModuleInstance(); }  set {   this.SetModuleInstance( value); } }
        [Description("ranging from 0 percent to 300 percent We preload tiles that are within PreloadPercentage * currently displayed world size. If there are 100 m visible a value of 100 we preload 100m around the currentl")]  public double PreloadPercentage
        {    get {  VerifyDllInitialized();  return this.GetPreloadPercentage(); }  set {   this.SetPreloadPercentage( value); } }
        [Description("returns the webrequest object ")]  public IXNEBEXWebRequest IXNEBEXWebRequest
        {    get {  VerifyDllInitialized();  return this.GetIXNEBEXWebRequest(); }  set {   this.SetIXNEBEXWebRequest( value); } }
        [Description("returns the cache for our raster or vector tiles ")]  public IXNEBEXGeoCache GeoCache
        {    get {  VerifyDllInitialized();  return this.GetGeoCache(); } }
        [Description("Interface properties give you access to other implemented interfaces ")]  public IXNEBEXObject InterfaceITHBObject
        {    get {  VerifyDllInitialized();  return this.GetInterfaceITHBObject(); } }
        [Description("Interface properties give you access to other implemented interfaces ")]  public IXNEBEXViewLayer InterfaceITHBViewLayer
        {    get {  VerifyDllInitialized();  return this.GetInterfaceITHBViewLayer(); } }
        [Description("Returns a pointer to the internal cpp object ")]  public int PtrInternal
        {    get {  VerifyDllInitialized();  return this.GetPtrInternal(); } }
        #endregion

        #region write only properties
        /// <summary>
        /// Write-only because only a set entry point is wrapped. The string is marshalled as ANSI
        /// like other string arguments.
        /// </summary>
        public string License
        {   set {   this.SetLicense( value); } }
        #endregion


        #region methods declared in idl
        /// <summary>
        /// Native call without arguments beyond the object; its result code is checked by SC like
        /// the others.
        /// </summary>
        public void Clear() 
        {
            if( fpClear == 0 )
                fpClear = GetProc("TGEOIMG_Clear"); 
            SC(Clear(fpClear, this.obj));	
        }

        /// <summary>
        /// All three paths are passed to native code as ANSI strings. SC raises the native error
        /// text if the file cannot be built.
        /// </summary>
        public void CreateXmlGridFile( string strSourceFolder, string strSourceFilter, string strDestinationXmlFile) 
        {
            if( fpCreateXmlGridFile == 0 )
                fpCreateXmlGridFile = GetProc("TGEOIMG_CreateXmlGridFile"); 
            SC(CreateXmlGridFile(fpCreateXmlGridFile, this.obj, strSourceFolder, strSourceFilter, strDestinationXmlFile));	
        }

        /// <summary>
        /// The format value is passed as the enum's underlying integer. A non-zero result from
        /// loading is turned into an exception by SC.
        /// </summary>
        public void LoadFromFile( string strFile, ixnebexGeoImgFormat ifImgFormat) 
        {
            if( fpLoadFromFile == 0 )
                fpLoadFromFile = GetProc("TGEOIMG_LoadFromFile"); 
            SC(LoadFromFile(fpLoadFromFile, this.obj, strFile, ifImgFormat));	
        }

        #endregion
    }
}

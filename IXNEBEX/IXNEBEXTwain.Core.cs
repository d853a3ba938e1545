/*
 * Wraps a native TWAIN library, loaded at runtime, behind a managed disposable class. The static
 * constructor loads the DLL, checks its file version and binds the create, free and error entry
 * points. Any failure there is kept as a message, and every constructor then throws it. Each
 * instance owns one native object pointer; every native call receives it first, and Dispose frees
 * it. The other native functions are bound lazily: each public method looks up its entry point on
 * first use, caches the delegate in a static field shared by all instances, and passes the
 * returned status code to SC, which turns nonzero codes into exceptions.
 */
namespace IXNEBEX
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    /// <summary>
    /// device events reported by the TWAIN source
    /// </summary>
    public enum ixnebexDTWAIN_DeviceEvents
    {
    }

    /// <summary>
    /// TWAIN capabilities
    /// </summary>
    public enum ixnebexDTWAIN_Capabilities
    {
    }

    /// <summary>
    /// compression types of acquired images
    /// </summary>
    public enum ixnebexDTWAIN_Compression
    {
    }

    public partial class IXNEBEXTwain : System.IDisposable
    {
        /// <summary>
        /// Name passed to LoadLibrary in the static constructor and quoted in GetProc's error
        /// messages; the usual Windows DLL search order decides which file is found.
        /// </summary>
        private static string strDll_TTWA_ = "TTwaAP50.dll";

        /// <summary>
        /// Module handle of the loaded DLL, shared by all instances; GetProc resolves every entry
        /// point against it.
        /// </summary>
        private static IntPtr hmod_ = IntPtr.Zero;
        /// <summary>
        /// Set only at the end of a fully successful static constructor, so it stays false if
        /// loading, the version check or any of the three eager lookups fails.
        /// </summary>
        private static bool bIsDllInitialized_ = false;

        // the last error while initializing this class
        static string staticerror = "";

        /// <summary>
        /// Native object pointer for this instance. Zero means there is no object, either because
        /// creation returned none or because Dispose ran. IsStatusOk and Dispose test for zero, and
        /// each native call passes this pointer as its first argument.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;

        /// <summary>
        /// Entry points bound eagerly by the static constructor, unlike the lazily bound ones
        /// further down.
        /// </summary>
        private static IntPtr fpCreateCTHBTwain = IntPtr.Zero;
        private static IntPtr fpFreeCTHBTwain = IntPtr.Zero;
        private static IntPtr fpGetError = IntPtr.Zero;

        /// <summary>
        /// Callable delegates built from the three pointers above; the constructors, Dispose and
        /// GetError call through them.
        /// </summary>
        private static typeCreateCTHBTwain delegateCreateCTHBTwain;
        private static typeFreeCTHBTwain delegateFreeCTHBTwain;
        private static typeGetError delegateGetError;

        /// <summary>
        /// The public properties call this before they reach native code, so a failed DLL load
        /// surfaces as this message instead of a call through an unbound delegate.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
                throw new System.Exception("Dll not successfully loaded!");
        }

        private static bool IsDllInitialized
        {
            get { return bIsDllInitialized_; }
        }

        private bool IsObjectCreated
        {
            get
            {
                return obj != IntPtr.Zero;
            }
        }

        /// <summary>
        /// True only while the DLL is loaded and this instance still holds a native object;
        /// GetError checks it before passing obj to native code.
        /// </summary>
        private bool IsStatusOk
        {
            get
            {
                return (IsDllInitialized && IsObjectCreated);
            }
        }

        /// <summary>
        /// Runs once, before the first use of the class. Any exception inside is caught and its
        /// message stored in staticerror, so a load failure does not escape as a
        /// TypeInitializationException. Instead, each later constructor call throws a plain
        /// Exception with that message.
        /// </summary>
        static IXNEBEXTwain()
        {
            try
            {
                hmod_ = (IntPtr)CTHBCSUtils.LoadLibrary(strDll_TTWA_);
                // LoadLibrary yields zero when the DLL cannot be loaded; this is reported before
                // any lookup is attempted.
                if (hmod_ == IntPtr.Zero)
                    throw new IXNEBEXTwainException("Dll '" + strDll_TTWA_ + "' not found!");

                // The full path of the module actually loaded is read back, so the version check
                // below inspects that file rather than another copy with the same name.
                string sFile = CTHBCSUtils.GetModuleFileName(hmod_);
                string ver = "5.0.3.";

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(sFile);
                if (info == null)
                    throw new System.Exception("Can't retrieve fileversion of dll '" + sFile + "'!");

                // If the file carries no version string, FileVersion is null; the resulting
                // exception is caught below and stored like any other failure.
                if (!info.FileVersion.StartsWith(ver))
                    throw new Exception("Require version '" + ver + "' of dll '" + sFile + "'!");

                // Each delegate is built right after its pointer is found. GetProc throws on a
                // missing export, so no delegate is built from a zero pointer.
                fpCreateCTHBTwain = GetProc("TTWA_CreateCTHBTwain");
                delegateCreateCTHBTwain = (typeCreateCTHBTwain)Marshal.GetDelegateForFunctionPointer(fpCreateCTHBTwain, typeof(typeCreateCTHBTwain));

                fpFreeCTHBTwain = GetProc("TTWA_FreeCTHBTwain");
                delegateFreeCTHBTwain = (typeFreeCTHBTwain)Marshal.GetDelegateForFunctionPointer(fpFreeCTHBTwain, typeof(typeFreeCTHBTwain));

                fpGetError = GetProc("TTWA_GetError");
                delegateGetError = (typeGetError)Marshal.GetDelegateForFunctionPointer(fpGetError, typeof(typeGetError));

                bIsDllInitialized_ = true;
            }
            catch (System.Exception e)
            {
                // Only the message survives; the exception type and stack trace are dropped.
                staticerror = e.Message;
            }
        }

        /// <summary>
        /// Looks up an exported function by name in the loaded module. A zero result throws
        /// IXNEBEXTwainException naming the function and appending Marshal.GetLastWin32Error.
        /// Inside the static constructor that message ends up in staticerror; elsewhere it reaches
        /// the caller of the public method that needed the entry point.
        /// </summary>
        private static IntPtr GetProc(string entrypoint)
        {
            IntPtr retVal = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (retVal == IntPtr.Zero)
                throw new IXNEBEXTwainException("Function '" + entrypoint + "' not found in Dll '" + strDll_TTWA_ + "'! Errornumber: " + Marshal.GetLastWin32Error());

            return retVal;
        }

        // constructor: creates the internal used struct C
        public IXNEBEXTwain()
        {
            // A failed static initialization makes every construction attempt throw the stored
            // message; an empty string means initialization succeeded.
            if (staticerror != "")
                throw new System.Exception(staticerror);

            // The native create result is stored without a check. If it is zero, IsStatusOk stays
            // false and Dispose does nothing.
            obj = delegateCreateCTHBTwain();
        }

        // constructor: wraps already created pointer obj into this class
        public IXNEBEXTwain(IntPtr obj)
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);

            // The given pointer is adopted as is; Dispose frees it through the native free
            // function, just as it frees one created by the default constructor.
            this.obj = obj;
        }

        #region IDispose implementation
        /// <summary>
        /// Frees the native object and zeroes obj, so a second call does nothing. After disposal,
        /// GetError returns its fixed message instead of calling native code.
        /// </summary>
        public void Dispose()
        {
            // free internal created resources
            if (obj != IntPtr.Zero)
            {
                delegateFreeCTHBTwain(obj);
                obj = IntPtr.Zero;
            }
        }
        #endregion

        // Throws an exception when hr signals an error
        public void SC(int hr)
        {
            // Zero means success. A negative code is a failure HRESULT, so
            // Marshal.ThrowExceptionForHR throws the mapped exception. A positive nonzero code,
            // for example hr = 1, is not a failure HRESULT, so ThrowExceptionForHR returns and the
            // next line throws IXNEBEXTwainException carrying the native error text.
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXTwainException(GetError());
            }
        }

        /// <summary>
        /// Get last error.
        /// </summary>
        /// <returns>string - </returns>
        public string GetError()
        {
            // Asks the native object to write its last error text into a byte buffer, then decodes
            // the bytes up to the first zero with Encoding.Default. For example, bytes 'N', 'o', 0
            // give len 2 and the string "No". Without a native object, the fixed message below is
            // returned and no native call is made.
            if (IsStatusOk)
            {
                // The buffer starts zeroed, so if native code writes nothing, the scan stops at
                // index 0 and an empty string is returned.
                byte[] buffer = new byte[1025];
                delegateGetError(obj, buffer);
                int len = 0;
                while (buffer[len] != 0)
                    len++;
                string strError = System.Text.Encoding.Default.GetString(buffer, 0, len);
                return strError;
            }
            return "Error occured after disposing!";
        }

        /// <summary>
        /// Returns the raw native pointer; this instance still owns it, and Dispose will free it.
        /// </summary>
        public IntPtr GetPtr()
        {
            return obj;
        }

        /// <summary>
        /// Entry points bound lazily: each stays zero until the first call of the public method
        /// that uses it, which then resolves it once for all instances.
        /// </summary>
        private static IntPtr fpStartSession = IntPtr.Zero;
        private static IntPtr fpSelect = IntPtr.Zero;
        private static IntPtr fpSelectByType = IntPtr.Zero;
        private static IntPtr fpOpen = IntPtr.Zero;
        private static IntPtr fpGetIsOpen = IntPtr.Zero;
        private static IntPtr fpSetTwainModeModal = IntPtr.Zero;
        private static IntPtr fpGetTwainSource = IntPtr.Zero;
        private static IntPtr fpSetEventOnAppUpdatedDib = IntPtr.Zero;
        private static IntPtr fpSetEventOnCropFailed = IntPtr.Zero;
        private static IntPtr fpSetEventOnDeviceEvent = IntPtr.Zero;
        private static IntPtr fpSetEventOnEndOfJobDetected = IntPtr.Zero;
        private static IntPtr fpSetEventOnEOJBeginFileSave = IntPtr.Zero;
        private static IntPtr fpSetEventOnEOJDetected_Xferdone = IntPtr.Zero;
        private static IntPtr fpSetEventOnEOJEndFileSave = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilepageSaveError = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilepageSaveOk = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilePageSaving = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilesaveCancelled = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilesaveError = IntPtr.Zero;
        private static IntPtr fpSetEventOnFilesaveOk = IntPtr.Zero;
        private static IntPtr fpSetEventOnInvalidImageFormat = IntPtr.Zero;
        private static IntPtr fpSetEventOnPageCancelled = IntPtr.Zero;
        private static IntPtr fpSetEventOnPageContinue = IntPtr.Zero;
        private static IntPtr fpSetEventOnPageDiscarded = IntPtr.Zero;
        private static IntPtr fpSetEventOnPageFailed = IntPtr.Zero;
        private static IntPtr fpSetEventOnProcessedDib = IntPtr.Zero;
        private static IntPtr fpSetEventOnProcessedDibFinal = IntPtr.Zero;

        /// <summary>
        /// Delegates matching the pointers above, assigned together with their pointer; the public
        /// methods call through these.
        /// </summary>
        private static typeStartSession delegateStartSession;
        private static typeSelect delegateSelect;
        private static typeSelectByType delegateSelectByType;
        private static typeOpen delegateOpen;
        private static typeGetIsOpen delegateGetIsOpen;
        private static typeSetTwainModeModal delegateSetTwainModeModal;
        private static typeGetTwainSource delegateGetTwainSource;
        private static typeSetEventOnAppUpdatedDib delegateSetEventOnAppUpdatedDib;
        private static typeSetEventOnCropFailed delegateSetEventOnCropFailed;
        private static typeSetEventOnDeviceEvent delegateSetEventOnDeviceEvent;
        private static typeSetEventOnEndOfJobDetected delegateSetEventOnEndOfJobDetected;
        private static typeSetEventOnEOJBeginFileSave delegateSetEventOnEOJBeginFileSave;
        private static typeSetEventOnEOJDetected_Xferdone delegateSetEventOnEOJDetected_Xferdone;
        private static typeSetEventOnEOJEndFileSave delegateSetEventOnEOJEndFileSave;
        private static typeSetEventOnFilepageSaveError delegateSetEventOnFilepageSaveError;
        private static typeSetEventOnFilepageSaveOk delegateSetEventOnFilepageSaveOk;
        private static typeSetEventOnFilePageSaving delegateSetEventOnFilePageSaving;
        private static typeSetEventOnFilesaveCancelled delegateSetEventOnFilesaveCancelled;
        private static typeSetEventOnFilesaveError delegateSetEventOnFilesaveError;
        private static typeSetEventOnFilesaveOk delegateSetEventOnFilesaveOk;
        private static typeSetEventOnInvalidImageFormat delegateSetEventOnInvalidImageFormat;
        private static typeSetEventOnPageCancelled delegateSetEventOnPageCancelled;
        private static typeSetEventOnPageContinue delegateSetEventOnPageContinue;
        private static typeSetEventOnPageDiscarded delegateSetEventOnPageDiscarded;
        private static typeSetEventOnPageFailed delegateSetEventOnPageFailed;
        private static typeSetEventOnProcessedDib delegateSetEventOnProcessedDib;
        private static typeSetEventOnProcessedDibFinal delegateSetEventOnProcessedDibFinal;
        private static typeSetEventOnQueryPageDiscard delegateSetEventOnQueryPageDiscard;

        #region Event Wrapper Delegates
        /// <summary>
        /// Each event has a field of the public handler type and one of the matching Int type,
        /// which carries the StdCall attribute needed to hand it to native code as a callback.
        /// </summary>
        private AppUpdatedDibHandler onAppUpdatedDib;
        private AppUpdatedDibHandlerInt onAppUpdatedDibInt;

        private CropFailedHandler onCropFailed;
        private CropFailedHandlerInt onCropFailedInt;

        private DeviceEventHandler onDeviceEvent;
        private DeviceEventHandlerInt onDeviceEventInt;

        private EndOfJobDetectedHandler onEndOfJobDetected;
        private EndOfJobDetectedHandlerInt onEndOfJobDetectedInt;

        private EOJBeginFileSaveHandler onEOJBeginFileSave;
        private EOJBeginFileSaveHandlerInt onEOJBeginFileSaveInt;

        private EOJDetected_XferdoneHandler onEOJDetected_Xferdone;
        private EOJDetected_XferdoneHandlerInt onEOJDetected_XferdoneInt;

        private EOJEndFileSaveHandler onEOJEndFileSave;
        private EOJEndFileSaveHandlerInt onEOJEndFileSaveInt;

        private FilepageSaveErrorHandler onFilepageSaveError;
        private FilepageSaveErrorHandlerInt onFilepageSaveErrorInt;

        private FilepageSaveOkHandler onFilepageSaveOk;
        private FilepageSaveOkHandlerInt onFilepageSaveOkInt;

        private FilePageSavingHandler onFilePageSaving;
        private FilePageSavingHandlerInt onFilePageSavingInt;

        private FilesaveCancelledHandler onFilesaveCancelled;
        private FilesaveCancelledHandlerInt onFilesaveCancelledInt;

        private FilesaveErrorHandler onFilesaveError;
        private FilesaveErrorHandlerInt onFilesaveErrorInt;

        private FilesaveOkHandler onFilesaveOk;
        private FilesaveOkHandlerInt onFilesaveOkInt;

        private InvalidImageFormatHandler onInvalidImageFormat;
        private InvalidImageFormatHandlerInt onInvalidImageFormatInt;

        private PageCancelledHandler onPageCancelled;
        private PageCancelledHandlerInt onPageCancelledInt;

        private PageContinueHandler onPageContinue;
        private PageContinueHandlerInt onPageContinueInt;

        private PageDiscardedHandler onPageDiscarded;
        private PageDiscardedHandlerInt onPageDiscardedInt;

        private PageFailedHandler onPageFailed;
        private PageFailedHandlerInt onPageFailedInt;

        private ProcessedDibHandler onProcessedDib;
        private ProcessedDibHandlerInt onProcessedDibInt;

        private ProcessedDibFinalHandler onProcessedDibFinal;
        private ProcessedDibFinalHandlerInt onProcessedDibFinalInt;

        #endregion

        // ################ delegate definitions

        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate IntPtr typeCreateCTHBTwain();

        /// <summary>
        /// Free takes the pointer returned by create; Dispose does not inspect its int result.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate int typeFreeCTHBTwain(IntPtr obj);

        /// <summary>
        /// The byte array is passed as a pointer to its first element, and native code writes a
        /// zero-terminated string into it; GetError allocates and decodes that buffer.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate int typeGetError(IntPtr obj, byte[] lpszError);

        #region Delegate Declarations
        /// <summary>
        /// Handlers for application code. plngReturn is passed by reference, so a handler can write
        /// a value that the caller reads back after the call.
        /// </summary>
        public delegate void AppUpdatedDibHandler(ref int plngReturn);
        public delegate void CropFailedHandler(ref int plngReturn);
        public delegate void DeviceEventHandler(ixnebexDTWAIN_DeviceEvents de, ref int plngReturn);
        public delegate void EndOfJobDetectedHandler(ref int plngReturn);
        public delegate void EOJBeginFileSaveHandler(ref int plngReturn);
        public delegate void EOJDetected_XferdoneHandler(ref int plngReturn);
        public delegate void EOJEndFileSaveHandler(ref int plngReturn);
        public delegate void FilepageSaveErrorHandler(ref int plngReturn);
        public delegate void FilepageSaveOkHandler(ref int plngReturn);
        public delegate void FilePageSavingHandler(ref int plngReturn);
        public delegate void FilesaveCancelledHandler(ref int plngReturn);
        public delegate void FilesaveErrorHandler(ref int plngReturn);
        public delegate void FilesaveOkHandler(ref int plngReturn);
        public delegate void InvalidImageFormatHandler(ref int plngReturn);
        public delegate void PageCancelledHandler(ref int plngReturn);
        public delegate void PageContinueHandler(ref int plngReturn);
        public delegate void PageDiscardedHandler(ref int plngReturn);
        public delegate void PageFailedHandler(ref int plngReturn);
        public delegate void ProcessedDibHandler(ref int plngReturn);
        public delegate void ProcessedDibFinalHandler(ref int plngReturn);

        /// <summary>
        /// Internal counterparts marked StdCall, the form the marshaller can turn into a native
        /// function pointer; the public handler types above lack that attribute.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquireCancelledHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquireDoneHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquireFailedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquirePageDoneHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquireStartedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AcquireTerminatedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void AppUpdatedDibHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void CropFailedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void DeviceEventHandlerInt(ixnebexDTWAIN_DeviceEvents de, ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void EndOfJobDetectedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void EOJBeginFileSaveHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void EOJDetected_XferdoneHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void EOJEndFileSaveHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilepageSaveErrorHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilepageSaveOkHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilePageSavingHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilesaveCancelledHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilesaveErrorHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void FilesaveOkHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void InvalidImageFormatHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void PageCancelledHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void PageContinueHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void PageDiscardedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void PageFailedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void ProcessedDibHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void ProcessedDibFinalHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void QueryPageDiscardHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TransferDoneHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TransferReadyHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TransferStripDoneHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TransferStripReadyHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TwainPageCancelledHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void TwainPageFailedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void UIClosedHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void UIClosingHandlerInt(ref int plngReturn);
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate void UIOpenedHandlerInt(ref int plngReturn);
        #endregion

        /// <summary>
        /// Hands the Int delegate to native code as the callback for this event; a nonzero status
        /// becomes an exception through SC.
        /// </summary>
        private void SetEventOnAppUpdatedDib(AppUpdatedDibHandlerInt newVal)
        {
            SC(delegateSetEventOnAppUpdatedDib(obj, newVal));
        }

        /// <summary>
        /// Starts the TWAIN Session and initializes the TWAIN driver.
        /// </summary>
        public void StartSession(IntPtr hTwainWnd, string strTwainName)
        {
            // Resolve-once pattern shared by each method below. The static pointer is zero until
            // the first call, which binds it with GetProc and builds the delegate; later calls
            // from any instance reuse it. A missing export therefore throws here, on first use,
            // rather than at load time.
            if (fpStartSession == (IntPtr)0)
            {
                fpStartSession = GetProc("TTWA_StartSession");
                delegateStartSession = (typeStartSession)Marshal.GetDelegateForFunctionPointer(fpStartSession, typeof(typeStartSession));
            }
            // The window handle and name are marshalled as typeStartSession declares; the returned
            // status goes through SC.
            SC(delegateStartSession(obj, hTwainWnd, strTwainName));
        }

        /// <summary>
        /// Shows the TWAIN Source selection dialog.
        /// </summary>
        public void Select(IntPtr hWnd, string strTitle, int xPos, int yPos, ixnebexDTWAIN_DialogOptions Options)
        {
            if (fpSelect == (IntPtr)0)
            {
                fpSelect = GetProc("TTWA_Select");
                delegateSelect = (typeSelect)Marshal.GetDelegateForFunctionPointer(fpSelect, typeof(typeSelect));
            }
            // Window, title, position and the options enum are forwarded unchanged to the native
            // selection call.
            SC(delegateSelect(obj, hWnd, strTitle, xPos, yPos, Options));
        }

        /// <summary>
        /// Selects the default TWAIN Source, or shows the selection dialog.
        /// </summary>
        public void SelectByType(bool bDefaultSource)
        {
            if (fpSelectByType == (IntPtr)0)
            {
                fpSelectByType = GetProc("TTWA_SelectByType");
                delegateSelectByType = (typeSelectByType)Marshal.GetDelegateForFunctionPointer(fpSelectByType, typeof(typeSelectByType));
            }
            // The bool is marshalled as typeSelectByType declares.
            SC(delegateSelectByType(obj, bDefaultSource));
        }

        /// <summary>
        /// Opens the TWAIN Source Object, but does not transfer any image data
        /// </summary>
        public void Open()
        {
            if (fpOpen == (IntPtr)0)
            {
                fpOpen = GetProc("TTWA_Open");
                delegateOpen = (typeOpen)Marshal.GetDelegateForFunctionPointer(fpOpen, typeof(typeOpen));
            }
            // Only the object pointer is passed.
            SC(delegateOpen(obj));
        }

        public bool GetIsOpen()
        {
            if (fpGetIsOpen == (IntPtr)0)
            {
                fpGetIsOpen = GetProc("TTWA_GetIsOpen");
                delegateGetIsOpen = (typeGetIsOpen)Marshal.GetDelegateForFunctionPointer(fpGetIsOpen, typeof(typeGetIsOpen));
            }
            // The native call fills RetBool; if the status is nonzero, SC throws before RetBool is
            // read.
            bool RetBool;
            SC(delegateGetIsOpen(obj, out RetBool));
            return RetBool;
        }

        /// <summary>
        /// Sets if the acquisition user interface is modeless (the default) or modal
        /// </summary>
        public void SetTwainModeModal(bool bModal)
        {
            if (fpSetTwainModeModal == (IntPtr)0)
            {
                fpSetTwainModeModal = GetProc("TTWA_SetTwainModeModal");
                delegateSetTwainModeModal = (typeSetTwainModeModal)Marshal.GetDelegateForFunctionPointer(fpSetTwainModeModal, typeof(typeSetTwainModeModal));
            }
            SC(delegateSetTwainModeModal(obj, bModal));
        }

        public string GetTwainSource()
        {
            if (fpGetTwainSource == (IntPtr)0)
            {
                fpGetTwainSource = GetProc("TTWA_GetTwainSource");
                delegateGetTwainSource = (typeGetTwainSource)Marshal.GetDelegateForFunctionPointer(fpGetTwainSource, typeof(typeGetTwainSource));
            }
            // Native code returns a string pointer, which IXNEBEXDllHelpers.CreateString converts
            // to a managed string only after SC accepts the status.
            IntPtr RetPointer;
            SC(delegateGetTwainSource(obj, out RetPointer));
            return IXNEBEXDllHelpers.CreateString(RetPointer);
        }

        /// <summary>
        /// Each read makes a fresh native call through GetIsOpen; nothing is cached.
        /// </summary>
        [Description("True while the TWAIN Source is open ")]
        public bool IsOpen
        {
            get
            {
                // Checks the DLL flag before the native call.
                VerifyDllInitialized();
                return GetIsOpen();
            }
        }

        /// <summary>
        /// Like IsOpen, each read queries the native object again.
        /// </summary>
        [Description("name of the selected TWAIN Source ")]
        public string TwainSource
        {
            get
            {
                VerifyDllInitialized();
                return GetTwainSource();
            }
        }
    }
}

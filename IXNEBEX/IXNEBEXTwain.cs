namespace IXNEBEX
{
    using System.IO;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class acts as a wrapper to the  to provide .NET functionality to the TWAIN interface
    /// </summary>
    /// <remarks>
    /// <p>IXNEBEXTwain is a .NET wrapper around the c/c++ interface.  The only other problem
    /// that we have is that the underlying c/c++ interface is a singleton interface.  This
    /// means that you can only have one instance of the interface active at at time.  If you
    /// attempt to have another instance active, you will get a message indicating that only
    /// one instance can be active.</p>
    /// <p>This class is the primary interface to all of the tiff/image functionality</p>
    /// </remarks>
    public partial class IXNEBEXTwain : System.IDisposable
    {
        //////////////////////////////////////////////////////
        // Method definitions mirroring the c++ side
        //
        /// <summary>
        /// Get File Transfer Support
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='FileType'>Type of file transfer</param>
        /// <param name='pRetVal'>Set to true if the file transfer is supported, false otherwise.</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetFileXferSupported(IntPtr obj, ixnebexDTWAIN_Filetransfer FileType, out bool pRetVal);
        /// <summary>
        /// Retrieves the current frame size for device scanning
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the current frame size</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetFrameSize(IntPtr obj, out ixnebexDTWAIN_Framesize pRetVal);
        /// <summary>
        /// Retrieves whether a specifc frame size is supported or not
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='FrameSize'>The Frame Size object to check</param>
        /// <param name='pRetVal'>Contains True if that frame size is supported;</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetFrameSizeSupported(IntPtr obj, ixnebexDTWAIN_Framesize FrameSize, out bool pRetVal);
        /// <summary>
        /// Retrieves whether the acquire indicator is enabled
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if the indiciator is enabled</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetIndicatorEnabled(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Check if the device driver supports the image row count
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if the driver supports the indicator</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetIndicatorSupported(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves the low-level interface of the class
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains a pointer to the low-level interface</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetInterfaceITHBObject(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves whether TWAIN is acquiring images
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if true-- no pending acquisitions</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetIsAcquiring(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves whether the TWAIN Source is open
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains If true, then source is open</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetIsOpen(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves the current job control setting
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>TRUE if the current setting, else the type setting</param>
        /// <param name='pRetVal'>Contains the job control setting</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetJobControl(IntPtr obj, bool bCurrent, out ixnebexDTWAIN_JobControl pRetVal);
        /// <summary>
        /// Retrieves if a specified job control setting is supported
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='JobControl'>Job control setting to check</param>
        /// <param name='pRetVal'>true if supported, false if not</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetJobControlSupported(IntPtr obj, ixnebexDTWAIN_JobControl JobControl, out bool pRetVal);
        /// <summary>
        /// Retrieves the max allowable page acquisitions
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains_THBINDICATOR_UNUSED if the feature is not supported</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetMaxAcquisitions(IntPtr obj, out int pRetVal);
        /// <summary>
        /// Retrieves the module instance used for extension DLLs
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the module instance</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetModuleInstance(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves whether TWAIN is using message notifications for acquisition
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if messages are being used to notify app of acquisitions</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetMsgNotify(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves a capability's name from its constant
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='lCap'>Twain Capability name to retrieve</param>
        /// <param name='pRetVal'>Contains the constant name, else an empty string</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNameFromCap(IntPtr obj, ixnebexDTWAIN_Capabilities lCap, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves the number of acquired images that contain transferred data
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='nWhich'>As an input -1 signifies a check over all image
        /// As an output parameter contains the first image that contains data</param>
        /// <param name='pRetVal'>The number images contain transferred image data</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNumAcquiredImages(IntPtr obj, int nWhich, out int pRetVal);
        /// <summary>
        /// Returns the number of images acquired
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the number of images in the memory block</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNumAcquisitions(IntPtr obj, out int pRetVal);
        /// <summary>
        /// Retrieves the number of brightness values supported by the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the number of brightness values supported
        /// or the constant_THBINDICATOR_UNUSED</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNumBrightnessValues(IntPtr obj, out int pRetVal);
        /// <summary>
        /// Retrieves the number of contrast values supported by the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the number of contrast values supported
        /// or the constant_THBINDICATOR_UNUSED</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNumContrastValues(IntPtr obj, out int pRetVal);
        /// <summary>
        /// Retrieves the number of resolution values supported by the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the number of resolution values supported
        /// or the constant_THBINDICATOR_UNUSED</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetNumResolutionValues(IntPtr obj, out int pRetVal);
        /// <summary>
        /// Retrieves the current orientation
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>If TRUE, the current orientation, else the
        /// current default orientation</param>
        /// <param name='pRetVal'>Contains the current orientation</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetOrientation(IntPtr obj, bool bCurrent, out ixnebexDTWAIN_Orientation pRetVal);
        /// <summary>
        /// Checks if a specifc orientation is supported or not
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='Orientation'>The orientation to check</param>
        /// <param name='pRetVal'>Contains true if supported</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetOrientationSupported(IntPtr obj, ixnebexDTWAIN_Orientation Orientation, out bool pRetVal);
        /// <summary>
        /// Retrieves the current pixel type
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>If TRUE, the current pixel type, else the default
        /// pixel type</param>
        /// <param name='pRetVal'>Contains the pixel type</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPixelType(IntPtr obj, bool bCurrent, out ixnebexDTWAIN_PixelType pRetVal);
        /// <summary>
        /// Determines whether a specified pixel type is supported
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='PixelType'>Specifies the pixel type to check</param>
        /// <param name='pRetVal'>Contains true if supported, false otherwise</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPixelTypeSupported(IntPtr obj, int PixelType, out bool pRetVal);
        /// <summary>
        /// Retrieves the current imprinter
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>TRUE if current, else default imprinter</param>
        /// <param name='pRetVal'>Contains the imprinter</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinter(IntPtr obj, bool bCurrent, out ixnebexDTWAIN_Imprinter pRetVal);
        /// <summary>
        /// Retrieves whether a specific imprinter is either on or off
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='Printer'>Printer or imprinter element (TOP,BOTTOM, etc)</param>
        /// <param name='pRetVal'>Contains true if enabled</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterEnabled(IntPtr obj, ixnebexDTWAIN_Imprinter Printer, out bool pRetVal);
        /// <summary>
        /// Retrieves the initial start number for an imprinter
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the start number, else TWAIN_INDICATOR_UNUSED</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterStartNumber(IntPtr obj, out int pRetVal);
        /// <summary>
        ///  Retrieves the printer string (numbering) mode for the imprinter
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>True for current value, else default value</param>
        /// <param name='pRetVal'>Contains the string mode</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterStringMode(IntPtr obj, bool bCurrent, out ixnebexDTWAIN_Printermode pRetVal);
        /// <summary>
        /// Returns a list of imprinter source strings available from the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains The string list object</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterStrings(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Returns the current printer suffix string
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains The curren printer suffixstring
        /// else an empty string if error</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterSuffixString(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves whether the current source supports an imprinter
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains If TRUE, then the device supports an imprinter</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetPrinterSupported(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves the current resolution
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the current resolution
        /// or TWAIN_INDICATOR_UNUSED if not supported</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetResolution(IntPtr obj, out double pRetVal);
        /// <summary>
        /// Retrieves the list of supported frame sizes
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the supported frame sizes, if any</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetSupportedFrameSizes(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves a list of supported orientations
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the supported orientations, if any</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetSupportedOrientations(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves if user interface should be displayed in modal or modeless
        /// window.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains true if modal is selected, false if not</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetTwainModeModal(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves the TWAIN Source name
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains a string of the source name, else an empty string</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetTwainSource(IntPtr obj, out IntPtr pRetVal);
        /// <summary>
        /// Retrieves whether the Source UT is controllable by DTWAIN
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if DTWAIN can acquire using acquire(afUI) function</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetUIControllable(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves whether the UI is enabled.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if the device's user interface is used to scan
        /// documents</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetUIEnabled(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves whether the scanner allows only its user interface
        /// for scanning
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains True if the device allows ONLY its user interface for scanning</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetUIOnlySupported(IntPtr obj, out bool pRetVal);
        /// <summary>
        /// Retrieves the current unit of measure
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pRetVal'>Contains the unit of measure</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeGetUnitOfMeasure(IntPtr obj, out ixnebexDTWAIN_Units pRetVal);
        /// <summary>
        /// Retrieves the image information
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='pdXResolution'>X resolution in DPI(if any, else 0)</param>
        /// <param name='pdYResolution'>Contains Y resolution in DPI (if any, else 0)</param>
        /// <param name='plngWidth'>Width of the image</param>
        /// <param name='plngHeight'>Height of the image</param>
        /// <param name='plngSamples'>Number of samples of image</param>
        /// <param name='parBitsPerSamples'>For each sample, the number of bits per sample -
        /// indexed from zero to  plngSamples -  1</param>
        /// <param name='plngBitsPerPixel'>Number of bits per pixel</param>
        /// <param name='pbPlanar'>True if image is planar</param>
        /// <param name='pPixelType'>Pixel type of image</param>
        /// <param name='pCompression'>Compression type of image</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeImageInfoGet(IntPtr obj, out double pdXResolution, out double pdYResolution,
                                                        out int plngWidth, out int plngHeight, out int plngSamples,
                                                        out IntPtr parBitsPerSamples, 
                                                        out int plngBitsPerPixel, out bool pbPlanar, 
                                                        out ixnebexDTWAIN_PixelType pPixelType,
                                                        out ixnebexDTWAIN_Compression pCompression);
        /// <summary>
        /// Initializes any resources
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeInit(IntPtr obj);
        /// <summary>
        /// Retrieves whether a specific capability is supported
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='lCap'>Twain Capability to check</param>
        /// <param name='pRetVal'>Contains true if capability is supported</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeIsCapSupported(IntPtr obj, ixnebexDTWAIN_Capabilities lCap, out bool pRetVal);
        /// <summary>
        /// Retrieves the available TWAIN version
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='nMajor'>Contains the major version of the TWAIN driver</param>
        /// <param name='nMinor'>Contains the minor version of the TWAIN driver</param>
        /// <param name='nType'>Contains the type of TWAIN driver (0-none,1-32 bit, 2-16 bit)</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeMajorMinorVersionGet(IntPtr obj, out int nMajor, out int nMinor, out int nType);
        /// <summary>
        /// Opens the TWAIN Source Object, but does not transfer any image data
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeOpen(IntPtr obj);
        /// <summary>
        /// Allows to unhook any of the exposed events
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='....'>Events to unhook</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeRemoveIXNEBEXTwainEvents(IntPtr obj,
                                                      AcquireCancelledHandlerInt AcquireCancelled,
                                                      AcquireDoneHandlerInt AcquireDone,
                                                      AcquireFailedHandlerInt AcquireFailed,
                                                      AcquirePageDoneHandlerInt AcquirePageDone,
                                                      AcquireStartedHandlerInt AcquireStarted,
                                                      AcquireTerminatedHandlerInt AcquireTerminated,
                                                      AppUpdatedDibHandlerInt AppUpdatedDib,
                                                      CropFailedHandlerInt CropFailed,
                                                      DeviceEventHandlerInt DeviceEvent,
                                                      EndOfJobDetectedHandlerInt EndOfJobDetected,
                                                      EOJBeginFileSaveHandlerInt EOJBeginFileSave,
                                                      EOJDetected_XferdoneHandlerInt EOJDetected_Xferdone,
                                                      EOJEndFileSaveHandlerInt EOJEndFileSave,
                                                      FilepageSaveErrorHandlerInt FilepageSaveError,
                                                      FilepageSaveOkHandlerInt FilepageSaveOk,
                                                      FilePageSavingHandlerInt FilePageSaving,
                                                      FilesaveCancelledHandlerInt FilesaveCancelled,
                                                      FilesaveErrorHandlerInt FilesaveError,
                                                      FilesaveOkHandlerInt FilesaveOk,
                                                      InvalidImageFormatHandlerInt InvalidImageFormat,
                                                      PageCancelledHandlerInt PageCancelled,
                                                      PageContinueHandlerInt PageContinue,
                                                      PageDiscardedHandlerInt PageDiscarded,
                                                      PageFailedHandlerInt PageFailed,
                                                      ProcessedDibHandlerInt ProcessedDib,
                                                      ProcessedDibFinalHandlerInt ProcessedDibFinal,
                                                      QueryPageDiscardHandlerInt QueryPageDiscard,
                                                      TransferDoneHandlerInt TransferDone,
                                                      TransferReadyHandlerInt TransferReady,
                                                      TransferStripDoneHandlerInt TransferStripDone,
                                                      TransferStripReadyHandlerInt TransferStripReady,
                                                      TwainPageCancelledHandlerInt TwainPageCancelled,
                                                      TwainPageFailedHandlerInt TwainPageFailed,
                                                      UIClosedHandlerInt UIClosed,
                                                      UIClosingHandlerInt UIClosing,
                                                      UIOpenedHandlerInt UIOpened);
        /// <summary>
        /// Resets the acquisition area to the default device area.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeResetAcquireArea(IntPtr obj);
        /// <summary>
        /// Resets all the capabilities to default settings
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeResetAllCapsToDefault(IntPtr obj);
        /// <summary>
        /// Reset the Source back to the default
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeResetToDefault(IntPtr obj);
        /// <summary>
        /// Shows the select device UI
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='hWnd'>Window Handle to the parent window, or NULL</param>
        /// <param name='Options'>A combination of dialog options available to the device</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSelect(IntPtr obj, IntPtr hWnd, string strTitle, int xPos, int yPos, ixnebexDTWAIN_DialogOptions Options);
        /// <summary>
        /// Selects a source by its name
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='strName'>Source name</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSelectByName(IntPtr obj, string strName);
        /// <summary>
        /// Selects the default device or asks for a device
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSelectByType(IntPtr obj, bool bDefaultSource);
        /// <summary>
        /// Sets the available imprinters of a scanning device.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New available imprinters</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetAvailablePrinters(IntPtr obj, ixnebexDTWAIN_Imprinter newVal);
        /// <summary>
        /// Sets the bit depth of a scanning device.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New bit depth</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetBitDepth(IntPtr obj, bool bCurrent, int newVal);
        /// <summary>
        /// Sets the brightness of an acquired image.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New brightness value</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetBrightness(IntPtr obj, double newVal);
        /// <summary>
        /// Sets the compression type of an acquired image.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New compression type</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetCompressionType(IntPtr obj, bool bCurrent, ixnebexDTWAIN_Compression newVal);
        /// <summary>
        /// Sets the contrast of an acquired image.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New contrast value</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetContrast(IntPtr obj, double newVal);
        /// <summary>
        /// Sets device notifications
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='de'>New notifications</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetDeviceNotifications(IntPtr obj, ixnebexDTWAIN_DeviceEvents de);
        /// <summary>
        /// Causes DTWAIN to state the last error in the object
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='lpszError'>A string describing the error</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate int typeSetError(IntPtr obj, string lpszError);
        /// <summary>
        /// Sets the AcquireCancelled event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquireCancelled(IntPtr obj, AcquireCancelledHandlerInt newVal);
        /// <summary>
        /// Sets the AcquireDone event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquireDone(IntPtr obj, AcquireDoneHandlerInt newVal);
        /// <summary>
        /// Sets the AcquireFailed event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquireFailed(IntPtr obj, AcquireFailedHandlerInt newVal);
        /// <summary>
        /// Sets the AcquirePageDone event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquirePageDone(IntPtr obj, AcquirePageDoneHandlerInt newVal);
        /// <summary>
        /// Sets the AcquireStarted event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquireStarted(IntPtr obj, AcquireStartedHandlerInt newVal);
        /// <summary>
        /// Sets the AcquireTerminated event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAcquireTerminated(IntPtr obj, AcquireTerminatedHandlerInt newVal);
        /// <summary>
        /// Sets the AppUpdatedDib event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnAppUpdatedDib(IntPtr obj, AppUpdatedDibHandlerInt newVal);
        /// <summary>
        /// Sets the CropFailed event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnCropFailed(IntPtr obj, CropFailedHandlerInt newVal);
        /// <summary>
        /// Sets the DeviceEvent event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnDeviceEvent(IntPtr obj, DeviceEventHandlerInt newVal);
        /// <summary>
        /// Sets the EOJBeginFileSave event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnEOJBeginFileSave(IntPtr obj, EOJBeginFileSaveHandlerInt newVal);
        /// <summary>
        /// Sets the EOJDetected_Xferdone event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnEOJDetected_Xferdone(IntPtr obj, EOJDetected_XferdoneHandlerInt newVal);
        /// <summary>
        /// Sets the EOJEndFileSave event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnEOJEndFileSave(IntPtr obj, EOJEndFileSaveHandlerInt newVal);
        /// <summary>
        /// Sets the EndOfJobDetected event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnEndOfJobDetected(IntPtr obj, EndOfJobDetectedHandlerInt newVal);
        /// <summary>
        /// Sets the FilePageSaving event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilePageSaving(IntPtr obj, FilePageSavingHandlerInt newVal);
        /// <summary>
        /// Sets the FilepageSaveError event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilepageSaveError(IntPtr obj, FilepageSaveErrorHandlerInt newVal);
        /// <summary>
        /// Sets the FilepageSaveOk event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilepageSaveOk(IntPtr obj, FilepageSaveOkHandlerInt newVal);
        /// <summary>
        /// Sets the FilesaveCancelled event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilesaveCancelled(IntPtr obj, FilesaveCancelledHandlerInt newVal);
        /// <summary>
        /// Sets the FilesaveError event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilesaveError(IntPtr obj, FilesaveErrorHandlerInt newVal);
        /// <summary>
        /// Sets the FilesaveOk event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnFilesaveOk(IntPtr obj, FilesaveOkHandlerInt newVal);
        /// <summary>
        /// Sets the InvalidImageFormat event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnInvalidImageFormat(IntPtr obj, InvalidImageFormatHandlerInt newVal);
        /// <summary>
        /// Sets the PageCancelled event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnPageCancelled(IntPtr obj, PageCancelledHandlerInt newVal);
        /// <summary>
        /// Sets the PageContinue event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnPageContinue(IntPtr obj, PageContinueHandlerInt newVal);
        /// <summary>
        /// Sets the PageDiscarded event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnPageDiscarded(IntPtr obj, PageDiscardedHandlerInt newVal);
        /// <summary>
        /// Sets the PageFailed event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnPageFailed(IntPtr obj, PageFailedHandlerInt newVal);
        /// <summary>
        /// Sets the ProcessedDib event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnProcessedDib(IntPtr obj, ProcessedDibHandlerInt newVal);
        /// <summary>
        /// Sets the ProcessedDibFinal event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnProcessedDibFinal(IntPtr obj, ProcessedDibFinalHandlerInt newVal);
        /// <summary>
        /// Sets the QueryPageDiscard event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnQueryPageDiscard(IntPtr obj, QueryPageDiscardHandlerInt newVal);
        /// <summary>
        /// Sets the TransferDone event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTransferDone(IntPtr obj, TransferDoneHandlerInt newVal);
        /// <summary>
        /// Sets the TransferReady event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTransferReady(IntPtr obj, TransferReadyHandlerInt newVal);
        /// <summary>
        /// Sets the TransferStripDone event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTransferStripDone(IntPtr obj, TransferStripDoneHandlerInt newVal);
        /// <summary>
        /// Sets the TransferStripReady event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTransferStripReady(IntPtr obj, TransferStripReadyHandlerInt newVal);
        /// <summary>
        /// Sets the TwainPageCancelled event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTwainPageCancelled(IntPtr obj, TwainPageCancelledHandlerInt newVal);
        /// <summary>
        /// Sets the TwainPageFailed event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnTwainPageFailed(IntPtr obj, TwainPageFailedHandlerInt newVal);
        /// <summary>
        /// Sets the UIClosed event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnUIClosed(IntPtr obj, UIClosedHandlerInt newVal);
        /// <summary>
        /// Sets the UIClosing event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnUIClosing(IntPtr obj, UIClosingHandlerInt newVal);
        /// <summary>
        /// Sets the UIOpened event
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Pointer to a function to handle the exposed event</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetEventOnUIOpened(IntPtr obj, UIOpenedHandlerInt newVal);
        /// <summary>
        /// Sets the frame size of the acquisition area. This is min(pageSize,AcquireArea) 
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New frame size</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetFrameSize(IntPtr obj, ixnebexDTWAIN_Framesize newVal);
        /// <summary>
        /// Sets the job control setting for all scanned jobs
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>true if current else, the type setting</param>
        /// <param name='newVal'>The new job control capability</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetJobControl(IntPtr obj, bool bCurrent, ixnebexDTWAIN_JobControl newVal);
        /// <summary>
        /// Sets the licensing string for the product
        /// </summary>
        /// <remarks>This MUST be called before using any other functions</remarks>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>License string</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetLicense(IntPtr obj, string newVal);
        /// <summary>
        /// Sets the max page acquisition for the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New max page acquisition (0 indicates unlimited acquisition)</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetMaxAcquisitions(IntPtr obj, int newVal);
        /// <summary>
        /// Sets the module instance for multiple instances of DTWAIN (you must be calling
        /// from a DLL)
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New Windows module</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetModuleInstance(IntPtr obj, IntPtr newVal);
        /// <summary>
        /// Sets whether messages are sent for notification to the user application (for
        /// Windows only)
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>If true, then messages are used for notification; else polling is assumed</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetMsgNotify(IntPtr obj, bool newVal);
        /// <summary>
        /// Sets the imaging orientation
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>True if current value, else default value</param>
        /// <param name='newVal'>New orientation</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetOrientation(IntPtr obj, bool bCurrent, ixnebexDTWAIN_Orientation newVal);
        /// <summary>
        /// Sets the pixel type of the acquired image
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>True if current value, else default value</param>
        /// <param name='newVal'>New pixel type</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPixelType(IntPtr obj, bool bCurrent, ixnebexDTWAIN_PixelType newVal);
        /// <summary>
        /// Sets to default or on printer to acquire
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>TRUE to set the current, else default imprinter</param>
        /// <param name='newVal'>Imprinter to set</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPrinter(IntPtr obj, bool bCurrent, ixnebexDTWAIN_Imprinter newVal);
        /// <summary>
        /// Sets the starting number of the printing string
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Printing string starting number</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPrinterStartNumber(IntPtr obj, int newVal);
        /// <summary>
        /// Sets the printer string (numbering) mode for the imprinter
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bCurrent'>True for current value, else default value</param>
        /// <param name='newVal'>New string mode</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPrinterStringMode(IntPtr obj, bool bCurrent, ixnebexDTWAIN_Printermode newVal);
        /// <summary>
        /// Sets the list of printer strings (imprinters TOP, BOTTOM) to the device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>List of printer strings (handle created via CreateContainer)</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPrinterStrings(IntPtr obj, IntPtr newVal);
        /// <summary>
        /// Sets the printer suffix string
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New printer suffix string</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetPrinterSuffixString(IntPtr obj, string newVal);
        /// <summary>
        /// Sets the resolution of the scanning image
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>New resolution in DPI</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetResolution(IntPtr obj, double newVal);
        /// <summary>
        /// Sets the log flags for the DTWAIN log file
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='LogFlags'>New log flag</param>
        /// <param name='newVal'>File name of the log file</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetTwainLog(IntPtr obj, ixnebexDTWAIN_Log LogFlags, string newVal);
        /// <summary>
        /// Sets if the acquisition user interface is modeless (the default) or modal
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='bModal'>True to set to modal, false to set to modeless</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetTwainModeModal(IntPtr obj, bool bModal);
        /// <summary>
        /// Sets the unit of measurement of scanning device
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='newVal'>Unit of measurement to set (TWUN_INCHES, TWUN_CM, etc)</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeSetUnitOfMeasure(IntPtr obj, ixnebexDTWAIN_Units newVal);
        /// <summary>
        /// Display the source user interface only without any acquisition occuring
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeShowUIOnly(IntPtr obj);
        /// <summary>
        /// Starts the TWAIN Session and initializes the TWAIN driver.
        /// </summary>
        /// <param name='obj'>The Object pointer</param>
        /// <param name='hTwainWnd'> and   Specifies Window handle to be used by TWAIN manager
        /// and Specifies the Win32 module instance to use for extension
        /// module (if used)</param>
        /// <param name='strTwainName'>Specific name used to start TWAIN library</param>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        private delegate int typeStartSession(IntPtr obj, IntPtr hTwainWnd, string strTwainName);
    }
}

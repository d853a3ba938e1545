/*
 * Declares stdcall delegate types that describe native functions, so that a raw function pointer
 * can be wrapped as a callable managed delegate. Every one takes the native object pointer as its
 * first argument and returns an int status. Any value the native side produces comes back through
 * a trailing out or ref parameter, not through that int. Strings marked LPStr cross as
 * null-terminated ANSI copies, bool parameters cross as 4-byte Win32 BOOL values, and enums cross
 * as their underlying integer. Arguments are bound by position, so each delegate's parameter order
 * and types must match its native function exactly.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using IXNEBEX.Properties;
using stdole;

namespace IXNEBEX{
	public partial class IXNEBEXImageEdit : IDisposable
   	{

           /// <summary>
           /// The int return is only the call's status; the width itself is read from pRetVal.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeGetWidth(IntPtr obj,
           out int pRetVal);
           
           /// <summary>
           /// Its signature is identical to typeGetWidth, but delegate types are distinct, so an
           /// instance of one cannot be assigned to a variable of the other.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeGetWidthBytes(IntPtr obj,
           out int pRetVal);

           /// <summary>
           /// pRetVal receives a bare pointer; the marshaller neither tracks nor frees it, so its
           /// lifetime is left to the code that calls this.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeImageMemoryDetach(IntPtr obj,
           out IntPtr pRetVal);

           /// <summary>
           /// Both strings are converted to temporary ANSI copies through the system code page and
           /// released after the call, so characters outside that code page do not arrive
           /// unchanged.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeImportExportDllAdd(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string strDll, 
           [MarshalAs(UnmanagedType.LPStr)] string strOptionalInfo,
           out int pRetVal);

           /// <summary>
           /// The properties come back as a raw pointer in pRetVal rather than as a managed object.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadImagePropertiesFromFile(IntPtr obj,
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           ixnebexImgFormat ifImgFormat, 
           out IntPtr pRetVal);

           /// <summary>
           /// pBits and lngImageSizeInBytes describe one caller-owned buffer; the size is all the
           /// native side knows about its extent, so it must not exceed the memory behind pBits.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadImagePropertiesFromMem(IntPtr obj,
           IntPtr pBits, 
           int lngImageSizeInBytes, 
           ixnebexImgFormat ifImgFormat, 
           out IntPtr pRetVal);

           /// <summary>
           /// Unlike typeLoadImagePropertiesFromMem, the data arrives as a single pointer with no
           /// separate length.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadImagePropertiesFromMem2(IntPtr obj,
           IntPtr arData, 
           ixnebexImgFormat ifImgFormat, 
           out IntPtr pRetVal);

           /// <summary>
           /// Nothing comes back except the int status.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromFile(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           ixnebexImgFormat ifImgFormat);
           
           /// <summary>
           /// The same pointer-plus-byte-count rule as typeLoadImagePropertiesFromMem applies here.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromMem(IntPtr obj,
           IntPtr pBits, 
           int lngImageSizeInBytes, 
           ixnebexImgFormat ifImgFormat);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromMem2(IntPtr obj,
           IntPtr arData, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// There is no image format argument: the raw pixels are described by nWidth, nHeight
           /// and bppImg instead. Those values must agree with nImageSizeInBytes. For example, 100
           /// by 50 pixels at 3 bytes per pixel is 15000 bytes of pixel data.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromMem3(IntPtr obj,
           IntPtr pBits, 
           int nImageSizeInBytes, 
           int nWidth, 
           int nHeight, 
           ixnebexBitsPerPixel bppImg);

           /// <summary>
           /// A byte[] of a blittable type is pinned and passed as a pointer to its first element
           /// only for the duration of the call. The native side must not keep that pointer after
           /// returning, and lngImageSizeInBytes must not exceed pBits.Length.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromMemByte(IntPtr obj, 
           byte[] pBits, 
           int lngImageSizeInBytes, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// The resource type name crosses as UTF-16 (LPWStr), unlike the ANSI paths elsewhere in
           /// this file, while hInst is passed as a raw handle.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromResource(IntPtr obj, 
           IntPtr hInst, 
           [MarshalAs(UnmanagedType.LPWStr)] string strResourceTypeName, 
           int nId, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// strUrl has no MarshalAs attribute, so it uses the default string marshalling instead
           /// of the explicit LPStr used elsewhere; the web request object crosses as a raw
           /// pointer.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeLoadPictureFromUrl(IntPtr obj,
           IntPtr spIXNEBEXWebRequest, 
           string strUrl, 
           ixnebexImgFormat ifImgFormat, 
           int nTimeOut);

           /// <summary>
           /// ieOverlay is a raw pointer to a second native object, placed at nPosX and nPosY.
           /// dOpacity crosses as an 8-byte double.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeOverlay(IntPtr obj,
           IntPtr ieOverlay, 
           int nPosX, 
           int nPosY, 
           double dOpacity, 
           bool bLowQuality);

           /// <summary>
           /// Takes two native object pointers, one for the overlay and one for the mask, and has
           /// no opacity argument.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeOverlayWith8BitMask(IntPtr obj, 
           IntPtr ieOverlay, 
           IntPtr ieMask, 
           int nPosX, 
           int nPosY);

           /// <summary>
           /// colTrans is a colour packed into an int and passed by value without conversion.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeOverlayWithTransparency(IntPtr obj, 
           IntPtr ieOverlay, 
           int nPosX, 
           int nPosY, 
           int colTrans);

           /// <summary>
           /// Combines the arguments of typeOverlay and typeOverlayWithTransparency in the order
           /// opacity, quality flag, colour. Reordering them here would still compile, but the
           /// native side would then read the wrong values.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeOverlayWithTransparencyEx(IntPtr obj, 
           IntPtr ieOverlay, 
           int nPosX, 
           int nPosY, 
           double dOpacity, 
           bool bLowQuality, 
           int colTrans);

           /// <summary>
           /// With ref, the caller's current ifImgFormatDetected is sent in and the native result
           /// is copied back. typePictureFormatAutoDetect2 uses out for the same value, so no input
           /// value is sent there.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetect(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string strFile,
           ref ixnebexImgFormat ifImgFormatDetected);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetect2(IntPtr obj,
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           out ixnebexImgFormat pRetVal);

           /// <summary>
           /// This is the memory form of typePictureFormatAutoDetect; the byte count limits how
           /// much of pBits the native side may inspect.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetectMem(IntPtr obj, 
           IntPtr pBits, 
           int lngImageSizeInBytes, 
           ref ixnebexImgFormat ifImgFormatDetected);

           /// <summary>
           /// spData is a single pointer with no length, as in typeLoadPictureFromMem2.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetectMem2(IntPtr obj,
           IntPtr spData, 
           out ixnebexImgFormat pRetVal);

           /// <summary>
           /// Reports through two channels: the detected format through the ref parameter and a
           /// flag in pRetVal. The flag comes back from a 4-byte BOOL, where any nonzero value
           /// becomes true.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetectMemNE(IntPtr obj, 
           IntPtr pBits, 
           int lngImageSizeInBytes,
           ref ixnebexImgFormat ifImgFormatDetected, 
           out bool pRetVal);

           /// <summary>
           /// This is the file-based form of typePictureFormatAutoDetectMemNE and has the same two
           /// outputs.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePictureFormatAutoDetectNE(IntPtr obj,
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           ref ixnebexImgFormat ifImgFormatDetected, 
           out bool pRetVal);

           /// <summary>
           /// The destination and source rectangles are each given as position plus width and
           /// height, with the graphics unit placed between the two groups. That makes ten
           /// arguments after obj, bound strictly by position.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePrintPart(IntPtr obj, 
           IntPtr hdcDest, 
           int nXDest, 
           int nYDest, 
           int nWidthDest, 
           int nHeightDest, 
           ixnebexGraphicsUnit thbguDestRect, 
           int nXSrc, 
           int nYSrc, 
           int nWidthSrc, 
           int nHeightSrc);

           /// <summary>
           /// The destination is given as left, top, right and bottom, with the unit before the
           /// coordinates. For example, a 200 by 100 area at (10, 20) is passed as 10, 20, 210,
           /// 120.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePrintPic(IntPtr obj,
           IntPtr hdc, 
           ixnebexGraphicsUnit thbguDestRect, 
           int lngDstLeft, 
           int lngDstTop, 
           int lngDstRight, 
           int lngDstBottom);

           /// <summary>
           /// Here the graphics unit follows the four edges, the reverse of typePrintPic, so
           /// argument lists cannot be copied between the two. KeepAspect crosses as a BOOL, and
           /// Position and Stretch cross as integers.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typePrintPicAligned(IntPtr obj,
           IntPtr hdc, 
           int lngDstLeft, 
           int lngDstTop,
           int lngDstRight, 
           int lngDstBottom, 
           ixnebexGraphicsUnit thbguDestRect,
           bool KeepAspect, 
           ixnebexPosition Position, 
           ixnebexStretch Stretch);
           
           /// <summary>
           /// Takes the same four handler types as typeSetEventOnPictureChanged and its siblings,
           /// and each one is again marshalled to a function pointer.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeRemoveIXNEBEXImageEditEvents(IntPtr obj, 
           IXNEBEXImageEdit.PictureChangedHandlerInt PictureChanged, 
           IXNEBEXImageEdit.ProgressHandlerInt Progress, 
           IXNEBEXImageEdit.ProgressCloseHandlerInt ProgressClose, 
           IXNEBEXImageEdit.ProgressOpenHandlerInt ProgressOpen);

           /// <summary>
           /// arImages is one pointer to the image collection, and bAppend crosses as a 4-byte
           /// BOOL.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureMultiToFile(IntPtr obj,
           IntPtr arImages, 
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           ixnebexImgFormat ifImgFormat, 
           bool bAppend);

           /// <summary>
           /// The caller's buffer and its byte count bound what the native side may write for all
           /// the images.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureMultiToMem(IntPtr obj,
           IntPtr arImages,
           IntPtr pBits, 
           int lngImageSizeInBytes, 
           ixnebexImgFormat ifImgFormat);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureMultiToMem2(IntPtr obj, 
           IntPtr arImages, 
           IntPtr arData, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// No buffer is passed in; the output comes back only as a pointer in pRetVal.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureMultiToMem3(IntPtr obj, 
           IntPtr arImages, 
           ixnebexImgFormat ifImgFormat, 
           out IntPtr pRetVal);

           /// <summary>
           /// The resulting handle arrives as a plain IntPtr with no SafeHandle around it, so
           /// nothing releases it automatically.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToDDB(IntPtr obj,
           IntPtr hdc, 
           out IntPtr pRetVal);

           /// <summary>
           /// As with typeSavePictureToDDB, the returned IntPtr is not released automatically.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToDIB(IntPtr obj, 
           out IntPtr pRetVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToFile(IntPtr obj,
           [MarshalAs(UnmanagedType.LPStr)] string strFile, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// lngImageSizeInBytes is the only limit the native side has on how much it writes into
           /// pBits.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToMem(IntPtr obj,
           IntPtr pBits, 
           int lngImageSizeInBytes, 
           ixnebexImgFormat ifImgFormat);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToMem2(IntPtr obj,
           IntPtr arData, 
           ixnebexImgFormat ifImgFormat);

           /// <summary>
           /// Unlike typeSavePictureToMem, no destination is supplied; the result is only the
           /// pointer in pRetVal.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSavePictureToMem3(IntPtr obj,
           ixnebexImgFormat ifImgFormat, 
           out IntPtr pRetVal);

           /// <summary>
           /// The colour is an int passed by value without conversion.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetBackColor(IntPtr obj, 
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetBackColorOn(IntPtr obj, 
           bool newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetBlendMode(IntPtr obj,
           ixnebexBlendmodes newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetCacheOn(IntPtr obj, 
           bool newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetDirectXRenderType(IntPtr obj,
           ixnebexDirectXRenderType newVal);

           /// <summary>
           /// DPI is set per axis; typeSetDPI_Y is the matching setter for the other axis.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetDPI_X(IntPtr obj,
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetDPI_Y(IntPtr obj,
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetDrawMode(IntPtr obj, 
           ixnebexDrawMode newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetDrawQualityHigh(IntPtr obj,
           bool newVal);

           /// <summary>
           /// This is the only public delegate type here, so code outside IXNEBEXImageEdit can name
           /// it. lpszError is a temporary ANSI copy freed after the call, so the native side must
           /// copy it if it keeps the text.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           public delegate int typeSetError(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string lpszError);
           

           /// <summary>
           /// The handler is converted to a native function pointer. If the managed delegate is
           /// garbage-collected while the native side still holds that pointer, a later callback
           /// calls into freed code. A reference must therefore be kept for as long as the handler
           /// is registered.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetEventOnPictureChanged(IntPtr obj,
           IXNEBEXImageEdit.PictureChangedHandlerInt newVal);

           /// <summary>
           /// The same lifetime rule as typeSetEventOnPictureChanged applies to this handler.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetEventOnProgress(IntPtr obj, 
           IXNEBEXImageEdit.ProgressHandlerInt newVal);

           /// <summary>
           /// The same lifetime rule as typeSetEventOnPictureChanged applies to this handler.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetEventOnProgressClose(IntPtr obj, 
           IXNEBEXImageEdit.ProgressCloseHandlerInt newVal);

           /// <summary>
           /// The same lifetime rule as typeSetEventOnPictureChanged applies to this handler.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetEventOnProgressOpen(IntPtr obj, 
           IXNEBEXImageEdit.ProgressOpenHandlerInt newVal);

           /// <summary>
           /// Height and width are set through separate delegates; typeSetFastThumbWidth is the
           /// other one.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetFastThumbHeight(IntPtr obj,
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetFastThumbLoading(IntPtr obj,
           bool newVal);
           
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetFastThumbWidth(IntPtr obj,
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetFrameIndex(IntPtr obj, 
           int newVal);

           /// <summary>
           /// The window handle crosses as a raw IntPtr.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetHWnd(IntPtr obj, 
           IntPtr newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetKeepAspect(IntPtr obj, 
           bool newVal);

           /// <summary>
           /// The license text crosses as a temporary ANSI copy.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetLicense(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetModuleInstance(IntPtr obj, 
           IntPtr newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetNoClipping(IntPtr obj,
           bool newVal);

           /// <summary>
           /// The opacity crosses as an 8-byte double.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetOpacity(IntPtr obj,
           double newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetPictureFormatAutoDetectFast(IntPtr obj,
           bool newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetPositionPic(IntPtr obj, 
           ixnebexPosition newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetProgressCancel(IntPtr obj,
           bool newVal);
           
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetProgressLock(IntPtr obj, 
           bool newVal);

           /// <summary>
           /// The picture crosses as a COM interface pointer, not as a raw IntPtr like the other
           /// object arguments.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetRefOlePicture(IntPtr obj, 
           stdole.IPictureDisp pPicture);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetStretchPic(IntPtr obj, 
           ixnebexStretch newVal);

           /// <summary>
           /// The factory crosses as a raw pointer; the marshaller does nothing to its lifetime.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetIXNEBEXEncoderFactory(IntPtr obj,
           IntPtr newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetIXNEBEXUtilsFactory(IntPtr obj,
           IntPtr newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetTransparentColor(IntPtr obj, 
           int newVal);

           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeSetUseEnterpriseEdition(IntPtr obj, 
           bool newVal);

           /// <summary>
           /// The blend mode name goes in as an ANSI string, and the matching enum value comes back
           /// in pRetVal.
           /// </summary>
           [UnmanagedFunctionPointer(CallingConvention.StdCall)]
           private delegate int typeTranslateBlendmode(IntPtr obj, 
           [MarshalAs(UnmanagedType.LPStr)] string strPSDBlendmode, 
           out ixnebexBlendmodes pRetVal);

		}


	}

/*
 * Binds the managed IXNEBEXImageEdit wrapper to a native DLL. The static constructor loads the
 * library once per process, checks its file version and binds the create, free and error entry
 * points, recording any failure instead of throwing it. Each instance owns one native object
 * pointer, which a constructor creates or adopts and Dispose releases. Each native call wrapper
 * binds its own entry point on first use and caches the function pointer and delegate in static
 * fields shared by all instances. It then calls the delegate with the object pointer and hands the
 * returned status to SC, which turns a nonzero code into an exception.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Thrown by this wrapper for its own failures: a missing DLL or export, or a nonzero status
	/// that Marshal.ThrowExceptionForHR did not already turn into an exception.
	/// </summary>
	public class IXNEBEXImageEditException : Exception
	{
		public IXNEBEXImageEditException(string description) : base(description) {}
	}

	public partial class IXNEBEXImageEdit : IDisposable
	{
		/// <summary>
		/// File name of the native library, passed to CTHBCSUtils.LoadLibrary in the static
		/// constructor and quoted in the load and export error messages.
		/// </summary>
		private static string strDll_TIME_ = "TImEAP50.dll";

		/// <summary>
		/// Module handle shared by all instances. It stays zero when loading fails, and GetProc
		/// resolves every entry point against it.
		/// </summary>
		private static IntPtr hmod_ = IntPtr.Zero;
		/// <summary>
		/// Set only as the last step of a fully successful static constructor, so any failed step
		/// leaves it false.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		// the last error while initializing this class
		static string staticerror = "";

		/// <summary>
		/// The native object this instance owns: zero before creation and after Dispose. It is
		/// passed as the first argument of every native call.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Entry points bound eagerly in the static constructor, unlike all the others, which are
		/// bound lazily on first use.
		/// </summary>
		private static IntPtr fpCreateCTHBImageEdit = IntPtr.Zero;
		private static IntPtr fpFreeCTHBImageEdit = IntPtr.Zero;
		private static IntPtr fpGetError = IntPtr.Zero;

		/// <summary>
		/// Delegates made from the three eager function pointers. They stay null if the static
		/// constructor failed before reaching them.
		/// </summary>
		private static typeCreateCTHBImageEdit delegateCreateCTHBImageEdit;
		private static typeFreeCTHBImageEdit delegateFreeCTHBImageEdit;
		private static typeGetError delegateGetError;

		/// <summary>
		/// Used by the public properties to fail early with a plain Exception when the static
		/// constructor did not finish, before any native call is attempted.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
				throw new System.Exception("Dll not successfully loaded!");
		}

		private static bool IsDllInitialized
		{
			get{return bIsDllInitialized_;}
		}

		/// <summary>
		/// True while this instance holds a native object, meaning it was created or adopted and
		/// not yet disposed.
		/// </summary>
		private bool IsObjectCreated
		{
			get
			{
				return obj != IntPtr.Zero;
			}
		}

		/// <summary>
		/// Both conditions are needed before GetError may call into the DLL: the delegate exists
		/// only if loading succeeded, and the object pointer is nonzero only until Dispose.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return (IsDllInitialized && IsObjectCreated);
			}
		}

		/// <summary>
		/// Runs once, before the first use of the type. Every exception is caught below, so type
		/// initialization itself never fails; the failure shows up later in the instance
		/// constructors instead.
		/// </summary>
		static IXNEBEXImageEdit()
		{
			try
			{
				// A zero handle means the library could not be loaded. The throw is caught below
				// and its message becomes staticerror.
				hmod_ = (IntPtr)CTHBCSUtils.LoadLibrary(strDll_TIME_);
				if(hmod_ == IntPtr.Zero)
					throw new IXNEBEXImageEditException("Dll '" + strDll_TIME_ + "' not found!");

				// The full path of the module actually loaded is read back, so the version check
				// applies to that exact file.
				string sFile = CTHBCSUtils.GetModuleFileName(hmod_);
				string ver = "5.0.3.";

				FileVersionInfo info = FileVersionInfo.GetVersionInfo(sFile);
				if(info == null)
					throw new System.Exception("Can't retrieve fileversion of dll '" + sFile + "'!");

				// A prefix test on the file version. The trailing dot in ver makes a version whose
				// third part only begins with 3, such as one with 30, fail. A null FileVersion
				// throws here as well and is recorded like any other failure.
				if( !info.FileVersion.StartsWith(ver) )
					throw new Exception("Require version '"+ver+"' of dll '"+sFile+"'!");

				// Each GetProc call throws on a missing export, which stops initialization before
				// bIsDllInitialized_ is set.
				fpCreateCTHBImageEdit = GetProc("TIME_CreateCTHBImageEdit");
				delegateCreateCTHBImageEdit = (typeCreateCTHBImageEdit)Marshal.GetDelegateForFunctionPointer(fpCreateCTHBImageEdit, typeof(typeCreateCTHBImageEdit));

				fpFreeCTHBImageEdit = GetProc("TIME_FreeCTHBImageEdit");
				delegateFreeCTHBImageEdit = (typeFreeCTHBImageEdit)Marshal.GetDelegateForFunctionPointer(fpFreeCTHBImageEdit, typeof(typeFreeCTHBImageEdit));

				fpGetError = GetProc("TIME_GetError");
				delegateGetError = (typeGetError)Marshal.GetDelegateForFunctionPointer(fpGetError, typeof(typeGetError));

				// Reached only when the library, its version and all three entry points are in
				// place.
				bIsDllInitialized_ = true;
			}
			catch(System.Exception e)
			{
				// Kept for the instance constructors, which rethrow it. bIsDllInitialized_ stays
				// false, so VerifyDllInitialized and GetError also see the failure.
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// Looks up an export by name in hmod_. A zero address throws IXNEBEXImageEditException
		/// carrying the name and Marshal.GetLastWin32Error. The static constructor records such a
		/// throw, while in a lazy wrapper it reaches the caller.
		/// </summary>
		private static IntPtr GetProc(string entrypoint)
		{
			IntPtr retVal = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(retVal == IntPtr.Zero)
				throw new IXNEBEXImageEditException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIME_ + "'! Errornumber: " + Marshal.GetLastWin32Error());

			return retVal;
		}

		// constructor: creates the internal used struct C
		public IXNEBEXImageEdit()
		{
			// Surfaces a failed static initialization the first time a caller creates an instance,
			// as a plain Exception with the recorded message.
			if(staticerror != "")
				throw new System.Exception(staticerror);

			// The native side allocates the object. This instance owns it until Dispose frees it.
			obj = delegateCreateCTHBImageEdit();
		}

		// constructor: wraps already created pointer obj into this class
		public IXNEBEXImageEdit(IntPtr obj)
		{
			// Same guard as the default constructor, because Dispose on the adopted pointer still
			// needs the free delegate bound at load time.
			if(staticerror != "")
				throw new System.Exception(staticerror);

			// Adopts the pointer without copying the native object. Dispose will free it, so the
			// caller must not free it as well.
			this.obj = obj;
		}

		#region IDispose implementation
		/// <summary>
		/// Frees the native object once. Resetting obj to zero makes a repeated Dispose do nothing
		/// and makes GetError return its fixed text.
		/// </summary>
		public void Dispose()
		{
			// free internal created resources
			if(obj != IntPtr.Zero)
			{
				// The status returned by the free function is not checked.
				delegateFreeCTHBImageEdit(obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion

		// Throws an exception when hr signals an error
		public void SC(int hr)
		{
			// Zero means success. For a nonzero hr, Marshal.ThrowExceptionForHR throws only when
			// hr is a failure code (negative). A positive code such as 1 passes through it and
			// reaches the next line, which throws with the native error text instead.
			if(hr != 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				// GetError needs a live object, so a positive status after Dispose produces the
				// fixed "after disposing" message.
				throw new IXNEBEXImageEditException(GetError());
			}
		}

		/// <summary>
		/// Get last error.
		/// </summary>
		/// <returns>string - </returns>
		public string GetError()
		{
			// The DLL is asked only when it loaded and this instance still owns an object.
			// Otherwise the fixed message below is returned.
			if(IsStatusOk)
			{
				// 1025 bytes leave room for up to 1024 characters plus the terminating zero that
				// the scan below looks for.
				byte[] buffer = new byte[1025];
				delegateGetError(obj, buffer);
				int len = 0;
				// Finds the length of the zero-terminated text the native call wrote. With a zero
				// in the first byte, len stays 0 and the result is an empty string.
				while(buffer[len] != 0)
					len++;
				// The bytes are decoded with Encoding.Default, so the native text is read as
				// single or multi byte text in that encoding, not as UTF-16.
				string strError = System.Text.Encoding.Default.GetString(buffer, 0, len);
				return strError;
			}
			return "Error occured after disposing!";
		}

		/// <summary>
		/// Returns the raw pointer without giving up ownership: this instance still frees it in
		/// Dispose, and the value is zero after that.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>
		/// Lazily bound entry points: zero means not yet bound. The first call of the matching
		/// wrapper assigns the field only after GetProc succeeds, so a missing export leaves it
		/// zero and the next call tries again.
		/// </summary>
		private static IntPtr fpCnvPixelToHiMetricImg = IntPtr.Zero;
		private static IntPtr fpDrawPicAligned = IntPtr.Zero;
		private static IntPtr fpGetAdvancedImgProc = IntPtr.Zero;
		private static IntPtr fpGetBackColor = IntPtr.Zero;
		private static IntPtr fpGetBackColorOn = IntPtr.Zero;
		private static IntPtr fpGetBitsPerPixel = IntPtr.Zero;
		private static IntPtr fpGetBlendMode = IntPtr.Zero;
		private static IntPtr fpGetBytesWritten = IntPtr.Zero;
		private static IntPtr fpGetCacheOn = IntPtr.Zero;
		private static IntPtr fpGetClipboard = IntPtr.Zero;
		private static IntPtr fpGetCnv = IntPtr.Zero;
		private static IntPtr fpGetColor = IntPtr.Zero;
		private static IntPtr fpGetDPI_X = IntPtr.Zero;
		private static IntPtr fpGetDPI_Y = IntPtr.Zero;
		private static IntPtr fpGetDirectXRenderType = IntPtr.Zero;
		private static IntPtr fpGetDraw = IntPtr.Zero;
		private static IntPtr fpGetDrawMode = IntPtr.Zero;
		private static IntPtr fpGetDrawQualityHigh = IntPtr.Zero;
		private static IntPtr fpGetDxImage = IntPtr.Zero;
		private static IntPtr fpGetEncode = IntPtr.Zero;
		private static IntPtr fpGetExif = IntPtr.Zero;
		private static IntPtr fpGetFastThumbHeight = IntPtr.Zero;
		private static IntPtr fpGetFastThumbLoading = IntPtr.Zero;
		private static IntPtr fpGetFastThumbWidth = IntPtr.Zero;
		private static IntPtr fpGetFileFormatSettings = IntPtr.Zero;
		private static IntPtr fpGetFileName = IntPtr.Zero;
		private static IntPtr fpGetFilter = IntPtr.Zero;
		private static IntPtr fpGetFrameCount = IntPtr.Zero;
		private static IntPtr fpGetFrameCountFromMem = IntPtr.Zero;
		private static IntPtr fpGetFrameIndex = IntPtr.Zero;
		private static IntPtr fpGetHDR = IntPtr.Zero;
		private static IntPtr fpGetHWnd = IntPtr.Zero;
		private static IntPtr fpGetHasPicture = IntPtr.Zero;
		private static IntPtr fpGetHeight = IntPtr.Zero;
		private static IntPtr fpGetHistogram = IntPtr.Zero;
		private static IntPtr fpGetICC = IntPtr.Zero;
		private static IntPtr fpGetIXNEBEXEncoderFactory = IntPtr.Zero;
		private static IntPtr fpGetIXNEBEXImageFactory = IntPtr.Zero;
		private static IntPtr fpGetIXNEBEXUtilsFactory = IntPtr.Zero;
		private static IntPtr fpGetImageMemory = IntPtr.Zero;
		private static IntPtr fpGetImageMemoryCopy = IntPtr.Zero;
		private static IntPtr fpGetImageProcessing = IntPtr.Zero;
		private static IntPtr fpGetImageProperties = IntPtr.Zero;
		private static IntPtr fpGetImageSizeInBytes = IntPtr.Zero;
		private static IntPtr fpGetInterfaceITHBImageEdit = IntPtr.Zero;
		private static IntPtr fpGetInterfaceITHBImageStandard = IntPtr.Zero;
		private static IntPtr fpGetInterfaceITHBObject = IntPtr.Zero;
		private static IntPtr fpGetInterfaceITHBViewLayer = IntPtr.Zero;
		private static IntPtr fpGetKeepAspect = IntPtr.Zero;
		private static IntPtr fpGetMask = IntPtr.Zero;
		private static IntPtr fpGetModuleInstance = IntPtr.Zero;
		private static IntPtr fpGetNoClipping = IntPtr.Zero;
		private static IntPtr fpGetOlePicture = IntPtr.Zero;
		private static IntPtr fpGetOpacity = IntPtr.Zero;
		private static IntPtr fpGetPalette = IntPtr.Zero;
		private static IntPtr fpGetPictureFormatAutoDetectFast = IntPtr.Zero;
		private static IntPtr fpGetPositionPic = IntPtr.Zero;
		private static IntPtr fpGetProgressCancel = IntPtr.Zero;
		private static IntPtr fpGetProgressLock = IntPtr.Zero;
		private static IntPtr fpGetPtrInternal = IntPtr.Zero;
		private static IntPtr fpGetSavePictureToMemBytesRecommendation = IntPtr.Zero;
		private static IntPtr fpGetShadow = IntPtr.Zero;
		private static IntPtr fpGetStretchPic = IntPtr.Zero;
		private static IntPtr fpGetTimeToLoad = IntPtr.Zero;
		private static IntPtr fpGetTransparentColor = IntPtr.Zero;
		private static IntPtr fpGetUseEnterpriseEdition = IntPtr.Zero;
		private static IntPtr fpGetVersion = IntPtr.Zero;
		private static IntPtr fpGetWidth = IntPtr.Zero;
		private static IntPtr fpGetWidthBytes = IntPtr.Zero;
		private static IntPtr fpLoadPictureFromFile = IntPtr.Zero;
		private static IntPtr fpSetBackColor = IntPtr.Zero;
		private static IntPtr fpSetBackColorOn = IntPtr.Zero;
		private static IntPtr fpSetBlendMode = IntPtr.Zero;
		private static IntPtr fpSetCacheOn = IntPtr.Zero;
		private static IntPtr fpSetDPI_X = IntPtr.Zero;
		private static IntPtr fpSetDPI_Y = IntPtr.Zero;
		private static IntPtr fpSetDirectXRenderType = IntPtr.Zero;
		private static IntPtr fpSetDrawMode = IntPtr.Zero;
		private static IntPtr fpSetDrawQualityHigh = IntPtr.Zero;
		private static IntPtr fpSetFastThumbHeight = IntPtr.Zero;
		private static IntPtr fpSetFastThumbLoading = IntPtr.Zero;
		private static IntPtr fpSetFastThumbWidth = IntPtr.Zero;
		private static IntPtr fpSetFrameIndex = IntPtr.Zero;
		private static IntPtr fpSetHWnd = IntPtr.Zero;
		private static IntPtr fpSetIXNEBEXEncoderFactory = IntPtr.Zero;
		private static IntPtr fpSetIXNEBEXUtilsFactory = IntPtr.Zero;
		private static IntPtr fpSetKeepAspect = IntPtr.Zero;
		private static IntPtr fpSetLicense = IntPtr.Zero;
		private static IntPtr fpSetModuleInstance = IntPtr.Zero;
		private static IntPtr fpSetNoClipping = IntPtr.Zero;
		private static IntPtr fpSetOpacity = IntPtr.Zero;
		private static IntPtr fpSetPictureFormatAutoDetectFast = IntPtr.Zero;
		private static IntPtr fpSetPositionPic = IntPtr.Zero;
		private static IntPtr fpSetProgressCancel = IntPtr.Zero;
		private static IntPtr fpSetProgressLock = IntPtr.Zero;
		private static IntPtr fpSetRefOlePicture = IntPtr.Zero;
		private static IntPtr fpSetStretchPic = IntPtr.Zero;
		private static IntPtr fpSetTransparentColor = IntPtr.Zero;
		private static IntPtr fpSetUseEnterpriseEdition = IntPtr.Zero;

		/// <summary>
		/// Delegates cached beside the function pointers above. Each is created in the same block
		/// that binds its pointer and is reused by all instances afterwards.
		/// </summary>
		private static typeCnvPixelToHiMetricImg delegateCnvPixelToHiMetricImg;
		private static typeDrawPicAligned delegateDrawPicAligned;
		private static typeGetAdvancedImgProc delegateGetAdvancedImgProc;
		private static typeGetBackColor delegateGetBackColor;
		private static typeGetBackColorOn delegateGetBackColorOn;
		private static typeGetBitsPerPixel delegateGetBitsPerPixel;
		private static typeGetBlendMode delegateGetBlendMode;
		private static typeGetBytesWritten delegateGetBytesWritten;
		private static typeGetCacheOn delegateGetCacheOn;
		private static typeGetClipboard delegateGetClipboard;
		private static typeGetCnv delegateGetCnv;
		private static typeGetColor delegateGetColor;
		private static typeGetDPI_X delegateGetDPI_X;
		private static typeGetDPI_Y delegateGetDPI_Y;
		private static typeGetDirectXRenderType delegateGetDirectXRenderType;
		private static typeGetDraw delegateGetDraw;
		private static typeGetDrawMode delegateGetDrawMode;
		private static typeGetDrawQualityHigh delegateGetDrawQualityHigh;
		private static typeGetDxImage delegateGetDxImage;
		private static typeGetEncode delegateGetEncode;
		private static typeGetExif delegateGetExif;
		private static typeGetFastThumbHeight delegateGetFastThumbHeight;
		private static typeGetFastThumbLoading delegateGetFastThumbLoading;
		private static typeGetFastThumbWidth delegateGetFastThumbWidth;
		private static typeGetFileFormatSettings delegateGetFileFormatSettings;
		private static typeGetFileName delegateGetFileName;
		private static typeGetFilter delegateGetFilter;
		private static typeGetFrameCount delegateGetFrameCount;
		private static typeGetFrameCountFromMem delegateGetFrameCountFromMem;
		private static typeGetFrameIndex delegateGetFrameIndex;
		private static typeGetHDR delegateGetHDR;
		private static typeGetHWnd delegateGetHWnd;
		private static typeGetHasPicture delegateGetHasPicture;
		private static typeGetHeight delegateGetHeight;
		private static typeGetHistogram delegateGetHistogram;
		private static typeGetICC delegateGetICC;
		private static typeGetIXNEBEXEncoderFactory delegateGetIXNEBEXEncoderFactory;
		private static typeGetIXNEBEXImageFactory delegateGetIXNEBEXImageFactory;
		private static typeGetIXNEBEXUtilsFactory delegateGetIXNEBEXUtilsFactory;
		private static typeGetImageMemory delegateGetImageMemory;
		private static typeGetImageMemoryCopy delegateGetImageMemoryCopy;
		private static typeGetImageProcessing delegateGetImageProcessing;
		private static typeGetImageProperties delegateGetImageProperties;
		private static typeGetImageSizeInBytes delegateGetImageSizeInBytes;
		private static typeGetInterfaceITHBImageEdit delegateGetInterfaceITHBImageEdit;
		private static typeGetInterfaceITHBImageStandard delegateGetInterfaceITHBImageStandard;
		private static typeGetInterfaceITHBObject delegateGetInterfaceITHBObject;
		private static typeGetInterfaceITHBViewLayer delegateGetInterfaceITHBViewLayer;
		private static typeGetKeepAspect delegateGetKeepAspect;
		private static typeGetMask delegateGetMask;
		private static typeGetModuleInstance delegateGetModuleInstance;
		private static typeGetNoClipping delegateGetNoClipping;
		private static typeGetOlePicture delegateGetOlePicture;
		private static typeGetOpacity delegateGetOpacity;
		private static typeGetPalette delegateGetPalette;
		private static typeGetPictureFormatAutoDetectFast delegateGetPictureFormatAutoDetectFast;
		private static typeGetPositionPic delegateGetPositionPic;
		private static typeGetProgressCancel delegateGetProgressCancel;
		private static typeGetProgressLock delegateGetProgressLock;
		private static typeGetPtrInternal delegateGetPtrInternal;
		private static typeGetSavePictureToMemBytesRecommendation delegateGetSavePictureToMemBytesRecommendation;
		private static typeGetShadow delegateGetShadow;
		private static typeGetStretchPic delegateGetStretchPic;
		private static typeGetTimeToLoad delegateGetTimeToLoad;
		private static typeGetTransparentColor delegateGetTransparentColor;
		private static typeGetUseEnterpriseEdition delegateGetUseEnterpriseEdition;
		private static typeGetVersion delegateGetVersion;
		private static typeGetWidth delegateGetWidth;
		private static typeGetWidthBytes delegateGetWidthBytes;
		private static typeLoadPictureFromFile delegateLoadPictureFromFile;
		private static typeSetBackColor delegateSetBackColor;
		private static typeSetBackColorOn delegateSetBackColorOn;
		private static typeSetBlendMode delegateSetBlendMode;
		private static typeSetCacheOn delegateSetCacheOn;
		private static typeSetDPI_X delegateSetDPI_X;
		private static typeSetDPI_Y delegateSetDPI_Y;
		private static typeSetDirectXRenderType delegateSetDirectXRenderType;
		private static typeSetDrawMode delegateSetDrawMode;
		private static typeSetDrawQualityHigh delegateSetDrawQualityHigh;
		private static typeSetFastThumbHeight delegateSetFastThumbHeight;
		private static typeSetFastThumbLoading delegateSetFastThumbLoading;
		private static typeSetFastThumbWidth delegateSetFastThumbWidth;
		private static typeSetFrameIndex delegateSetFrameIndex;
		private static typeSetHWnd delegateSetHWnd;
		private static typeSetIXNEBEXEncoderFactory delegateSetIXNEBEXEncoderFactory;
		private static typeSetIXNEBEXUtilsFactory delegateSetIXNEBEXUtilsFactory;
		private static typeSetKeepAspect delegateSetKeepAspect;
		private static typeSetLicense delegateSetLicense;
		private static typeSetModuleInstance delegateSetModuleInstance;
		private static typeSetNoClipping delegateSetNoClipping;
		private static typeSetOpacity delegateSetOpacity;
		private static typeSetPictureFormatAutoDetectFast delegateSetPictureFormatAutoDetectFast;
		private static typeSetPositionPic delegateSetPositionPic;
		private static typeSetProgressCancel delegateSetProgressCancel;
		private static typeSetProgressLock delegateSetProgressLock;
		private static typeSetRefOlePicture delegateSetRefOlePicture;
		private static typeSetStretchPic delegateSetStretchPic;
		private static typeSetTransparentColor delegateSetTransparentColor;
		private static typeSetUseEnterpriseEdition delegateSetUseEnterpriseEdition;

		// ################ delegate definitions

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate IntPtr typeCreateCTHBImageEdit();

		/// <summary>
		/// The int result of the free call is ignored by Dispose.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int typeFreeCTHBImageEdit(IntPtr obj);

		/// <summary>
		/// The native side writes a zero-terminated string into the array passed as a buffer;
		/// GetError always supplies 1025 bytes.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int typeGetError(IntPtr obj, byte[] lpszError);

		/// <summary>
		/// Both values are passed by reference, so the native call can overwrite them in place and
		/// the caller's variables receive the converted numbers.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeCnvPixelToHiMetricImg(IntPtr obj, ref int px, ref int py);

		/// <summary>
		/// The device context goes over as a 32-bit int, so IXNEBEXImageEditOrPicture.DrawImage
		/// passes hdc.ToInt32(). The bool uses the default 4-byte BOOL marshaling, and the enums go
		/// by their underlying int values.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeDrawPicAligned(IntPtr obj, int hdc, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetAdvancedImgProc(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetBackColor(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetBackColorOn(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetBitsPerPixel(IntPtr obj, out ixnebexBitsPerPixel pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetBlendMode(IntPtr obj, out ixnebexBlendmodes pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetBytesWritten(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetCacheOn(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetClipboard(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetCnv(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetColor(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDPI_X(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDPI_Y(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDirectXRenderType(IntPtr obj, out ixnebexDirectXRenderType pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDraw(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDrawMode(IntPtr obj, out ixnebexDrawMode pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDrawQualityHigh(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetDxImage(IntPtr obj, IntPtr spDx, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetEncode(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetExif(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFastThumbHeight(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFastThumbLoading(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFastThumbWidth(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFileFormatSettings(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFileName(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFilter(IntPtr obj, out IntPtr pRetVal);

		/// <summary>
		/// The file name is marshaled as a zero-terminated ANSI string, not as UTF-16.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFrameCount(IntPtr obj, [MarshalAs(UnmanagedType.LPStr)] string strFile, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFrameCountFromMem(IntPtr obj, IntPtr pBits, int lngImageSizeInBytes, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetFrameIndex(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetHDR(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetHWnd(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetHasPicture(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetHeight(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetHistogram(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetICC(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXEncoderFactory(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXImageFactory(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXUtilsFactory(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetImageMemory(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetImageMemoryCopy(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetImageProcessing(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetImageProperties(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetImageSizeInBytes(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetInterfaceITHBImageEdit(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetInterfaceITHBImageStandard(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetInterfaceITHBObject(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetInterfaceITHBViewLayer(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetKeepAspect(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetMask(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetModuleInstance(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetNoClipping(IntPtr obj, out bool pRetVal);

		/// <summary>
		/// The picture comes back as a COM interface through the interop marshaler rather than as a
		/// raw pointer.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetOlePicture(IntPtr obj, bool bAllowCachedPicture, out stdole.IPictureDisp pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetOpacity(IntPtr obj, out double pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetPalette(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetPictureFormatAutoDetectFast(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetPositionPic(IntPtr obj, out ixnebexPosition pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetProgressCancel(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetProgressLock(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetPtrInternal(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetSavePictureToMemBytesRecommendation(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetShadow(IntPtr obj, out IntPtr pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetStretchPic(IntPtr obj, out ixnebexStretch pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetTimeToLoad(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetTransparentColor(IntPtr obj, out int pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetUseEnterpriseEdition(IntPtr obj, out bool pRetVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetVersion(IntPtr obj, out IntPtr pRetVal);

		/// <summary>
		/// These four callback shapes take no object pointer. The StdCall attribute fixes the
		/// calling convention of any function pointer made from them.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate void PictureChangedHandlerInt();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate bool ProgressHandlerInt(double newVal);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate void ProgressCloseHandlerInt();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate void ProgressOpenHandlerInt();

		/// <summary>
		/// The pattern shared by all wrappers starts here: bind once through GetProc and the
		/// delegate cache, then call with this.obj and check the status through SC.
		/// </summary>
		public void LoadPictureFromFile(string strFile, ixnebexImgFormat ifImgFormat)
		{
			if (fpLoadPictureFromFile==IntPtr.Zero)
			{
				fpLoadPictureFromFile = GetProc("TIME_LoadPictureFromFile");
				delegateLoadPictureFromFile = (typeLoadPictureFromFile) Marshal.GetDelegateForFunctionPointer(fpLoadPictureFromFile, typeof(typeLoadPictureFromFile));
			}

			// A nonzero status from loading becomes an exception in SC, so a call that returns
			// normally means the native side reported success.
			SC(delegateLoadPictureFromFile(this.obj, strFile, ifImgFormat));
		}

		public void DrawPicAligned(int hdc, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch)
		{
			if (fpDrawPicAligned==IntPtr.Zero)
			{
				fpDrawPicAligned = GetProc("TIME_DrawPicAligned");
				delegateDrawPicAligned = (typeDrawPicAligned) Marshal.GetDelegateForFunctionPointer(fpDrawPicAligned, typeof(typeDrawPicAligned));
			}

			// IXNEBEXImageEditOrPicture.DrawImage calls this with a pixel unit, a rectangle
			// normalized to positive width and height, centered position and stretching both ways.
			// It obtains the HDC with GetHdc and releases it in a finally block, even when SC
			// throws here.
			SC(delegateDrawPicAligned(this.obj, hdc, thbguDestRect, lngDstLeft, lngDstTop, lngDstRight, lngDstBottom, KeepAspect, Position, Stretch));
		}

		public void CnvPixelToHiMetricImg(ref int px, ref int py)
		{
			if (fpCnvPixelToHiMetricImg==IntPtr.Zero)
			{
				fpCnvPixelToHiMetricImg = GetProc("TIME_CnvPixelToHiMetricImg");
				delegateCnvPixelToHiMetricImg = (typeCnvPixelToHiMetricImg) Marshal.GetDelegateForFunctionPointer(fpCnvPixelToHiMetricImg, typeof(typeCnvPixelToHiMetricImg));
			}

			// The native call may overwrite px and py before SC checks its status, so after an
			// exception their values are whatever the DLL left there.
			SC(delegateCnvPixelToHiMetricImg(this.obj, ref px, ref py));
		}

		public IXNEBEXAdvancedImgProc GetAdvancedImgProc()
		{
			if (fpGetAdvancedImgProc==IntPtr.Zero)
			{
				fpGetAdvancedImgProc = GetProc("TIME_GetAdvancedImgProc");
				delegateGetAdvancedImgProc = (typeGetAdvancedImgProc) Marshal.GetDelegateForFunctionPointer(fpGetAdvancedImgProc, typeof(typeGetAdvancedImgProc));
			}

			IntPtr RetPointer;

			// The status is checked before the pointer is used, so a failed call never reaches the
			// conversion below.
			this.SC(delegateGetAdvancedImgProc(this.obj, out RetPointer));
			// The raw interface pointer is wrapped by CTHBCSUtils.TOITHBAdvancedImgProc before it
			// is returned.
			IXNEBEXAdvancedImgProc Ret = CTHBCSUtils.TOITHBAdvancedImgProc(RetPointer);

			return Ret;
		}

		public int GetBackColor()
		{
			if (fpGetBackColor==IntPtr.Zero)
			{
				fpGetBackColor = GetProc("TIME_GetBackColor");
				delegateGetBackColor = (typeGetBackColor) Marshal.GetDelegateForFunctionPointer(fpGetBackColor, typeof(typeGetBackColor));
			}

			int Ret;

			// The colour arrives as a plain int through the out parameter and is returned without
			// conversion.
			this.SC(delegateGetBackColor(this.obj, out Ret));
			return Ret;
		}

		public void SetBackColor(int newVal )
		{
			if (fpSetBackColor==IntPtr.Zero)
			{
				fpSetBackColor = GetProc("TIME_SetBackColor");
				delegateSetBackColor = (typeSetBackColor) Marshal.GetDelegateForFunctionPointer(fpSetBackColor, typeof(typeSetBackColor));
			}

			// Setters pass the new value by value and return nothing but the checked status.
			SC(delegateSetBackColor(this.obj,newVal));
		}

		public bool GetBackColorOn()
		{
			if (fpGetBackColorOn==IntPtr.Zero)
			{
				fpGetBackColorOn = GetProc("TIME_GetBackColorOn");
				delegateGetBackColorOn = (typeGetBackColorOn) Marshal.GetDelegateForFunctionPointer(fpGetBackColorOn, typeof(typeGetBackColorOn));
			}

			bool RetBool;

			// The out bool uses the delegate's default 4-byte BOOL marshaling, so any nonzero
			// value from the DLL reads as true.
			this.SC(delegateGetBackColorOn(this.obj, out RetBool));
			return RetBool;
		}

		public void SetBackColorOn(bool newVal )
		{
			if (fpSetBackColorOn==IntPtr.Zero)
			{
				fpSetBackColorOn = GetProc("TIME_SetBackColorOn");
				delegateSetBackColorOn = (typeSetBackColorOn) Marshal.GetDelegateForFunctionPointer(fpSetBackColorOn, typeof(typeSetBackColorOn));
			}

			SC(delegateSetBackColorOn(this.obj,newVal));
		}

		public ixnebexBitsPerPixel GetBitsPerPixel()
		{
			if (fpGetBitsPerPixel==IntPtr.Zero)
			{
				fpGetBitsPerPixel = GetProc("TIME_GetBitsPerPixel");
				delegateGetBitsPerPixel = (typeGetBitsPerPixel) Marshal.GetDelegateForFunctionPointer(fpGetBitsPerPixel, typeof(typeGetBitsPerPixel));
			}

			ixnebexBitsPerPixel Ret;

			// The enum is filled through its underlying int, so a value the DLL returns outside
			// the declared members is passed on unchanged.
			this.SC(delegateGetBitsPerPixel(this.obj, out Ret));
			return Ret;
		}

		public ixnebexBlendmodes GetBlendMode()
		{
			if (fpGetBlendMode==IntPtr.Zero)
			{
				fpGetBlendMode = GetProc("TIME_GetBlendMode");
				delegateGetBlendMode = (typeGetBlendMode) Marshal.GetDelegateForFunctionPointer(fpGetBlendMode, typeof(typeGetBlendMode));
			}

			ixnebexBlendmodes Ret;

			this.SC(delegateGetBlendMode(this.obj, out Ret));
			return Ret;
		}

		public void SetBlendMode(ixnebexBlendmodes newVal )
		{
			if (fpSetBlendMode==IntPtr.Zero)
			{
				fpSetBlendMode = GetProc("TIME_SetBlendMode");
				delegateSetBlendMode = (typeSetBlendMode) Marshal.GetDelegateForFunctionPointer(fpSetBlendMode, typeof(typeSetBlendMode));
			}

			SC(delegateSetBlendMode(this.obj,newVal));
		}

		public int GetBytesWritten()
		{
			if (fpGetBytesWritten==IntPtr.Zero)
			{
				fpGetBytesWritten = GetProc("TIME_GetBytesWritten");
				delegateGetBytesWritten = (typeGetBytesWritten) Marshal.GetDelegateForFunctionPointer(fpGetBytesWritten, typeof(typeGetBytesWritten));
			}

			int Ret;

			// A count read back from the native object. A nonzero status throws in SC before Ret
			// is returned.
			this.SC(delegateGetBytesWritten(this.obj, out Ret));
			return Ret;
		}

		public bool GetCacheOn()
		{
			if (fpGetCacheOn==IntPtr.Zero)
			{
				fpGetCacheOn = GetProc("TIME_GetCacheOn");
				delegateGetCacheOn = (typeGetCacheOn) Marshal.GetDelegateForFunctionPointer(fpGetCacheOn, typeof(typeGetCacheOn));
			}

			bool RetBool;

			this.SC(delegateGetCacheOn(this.obj, out RetBool));
			return RetBool;
		}

		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEX.IXNEBEXViewLayer InterfaceITHBViewLayer {
			get {
				// Fails with a plain Exception when the static constructor did not complete,
				// before any lazy binding or native call is attempted.
				VerifyDllInitialized();
				return GetInterfaceITHBViewLayer();
			}
		}

		[Description("returns the Width of the image in pixels. Use the Cnv functions to convert to a different format ")]
		public int Width {
			get {
				// Same guard as above. The width is then read through GetWidth and is reported in
				// pixels.
				VerifyDllInitialized();
				return GetWidth();
			}
		}
	}
}

// the assembly's settings namespace, imported by the delegate declarations of IXNEBEXImageEdit
namespace IXNEBEX.Properties
{
}

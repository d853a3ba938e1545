/*
 * Wraps a native image-editing library for .NET callers. Each Get or Set method looks up a named
 * export on first use, caches the raw address and a delegate built from it, then calls that
 * delegate with the native handle obj and passes the returned status to SC. Values come back
 * through out parameters. Interface pointers are turned into managed wrappers by CTHBCSUtils
 * converters, and string pointers go through IXNEBEXDllHelpers.CreateString. The properties at the
 * end forward to these methods: each getter runs VerifyDllInitialized before its Get call, while
 * each setter calls its Set method directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Design;
using System.Security.Permissions;

using IXNEBEX;
namespace IXNEBEX {
   public partial class IXNEBEXImageEdit : System.IDisposable{


      // interface method GetOlePicture
      /// <summary>
      /// returns the current picture wrapped into an ole picture  before you ask for the conversion you should check  if an additional call to SetRefOlePicture
      /// </summary>
      public stdole.IPictureDisp GetOlePicture(bool bAllowCachedPicture) {
            // Lazy binding: the export is looked up only while fpGetOlePicture is still
            // IntPtr.Zero, so the first call pays for GetProc and delegate creation and later
            // calls reuse delegateGetOlePicture. The address field is assigned before the delegate
            // is built. If GetProc returns IntPtr.Zero, Marshal.GetDelegateForFunctionPointer
            // throws ArgumentNullException and the field stays zero, so the next call tries the
            // lookup again. Each Get and Set method below repeats this pattern with its own field
            // pair and export name.
            if (fpGetOlePicture == IntPtr.Zero) {   fpGetOlePicture = GetProc("TIME_GetOlePicture"); delegateGetOlePicture = (typeGetOlePicture)(Marshal.GetDelegateForFunctionPointer(fpGetOlePicture, typeof(typeGetOlePicture)));};
            stdole.IPictureDisp pSziPicture ;
		    // The native call receives obj and the caller's bAllowCachedPicture flag unchanged;
		    // the picture arrives through the out parameter, and the call's return value is handed
		    // to SC before the picture is returned.
		    SC(delegateGetOlePicture(obj, bAllowCachedPicture, out pSziPicture));
                  return pSziPicture;
            }
      // interface method SetOpacity
      public void SetOpacity(Double newVal) {
            // Bound on first use via fpSetOpacity, like every other method here.
            if (fpSetOpacity == IntPtr.Zero) {   fpSetOpacity = GetProc("TIME_SetOpacity"); delegateSetOpacity = (typeSetOpacity)(Marshal.GetDelegateForFunctionPointer(fpSetOpacity, typeof(typeSetOpacity)));};
		    // newVal is forwarded as is; the managed side does no range check before the call.
		    SC(delegateSetOpacity(obj,newVal));
      }
      // interface method GetOpacity
      public double GetOpacity() {
            // The getter reuses the same lazy lookup keyed on fpGetOpacity, independent of the
            // setter's binding, so reading and writing resolve two separate exports.
            if (fpGetOpacity == IntPtr.Zero) {   fpGetOpacity = GetProc("TIME_GetOpacity"); delegateGetOpacity = (typeGetOpacity)(Marshal.GetDelegateForFunctionPointer(fpGetOpacity, typeof(typeGetOpacity)));};
            Double OpacityOnGetOpacity;
		    // The double arrives through the out parameter and is returned only after SC has been
		    // given the call's result.
		    SC(delegateGetOpacity(obj, out OpacityOnGetOpacity));
		        return OpacityOnGetOpacity;
            }
      // interface method GetPalette
      public IXNEBEXImageEditPalette GetPalette() {
            // Binding for the palette accessor, keyed on fpGetPalette.
            if (fpGetPalette == IntPtr.Zero) {   fpGetPalette = GetProc("TIME_GetPalette"); delegateGetPalette = (typeGetPalette)(Marshal.GetDelegateForFunctionPointer(fpGetPalette, typeof(typeGetPalette)));};
            // The native side hands back a raw interface pointer, not a managed object.
            IntPtr PtrOfIcpPalette ;
		    SC(delegateGetPalette(obj, out PtrOfIcpPalette));
            // CTHBCSUtils.TOITHBImageEditPalette converts the raw pointer into the managed palette
            // type; this conversion runs again on every call to GetPalette.
            IXNEBEXImageEditPalette ITHBImageEditIcpPalette=CTHBCSUtils.TOITHBImageEditPalette(PtrOfIcpPalette);
                  return ITHBImageEditIcpPalette;
            }
      // interface method GetPictureFormatAutoDetectFast
      public bool GetPictureFormatAutoDetectFast() {
            // Lazy lookup keyed on fpGetPictureFormatAutoDetectFast; the getter and the setter
            // below each bind their own export.
            if (fpGetPictureFormatAutoDetectFast == IntPtr.Zero) {   fpGetPictureFormatAutoDetectFast = GetProc("TIME_GetPictureFormatAutoDetectFast"); delegateGetPictureFormatAutoDetectFast = (typeGetPictureFormatAutoDetectFast)(Marshal.GetDelegateForFunctionPointer(fpGetPictureFormatAutoDetectFast, typeof(typeGetPictureFormatAutoDetectFast)));};
            bool bolPictureFormatAutoDetectFast ;
		    // The flag comes back through the out parameter with no further processing before it
		    // is returned.
		    SC(delegateGetPictureFormatAutoDetectFast(obj, out bolPictureFormatAutoDetectFast));
		        return bolPictureFormatAutoDetectFast;
            }
      // interface method SetPictureFormatAutoDetectFast
      public void SetPictureFormatAutoDetectFast(bool newVal) {
            // The setter binds TIME_SetPictureFormatAutoDetectFast on first use and then forwards
            // newVal directly.
            if (fpSetPictureFormatAutoDetectFast == IntPtr.Zero) {   fpSetPictureFormatAutoDetectFast = GetProc("TIME_SetPictureFormatAutoDetectFast"); delegateSetPictureFormatAutoDetectFast = (typeSetPictureFormatAutoDetectFast)(Marshal.GetDelegateForFunctionPointer(fpSetPictureFormatAutoDetectFast, typeof(typeSetPictureFormatAutoDetectFast)));};
		    SC(delegateSetPictureFormatAutoDetectFast(obj,newVal));
      }
      // interface method SetPositionPic
      public void SetPositionPic(ixnebexPosition newVal) {
            // Binding for setting the picture position; the enum value is passed to native code
            // without validation.
            if (fpSetPositionPic == IntPtr.Zero) {   fpSetPositionPic = GetProc("TIME_SetPositionPic"); delegateSetPositionPic = (typeSetPositionPic)(Marshal.GetDelegateForFunctionPointer(fpSetPositionPic, typeof(typeSetPositionPic)));};
		    SC(delegateSetPositionPic(obj,newVal));
      }
      // interface method GetPositionPic
      public ixnebexPosition GetPositionPic() {
            // The position enum is read through an out parameter of type ixnebexPosition, so
            // whatever integer the native code writes is returned even if it matches no named
            // member.
            if (fpGetPositionPic == IntPtr.Zero) {   fpGetPositionPic = GetProc("TIME_GetPositionPic"); delegateGetPositionPic = (typeGetPositionPic)(Marshal.GetDelegateForFunctionPointer(fpGetPositionPic, typeof(typeGetPositionPic)));};
            ixnebexPosition IxnebexPositionOnGetPositionPic;
		    SC(delegateGetPositionPic(obj, out IxnebexPositionOnGetPositionPic));
		        return IxnebexPositionOnGetPositionPic;
            }
      // interface method SetProgressCancel
      public void SetProgressCancel(bool newVal) {
            // Writing ProgressCancel goes straight to native code; nothing on the managed side
            // acts on the flag.
            if (fpSetProgressCancel == IntPtr.Zero) {   fpSetProgressCancel = GetProc("TIME_SetProgressCancel"); delegateSetProgressCancel = (typeSetProgressCancel)(Marshal.GetDelegateForFunctionPointer(fpSetProgressCancel, typeof(typeSetProgressCancel)));};
		    SC(delegateSetProgressCancel(obj,newVal));
      }
      // interface method GetProgressCancel
      public bool GetProgressCancel() {
            // Reads back the cancel flag through an out parameter; the managed side holds no copy.
            if (fpGetProgressCancel == IntPtr.Zero) {   fpGetProgressCancel = GetProc("TIME_GetProgressCancel"); delegateGetProgressCancel = (typeGetProgressCancel)(Marshal.GetDelegateForFunctionPointer(fpGetProgressCancel, typeof(typeGetProgressCancel)));};
            bool bolProgressCancelOnGetProgressCancel ;
		    SC(delegateGetProgressCancel(obj, out bolProgressCancelOnGetProgressCancel));
		        return bolProgressCancelOnGetProgressCancel;
            }
      // interface method GetProgressLock
      public bool GetProgressLock() {
            // Lazy binding keyed on fpGetProgressLock for reading the progress-event flag.
            if (fpGetProgressLock == IntPtr.Zero) {   fpGetProgressLock = GetProc("TIME_GetProgressLock"); delegateGetProgressLock = (typeGetProgressLock)(Marshal.GetDelegateForFunctionPointer(fpGetProgressLock, typeof(typeGetProgressLock)));};
            bool bolProgressLockOnGetProgressLock ;
		    SC(delegateGetProgressLock(obj, out bolProgressLockOnGetProgressLock));
		        return bolProgressLockOnGetProgressLock;
            }
      // interface method SetProgressLock
      public void SetProgressLock(bool newVal) {
            // The setter forwards newVal unchanged after binding TIME_SetProgressLock on first
            // use.
            if (fpSetProgressLock == IntPtr.Zero) {   fpSetProgressLock = GetProc("TIME_SetProgressLock"); delegateSetProgressLock = (typeSetProgressLock)(Marshal.GetDelegateForFunctionPointer(fpSetProgressLock, typeof(typeSetProgressLock)));};
		    SC(delegateSetProgressLock(obj,newVal));
      }
      // interface method GetPtrInternal
      public IntPtr GetPtrInternal() {
            // Binding for the raw internal pointer accessor.
            if (fpGetPtrInternal == IntPtr.Zero) {   fpGetPtrInternal = GetProc("TIME_GetPtrInternal"); delegateGetPtrInternal = (typeGetPtrInternal)(Marshal.GetDelegateForFunctionPointer(fpGetPtrInternal, typeof(typeGetPtrInternal)));};
            IntPtr PtrOfVoidOnGetPtrInternal ;
		    // The pointer is returned exactly as the native call wrote it; no wrapper or
		    // conversion is applied, unlike the interface getters.
		    SC(delegateGetPtrInternal(obj, out PtrOfVoidOnGetPtrInternal));
		        return PtrOfVoidOnGetPtrInternal;
            }
      // interface method SetRefOlePicture
      public void SetRefOlePicture(stdole.IPictureDisp pPicture) {
            // Binding for SetRefOlePicture, keyed on fpSetRefOlePicture.
            if (fpSetRefOlePicture == IntPtr.Zero) {   fpSetRefOlePicture = GetProc("TIME_SetRefOlePicture"); delegateSetRefOlePicture = (typeSetRefOlePicture)(Marshal.GetDelegateForFunctionPointer(fpSetRefOlePicture, typeof(typeSetRefOlePicture)));};
		    // The IPictureDisp is passed through to the native call as given, including null.
		    SC(delegateSetRefOlePicture(obj,pPicture));
      }
      // interface method GetSavePictureToMemBytesRecommendation
      public int GetSavePictureToMemBytesRecommendation() {
            // Lazy binding for the buffer-size recommendation export.
            if (fpGetSavePictureToMemBytesRecommendation == IntPtr.Zero) {   fpGetSavePictureToMemBytesRecommendation = GetProc("TIME_GetSavePictureToMemBytesRecommendation"); delegateGetSavePictureToMemBytesRecommendation = (typeGetSavePictureToMemBytesRecommendation)(Marshal.GetDelegateForFunctionPointer(fpGetSavePictureToMemBytesRecommendation, typeof(typeGetSavePictureToMemBytesRecommendation)));};
            int longBufferSizeBytes ;
		    // The native value is returned as an int with no adjustment, so a caller sizing a
		    // buffer from it gets exactly that many bytes.
		    SC(delegateGetSavePictureToMemBytesRecommendation(obj, out longBufferSizeBytes));
		        return longBufferSizeBytes;
            }
      // interface method GetShadow
      public IXNEBEXImageEditShadow GetShadow() {
            // Binding for the shadow accessor, keyed on fpGetShadow.
            if (fpGetShadow == IntPtr.Zero) {   fpGetShadow = GetProc("TIME_GetShadow"); delegateGetShadow = (typeGetShadow)(Marshal.GetDelegateForFunctionPointer(fpGetShadow, typeof(typeGetShadow)));};
            IntPtr PtrOfIcpShadow ;
		    SC(delegateGetShadow(obj, out PtrOfIcpShadow));
            // The raw interface pointer becomes a managed shadow wrapper through
            // CTHBCSUtils.TOITHBImageEditShadow, the same shape as GetPalette.
            IXNEBEXImageEditShadow ITHBImageEditIcpShadow=CTHBCSUtils.TOITHBImageEditShadow(PtrOfIcpShadow);
                  return ITHBImageEditIcpShadow;
            }
      // interface method SetStretchPic
      public void SetStretchPic(ixnebexStretch newVal) {
            // Stretch mode is forwarded as an enum value after binding TIME_SetStretchPic on first
            // use.
            if (fpSetStretchPic == IntPtr.Zero) {   fpSetStretchPic = GetProc("TIME_SetStretchPic"); delegateSetStretchPic = (typeSetStretchPic)(Marshal.GetDelegateForFunctionPointer(fpSetStretchPic, typeof(typeSetStretchPic)));};
		    SC(delegateSetStretchPic(obj,newVal));
      }
      // interface method GetStretchPic
      public ixnebexStretch GetStretchPic() {
            // Reads the stretch mode through an out parameter of type ixnebexStretch.
            if (fpGetStretchPic == IntPtr.Zero) {   fpGetStretchPic = GetProc("TIME_GetStretchPic"); delegateGetStretchPic = (typeGetStretchPic)(Marshal.GetDelegateForFunctionPointer(fpGetStretchPic, typeof(typeGetStretchPic)));};
            ixnebexStretch IxnebexStretchOnGetStretchPic;
		    SC(delegateGetStretchPic(obj, out IxnebexStretchOnGetStretchPic));
		        return IxnebexStretchOnGetStretchPic;
            }
      // interface method SetIXNEBEXEncoderFactory
      public void SetIXNEBEXEncoderFactory(IXNEBEXEncoderFactory newVal) {
            // Binding for attaching an encoder factory.
            if (fpSetIXNEBEXEncoderFactory == IntPtr.Zero) {   fpSetIXNEBEXEncoderFactory = GetProc("TIME_SetIXNEBEXEncoderFactory"); delegateSetIXNEBEXEncoderFactory = (typeSetIXNEBEXEncoderFactory)(Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXEncoderFactory, typeof(typeSetIXNEBEXEncoderFactory)));};
            // The managed factory is converted to the form the native call expects by
            // CTHBCSUtils.TOITHBEncoderFactorySp before the call; the conversion happens even when
            // it is the same factory as last time.
            var newValDispPtr = CTHBCSUtils.TOITHBEncoderFactorySp(newVal);
		    // The converted value, not newVal itself, is what reaches native code.
		    SC(delegateSetIXNEBEXEncoderFactory(obj,newValDispPtr));
      }
      // interface method GetIXNEBEXEncoderFactory
      public IXNEBEXEncoderFactory GetIXNEBEXEncoderFactory() {
            // Binding for reading the encoder factory back.
            if (fpGetIXNEBEXEncoderFactory == IntPtr.Zero) {   fpGetIXNEBEXEncoderFactory = GetProc("TIME_GetIXNEBEXEncoderFactory"); delegateGetIXNEBEXEncoderFactory = (typeGetIXNEBEXEncoderFactory)(Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXEncoderFactory, typeof(typeGetIXNEBEXEncoderFactory)));};
            IntPtr PtrOfIcpIXNEBEXEncoderFactoryOnGetIXNEBEXEncoderFactory ;
		    // The factory comes back as a raw pointer through the out parameter.
		    SC(delegateGetIXNEBEXEncoderFactory(obj, out PtrOfIcpIXNEBEXEncoderFactoryOnGetIXNEBEXEncoderFactory));
            // The getter uses CTHBCSUtils.TOITHBEncoderFactory, a different converter from the Sp
            // variant the setter uses, to wrap the pointer as IXNEBEXEncoderFactory.
            IXNEBEXEncoderFactory ITHBEncoderFactoryPtrOnGetIXNEBEXEncoderFactory=CTHBCSUtils.TOITHBEncoderFactory(PtrOfIcpIXNEBEXEncoderFactoryOnGetIXNEBEXEncoderFactory);
                  return ITHBEncoderFactoryPtrOnGetIXNEBEXEncoderFactory;
            }
      // interface method GetIXNEBEXImageFactory
      public IXNEBEXImageFactory GetIXNEBEXImageFactory() {
            // Binding for the image factory getter; there is no matching setter in this class.
            if (fpGetIXNEBEXImageFactory == IntPtr.Zero) {   fpGetIXNEBEXImageFactory = GetProc("TIME_GetIXNEBEXImageFactory"); delegateGetIXNEBEXImageFactory = (typeGetIXNEBEXImageFactory)(Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXImageFactory, typeof(typeGetIXNEBEXImageFactory)));};
            IntPtr PtrOfIcpIXNEBEXImageFactory ;
		    SC(delegateGetIXNEBEXImageFactory(obj, out PtrOfIcpIXNEBEXImageFactory));
            // The raw pointer is wrapped by CTHBCSUtils.TOITHBImageFactory before it is returned.
            IXNEBEXImageFactory ITHBImageFactoryPtr=CTHBCSUtils.TOITHBImageFactory(PtrOfIcpIXNEBEXImageFactory);
                  return ITHBImageFactoryPtr;
            }
      // interface method GetIXNEBEXUtilsFactory
      public IXNEBEXUtilsFactory GetIXNEBEXUtilsFactory() {
            // Binding for reading the utils factory.
            if (fpGetIXNEBEXUtilsFactory == IntPtr.Zero) {   fpGetIXNEBEXUtilsFactory = GetProc("TIME_GetIXNEBEXUtilsFactory"); delegateGetIXNEBEXUtilsFactory = (typeGetIXNEBEXUtilsFactory)(Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXUtilsFactory, typeof(typeGetIXNEBEXUtilsFactory)));};
            IntPtr PtrOfIcpIXNEBEXUtilsFactoryOnGetIXNEBEXUtilsFactory ;
		    SC(delegateGetIXNEBEXUtilsFactory(obj, out PtrOfIcpIXNEBEXUtilsFactoryOnGetIXNEBEXUtilsFactory));
            // Converts the returned pointer with CTHBCSUtils.TOITHBUtilsFactory, mirroring the
            // encoder factory getter.
            IXNEBEXUtilsFactory ITHBUtilsFactoryPtrOnGetIXNEBEXUtilsFactory=CTHBCSUtils.TOITHBUtilsFactory(PtrOfIcpIXNEBEXUtilsFactoryOnGetIXNEBEXUtilsFactory);
                  return ITHBUtilsFactoryPtrOnGetIXNEBEXUtilsFactory;
            }
      // interface method SetIXNEBEXUtilsFactory
      public void SetIXNEBEXUtilsFactory(IXNEBEXUtilsFactory newVal) {
            // Binding for attaching a utils factory.
            if (fpSetIXNEBEXUtilsFactory == IntPtr.Zero) {   fpSetIXNEBEXUtilsFactory = GetProc("TIME_SetIXNEBEXUtilsFactory"); delegateSetIXNEBEXUtilsFactory = (typeSetIXNEBEXUtilsFactory)(Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXUtilsFactory, typeof(typeSetIXNEBEXUtilsFactory)));};
            // The managed factory is converted with CTHBCSUtils.TOITHBUtilsFactorySp before it is
            // passed on, as with the encoder factory setter.
            var newValDispPtr = CTHBCSUtils.TOITHBUtilsFactorySp(newVal);
		    SC(delegateSetIXNEBEXUtilsFactory(obj,newValDispPtr));
      }
      // interface method GetTimeToLoad
      public int GetTimeToLoad() {
            // Binding for the load-time export.
            if (fpGetTimeToLoad == IntPtr.Zero) {   fpGetTimeToLoad = GetProc("TIME_GetTimeToLoad"); delegateGetTimeToLoad = (typeGetTimeToLoad)(Marshal.GetDelegateForFunctionPointer(fpGetTimeToLoad, typeof(typeGetTimeToLoad)));};
            int longMillisecondsSinceStartup ;
		    // The int written by native code is returned as is; no unit conversion happens here.
		    SC(delegateGetTimeToLoad(obj, out longMillisecondsSinceStartup));
		        return longMillisecondsSinceStartup;
            }
      // interface method GetTransparentColor
      public int GetTransparentColor() {
            // Binding for reading the transparent color.
            if (fpGetTransparentColor == IntPtr.Zero) {   fpGetTransparentColor = GetProc("TIME_GetTransparentColor"); delegateGetTransparentColor = (typeGetTransparentColor)(Marshal.GetDelegateForFunctionPointer(fpGetTransparentColor, typeof(typeGetTransparentColor)));};
            int longTransparentColorOnGetTransparentColor ;
		    // The color is returned as a plain int; whether it is an RGB value or a palette index
		    // is not resolved on the managed side.
		    SC(delegateGetTransparentColor(obj, out longTransparentColorOnGetTransparentColor));
		        return longTransparentColorOnGetTransparentColor;
            }
      // interface method SetTransparentColor
      public void SetTransparentColor(int newVal) {
            // Writes the transparent color as a raw int after binding TIME_SetTransparentColor.
            if (fpSetTransparentColor == IntPtr.Zero) {   fpSetTransparentColor = GetProc("TIME_SetTransparentColor"); delegateSetTransparentColor = (typeSetTransparentColor)(Marshal.GetDelegateForFunctionPointer(fpSetTransparentColor, typeof(typeSetTransparentColor)));};
		    SC(delegateSetTransparentColor(obj,newVal));
      }
      // interface method GetUseEnterpriseEdition
      public bool GetUseEnterpriseEdition() {
            // Lazy binding for reading the enterprise-edition flag.
            if (fpGetUseEnterpriseEdition == IntPtr.Zero) {   fpGetUseEnterpriseEdition = GetProc("TIME_GetUseEnterpriseEdition"); delegateGetUseEnterpriseEdition = (typeGetUseEnterpriseEdition)(Marshal.GetDelegateForFunctionPointer(fpGetUseEnterpriseEdition, typeof(typeGetUseEnterpriseEdition)));};
            bool bolUseEnterpriseEditionOnGetUseEnterpriseEdition ;
		    SC(delegateGetUseEnterpriseEdition(obj, out bolUseEnterpriseEditionOnGetUseEnterpriseEdition));
		        return bolUseEnterpriseEditionOnGetUseEnterpriseEdition;
            }
      // interface method SetUseEnterpriseEdition
      public void SetUseEnterpriseEdition(bool newVal) {
            // The setter forwards the flag to TIME_SetUseEnterpriseEdition unchanged.
            if (fpSetUseEnterpriseEdition == IntPtr.Zero) {   fpSetUseEnterpriseEdition = GetProc("TIME_SetUseEnterpriseEdition"); delegateSetUseEnterpriseEdition = (typeSetUseEnterpriseEdition)(Marshal.GetDelegateForFunctionPointer(fpSetUseEnterpriseEdition, typeof(typeSetUseEnterpriseEdition)));};
		    SC(delegateSetUseEnterpriseEdition(obj,newVal));
      }
      // interface method GetVersion
      public string GetVersion() {
            // Binding for the version string export.
            if (fpGetVersion == IntPtr.Zero) {   fpGetVersion = GetProc("TIME_GetVersion"); delegateGetVersion = (typeGetVersion)(Marshal.GetDelegateForFunctionPointer(fpGetVersion, typeof(typeGetVersion)));};
            IntPtr txtBSTROnGetVersion ;
		    // The native call yields a pointer to string data rather than a managed string.
		    SC(delegateGetVersion(obj, out txtBSTROnGetVersion));
            // IXNEBEXDllHelpers.CreateString builds the managed string from that pointer; it is
            // the only place in this class where a string is converted.
            String txtBSTROnGetVersionString = IXNEBEXDllHelpers.CreateString(txtBSTROnGetVersion);
                  return txtBSTROnGetVersionString;
            }
      // interface method GetWidth
      public int GetWidth() {
            // Binding for the pixel width export.
            if (fpGetWidth == IntPtr.Zero) {   fpGetWidth = GetProc("TIME_GetWidth"); delegateGetWidth = (typeGetWidth)(Marshal.GetDelegateForFunctionPointer(fpGetWidth, typeof(typeGetWidth)));};
            int longWidthPixels ;
		    // Width comes back in pixels through the out parameter.
		    SC(delegateGetWidth(obj, out longWidthPixels));
		        return longWidthPixels;
            }
      // interface method GetWidthBytes
      public int GetWidthBytes() {
            // Binding for the width-in-bytes export.
            if (fpGetWidthBytes == IntPtr.Zero) {   fpGetWidthBytes = GetProc("TIME_GetWidthBytes"); delegateGetWidthBytes = (typeGetWidthBytes)(Marshal.GetDelegateForFunctionPointer(fpGetWidthBytes, typeof(typeGetWidthBytes)));};
            int longWidthBytes ;
		    // The byte width is read from native code as is; this method does not derive it from
		    // GetWidth or the bits per pixel.
		    SC(delegateGetWidthBytes(obj, out longWidthBytes));
		        return longWidthBytes;
            }
	/// <summary>
	/// The Description attribute from System.ComponentModel supplies the text shown for this
	/// property in design-time property grids.
	/// </summary>
	[Description("Background color behind the image. This will be visible if you apply stretch, position and keepaspect properties that do not cover all ")]
	public int BackColor {
		get {
			// VerifyDllInitialized runs before the Get call, so a read fails early here rather
			// than inside the export lookup.
			VerifyDllInitialized();
			return GetBackColor();
		}
		set {
			// The setter does not call VerifyDllInitialized; it relies on the Set method's own
			// lazy binding.
			this.SetBackColor(value);
		}
	}

	/// <summary>
	/// The same get/set forwarding shape is used by every read-write property below.
	/// </summary>
	[Description("If you just use pictures that cover all available space  then the background would be unneccessary. Here you can turn it off to improve performance. ")]
	public bool BackColorOn {
		get {
			VerifyDllInitialized();
			return GetBackColorOn();
		}
		set {
			this.SetBackColorOn(value);
		}
	}

	/// <summary>
	/// The blend mode set here is stored natively and read back through GetBlendMode; nothing is
	/// cached in the wrapper.
	/// </summary>
	[Description("some overlay functions apply the blendmode effect. Simply set a different blendmode and use the  OverlayWithBlendmode function to achieve great visual effects. ")]
	public ixnebexBlendmodes BlendMode {
		get {
			VerifyDllInitialized();
			return GetBlendMode();
		}
		set {
			this.SetBlendMode(value);
		}
	}

	/// <summary>
	/// Each read of CacheOn is a fresh native call, so a value written through the setter is only
	/// as current as the native state.
	/// </summary>
	[Description("Returns or sets if caching is enabled. (Default True) Normally it is better to enable the internal image cache. If you repeatedly draw the ")]
	public bool CacheOn {
		get {
			VerifyDllInitialized();
			return GetCacheOn();
		}
		set {
			this.SetCacheOn(value);
		}
	}

	/// <summary>
	/// The enum is forwarded as flags in both directions without masking or validation.
	/// </summary>
	[Description("flags to affect directx rendering ")]
	public ixnebexDirectXRenderType DirectXRenderType {
		get {
			VerifyDllInitialized();
			return GetDirectXRenderType();
		}
		set {
			this.SetDirectXRenderType(value);
		}
	}

	/// <summary>
	/// DPI ties pixel size to physical size: for example, a 300-pixel-wide image at DPI_X 150 is
	/// 300 / 150 = 2 inches wide.
	/// </summary>
	[Description("Returns the horizontal dots per inch. The DPI value defines the real world(paper) size of the image. The %Width:IXNEBEXImageEditLib~IXNEBEXImageEdit~Width% in pixels ")]
	public int DPI_X {
		get {
			VerifyDllInitialized();
			return GetDPI_X();
		}
		set {
			this.SetDPI_X(value);
		}
	}

	/// <summary>
	/// DPI_Y is independent of DPI_X; setting one does not touch the other in this wrapper.
	/// </summary>
	[Description("returns the vertical dots per inch ")]
	public int DPI_Y {
		get {
			VerifyDllInitialized();
			return GetDPI_Y();
		}
		set {
			this.SetDPI_Y(value);
		}
	}

	/// <summary>
	/// DrawMode is passed as the ixnebexDrawMode enum in both directions.
	/// </summary>
	[Description("Enables smooth drawing on the screen. Setting DrawMode to ixnebexDM_Smooth or ixnebexDMSmoothSimple activates the realtime scale to gray and antialias to produce ")]
	public ixnebexDrawMode DrawMode {
		get {
			VerifyDllInitialized();
			return GetDrawMode();
		}
		set {
			this.SetDrawMode(value);
		}
	}

	[Description("Returns or sets if high quality drawing is enabled. (Default True) Of course it depends on your requirements ")]
	public bool DrawQualityHigh {
		get {
			VerifyDllInitialized();
			return GetDrawQualityHigh();
		}
		set {
			this.SetDrawQualityHigh(value);
		}
	}

	/// <summary>
	/// FastThumbHeight and FastThumbWidth are separate native values; setting one does not adjust
	/// the other for aspect.
	/// </summary>
	[Description("returns or sets the width of the thumbs you create  See also: IXNEBEXImageEdit::FastThumbWidth, IXNEBEXImageEdit::FastThumbHeight ")]
	public int FastThumbHeight {
		get {
			VerifyDllInitialized();
			return GetFastThumbHeight();
		}
		set {
			this.SetFastThumbHeight(value);
		}
	}

	[Description("Property to optimize loading processes for thumbs property FastThumbLoading: property to optimize loading processes for thumbs Property to optimize the loading process for thumbs. ")]
	public bool FastThumbLoading {
		get {
			VerifyDllInitialized();
			return GetFastThumbLoading();
		}
		set {
			this.SetFastThumbLoading(value);
		}
	}

	[Description("Define the dimension for the thumbs you'd like to create returns or sets the width of the thumbs you create   ")]
	public int FastThumbWidth {
		get {
			VerifyDllInitialized();
			return GetFastThumbWidth();
		}
		set {
			this.SetFastThumbWidth(value);
		}
	}

	/// <summary>
	/// FrameIndex is an int forwarded without a range check on the managed side.
	/// </summary>
	[Description("Returns or sets the index of the frame to load.  The term frame does not always exactly match what is being loaded.  ")]
	public int FrameIndex {
		get {
			VerifyDllInitialized();
			return GetFrameIndex();
		}
		set {
			this.SetFrameIndex(value);
		}
	}

	/// <summary>
	/// The window handle is passed as a raw IntPtr; the wrapper does not check that it refers to a
	/// live window.
	/// </summary>
	[Description("Returns or sets a window handle. Some API functions require a valid window handle to work properly. If you do not assign a window handle then IXNEBEXImageEdit ")]
	public System.IntPtr HWnd {
		get {
			VerifyDllInitialized();
			return GetHWnd();
		}
		set {
			this.SetHWnd(value);
		}
	}

	[Description("Returns or sets if the picture keeps its proportion when drawing it on the screen. See also: IXNEBEXImageEdit::KeepAspect, IXNEBEXImageEdit::PositionPic ")]
	public bool KeepAspect {
		get {
			VerifyDllInitialized();
			return GetKeepAspect();
		}
		set {
			this.SetKeepAspect(value);
		}
	}

	/// <summary>
	/// ModuleInstance is forwarded as a raw IntPtr in both directions.
	/// </summary>
	[Description("Modul instance handle ")]
	public System.IntPtr ModuleInstance {
		get {
			VerifyDllInitialized();
			return GetModuleInstance();
		}
		set {
			this.SetModuleInstance(value);
		}
	}

	[Description("clipping while drawing costs a lot of time, you can disable it ")]
	public bool NoClipping {
		get {
			VerifyDllInitialized();
			return GetNoClipping();
		}
		set {
			this.SetNoClipping(value);
		}
	}

	/// <summary>
	/// Opacity forwards to SetOpacity and GetOpacity above, so its values pass through with no
	/// managed range check.
	/// </summary>
	[Description("Opacity defines how transparent the layer will be drawn. Opacity ranges from 0 to 100 percent.  Where 0 means invisible and 100 means completely visible. ")]
	public Double Opacity {
		get {
			VerifyDllInitialized();
			return GetOpacity();
		}
		set {
			this.SetOpacity(value);
		}
	}

	/// <summary>
	/// Property form of the auto-detect methods above; the getter adds only the
	/// VerifyDllInitialized check.
	/// </summary>
	[Description("Returns or sets if the file format should be detected using the extension or the file header. True: detect the file format using the file extension ")]
	public bool PictureFormatAutoDetectFast {
		get {
			VerifyDllInitialized();
			return GetPictureFormatAutoDetectFast();
		}
		set {
			this.SetPictureFormatAutoDetectFast(value);
		}
	}

	[Description("Returns or sets the position of the picture when drawing it on the screen. See also: IXNEBEXImageEdit::KeepAspect, IXNEBEXImageEdit::StretchPic ")]
	public ixnebexPosition PositionPic {
		get {
			VerifyDllInitialized();
			return GetPositionPic();
		}
		set {
			this.SetPositionPic(value);
		}
	}

	/// <summary>
	/// Setting ProgressCancel calls SetProgressCancel above; reading it calls GetProgressCancel, so
	/// each access reaches native code.
	/// </summary>
	[Description("property to cancel any pending operation ")]
	public bool ProgressCancel {
		get {
			VerifyDllInitialized();
			return GetProgressCancel();
		}
		set {
			this.SetProgressCancel(value);
		}
	}

	/// <summary>
	/// Forwards to the ProgressLock methods above.
	/// </summary>
	[Description("Returns or sets if progressbar events are enabled. ")]
	public bool ProgressLock {
		get {
			VerifyDllInitialized();
			return GetProgressLock();
		}
		set {
			this.SetProgressLock(value);
		}
	}

	[Description("Returns or sets the stretchmode of the picture when drawing it on the screen. See also: IXNEBEXImageEdit::KeepAspect, IXNEBEXImageEdit::PositionPic ")]
	public ixnebexStretch StretchPic {
		get {
			VerifyDllInitialized();
			return GetStretchPic();
		}
		set {
			this.SetStretchPic(value);
		}
	}

	/// <summary>
	/// The getter returns a newly converted wrapper each time through GetIXNEBEXEncoderFactory, so
	/// comparing two reads by reference may not match.
	/// </summary>
	[Description("assign the IXNEBEXEncoderFactory here. This object will not function correctly without the factory. ")]
	public IXNEBEXEncoderFactory IXNEBEXEncoderFactory {
		get {
			VerifyDllInitialized();
			return GetIXNEBEXEncoderFactory();
		}
		set {
			this.SetIXNEBEXEncoderFactory(value);
		}
	}

	/// <summary>
	/// Uses the utils factory pair above, with the Sp converter on set and the plain converter on
	/// get.
	/// </summary>
	[Description("assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. ")]
	public IXNEBEXUtilsFactory IXNEBEXUtilsFactory {
		get {
			VerifyDllInitialized();
			return GetIXNEBEXUtilsFactory();
		}
		set {
			this.SetIXNEBEXUtilsFactory(value);
		}
	}

	/// <summary>
	/// Forwards the raw int from the transparent-color methods above in both directions.
	/// </summary>
	[Description("returns the RGB color or index to the color palette that acts as the transparency color. When loading gif files you  can retrieve the transparent color here. ")]
	public int TransparentColor {
		get {
			VerifyDllInitialized();
			return GetTransparentColor();
		}
		set {
			this.SetTransparentColor(value);
		}
	}

	/// <summary>
	/// Forwards to the enterprise-edition flag methods above.
	/// </summary>
	[Description("allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX ")]
	public bool UseEnterpriseEdition {
		get {
			VerifyDllInitialized();
			return GetUseEnterpriseEdition();
		}
		set {
			this.SetUseEnterpriseEdition(value);
		}
	}

	/// <summary>
	/// Read-only: only a getter exists, so the advanced processing object cannot be replaced
	/// through this property.
	/// </summary>
	[Description("returns the advanced image processing object. This object provides access to many processor and speed optimized image processing functions. Using ")]
	public IXNEBEX.IXNEBEXAdvancedImgProc AdvancedImgProc {
		get {
			VerifyDllInitialized();
			return GetAdvancedImgProc();
		}
	}

	/// <summary>
	/// Read-only; the enum value is whatever the native code reports for the current image.
	/// </summary>
	[Description("returns the number of bits per pixel. Refer to the ColorFormat section in the docu to find out which bits per pixel values are available. Returns the number of bits per pixel. ")]
	public ixnebexBitsPerPixel BitsPerPixel {
		get {
			VerifyDllInitialized();
			return GetBitsPerPixel();
		}
	}

	/// <summary>
	/// Reports the value produced by the most recent save call, so reading it before any save
	/// returns whatever native code holds at that point.
	/// </summary>
	[Description("Returns the number of bytes written by the SavePictureToFile and SavePictureToMem methods. You will need this ")]
	public int BytesWritten {
		get {
			VerifyDllInitialized();
			return GetBytesWritten();
		}
	}

	[Description("Clipboard support functions ")]
	public IXNEBEX.IXNEBEXImageEditClipboard Clipboard {
		get {
			VerifyDllInitialized();
			return GetClipboard();
		}
	}

	[Description("Class that convert between various units and pixel/world coordinates ")]
	public IXNEBEX.IXNEBEXImageEditCnv Cnv {
		get {
			VerifyDllInitialized();
			return GetCnv();
		}
	}

	[Description("class that calculates a bevel effect virtual ITHBImageEditBevelCpp* GetBevel() = 0; class that provides color manipulation functions ")]
	public IXNEBEX.IXNEBEXImageEditColor Color {
		get {
			VerifyDllInitialized();
			return GetColor();
		}
	}

	[Description("class for directly drawing on the image and for direct pixel access ")]
	public IXNEBEX.IXNEBEXImageEditDraw Draw {
		get {
			VerifyDllInitialized();
			return GetDraw();
		}
	}

	[Description("class for encoding imagedata in different formats this is no replacement for IXNEBEXImageEdit.SavePictureTo... functions. When saving pictures to memory or disk in standard fileformats ")]
	public IXNEBEX.IXNEBEXImageEditEncode Encode {
		get {
			VerifyDllInitialized();
			return GetEncode();
		}
	}

	[Description("class that handles EXIF reading ")]
	public IXNEBEX.IXNEBEXImageEditExif Exif {
		get {
			VerifyDllInitialized();
			return GetExif();
		}
	}

	[Description("class that provides fileformat specific settings ")]
	public IXNEBEX.IXNEBEXImageEditFileFormatSettings FileFormatSettings {
		get {
			VerifyDllInitialized();
			return GetFileFormatSettings();
		}
	}

	/// <summary>
	/// Read-only string property; the string comes from a native call on each read.
	/// </summary>
	[Description("returns the filename from the most recently loaded image ")]
	public string FileName {
		get {
			VerifyDllInitialized();
			return GetFileName();
		}
	}

	[Description("various filter operations ")]
	public IXNEBEX.IXNEBEXImageEditFilter Filter {
		get {
			VerifyDllInitialized();
			return GetFilter();
		}
	}

	/// <summary>
	/// HasPicture is worth checking before relying on Width, Height or ImageMemory, since those
	/// read native state directly.
	/// </summary>
	[Description("Returns True if there is a valid image available. ")]
	public bool HasPicture {
		get {
			VerifyDllInitialized();
			return GetHasPicture();
		}
	}

	[Description("class for High Dynamic Range processing ")]
	public IXNEBEX.IXNEBEXImageEditHDR HDR {
		get {
			VerifyDllInitialized();
			return GetHDR();
		}
	}

	/// <summary>
	/// Read-only height in pixels; there is no setter, so resizing must go through other
	/// operations.
	/// </summary>
	[Description("returns the Height of the image in pixels. Use the Cnv functions to converto to a different format ")]
	public int Height {
		get {
			VerifyDllInitialized();
			return GetHeight();
		}
	}

	[Description("class that handles Histogram manipulation ")]
	public IXNEBEX.IXNEBEXImageEditHistogram Histogram {
		get {
			VerifyDllInitialized();
			return GetHistogram();
		}
	}

	[Description("class that handles ICC Color Profile transformation ")]
	public IXNEBEX.IXNEBEXImageEditICC ICC {
		get {
			VerifyDllInitialized();
			return GetICC();
		}
	}

	/// <summary>
	/// Returns the raw pointer unchanged; the wrapper neither copies nor frees the memory it refers
	/// to.
	/// </summary>
	[Description("Returns the image data. The returned Image data is the address of a global memory block allocated ")]
	public System.IntPtr ImageMemory {
		get {
			VerifyDllInitialized();
			return GetImageMemory();
		}
	}

	/// <summary>
	/// Each read calls GetImageMemoryCopy again, so reading the property twice makes two native
	/// calls, and by its description each call yields a block the caller must free.
	/// </summary>
	[Description("returns a copy of the image data. The return value is a  direct memory pointer to a memory block allocated by GlobalAlloc.- You are responsible to free it again ")]
	public System.IntPtr ImageMemoryCopy {
		get {
			VerifyDllInitialized();
			return GetImageMemoryCopy();
		}
	}

	[Description("class that provides image processing functions ")]
	public IXNEBEX.IXNEBEXImageEditImageProcessing ImageProcessing {
		get {
			VerifyDllInitialized();
			return GetImageProcessing();
		}
	}

	/// <summary>
	/// Read-only access to the name/value pairs; each read calls GetImageProperties again.
	/// </summary>
	[Description("Returns an array of Name - Value pairs containing detailed image properties. Here you get more details about the image.  ")]
	public IXNEBEX.IXNEBEXNameVariantPairs ImageProperties {
		get {
			VerifyDllInitialized();
			return GetImageProperties();
		}
	}

	/// <summary>
	/// Size in bytes as reported natively, returned as an int.
	/// </summary>
	[Description("Returns the image size in bytes. ")]
	public int ImageSizeInBytes {
		get {
			VerifyDllInitialized();
			return GetImageSizeInBytes();
		}
	}

	/// <summary>
	/// These interface properties return other interface views of the same native object, each
	/// fetched through its own Get method on every read.
	/// </summary>
	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEX.IXNEBEXImageEdit InterfaceITHBImageEdit {
		get {
			VerifyDllInitialized();
			return GetInterfaceITHBImageEdit();
		}
	}

	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEX.IXNEBEXImageStandard InterfaceITHBImageStandard {
		get {
			VerifyDllInitialized();
			return GetInterfaceITHBImageStandard();
		}
	}

	/// <summary>
	/// Last of the read-only interface accessors, following the same VerifyDllInitialized-then-Get
	/// pattern as the rest.
	/// </summary>
	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEX.IXNEBEXObject InterfaceITHBObject {
		get {
			VerifyDllInitialized();
			return GetInterfaceITHBObject();
		}
	}

   }

}

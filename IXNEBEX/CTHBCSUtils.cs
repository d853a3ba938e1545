/*
 * Converts between the managed IXNEBEX wrappers and the native library's object pointers.
 * CTHBCSUtils holds kernel32 imports for loading a module, resolving its exports and freeing it, a
 * helper that reads a loaded module's path, and two default-value helpers. Its main body is a long
 * run of converters in both directions. Pointer-to-wrapper methods turn IntPtr.Zero into null and
 * wrap any other pointer in a new object, while wrapper-to-pointer methods turn null into
 * IntPtr.Zero and otherwise return GetPtr. TOITHBView differs: it finds an existing control among
 * the open forms instead of constructing one. IXNEBEXDllHelpers reads native ANSI strings.
 */
namespace IXNEBEX
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// loader functions of the Win32 host and the conversions between the wrapper classes and the
	/// unmanaged object pointers used by all IXNEBEX wrappers
	/// </summary>
	public class CTHBCSUtils
	{
		#region Win32 module functions
		/// <summary>
		/// Because SetLastError is set, a failed call (result 0) leaves its error code readable
		/// through Marshal.GetLastWin32Error. The module handle comes back as an int.
		/// </summary>
		[DllImport("kernel32", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern int LoadLibrary(string lpFileName);

		/// <summary>
		/// The export name is passed as an ANSI string. A result of 0 means the module has no such
		/// export.
		/// </summary>
		[DllImport("kernel32", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern int GetProcAddress(int hModule, string lpProcName);

		/// <summary>
		/// This is the same Win32 function as the int overload; only the handle and result types
		/// differ, so callers pick the overload that matches how they hold the handle.
		/// </summary>
		[DllImport("kernel32", CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

		/// <summary>
		/// Returns false on failure and keeps the error code for GetLastWin32Error.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		public static extern bool FreeLibrary(int hModule);

		[DllImport("kernel32", SetLastError=true)]
		public static extern bool FreeLibrary(IntPtr hModule);

		/// <summary>
		/// With CharSet.Ansi and no ExactSpelling, the runtime binds to the ANSI export, which
		/// writes single-byte characters into the byte array.
		/// </summary>
		[DllImport("kernel32", EntryPoint="GetModuleFileName", CharSet=CharSet.Ansi, SetLastError=true)]
		private static extern int GetModuleFileNameA(IntPtr hModule, byte[] lpFilename, int nSize);

		/// <summary>
		/// full path of a loaded module
		/// </summary>
		public static string GetModuleFileName(IntPtr hModule)
		{
			// Win32 cuts paths longer than this 1024-byte buffer to fit; no error is raised here.
			byte[] buf = new byte[1024];
			// n is the number of characters written, not counting the terminating zero. It is 0 on
			// failure, for example with an unknown handle.
			int n = GetModuleFileNameA(hModule, buf, buf.Length);
			// Only the first n bytes are decoded, so the terminator and the unused rest of the
			// buffer never reach the string. When n is 0 the result is an empty string, not null.
			return System.Text.Encoding.Default.GetString(buf, 0, n);
		}
		#endregion

		#region default values
		/// <summary>
		/// The body is empty because the void case of the GetDefaultValue_ helpers has no value to
		/// give back.
		/// </summary>
		public static void GetDefaultValue_void()
		{
		}

		public static bool GetDefaultValue_bool()
		{
			return false;
		}
		#endregion

		#region conversions
		/// <summary>
		/// Every pointer-to-wrapper converter below except TOITHBView follows this pattern:
		/// IntPtr.Zero becomes null and any other value gets a new wrapper. Two calls with the same
		/// pointer therefore return two separate objects.
		/// </summary>
		public static IXNEBEXPoint CPointToIXNEBEXPoint(IntPtr p)
		{
			// The pointer is wrapped as given; which wrapper type it becomes depends only on which
			// method is called.
			return p == IntPtr.Zero ? null : new IXNEBEXPoint(p);
		}

		public static IXNEBEXPointd CPointdToIXNEBEXPointd(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPointd(p);
		}

		public static IXNEBEXPointf CPointfToIXNEBEXPointf(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPointf(p);
		}

		public static IXNEBEXRect CRectToIXNEBEXRect(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXRect(p);
		}

		public static IXNEBEXRectd CRectdToIXNEBEXRectd(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXRectd(p);
		}

		public static IXNEBEXSize CSizeToIXNEBEXSize(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXSize(p);
		}

		public static IXNEBEXSized CSizedToIXNEBEXSized(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXSized(p);
		}

		/// <summary>
		/// For example, Coord3DToIXNEBEXCoord3D(IntPtr.Zero) returns null, while any non-zero
		/// address yields a new IXNEBEXCoord3D bound to that address.
		/// </summary>
		public static IXNEBEXCoord3D Coord3DToIXNEBEXCoord3D(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXCoord3D(p);
		}

		/// <summary>
		/// Coord3D and Coords3D have separate converters and separate wrapper types.
		/// </summary>
		public static IXNEBEXCoords3D Coords3DToIXNEBEXCoords3D(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXCoords3D(p);
		}

		/// <summary>
		/// The wrapper-to-pointer converters share this pattern. Null gives IntPtr.Zero, so an
		/// absent object reaches native code as a zero pointer; otherwise the wrapper's own pointer
		/// is returned.
		/// </summary>
		public static IntPtr IXNEBEXCoord3DToCoord3D(IXNEBEXCoord3D o)
		{
			// No native object is created here; the result is the pointer the wrapper already
			// holds.
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXCoords3DToCoords3D(IXNEBEXCoords3D o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXPointToCPoint(IXNEBEXPoint o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXPointdToCPointd(IXNEBEXPointd o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXPointfToCPointf(IXNEBEXPointf o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXRectToCRect(IXNEBEXRect o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXRectdToCRectd(IXNEBEXRectd o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXRectfToCRectf(IXNEBEXRectf o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXSizeToCSize(IXNEBEXSize o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr IXNEBEXSizedToCSized(IXNEBEXSized o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		/// <summary>
		/// The THBAIP wrappers follow the same zero-to-null rule as the IXNEBEX ones.
		/// </summary>
		public static THBAIPArithmetic TOITHBAIPArithmetic(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPArithmetic(p);
		}

		public static THBAIPColorConversion TOITHBAIPColorConversion(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPColorConversion(p);
		}

		public static THBAIPFilter TOITHBAIPFilter(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPFilter(p);
		}

		public static THBAIPImageProcessing TOITHBAIPImageProcessing(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPImageProcessing(p);
		}

		public static THBAIPLogic TOITHBAIPLogic(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPLogic(p);
		}

		public static THBAIPThresholding TOITHBAIPThresholding(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPThresholding(p);
		}

		public static THBAIPTransformation TOITHBAIPTransformation(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBAIPTransformation(p);
		}

		public static IXNEBEXAdvancedImgProc TOITHBAdvancedImgProc(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXAdvancedImgProc(p);
		}

		/// <summary>
		/// The reverse converters carry a Sp or Cpp suffix. Either way the body is the same
		/// null-to-IntPtr.Zero check.
		/// </summary>
		public static IntPtr TOITHBAdvancedImgProcSp(IXNEBEXAdvancedImgProc o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		/// <summary>
		/// Forward and reverse converters come in pairs, such as TOITHBBackground and
		/// TOITHBBackgroundCpp. A round trip of a non-null wrapper gives back the same pointer but
		/// a new wrapper object.
		/// </summary>
		public static IXNEBEXBackground TOITHBBackground(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXBackground(p);
		}

		public static IntPtr TOITHBBackgroundCpp(IXNEBEXBackground o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXBorder TOITHBBorder(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXBorder(p);
		}

		public static IntPtr TOITHBBorderCpp(IXNEBEXBorder o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXBrushGeometryStyle TOITHBBrushGeometryStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXBrushGeometryStyle(p);
		}

		public static IntPtr TOITHBBrushGeometryStyleSp(IXNEBEXBrushGeometryStyle o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXButton TOITHBButton(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXButton(p);
		}

		public static IXNEBEXButtonList TOITHBButtonList(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXButtonList(p);
		}

		public static IntPtr TOITHBButtonSp(IXNEBEXButton o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXCast TOITHBCast(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXCast(p);
		}

		/// <summary>
		/// This class converts this type in one direction only; null becomes IntPtr.Zero, as with
		/// the other reverse converters.
		/// </summary>
		public static IntPtr TOITHBClipRegionHierarchySp(IXNEBEXClipRegionHierarchy o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXControl TOITHBControl(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXControl(p);
		}

		public static IntPtr TOITHBControlSp(IXNEBEXControl o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXControlsFactory TOITHBControlsFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXControlsFactory(p);
		}

		public static IntPtr TOITHBControlsFactorySp(IXNEBEXControlsFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr TOITHBDeviceContextSp(IXNEBEXDeviceContext o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXDirectXBatch TOITHBDirectXBatch(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXDirectXBatch(p);
		}

		public static IXNEBEXDirectXBatchData TOITHBDirectXBatchData(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXDirectXBatchData(p);
		}

		public static IntPtr TOITHBDirectXBatchDataSp(IXNEBEXDirectXBatchData o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXDirectXSession TOITHBDirectXSession(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXDirectXSession(p);
		}

		public static IntPtr TOITHBDirectXSessionSp(IXNEBEXDirectXSession o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXEncoderFactory TOITHBEncoderFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXEncoderFactory(p);
		}

		public static IntPtr TOITHBEncoderFactorySp(IXNEBEXEncoderFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXFont TOITHBFont(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXFont(p);
		}

		public static IXNEBEXFontGeometryStyle TOITHBFontGeometryStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXFontGeometryStyle(p);
		}

		public static IntPtr TOITHBFontGeometryStyleSp(IXNEBEXFontGeometryStyle o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr TOITHBFontSp(IXNEBEXFont o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXGeoCache TOITHBGeoCache(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeoCache(p);
		}

		public static IXNEBEXGeoImageFactory TOITHBGeoImageFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeoImageFactory(p);
		}

		public static IntPtr TOITHBGeoImageFactorySp(IXNEBEXGeoImageFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXGeoVector TOITHBGeoVector(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeoVector(p);
		}

		public static IXNEBEXGeoVectorFactory TOITHBGeoVectorFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeoVectorFactory(p);
		}

		public static IntPtr TOITHBGeoVectorFactorySp(IXNEBEXGeoVectorFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		/// <summary>
		/// Each call allocates a wrapper, so converting many geometry pointers in a loop creates
		/// one wrapper per pointer.
		/// </summary>
		public static IXNEBEXGeometry TOITHBGeometry(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeometry(p);
		}

		public static IXNEBEXGeometryAdder TOITHBGeometryAdder(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeometryAdder(p);
		}

		public static IXNEBEXGeometryList TOITHBGeometryList(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeometryList(p);
		}

		public static IntPtr TOITHBGeometryListSp(IXNEBEXGeometryList o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		/// <summary>
		/// Returns the pointer the geometry wrapper holds; the native geometry is neither copied
		/// nor released.
		/// </summary>
		public static IntPtr TOITHBGeometrySp(IXNEBEXGeometry o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXGeometryStyle TOITHBGeometryStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeometryStyle(p);
		}

		public static IntPtr TOITHBGeometryStyleSp(IXNEBEXGeometryStyle o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXGeometryStyles TOITHBGeometryStyles(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXGeometryStyles(p);
		}

		public static IXNEBEXImageDXDrawer TOITHBImageDXDrawer(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageDXDrawer(p);
		}

		public static IXNEBEXImageEdit TOITHBImageEdit(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEdit(p);
		}

		public static IXNEBEXImageEditClipboard TOITHBImageEditClipboard(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditClipboard(p);
		}

		public static IXNEBEXImageEditCnv TOITHBImageEditCnv(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditCnv(p);
		}

		public static IXNEBEXImageEditColor TOITHBImageEditColor(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditColor(p);
		}

		public static IXNEBEXImageEditDX TOITHBImageEditDX(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditDX(p);
		}

		public static IntPtr TOITHBImageEditDXSp(IXNEBEXImageEditDX o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXImageEditDraw TOITHBImageEditDraw(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditDraw(p);
		}

		public static IXNEBEXImageEditEncode TOITHBImageEditEncode(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditEncode(p);
		}

		public static IXNEBEXImageEditExif TOITHBImageEditExif(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditExif(p);
		}

		public static IXNEBEXImageEditFileFormatSettings TOITHBImageEditFileFormatSettings(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditFileFormatSettings(p);
		}

		public static IXNEBEXImageEditFilter TOITHBImageEditFilter(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditFilter(p);
		}

		public static IXNEBEXImageEditHDR TOITHBImageEditHDR(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditHDR(p);
		}

		public static IXNEBEXImageEditHistogram TOITHBImageEditHistogram(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditHistogram(p);
		}

		public static IXNEBEXImageEditICC TOITHBImageEditICC(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditICC(p);
		}

		public static IXNEBEXImageEditImageProcessing TOITHBImageEditImageProcessing(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditImageProcessing(p);
		}

		public static IXNEBEXImageEditMask TOITHBImageEditMask(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditMask(p);
		}

		public static IXNEBEXImageEditPalette TOITHBImageEditPalette(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditPalette(p);
		}

		public static IXNEBEXImageEditShadow TOITHBImageEditShadow(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageEditShadow(p);
		}

		public static IntPtr TOITHBImageEditSp(IXNEBEXImageEdit o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXImageFactory TOITHBImageFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageFactory(p);
		}

		public static IntPtr TOITHBImageFactorySp(IXNEBEXImageFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXImageList TOITHBImageList(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageList(p);
		}

		public static IXNEBEXImageListDX TOITHBImageListDX(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageListDX(p);
		}

		public static IXNEBEXImageListDXFixedSize TOITHBImageListDXFixedSize(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageListDXFixedSize(p);
		}

		public static IntPtr TOITHBImageListDXSp(IXNEBEXImageListDX o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr TOITHBImageListSp(IXNEBEXImageList o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXImageStandard TOITHBImageStandard(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXImageStandard(p);
		}

		public static IntPtr TOITHBImageStandardSp(IXNEBEXImageStandard o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXJob TOITHBJob(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXJob(p);
		}

		public static IXNEBEXJobQueue TOITHBJobQueue(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXJobQueue(p);
		}

		public static IntPtr TOITHBJobQueueSp(IXNEBEXJobQueue o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IntPtr TOITHBJobSp(IXNEBEXJob o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXLabel TOITHBLabel(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXLabel(p);
		}

		public static IXNEBEXLayer TOITHBLayer(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXLayer(p);
		}

		public static IntPtr TOITHBLayerSp(IXNEBEXLayer o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXMagnificationWindow TOITHBMagnificationWindow(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXMagnificationWindow(p);
		}

		public static IXNEBEXMultiGeometryStyle TOITHBMultiGeometryStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXMultiGeometryStyle(p);
		}

		public static IXNEBEXMultiSelectionWindow TOITHBMultiSelectionWindow(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXMultiSelectionWindow(p);
		}

		public static IXNEBEXNameVariantPairs TOITHBNameVariantPairs(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXNameVariantPairs(p);
		}

		public static IXNEBEXObject TOITHBObject(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXObject(p);
		}

		public static THBPSDLayers TOITHBPSDLayers(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new THBPSDLayers(p);
		}

		public static IXNEBEXPanel TOITHBPanel(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPanel(p);
		}

		public static IXNEBEXPdfDocumentInfo TOITHBPdfDocumentInfo(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPdfDocumentInfo(p);
		}

		public static IXNEBEXPdfDocumentPageWriter TOITHBPdfDocumentPageWriter(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPdfDocumentPageWriter(p);
		}

		public static IXNEBEXPdfPage TOITHBPdfPage(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPdfPage(p);
		}

		public static IntPtr TOITHBPdfPageSp(IXNEBEXPdfPage o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXPenGeometryStyle TOITHBPenGeometryStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPenGeometryStyle(p);
		}

		public static IntPtr TOITHBPenGeometryStyleSp(IXNEBEXPenGeometryStyle o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXPicture TOITHBPicture(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPicture(p);
		}

		public static IXNEBEXPreviewScrollWindow TOITHBPreviewScrollWindow(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXPreviewScrollWindow(p);
		}

		public static IXNEBEXProgressBar TOITHBProgressBar(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXProgressBar(p);
		}

		public static IXNEBEXRegion TOITHBRegion(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXRegion(p);
		}

		public static IXNEBEXScrollZoom TOITHBScrollZoom(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXScrollZoom(p);
		}

		public static IntPtr TOITHBScrollZoomCpp(IXNEBEXScrollZoom o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXScrollbar TOITHBScrollbar(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXScrollbar(p);
		}

		/// <summary>
		/// Behaves like CSizedToIXNEBEXSized: it uses the same zero check and builds the same
		/// wrapper type.
		/// </summary>
		public static IXNEBEXSized TOITHBSized(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXSized(p);
		}

		/// <summary>
		/// Behaves like IXNEBEXSizedToCSized.
		/// </summary>
		public static IntPtr TOITHBSizedSp(IXNEBEXSized o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXSystemButton TOITHBSystemButton(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXSystemButton(p);
		}

		public static IntPtr TOITHBThumbSp(IXNEBEXThumb o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXUtilsFactory TOITHBUtilsFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXUtilsFactory(p);
		}

		public static IntPtr TOITHBUtilsFactorySp(IXNEBEXUtilsFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXVector TOITHBVector(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXVector(p);
		}

		public static IXNEBEXVectorFactory TOITHBVectorFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXVectorFactory(p);
		}

		public static IntPtr TOITHBVectorFactorySp(IXNEBEXVectorFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXVectorLayerThreadStuff TOITHBVectorLayerThreadStuff(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXVectorLayerThreadStuff(p);
		}

		public static IntPtr TOITHBVectorSp(IXNEBEXVector o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		/// <summary>
		/// a view is a window: the pointer is mapped back to the live control instead of creating a new one
		/// </summary>
		public static IXNEBEXView TOITHBView(IntPtr p)
		{
			// A zero pointer returns null before any form is searched.
			if (p == IntPtr.Zero) return null;
			// Only controls inside forms listed in Application.OpenForms are searched. A view that
			// is not on an open form is not found, and the result is null.
			foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
			{
				IXNEBEXView v = FindView(f, p);
				// The first match in form order wins, and later forms are not searched.
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>
		/// Searches one control tree depth-first, testing the control before its children and the
		/// children in Controls order. For form → panel → view it tests the form, then the panel,
		/// then the view.
		/// </summary>
		private static IXNEBEXView FindView(System.Windows.Forms.Control ctrl, IntPtr p)
		{
			IXNEBEXView v = ctrl as IXNEBEXView;
			// A control matches only if it is an IXNEBEXView whose GetPtr equals p. Other controls
			// are not matched, but their children are still searched.
			if (v != null && v.GetPtr() == p) return v;
			foreach (System.Windows.Forms.Control c in ctrl.Controls)
			{
				v = FindView(c, p);
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>
		/// The view-part converters that follow build new wrappers as usual; only TOITHBView looks
		/// up an existing control.
		/// </summary>
		public static IXNEBEXViewCnv TOITHBViewCnv(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewCnv(p);
		}

		public static IXNEBEXViewCommands TOITHBViewCommands(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewCommands(p);
		}

		public static IXNEBEXViewDynamicDrawing TOITHBViewDynamicDrawing(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewDynamicDrawing(p);
		}

		public static IXNEBEXViewFactory TOITHBViewFactory(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewFactory(p);
		}

		public static IntPtr TOITHBViewFactorySp(IXNEBEXViewFactory o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXViewGeometryStyles TOITHBViewGeometryStyles(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewGeometryStyles(p);
		}

		public static IXNEBEXViewHighlighted TOITHBViewHighlighted(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewHighlighted(p);
		}

		/// <summary>
		/// The form hands an IXNEBEXViewLayer to the view's layer list. This converter builds a new
		/// wrapper for such a pointer on every call.
		/// </summary>
		public static IXNEBEXViewLayer TOITHBViewLayer(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewLayer(p);
		}

		public static IntPtr TOITHBViewLayerSp(IXNEBEXViewLayer o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXViewLayers TOITHBViewLayers(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewLayers(p);
		}

		public static IXNEBEXViewPageNavigation TOITHBViewPageNavigation(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewPageNavigation(p);
		}

		public static IXNEBEXViewPopupMenu TOITHBViewPopupMenu(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewPopupMenu(p);
		}

		public static IXNEBEXViewScroll TOITHBViewScroll(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewScroll(p);
		}

		public static IXNEBEXViewSelected TOITHBViewSelected(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewSelected(p);
		}

		public static IXNEBEXViewSnap TOITHBViewSnap(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewSnap(p);
		}

		/// <summary>
		/// The reverse view converter needs no search, because the control returns its own pointer
		/// through GetPtr.
		/// </summary>
		public static IntPtr TOITHBViewSp(IXNEBEXView o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		public static IXNEBEXViewStyle TOITHBViewStyle(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewStyle(p);
		}

		public static IXNEBEXViewUserInterface TOITHBViewUserInterface(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewUserInterface(p);
		}

		public static IXNEBEXViewZoom TOITHBViewZoom(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXViewZoom(p);
		}

		public static IXNEBEXWebRequest TOITHBWebRequest(IntPtr p)
		{
			return p == IntPtr.Zero ? null : new IXNEBEXWebRequest(p);
		}

		/// <summary>
		/// Like the other reverse converters, it only returns a pointer and neither creates nor
		/// releases the native object.
		/// </summary>
		public static IntPtr TOITHBWebRequestSp(IXNEBEXWebRequest o)
		{
			return o == null ? IntPtr.Zero : o.GetPtr();
		}

		#endregion
	}

	/// <summary>
	/// helpers for data handed out by the dlls
	/// </summary>
	public class IXNEBEXDllHelpers
	{
		/// <summary>
		/// the ANSI string at the given address, null for a null pointer
		/// </summary>
		public static string CreateString(IntPtr p)
		{
			// Marshal.PtrToStringAnsi reads bytes up to the first zero and decodes them as ANSI.
			// IntPtr.Zero gives null rather than an empty string, so callers can tell the two
			// apart.
			return p == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(p);
		}
	}
}

/*
 * Defines the numeric option codes that the rest of the IXNEBEX library passes around for image
 * formats, drawing, filtering, geometry editing, network transfer and scanner acquisition. None of
 * the types hold state or behavior. Each value is a plain int, and that number, not the name, is
 * what gets compared, stored or handed on. Most enums number their members from zero in
 * declaration order, so inserting a member shifts every later value. Others use distinct bits that
 * are meant to be OR-ed together and read back with masks, and several reuse one number under two
 * names, which makes name lookups on those values ambiguous.
 */
namespace IXNEBEX
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Values run 0 to 3 by position, so ixnebexHalftoneNone is also what a zero-initialized field
    /// of this type holds.
    /// </summary>
    public enum ixnebexHalftone
    {
        ixnebexHalftoneNone,
        ixnebexHalftoneOrdered,
        ixnebexHalftoneErrorDiffusionFast,
        ixnebexHalftoneErrorDiffusionSlow
    }

    /// <summary>
    /// ixnebexEdgeNone takes 0, the default of an unset field, and the four edge styles follow as 1
    /// to 4.
    /// </summary>
    public enum ixnebexEdge
    {
        ixnebexEdgeNone,
        ixnebexEdgeBumb,
        ixnebexEdgeEtched,
        ixnebexEdgeRaised,
        ixnebexEdgeSunken
    }

    /// <summary>
    /// Members run 0 to 4 and carry the thbit prefix rather than the enum's own name;
    /// thbitUndefined is 0.
    /// </summary>
    public enum ixnebexIptcType
    {
        thbitUndefined,
        thbitString,
        thbitDate,
        thbitTime,
        thbitShort
    }

    /// <summary>
    /// Values run 0 through 9 by position, with thbetComment last at 9, so appending after it
    /// leaves every existing number unchanged.
    /// </summary>
    public enum ixnebexExifType
    {
        thbetUndefined,
        thbetByte,
        thbetAscii,
        thbetShort,
        thbetLong,
        thbetRational,
        thbetSShort,
        thbetSLong,
        thbetSRational,
        thbetComment
    }

    /// <summary>
    /// thbhpNone is 0 and the two provider members follow as 1 and 2.
    /// </summary>
    public enum ixnebexHardwareProvider
    {
        thbhpNone,
        thbhpDirectX81,
        thbhpDirectX90c
    }

    /// <summary>
    /// The two filters are 0 and 1, while J2WaveUndefined is pinned at 99, so a member added after
    /// J2Wave_9_7 would take 2 without colliding with it.
    /// </summary>
    public enum ixnebexJpeg2000WaveletFilter
    {
        J2Wave_5_3,
        J2Wave_9_7,
        J2WaveUndefined = 99
    }

    /// <summary>
    /// J2Codestream is 0, the value of an unset field of this type.
    /// </summary>
    public enum ixnebexJpeg2000FileFormat
    {
        J2Codestream,
        J2Standard,
        J2Part2
    }

    /// <summary>
    /// Five progression orders numbered 0 to 4; each name is a different ordering of the letters L,
    /// R, C and P.
    /// </summary>
    public enum ixnebexJpeg2000Progression
    {
        J2Prog_LRCP,
        J2Prog_RLCP,
        J2Prog_RPCL,
        J2Prog_PCRL,
        J2Prog_CPRL
    }

    /// <summary>
    /// J2Qual_PSNR is 0 and the three visual members follow as 1 to 3.
    /// </summary>
    public enum ixnebexJpeg2000QualityStyle
    {
        J2Qual_PSNR,
        J2Qual_VisualSmall,
        J2Qual_VisualMedium,
        J2Qual_VisualLarge
    }

    /// <summary>
    /// Values are explicit and not consecutive: HTTP is 0 while the two SOCKS members are 4 and 5,
    /// so an int such as 1, 2 or 3 cast to this type names no member, and Enum.IsDefined reports
    /// false for it.
    /// </summary>
    public enum ixnebexProxyType
    {
        thbptHTTP = 0,
        thbptSocks4 = 4,
        thbptSocks5 = 5
    }

    /// <summary>
    /// ixnebexRTNone is 0 and the seven shapes follow as 1 to 7; these are counted values, not
    /// bits, so unlike ixnebexGeometryType they cannot be OR-ed into a set.
    /// </summary>
    public enum ixnebexRegionType
    {
        ixnebexRTNone,
        ixnebexRTPoint,
        ixnebexRTLine,
        ixnebexRTLineString,
        ixnebexRTRectangle,
        ixnebexRTPolygon,
        ixnebexRTEllipse,
        ixnebexRTCircle
    }

    /// <summary>
    /// Numbering starts at 1, so 0, the default of an unset field, names no filter; the 27 filters
    /// then run consecutively up to ixnebexFltHipass5x5 at 27, for example ixnebexFltMedian3x3 at
    /// 8.
    /// </summary>
    public enum ixnebexFilterFunctions : int
    {
        ixnebexFltMinimum3x3 = 1,
        ixnebexFltMinimum5x5,
        ixnebexFltMaximum3x3,
        ixnebexFltMaximum5x5,
        ixnebexFltBlur3x3,
        ixnebexFltBlur5x5,
        ixnebexFltSharpen,
        ixnebexFltMedian3x3,
        ixnebexFltMedian5x5,
        ixnebexFltMedianHoriz3x1,
        ixnebexFltMedianHoriz5x1,
        ixnebexFltMedianVert1x3,
        ixnebexFltMedianVert1x5,
        ixnebexFltPrewittHorz,
        ixnebexFltPrewittVert,
        ixnebexFltSobelHorz,
        ixnebexFltSobelVert,
        ixnebexFltRobertsHorz,
        ixnebexFltRobertsVert,
        ixnebexFltLaplace3x3,
        ixnebexFltLaplace5x5,
        ixnebexFltGauss3x3,
        ixnebexFltGauss5x5,
        ixnebexFltLowpass3x3,
        ixnebexFltLowpass5x5,
        ixnebexFltHipass3x3,
        ixnebexFltHipass5x5
    }

    /// <summary>
    /// ixnebexIntNormal is 0 and the rest follow as 1 to 5.
    /// </summary>
    public enum ixnebexInterpolation
    {
        ixnebexIntNormal,
        ixnebexIntLinear,
        ixnebexIntCubic,
        ixnebexIntNearestNeighbour,
        ixnebexIntSuperSampling,
        ixnebexIntSmoothEdge
    }

    /// <summary>
    /// ixnebexDitherNone is 0, with ordered at 1 and FS at 2.
    /// </summary>
    public enum ixnebexDither
    {
        ixnebexDitherNone,
        ixnebexDitherOrdered,
        ixnebexDitherFS
    }

    /// <summary>
    /// thbdpGDI starts at 1 and thbdpGDIPlus follows as 2, so the default value 0 of an unset field
    /// matches neither provider.
    /// </summary>
    public enum ixnebexDrawingProvider
    {
        thbdpGDI = 1,
        thbdpGDIPlus
    }

    /// <summary>
    /// ixnebexDM_Default is 0 and the other six modes count up to ixnebexDM_TransparentMask at 6.
    /// </summary>
    public enum ixnebexDrawMode
    {
        ixnebexDM_Default,
        ixnebexDM_Smooth,
        ixnebexDM_Owner,
        ixnebexDM_SmoothEx,
        ixnebexDM_SmoothSimple,
        ixnebexDM_TransparentColor,
        ixnebexDM_TransparentMask
    }

    /// <summary>
    /// Values 0 to 2 with ixnebexGradientNone as the zero default.
    /// </summary>
    public enum ixnebexGradient
    {
        ixnebexGradientNone,
        ixnebexGradientSimple,
        ixnebexGradientExtended
    }

    /// <summary>
    /// Horizontal is 0 and Vertical is 1, thbgmNone is pinned at 100, and the diagonal and later
    /// modes carry explicit values 2 to 6 so they keep their low numbers despite being declared
    /// after None.
    /// </summary>
    public enum ixnebexGradientMode
    {
        thbgmHorizontal,
        thbgmVertical,
        thbgmNone = 100,
        /// <summary>
        /// The explicit 2 matters: without it this member would follow thbgmNone and become 101,
        /// and the three after it would become 102 to 104.
        /// </summary>
        thbgmForwardDiagonal = 2,
        thbgmBackwardDiagonal = 3,
        thbgmBarrelHorizontal = 4,
        thbgm2WayVertical = 5,
        thbgm2WayHorizontalCenter = 6
    }

    /// <summary>
    /// The first 53 members count from 0 to 52 in the same order and numbering as
    /// System.Drawing.Drawing2D.HatchStyle, from Horizontal through SolidDiamond, so a hatch value
    /// keeps its pattern when cast between the two enums.
    /// </summary>
    public enum ixnebexFillStyle : int
    {
        ixnebexFS_HORIZONTAL,
        ixnebexFS_VERTICAL,
        ixnebexFS_FDIAGONAL,
        ixnebexFS_BDIAGONAL,
        ixnebexFS_CROSS,
        ixnebexFS_DIAGCROSS,
        ixnebexFS_05Percent,
        ixnebexFS_10Percent,
        ixnebexFS_20Percent,
        ixnebexFS_25Percent,
        ixnebexFS_30Percent,
        ixnebexFS_40Percent,
        ixnebexFS_50Percent,
        ixnebexFS_60Percent,
        ixnebexFS_70Percent,
        ixnebexFS_75Percent,
        ixnebexFS_80Percent,
        ixnebexFS_90Percent,
        ixnebexFS_LightDownwardDiagonal,
        ixnebexFS_LightUpwardDiagonal,
        ixnebexFS_DarkDownwardDiagonal,
        ixnebexFS_DarkUpwardDiagonal,
        ixnebexFS_WideDownwardDiagonal,
        ixnebexFS_WideUpwardDiagonal,
        ixnebexFS_LightVertical,
        ixnebexFS_LightHorizontal,
        ixnebexFS_NarrowVertical,
        ixnebexFS_NarrowHorizontal,
        ixnebexFS_DarkVertical,
        ixnebexFS_DarkHorizontal,
        ixnebexFS_DashedDownwardDiagonal,
        ixnebexFS_DashedUpwardDiagonal,
        ixnebexFS_DashedHorizontal,
        ixnebexFS_DashedVertical,
        ixnebexFS_SmallConfetti,
        ixnebexFS_LargeConfetti,
        ixnebexFS_ZigZag,
        ixnebexFS_Wave,
        ixnebexFS_DiagonalBrick,
        ixnebexFS_HorizontalBrick,
        ixnebexFS_Weave,
        ixnebexFS_Plaid,
        ixnebexFS_Divot,
        ixnebexFS_DottedGrid,
        ixnebexFS_DottedDiamond,
        ixnebexFS_Shingle,
        ixnebexFS_Trellis,
        ixnebexFS_Sphere,
        ixnebexFS_SmallGrid,
        ixnebexFS_SmallCheckerBoard,
        ixnebexFS_LargeCheckerBoard,
        ixnebexFS_OutlinedDiamond,
        ixnebexFS_SolidDiamond,

        /// <summary>
        /// The non-hatch fill kinds sit at 100 to 103, above the hatch range 0 to 52, so a test
        /// such as value &lt; 100 separates hatch patterns from the none, solid, gradient and alpha
        /// cases.
        /// </summary>
        ixnebexFS_None = 100,
        ixnebexFS_SOLID = 101,
        ixnebexFS_LinearGradient = 102,
        ixnebexFS_Alpha = 103,

        /// <summary>
        /// These three names reuse the hatch numbers 2, 3 and 5. Because two names share each of
        /// those values, ToString on such a value returns one of the pair, and a switch cannot list
        /// both names as separate case labels.
        /// </summary>
        ixnebexFS_ForwardDiagonal = ixnebexFS_FDIAGONAL,
        ixnebexFS_BackwardDiagonal = ixnebexFS_BDIAGONAL,
        ixnebexFS_DiagonalCross = ixnebexFS_DIAGCROSS
    }

    /// <summary>
    /// Modes start at 1: transparent 1, opaque 2, translucent 3, so 0 matches no mode. The trailing
    /// comma after the last member is legal C#.
    /// </summary>
    public enum ixnebexFillBkMode : int
    {
        ixnebexFM_TRANSPARENT = 1,
        ixnebexFM_OPAQUE,
        ixnebexFM_TRANSLUCENT,
    }

    /// <summary>
    /// The values pack four fields into one int, and each field is read by AND-ing with its mask.
    /// The line style sits in the low nibble (0xF), the end cap in 0xF00, the join in 0xF000 and
    /// the pen type in 0xF0000, with the same numbering as the Win32 PS_ pen constants. For example
    /// DASH | ENDCAP_FLAT | JOIN_BEVEL | GEOMETRIC gives 0x1 | 0x200 | 0x1000 | 0x10000 = 0x11201,
    /// and 0x11201 &amp; ENDCAP_MASK yields 0x200.
    /// </summary>
    public enum ixnebexPenStyle : int
    {
        ixnebexPS_SOLID = 0,
        ixnebexPS_DASH = 1,
        ixnebexPS_DOT = 2,
        ixnebexPS_DASHDOT = 3,
        ixnebexPS_DASHDOTDOT = 4,
        ixnebexPS_NULL = 5,
        ixnebexPS_INSIDEFRAME = 6,
        ixnebexPS_USERSTYLE = 7,
        ixnebexPS_ALTERNATE = 8,
        ixnebexPS_STYLE_MASK = 0x0000000F,

        /// <summary>
        /// ENDCAP_ROUND, JOIN_ROUND and COSMETIC are all 0, like SOLID, so they are the defaults of
        /// their fields. They show up as a masked field equal to 0, not as a set bit.
        /// </summary>
        ixnebexPS_ENDCAP_ROUND = 0x00000000,
        ixnebexPS_ENDCAP_SQUARE = 0x00000100,
        ixnebexPS_ENDCAP_FLAT = 0x00000200,
        ixnebexPS_ENDCAP_MASK = 0x00000F00,

        ixnebexPS_JOIN_ROUND = 0x00000000,
        ixnebexPS_JOIN_BEVEL = 0x00001000,
        ixnebexPS_JOIN_MITER = 0x00002000,
        ixnebexPS_JOIN_MASK = 0x0000F000,

        ixnebexPS_COSMETIC = 0x00000000,
        ixnebexPS_GEOMETRIC = 0x00010000,
        ixnebexPS_TYPE_MASK = 0x000F0000
    }

    /// <summary>
    /// Values 0 to 2 with no compression at 0.
    /// </summary>
    public enum ixnebexGIFCompression
    {
        ixnebexGIFComp_None,
        ixnebexGIFComp_LZW,
        ixnebexGIFComp_RLE
    }

    /// <summary>
    /// The coders are 10 and 20 rather than positions, so 0, the default of an unset field, selects
    /// neither.
    /// </summary>
    public enum ixnebexJbig2BitmapCoder
    {
        ixnebexJbig2CoderFast = 10,
        ixnebexJbig2CoderArithmetic = 20
    }

    /// <summary>
    /// Export formats are 10, 20 and 100; the gaps leave every other number undefined for this
    /// type.
    /// </summary>
    public enum ixnebexJbig2ExportFormat
    {
        ixnebexJbig2ExpJB2 = 10,
        ixnebexJbig2ExpPDF = 20,
        ixnebexJbig2ExpPDFStream = 100
    }

    /// <summary>
    /// Templates 0 to 3 match the digit in their names, and ContNone stands apart at 99.
    /// </summary>
    public enum ixnebexJbig2GenericTemplate
    {
        ixnebexJbig2GenCont0,
        ixnebexJbig2GenCont1,
        ixnebexJbig2GenCont2,
        ixnebexJbig2GenCont3,
        ixnebexJbig2GenContNone = 99
    }

    /// <summary>
    /// Same layout as the generic templates: 0 and 1 match their digits, and ContNone is 99.
    /// </summary>
    public enum ixnebexJbig2SymbolTemplate
    {
        ixnebexJbig2SymCont0,
        ixnebexJbig2SymCont1,
        ixnebexJbig2SymContNone = 99
    }

    /// <summary>
    /// Values 0 to 2 with no matching at 0.
    /// </summary>
    public enum ixnebexJbig2SymbolMatch
    {
        ixnebexJbig2SymbMatchNone,
        ixnebexJbig2SymbMatchClass,
        ixnebexJbig2SymbMatchFast
    }

    /// <summary>
    /// Values 0 to 2; thbghmNone is the zero default.
    /// </summary>
    public enum ixnebexGrabHandleMode
    {
        thbghmNone,
        thbghmScale,
        thbghmRotate
    }

    /// <summary>
    /// The numbers follow the PNG standard's color type byte, in which 1 marks a palette, 2 color
    /// and 4 alpha; the Mask names are those single bits. So Palette 3 = MaskPalette | MaskColor
    /// and RGBAlpha 6 = MaskColor | MaskAlpha. Because MaskColor and RGB share 2 and MaskAlpha and
    /// GrayAlpha share 4, ToString and Enum.GetName on those values return one name of the pair.
    /// </summary>
    public enum ixnebexPNGColType
    {
        ixnebexPNGColTypeGray = 0,
        ixnebexPNGColTypeMaskPalette = 1,
        ixnebexPNGColTypeMaskColor = 2,
        ixnebexPNGColTypeRGB = 2,
        ixnebexPNGColTypePalette = 3,
        ixnebexPNGColTypeMaskAlpha = 4,
        ixnebexPNGColTypeGrayAlpha = 4,
        ixnebexPNGColTypeRGBAlpha = 6
    }

    /// <summary>
    /// None 0 and Adam7 1 match the PNG interlace method values.
    /// </summary>
    public enum ixnebexPNGInterlace
    {
        ixnebexPNGInterlaceNone,
        ixnebexPNGInterlaceAdam7
    }

    /// <summary>
    /// Distinct bits laid out like the Win32 MK_ mouse-key flags, so several can be set at once.
    /// Left button held with Control gives 0x0001 | 0x0008 = 0x0009, tested with (keys &amp;
    /// ixnebexMKControl) != 0. The enum has no Flags attribute, so ToString on a combined value
    /// such as 9 prints the number rather than names.
    /// </summary>
    public enum ixnebexMouseKeys : int
    {
        ixnebexMKLButton = 0x0001,
        ixnebexMKRButton = 0x0002,
        ixnebexMKShift = 0x0004,
        ixnebexMKControl = 0x0008,
        ixnebexMKMButton = 0x0010
    }

    /// <summary>
    /// The custom cursors leave 4 and 11 to 19 unassigned: ZoomMinus to ZoomWindow take 1 to 3,
    /// Magnify to Rotate take 5 to 9, and Select is 10. The snap cursors start again at 20.
    /// </summary>
    public enum ixnebexMousePointer : int
    {
        // Custom Cursors
        ixnebexMP_ZoomMinus = 1,
        ixnebexMP_ZoomPlus,
        ixnebexMP_ZoomWindow,
        ixnebexMP_Magnify = 5,
        ixnebexMP_Pan,
        ixnebexMP_PreviewScrollWindow,
        ixnebexMP_RectangleSelection,
        ixnebexMP_Rotate,
        ixnebexMP_Select = 10,
        /// <summary>
        /// The snap cursors count up from 20, ending with ixnebexMP_SnapOnLine at 25.
        /// </summary>
        ixnebexMP_SnapIntersection = 20,
        ixnebexMP_SnapOrigin,
        ixnebexMP_SnapEndPoint,
        ixnebexMP_SnapMidPoiint,
        ixnebexMP_SnapKeyPoint,
        ixnebexMP_SnapOnLine,

        // Predefined Cursors
        ixnebexMP_Arrow = 32512,
        /// <summary>
        /// Values from 32512 up use the Win32 IDC_ system cursor identifiers, which is why this
        /// block jumps from 32516 to 32642 instead of counting on.
        /// </summary>
        ixnebexMP_IBEAM = 32513,
        ixnebexMP_WAIT = 32514,
        ixnebexMP_CROSS = 32515,
        ixnebexMP_UPARROW = 32516,
        ixnebexMP_SIZENWSE = 32642,
        ixnebexMP_SIZENESW = 32643,
        ixnebexMP_SIZEWE = 32644,
        ixnebexMP_SIZENS = 32645,
        ixnebexMP_SIZEALL = 32646,
        ixnebexMP_NO = 32648,
        ixnebexMP_HAND = 32649,
        ixnebexMP_APPSTARTING = 32650,

        /// <summary>
        /// Custom is 99, above the highest custom cursor (25) and far below the predefined block,
        /// so it collides with neither group.
        /// </summary>
        ixnebexMP_Custom = 99
    }

    /// <summary>
    /// The nine placement codes 0 to 8 pair a first letter from L, C, R with a second from U, C, D,
    /// with the second letter stepping fastest. The value is 3 × (first letter's index) + (second
    /// letter's index); for example RC = 3 × 2 + 1 = 7. ixnebexPosNone follows at 9 and Fit at 10.
    /// </summary>
    public enum ixnebexPosition
    {
        ixnebexPosLU,
        ixnebexPosLC,
        ixnebexPosLD,
        ixnebexPosCU,
        ixnebexPosCC,
        ixnebexPosCD,
        ixnebexPosRU,
        ixnebexPosRC,
        ixnebexPosRD,
        ixnebexPosNone,
        Fit
    }

    /// <summary>
    /// The TTP and PTT groups list the same four sides in the same order, so each PTT value equals
    /// its TTP counterpart plus 4 (Bottom 3 → 7). The two Overlay members close the list at 8 and
    /// 9.
    /// </summary>
    public enum ixnebexPositionTextToPic
    {
        ixnebexPosTTPLeft,
        ixnebexPosTTPRight,
        ixnebexPosTTPTop,
        ixnebexPosTTPBottom,
        ixnebexPosPTTLeft,
        ixnebexPosPTTRight,
        ixnebexPosPTTTop,
        ixnebexPosPTTBottom,
        ixnebexPosTTPOverlay,
        ixnebexPosPTTOverlay
    }

    /// <summary>
    /// Values 0 to 2, with the default container at 0.
    /// </summary>
    public enum ixnebexImgContainer
    {
        ixnebexImgContainerDefault,
        ixnebexImgContainerAccess97,
        ixnebexImgContainerAccess2000
    }

    /// <summary>
    /// Explicit values leave 1 unassigned: None is 0, followed by 2, 3 and 4, so casting 1 gives an
    /// undefined provider.
    /// </summary>
    public enum ixnebexFormatProvider
    {
        thbfpNone = 0,
        thbfpIXNEBEX = 2,
        thbfpMag = 3,
        thbfpFilterDll = 4
    }

    /// <summary>
    /// Numbered from thbifNone at 0, so each member's value equals its position until the alias
    /// near the end; inserting a member shifts every later number.
    /// </summary>
    public enum ixnebexImgFormat
    {
        thbifNone,
        thbifBMP,           // Windows/OS 2 bitmaps
        thbifDIB,           // device independent bitmaps
        thbifPCX,           // Zsoft paintbrush files
        thbifJPG,           // JPEG
        thbifTIF,           // TIFF
        thbifPNG,           // PNG
        thbifTGA,           // Truevision Targa
        thbifICO,           // Icons
        thbifCUR,           // Cursors
        thbifPSD,           // Adobe photoshop bitmaps
        thbifPDF,           // Acrobat PDF
        thbifPBM,           // Portable Bitmap
        thbifPGM,           // Portable Graymap
        thbifPPM,           // Portable Pixelmap
        thbifGIF,           // Compuserve Graphics
        thbifWBMP,          // Wireless Bitmap
        thbifDCX,           // Multipage FAX Intel format
        thbifFAX,           // Group 3 & Group 4 FAX Format
        thbifMagART,        // Old PFS Artist format
        thbifMagAVI,        // AVI Video
        thbifMagAVS,        // AVS Video
        thbifMagCGM,        // Computer Graphic Metafile
        thbifMagCIN,        // Cineon
        thbifMagCMYK,       // RAW CMYK bytes
        thbifMagCUT,        // Dr. Halo
        thbifMagDCM,        // Digital Imaging & Communications in Medicine
        thbifMagDPX,        // Digital Moving Picture Exchange
        thbifMagEMF,        // Enhanced Metafile
        thbifMagEPDF,       // Encapsulated PDF
        thbifMagEPI,        // Encapsulated PostScript Interchange format
        thbifMagEPS,        // Adobe Encapsulated PostScript
        thbifMagEPS2,       // Adobe Level II Encapsulated PostScript
        thbifMagEPS3,       // Adobe Level III Encapsulated PostScript
        thbifMagEPSF,       // Adobe Encapsulated PostScript
        thbifMagEPSI,       // Adobe Encapsulated PostScript Interchange format
        thbifMagEPT,        // Encapsulated PostScript with TIFF preview
        thbifMagFIG,        // Structered Graphics Format
        thbifMagFITS,       // Flexible Image Transport System
        thbifMagFPX,        // FlashPix format
        thbifMagGPLT,       // Gnuplot format
        thbifMagGRAY,       // Raw gray bytes
        thbifMagHPGL,       // HP-GL plotter language
        thbifMagHTML,       // Hypertext Markup Language with PNG Image
        thbifMagJBIG,       // Joint Bi-level Image experts Group
        thbifMagJNG,        // JPEG Network Graphics
        thbifMagMAN,        // Unix Manual Page
        thbifMagMAT,        // MATLAB image format
        thbifMagMONO,       // Mono bitmap
        thbifMagMNG,        // Multiple-image Network Graphics
        thbifMagMPEG,       // Motion Picture Experts Group file interchange format
        thbifMagM2V,        // Motion Picture Experts Group file interchange format
        thbifMagMTV,        // MTV Raytracing image format
        thbifMagOTB,        // On-The-Air Bitmap
        thbifMagP7,         // Xv's Visual Schnauzer thumbnail format
        thbifMagPALM,       // Palm pixmap
        thbifMagPCD,        // Photo CD
        thbifMagPCDS,       // Photo CD
        thbifMagPCL,        // Page Control LAnguage
        thbifMagPDB,        // Pilot Image Format
        thbifMagPFA,        // Postscript Type 1 font (ASCII)
        thbifMagPFB,        // Postscript Type 1 font (binary)
        thbifMagPICON,      // Personal Access Manager Icon
        thbifMagPICT,       // Apple Macintosh QuickDraw
        thbifMagPIX,        // Alias/Wavefront RLE image format
        thbifMagPS,         // Level I PostScript
        thbifMagPS2,        // Level II PostScript
        thbifMagPS3,        // Level III PostScript
        thbifMagPTIF,       // Pyramid encoded TIFF
        thbifMagPWP,        // Seattle Film Works
        thbifMagRAD,        // Radiance image
        thbifMagRGB,        // Raw red, green, and blue bytes
        thbifMagRGBA,       // Raw red, green, blue, and alpha bytes
        thbifMagRLA,        // Alias/Wavefront image
        thbifMagRLE,        // Utah Run length output file
        thbifMagSCT,        // Scitex continuous tone
        thbifMagSFW,        // Seattle Film Works
        thbifMagSGI,        // Irix RGB
        thbifMagSUN,        // SUN Rasterfile
        thbifMagSVG,        // Scalable Vector Graphics
        thbifMagTIM,        // PSX TIM
        thbifMagTTF,        // TrueType font
        thbifMagUIL,        // X-Motif UIL table
        thbifMagUYVY,       // Raw UYVY bytes
        thbifMagVICAR,      // VICAR
        thbifMagVIFF,       // Khoros Visualization image file
        thbifMagWMF,        // Windows Metafile
        thbifMagWPG,        // WordPerfect Graphics
        thbifMagXBM,        // X11 bitmap
        thbifMagXPM,        // X11 pixmap
        /// <summary>
        /// thbifMagXCF reuses thbifMagXPM's value, 89, instead of taking a new slot. thbifMagXWD
        /// therefore continues at 90 and the list runs on to thbifJBIG at 94, and ToString on 89
        /// returns one of the two names.
        /// </summary>
        thbifMagXCF = thbifMagXPM,
        thbifMagXWD,        // X windows system window dump
        thbifMagYUV,         // raw yuv
        thbifPICT,
        thbifWMF,
        thbifJBIG,

        /// <summary>
        /// AutoDetect is pinned at 255, so members added before it keep counting from 95 without
        /// changing its value.
        /// </summary>
        thbifAutoDetect = 255
    }

    /// <summary>
    /// Explicit values with 7 to 10 unassigned between the first six formats and the group starting
    /// at 11; AutoDetect again sits at 255.
    /// </summary>
    public enum ixnebexGeoImgFormat
    {
        thbgifNone = 0,
        thbgifTIF = 1,
        thbgifBMP = 2,
        thbgifXmlTiles = 3,
        thbgifECW = 4,
        thbgifJPG = 5,
        thbgifPNG = 6,
        thbgifDGN = 11,
        thbgifDXF = 12,
        thbgifDWG = 13,
        thbgifShape = 14,
        thbgifIxnebexTiles = 15,

        thbgifAutoDetect = 255
    }

    /// <summary>
    /// thbguDisplay is 1 and the rest count up to thbguTwips at 11, so 0 names no unit. The
    /// numbering differs from System.Drawing.GraphicsUnit: Pixel is 5 here but 2 there, so a direct
    /// cast between the two changes the unit.
    /// </summary>
    public enum ixnebexGraphicsUnit
    {
        thbguDisplay = 1,
        thbguDocument,
        thbguInch,
        thbguMillimeter,
        thbguPixel,
        thbguPoint,
        thbguPrinterDisplay,
        thbguHundredthsOfAMillimeter,
        thbguTenthsOfAMillimeter,
        thbguThousandthsOfAnInch,
        thbguTwips
    } // ixnebexGraphicsUnit

    /// <summary>
    /// Modes are 1 to 3, so 0, the default of an unset field, names no edit mode.
    /// </summary>
    public enum ixnebexGeometryEditMode
    {
        thbgemMove = 1,
        thbgemEdit,
        thbgemRotate
    } // ixnebexGeometryEditMode

    /// <summary>
    /// Every member except None is a distinct power of two, so a set of shapes fits in one int. For
    /// example Rectangle | Polygon = 4 | 8 = 12, and (mask &amp; ixnebexGTPolygon) != 0 tests
    /// membership, while None at 0 is the empty set.
    /// </summary>
    public enum ixnebexGeometryType
    {
        ixnebexGTNone = 0,
        ixnebexGTPoint = 1,
        ixnebexGTLine = 2,
        ixnebexGTRectangle = 4,
        ixnebexGTPolygon = 8,
        ixnebexGTEllipse = 16,
        ixnebexGTText = 32
    } // ixnebexGeometryType

    /// <summary>
    /// Explicit values 0 to 5 in order; ixnebexHitNone at 0 and ixnebexHitEmpty at 5 are separate
    /// codes.
    /// </summary>
    public enum ixnebexHit
    {
        ixnebexHitNone = 0,
        ixnebexHitText = 1,
        ixnebexHitButtonLeft = 2,
        ixnebexHitButtonRight = 3,
        ixnebexHitButtonCenter = 4,
        ixnebexHitEmpty = 5
    } // ixnebexHit

    /// <summary>
    /// The tens digit groups members by name prefix: Button members 1 to 4, Caption 10 to 14, Menu
    /// 20 to 23 and Scroll 31 to 37. The numbers between the groups are unassigned.
    /// </summary>
    public enum ixnebexDefaultSystemButton
    {
        thbdsbButtonPush = 1,
        thbdsbButton3State,
        thbdsbButtonCheck,
        thbdsbButtonRadio,
        thbdsbCaptionClose = 10,
        thbdsbCaptionHelp = 11,
        thbdsbCaptionMax = 12,
        thbdsbCaptionMin = 13,
        thbdsbCaptionRestore = 14,
        thbdsbMenuSubmenuArrow = 20,
        thbdsbMenuSubmenuArrowRight = 21,
        thbdsbMenuBullet = 22,
        thbdsbMenuCheck = 23,
        thbdsbScrollCombo = 31,
        thbdsbScrollDown = 32,
        thbdsbScrollLeft = 33,
        thbdsbScrollRight = 34,
        thbdsbScrollGrip = 35,
        thbdsbScrollGripRight = 36,
        thbdsbScrollUp = 37
    }

    /// <summary>
    /// Values 0 to 2 with thbdxrtNone at 0.
    /// </summary>
    public enum ixnebexDirectXRenderType
    {
        thbdxrtNone,
        thbdxrtFloat,
        thbdxrtDropBatchOnZoomfactorChange
    } // ixnebexDirectXRenderType

    /// <summary>
    /// thbiprAny is 0, the default of an unset field, with V4 at 1 and V6 at 2.
    /// </summary>
    public enum ixnebexIpResolve
    {
        thbiprAny,
        thbiprV4,
        thbiprV6
    }

    /// <summary>
    /// thbhvNone is 0 and the two versions follow as 1 and 2.
    /// </summary>
    public enum ixnebexHttpVersion
    {
        thbhvNone,
        thbhv_1_0,
        thbhv_1_1
    }

    /// <summary>
    /// The schemes are single bits and can be combined: Basic | NTLM = 0x01 | 0x08 = 0x09. thbhaAny
    /// is 0x0FFF, which contains all four scheme bits plus eight more.
    /// </summary>
    public enum ixnebexHttpAuthentication
    {
        thbhaNone = 0x00,
        thbhaBasic = 0x01,
        thbhaDigest = 0x02,
        thbhaGSSNegotiate = 0x04,
        thbhaNTLM = 0x08,
        thbhaAny = 0x0FFF
    }

    /// <summary>
    /// Values 0 to 3 by position; the last two members use the thbffm prefix instead of thbtfm.
    /// </summary>
    public enum ixnebexFtpFileMethod
    {
        thbtfmDefault,
        thbtfmMultiCwd,
        thbffmNoCwd,
        thbffmSingleCwd
    }

    /// <summary>
    /// Each option is a single bit from 0x01 to 0x10, so options can be OR-ed together, for example
    /// SORTNAMES | CENTER_SCREEN = 0x05. The semicolon after the closing brace is accepted by C#.
    /// </summary>
    public enum ixnebexDTWAIN_DialogOptions
    {
        ixnebexDTWAIN_DLG_SORTNAMES = 0x01,
        ixnebexDTWAIN_DLG_CENTER = 0x02,
        ixnebexDTWAIN_DLG_CENTER_SCREEN = 0x04,
        ixnebexDTWAIN_DLG_USETEMPLATE = 0x08,
        ixnebexDTWAIN_DLG_CLEAR_PARAMS = 0x10,
    };

    /// <summary>
    /// Explicit 0 to 2, with no duplex at 0.
    /// </summary>
    public enum ixnebexDTWAIN_DuplexType
    {
        ixnebexDTWAIN_DX_NONE = 0,
        ixnebexDTWAIN_DX_1PASSDUPLEX = 1,
        ixnebexDTWAIN_DX_2PASSDUPLEX = 2
    };

    /// <summary>
    /// Three single bits, so they combine, for example FEEDPAGEON | REWINDPAGEON = 0x5.
    /// </summary>
    public enum ixnebexDTWAIN_Feeder
    {
        ixnebexDTWAIN_FEEDPAGEON = 0x00000001,
        ixnebexDTWAIN_CLEARPAGEON = 0x00000002,
        ixnebexDTWAIN_REWINDPAGEON = 0x00000004
    };

    /// <summary>
    /// Single-bit flags with 0x0002 unassigned: USENATIVE is 0x1, and the rest run from 0x4 up to
    /// 0x40.
    /// </summary>
    public enum ixnebexDTWAIN_FileAcquireFlags
    {
        ixnebexDTWAIN_FAF_USENATIVE = 0x00000001,
        ixnebexDTWAIN_FAF_USENAME = 0x0004,
        ixnebexDTWAIN_FAF_USEPROMPT = 0x0008,
        ixnebexDTWAIN_FAF_USELONGNAME = 0x0010,
        ixnebexDTWAIN_FAF_USESOURCEMODE = 0x0020,
        ixnebexDTWAIN_FAF_USELIST = 0x0040
    };

    /// <summary>
    /// Two ranges: the FFSOURCE members are consecutive from 0 to 9, and the FF members start at
    /// 100. Declaration order is not numeric order, since the TIFF values 600 to 905 are written
    /// after the 4000 range, and Enum.GetValues returns the members sorted by value rather than in
    /// this order.
    /// </summary>
    public enum ixnebexDTWAIN_Filetransfer
    {
        ixnebexDTWAIN_FFSOURCE_TIFF = 0x0000,
        ixnebexDTWAIN_FFSOURCE_PICT = 0x0001,
        ixnebexDTWAIN_FFSOURCE_BMP = 0x0002,
        ixnebexDTWAIN_FFSOURCE_XBM = 0x0003,
        ixnebexDTWAIN_FFSOURCE_JFIF = 0x0004,
        ixnebexDTWAIN_FFSOURCE_FPX = 0x0005,
        ixnebexDTWAIN_FFSOURCE_TIFFMULTI = 0x0006,
        ixnebexDTWAIN_FFSOURCE_PNG = 0x0007,
        ixnebexDTWAIN_FFSOURCE_SPIFF = 0x0008,
        ixnebexDTWAIN_FFSOURCE_EXIF = 0x0009,
        ixnebexDTWAIN_FF_BMP = 100,
        ixnebexDTWAIN_FF_JPEG = 200,
        ixnebexDTWAIN_FF_PDF = 250,
        ixnebexDTWAIN_FF_PDFMULTI = 251,
        ixnebexDTWAIN_FF_PCX = 300,
        ixnebexDTWAIN_FF_DCX = 301,
        ixnebexDTWAIN_FF_TGA = 400,
        ixnebexDTWAIN_FF_PNG = 1000,
        ixnebexDTWAIN_FF_PSD = 2000,
        ixnebexDTWAIN_FF_JPEG2000 = 3000,
        ixnebexDTWAIN_FF_POSTSCRIPT1 = 4000,
        ixnebexDTWAIN_FF_POSTSCRIPT2 = 4001,
        ixnebexDTWAIN_FF_POSTSCRIPT3 = 4002,
        ixnebexDTWAIN_FF_POSTSCRIPT1MULTI = 4003,
        ixnebexDTWAIN_FF_POSTSCRIPT2MULTI = 4004,
        ixnebexDTWAIN_FF_POSTSCRIPT3MULTI = 4005,
        /// <summary>
        /// Single-page TIFF variants take 600 to 803 and their multi-page counterparts 900 to 905
        /// in the same compression order: NONE 600 → 900, G3 700 → 901, G4 800 → 902, PACKBITS 801
        /// → 903, DEFLATE 802 → 904, JPEG 803 → 905.
        /// </summary>
        ixnebexDTWAIN_FF_TIFFNONE = 600,
        ixnebexDTWAIN_FF_TIFFG3 = 700,
        ixnebexDTWAIN_FF_TIFFG4 = 800,
        ixnebexDTWAIN_FF_TIFFPACKBITS = 801,
        ixnebexDTWAIN_FF_TIFFDEFLATE = 802,
        ixnebexDTWAIN_FF_TIFFJPEG = 803,
        ixnebexDTWAIN_FF_WMF = 850,
        ixnebexDTWAIN_FF_EMF = 851,
        ixnebexDTWAIN_FF_TIFFNONEMULTI = 900,
        ixnebexDTWAIN_FF_TIFFG3MULTI = 901,
        ixnebexDTWAIN_FF_TIFFG4MULTI = 902,
        ixnebexDTWAIN_FF_TIFFPACKBITSMULTI = 903,
        ixnebexDTWAIN_FF_TIFFDEFLATEMULTI = 904,
        ixnebexDTWAIN_FF_TIFFJPEGMULTI = 905
    };


    /// <summary>
    /// Explicit 0 to 3 in the order left, top, right, bottom.
    /// </summary>
    public enum ixnebexDTWAIN_Frame : int
    {
        ixnebexDTWAIN_FRAMELEFT = 0,
        ixnebexDTWAIN_FRAMETOP = 1,
        ixnebexDTWAIN_FRAMERIGHT = 2,
        ixnebexDTWAIN_FRAMEBOTTOM = 3
    }

    /// <summary>
    /// Several pairs share a number: A4 and A4LETTER at 1, JISB5 and B5LETTER at 2, B4 and ISOB4 at
    /// 6, B6 and ISOB6 at 7, B3 and ISOB3 at 12. The value 8 is unassigned, and ToString on a
    /// shared value returns one name of its pair.
    /// </summary>
    public enum ixnebexDTWAIN_Framesize
    {
        ixnebexDTWAIN_FS_NONE = 0,
        ixnebexDTWAIN_FS_A4LETTER = 1,
        ixnebexDTWAIN_FS_A4 = ixnebexDTWAIN_FS_A4LETTER,
        ixnebexDTWAIN_FS_JISB5 = 2,
        ixnebexDTWAIN_FS_B5LETTER = ixnebexDTWAIN_FS_JISB5,
        ixnebexDTWAIN_FS_USLETTER = 3,
        ixnebexDTWAIN_FS_USLEGAL = 4,
        ixnebexDTWAIN_FS_A5 = 5,
        ixnebexDTWAIN_FS_B4 = 6,
        ixnebexDTWAIN_FS_ISOB4 = 6,
        ixnebexDTWAIN_FS_ISOB6 = 7,
        ixnebexDTWAIN_FS_B6 = 7,
        ixnebexDTWAIN_FS_USLEDGER = 9,
        ixnebexDTWAIN_FS_USEXECUTIVE = 10,
        ixnebexDTWAIN_FS_A3 = 11,
        ixnebexDTWAIN_FS_B3 = 12,
        ixnebexDTWAIN_FS_ISOB3 = 12,
        ixnebexDTWAIN_FS_A6 = 13,
        ixnebexDTWAIN_FS_C4 = 14,
        ixnebexDTWAIN_FS_C5 = 15,
        ixnebexDTWAIN_FS_C6 = 16,
        ixnebexDTWAIN_FS_4A0 = 17,
        ixnebexDTWAIN_FS_2A0 = 18,
        ixnebexDTWAIN_FS_A0 = 19,
        ixnebexDTWAIN_FS_A1 = 20,
        ixnebexDTWAIN_FS_A2 = 21,
        ixnebexDTWAIN_FS_A7 = 22,
        ixnebexDTWAIN_FS_A8 = 23,
        ixnebexDTWAIN_FS_A9 = 24,
        ixnebexDTWAIN_FS_A10 = 25,
        ixnebexDTWAIN_FS_ISOB0 = 26,
        ixnebexDTWAIN_FS_ISOB1 = 27,
        ixnebexDTWAIN_FS_ISOB2 = 28,
        ixnebexDTWAIN_FS_ISOB5 = 29,
        ixnebexDTWAIN_FS_ISOB7 = 30,
        ixnebexDTWAIN_FS_ISOB8 = 31,
        ixnebexDTWAIN_FS_ISOB9 = 32,
        ixnebexDTWAIN_FS_ISOB10 = 33,
        ixnebexDTWAIN_FS_JISB0 = 34,
        ixnebexDTWAIN_FS_JISB1 = 35,
        ixnebexDTWAIN_FS_JISB2 = 36,
        ixnebexDTWAIN_FS_JISB3 = 37,
        ixnebexDTWAIN_FS_JISB4 = 38,
        ixnebexDTWAIN_FS_JISB6 = 39,
        ixnebexDTWAIN_FS_JISB7 = 40,
        ixnebexDTWAIN_FS_JISB8 = 41,
        ixnebexDTWAIN_FS_JISB9 = 42,
        ixnebexDTWAIN_FS_JISB10 = 43,
        ixnebexDTWAIN_FS_C0 = 44,
        ixnebexDTWAIN_FS_C1 = 45,
        ixnebexDTWAIN_FS_C2 = 46,
        ixnebexDTWAIN_FS_C3 = 47,
        ixnebexDTWAIN_FS_C7 = 48,
        ixnebexDTWAIN_FS_C8 = 49,
        ixnebexDTWAIN_FS_C9 = 50,
        ixnebexDTWAIN_FS_C10 = 51,
        ixnebexDTWAIN_FS_USSTATEMENT = 52,
        ixnebexDTWAIN_FS_BUSINESSCARD = 53
    }

    /// <summary>
    /// Eight distinct bits, with the IMPRINTER members in the low four (0x01 to 0x08) and the
    /// ENDORSER members in the next four (0x10 to 0x80), so for example ENDORSERTOPBEFORE |
    /// IMPRINTERTOPBEFORE = 0x11.
    /// </summary>
    public enum ixnebexDTWAIN_Imprinter
    {
        ixnebexDTWAIN_IMPRINTERTOPBEFORE = 0x00000001,
        ixnebexDTWAIN_IMPRINTERTOPAFTER = 0x00000002,
        ixnebexDTWAIN_IMPRINTERBOTTOMBEFORE = 0x00000004,
        ixnebexDTWAIN_IMPRINTERBOTTOMAFTER = 0x00000008,
        ixnebexDTWAIN_ENDORSERTOPBEFORE = 0x00000010,
        ixnebexDTWAIN_ENDORSERTOPAFTER = 0x00000020,
        ixnebexDTWAIN_ENDORSERBOTTOMBEFORE = 0x00000040,
        ixnebexDTWAIN_ENDORSERBOTTOMAFTER = 0x00000080
    };

    /// <summary>
    /// Explicit 0 to 4, with no job control at 0.
    /// </summary>
    public enum ixnebexDTWAIN_JobControl
    {
        ixnebexDTWAIN_JC_NONE = 0,
        ixnebexDTWAIN_JC_JSIC = 1,
        ixnebexDTWAIN_JC_JSIS = 2,
        ixnebexDTWAIN_JC_JSXC = 3,
        ixnebexDTWAIN_JC_JSXS = 4
    };

    /// <summary>
    /// Consecutive from 0 to 13; the numbers, not alphabetical order, are what identify each
    /// language.
    /// </summary>
    public enum ixnebexDTWAIN_Language
    {
        ixnebexDTWAIN_LANGDANISH = 0,
        ixnebexDTWAIN_LANGDUTCH = 1,
        ixnebexDTWAIN_LANGINTERNATIONALENGLISH = 2,
        ixnebexDTWAIN_LANGFRENCHCANADIAN = 3,
        ixnebexDTWAIN_LANGFINNISH = 4,
        ixnebexDTWAIN_LANGFRENCH = 5,
        ixnebexDTWAIN_LANGGERMAN = 6,
        ixnebexDTWAIN_LANGICELANDIC = 7,
        ixnebexDTWAIN_LANGITALIAN = 8,
        ixnebexDTWAIN_LANGNORWEGIAN = 9,
        ixnebexDTWAIN_LANGPORTUGUESE = 10,
        ixnebexDTWAIN_LANGSPANISH = 11,
        ixnebexDTWAIN_LANGSWEDISH = 12,
        ixnebexDTWAIN_LANGUSAENGLISH = 13
    }

    /// <summary>
    /// Single-bit flags, with CALLSTACK 0x20 declared ahead of USEFILE 0x10. LOG_ALL is 0xFFFFFFF,
    /// which sets the low 28 bits and so covers every flag listed here (the highest is 0x100),
    /// making LOG_ALL &amp; USEWINDOW nonzero.
    /// </summary>
    public enum ixnebexDTWAIN_Log
    {
        ixnebexDTWAIN_LOG_DECODE_SOURCE = 0x1,
        ixnebexDTWAIN_LOG_DECODE_DEST = 0x2,
        ixnebexDTWAIN_LOG_DECODE_TWMEMREF = 0x4,
        ixnebexDTWAIN_LOG_DECODE_TWEVENT = 0x8,
        ixnebexDTWAIN_LOG_CALLSTACK = 0x20,
        ixnebexDTWAIN_LOG_USEFILE = 0x10,
        ixnebexDTWAIN_LOG_USEWINDOW = 0x40,
        ixnebexDTWAIN_LOG_SHOWEXCEPTIONS = 0x80,
        ixnebexDTWAIN_LOG_ERRORMSGBOX = 0x100,
        ixnebexDTWAIN_LOG_ALL = 0xFFFFFFF
    }

    /// <summary>
    /// The rotation names alias the portrait and landscape pair: ROT0 = PORTRAIT = 0 and ROT270 =
    /// LANDSCAPE = 3, with ROT90 at 1 and ROT180 at 2. ANYROTATION is -1, the one negative value
    /// among these enums.
    /// </summary>
    public enum ixnebexDTWAIN_Orientation
    {
        ixnebexDTWAIN_OR_PORTRAIT = 0,
        ixnebexDTWAIN_OR_LANDSCAPE = 3,
        ixnebexDTWAIN_OR_ROT0 = ixnebexDTWAIN_OR_PORTRAIT,
        ixnebexDTWAIN_OR_ROT90 = 1,
        ixnebexDTWAIN_OR_ROT180 = 2,
        ixnebexDTWAIN_OR_ROT270 = ixnebexDTWAIN_OR_LANDSCAPE,
        ixnebexDTWAIN_OR_ANYROTATION = -1
    }

    /// <summary>
    /// Pixel types are consecutive from 0 to 8, and DEFAULT stands apart at 1000.
    /// </summary>
    public enum ixnebexDTWAIN_PixelType
    {
        ixnebexDTWAIN_PT_BW = 0,
        ixnebexDTWAIN_PT_GRAY = 1,
        ixnebexDTWAIN_PT_RGB = 2,
        ixnebexDTWAIN_PT_PALETTE = 3,
        ixnebexDTWAIN_PT_CMY = 4,
        ixnebexDTWAIN_PT_CMYK = 5,
        ixnebexDTWAIN_PT_YUV = 6,
        ixnebexDTWAIN_PT_YUVK = 7,
        ixnebexDTWAIN_PT_CIEXYZ = 8,
        ixnebexDTWAIN_PT_DEFAULT = 1000
    };

    /// <summary>
    /// Explicit 0 to 2, with single-string mode at 0.
    /// </summary>
    public enum ixnebexDTWAIN_Printermode
    {
        ixnebexDTWAIN_PM_SINGLESTRING = 0,
        ixnebexDTWAIN_PM_MULTISTRING = 1,
        ixnebexDTWAIN_PM_COMPOUNDSTRING = 2
    }

    /// <summary>
    /// Explicit and gap-free from RANGEMIN 0 to RANGECURRENT 4.
    /// </summary>
    public enum ixnebexDTWAIN_Range
    {
        ixnebexDTWAIN_RANGEMIN = 0,
        ixnebexDTWAIN_RANGEMAX = 1,
        ixnebexDTWAIN_RANGESTEP = 2,
        ixnebexDTWAIN_RANGEDEFAULT = 3,
        ixnebexDTWAIN_RANGECURRENT = 4
    }

    /// <summary>
    /// Explicit 0 to 2, with nearest rounding as the zero default.
    /// </summary>
    public enum ixnebexDTWAIN_Roundtype
    {
        ixnebexDTWAIN_ROUNDNEAREST = 0,
        ixnebexDTWAIN_ROUNDUP = 1,
        ixnebexDTWAIN_ROUNDDOWN = 2
    }

    /// <summary>
    /// Single bits that combine, for example USENATIVE | USEBUFFERED = 0x0003.
    /// </summary>
    public enum ixnebexDTWAIN_TransferModes
    {
        ixnebexDTWAIN_USENATIVE = 0x0001,
        ixnebexDTWAIN_USEBUFFERED = 0x0002,
        ixnebexDTWAIN_USECOMPRESSION = 0x0004
    }

    /// <summary>
    /// Explicit 0 to 5, so inches is what an unset field of this type holds.
    /// </summary>
    public enum ixnebexDTWAIN_Units
    {
        ixnebexDTWAIN_INCHES = 0,
        ixnebexDTWAIN_CENTIMETERS = 1,
        ixnebexDTWAIN_PICAS = 2,
        ixnebexDTWAIN_POINTS = 3,
        ixnebexDTWAIN_TWIPS = 4,
        ixnebexDTWAIN_PIXELS = 5
    }
}

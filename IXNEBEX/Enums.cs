namespace IXNEBEX
{
	/// <summary>
	/// Each value is a separate bit, so types can be OR-ed; None (0) means no snapping.
	/// </summary>
	public enum ixnebexSnapType
	{
		ixnebexSTNone = 0,
		ixnebexSTIntersection = 1,
		ixnebexSTOrigin = 2,
		ixnebexSTEndPoint = 4,
		ixnebexSTMidPoint = 8,
		ixnebexSTKeyPoint = 16,
		ixnebexSTOnLine = 32,
	}

	public enum ixnebexStretch
	{ 
		ixnebexStretchNone, 
		ixnebexStretchHorizontal, 
		ixnebexStretchVertical, 
		ixnebexStretchBoth, 
		ixnebexStretchRepeat, 
		ixnebexStretchRepeatTexture
	}

	public enum ixnebexSysCol
	{
		// Color constants
		ixnebexSysColSCROLLBAR = 0,
		ixnebexSysColBACKGROUND = 1,
		ixnebexSysColACTIVEBORDER = 10,
		ixnebexSysColINACTIVEBORDER = 11,
		ixnebexSysColAPPWORKSPACE = 12,
		ixnebexSysColHIGHLIGHT = 13,
		ixnebexSysColHIGHLIGHTTEXT = 14,
		ixnebexSysColBTNFACE = 15,
		ixnebexSysColBTNSHADOW = 16,
		ixnebexSysColGRAYTEXT = 17,
		ixnebexSysColBTNTEXT = 18,
		ixnebexSysColINACTIVECAPTIONTEXT = 19,
		ixnebexSysColACTIVECAPTION = 2,
		ixnebexSysColBTNHIGHLIGHT = 20,
		ixnebexSysCol3DDKSHADOW = 21,
		ixnebexSysCol3DLIGHT = 22,
		ixnebexSysColINFOTEXT = 23,
		ixnebexSysColINFOBK = 24,
		ixnebexSysColHOTLIGHT = 26,
		ixnebexSysColGRADIENTACTIVECAPTION = 27,
		ixnebexSysColGRADIENTINACTIVECAPTION = 28,
		ixnebexSysColINACTIVECAPTION = 3,
		ixnebexSysColMENU = 4,
		ixnebexSysColWINDOW = 5,
		ixnebexSysColWINDOWFRAME = 6,
		ixnebexSysColNone = 64,

		// Aliases
		ixnebexSysColMENUTEXT = 7,
		ixnebexSysColWINDOWTEXT = 8,
		ixnebexSysColCAPTIONTEXT = 9,
		ixnebexSysColDESKTOP = 1,
		ixnebexSysCol3DFACE = 15,
		ixnebexSysCol3DHIGHLIGHT = 20,
		ixnebexSysCol3DHILIGHT = 20,
		ixnebexSysColBTNHILIGHT = 20,
		ixnebexSysCol3DSHADOW = 16,
	}

	// IxnebexControlView: system buttons (close, minimize, maximize / restore)
	// Used with shell32.dll and user32.dll as dll banks
	public enum ixnebexSystemButtonState
	{
		/// <summary>
		/// The low values mean different states per ixnebexSystemButtonType; the values from 0x0100
		/// up are flags to combine with them.
		/// </summary>
		ixnebexDFCS_BUTTONCHECK				= 0x0000,
		ixnebexDFCS_MENUARROW				= 0x0000,
		ixnebexDFCS_SCROLLUP				= 0x0000,
		ixnebexDFCS_CAPTIONCLOSE			= 0x0000,
		ixnebexDFCS_MENUCHECK				= 0x0001,
		ixnebexDFCS_CAPTIONMIN				= 0x0001,
		ixnebexDFCS_SCROLLDOWN				= 0x0001,
		ixnebexDFCS_BUTTONRADIOIMAGE		= 0x0001,
		ixnebexDFCS_SCROLLSIZEGRIPRIGHT		= 0x0010,
		ixnebexDFCS_BUTTONPUSH				= 0x0010,
		ixnebexDFCS_BUTTONRADIOMASK			= 0x0002,
		ixnebexDFCS_CAPTIONMAX				= 0x0002,
		ixnebexDFCS_MENUBULLET				= 0x0002,
		ixnebexDFCS_SCROLLLEFT				= 0x0002,
		ixnebexDFCS_CAPTIONRESTORE			= 0x0003,
		ixnebexDFCS_SCROLLRIGHT				= 0x0003,
		ixnebexDFCS_CAPTIONHELP				= 0x0004,
		ixnebexDFCS_BUTTONRADIO				= 0x0004,
		ixnebexDFCS_MENUARROWRIGHT			= 0x0004,
		ixnebexDFCS_SCROLLCOMBOBOX			= 0x0005,
		ixnebexDFCS_BUTTON3STATE			= 0x0008,
		ixnebexDFCS_SCROLLSIZEGRIP			= 0x0008,
		ixnebexDFCS_INACTIVE				= 0x0100,
		ixnebexDFCS_PUSHED					= 0x0200,
		ixnebexDFCS_CHECKED					= 0x0400,
		ixnebexDFCS_TRANSPARENT				= 0x0800,
		ixnebexDFCS_HOT						= 0x1000,
		ixnebexDFCS_FLAT					= 0x4000,
		ixnebexDFCS_MONO					= 0x8000
	}
 
	public enum ixnebexSystemButtonType
	{
		ixnebexDFC_CAPTION	= 1,
		ixnebexDFC_MENU		= 2,
		ixnebexDFC_SCROLL	= 3,
		ixnebexDFC_BUTTON	= 4,
		ixnebexDFC_POPUPMENU = 5
	}


	/// <summary>
	/// The values are not consecutive and not declared in numeric order; never derive one from a
	/// list index.
	/// </summary>
	public enum ixnebexTIFFCompression
	{
		ixnebexTIFFCompNone = 1,
		ixnebexTIFFCompCCITTRLE = 2,
		ixnebexTIFFCompCCITTFAX3 = 3,
		ixnebexTIFFCompCCITTRLEW = 32771,
		ixnebexTIFFCompPACKBITS = 32773,
		ixnebexTIFFCompDeflate = 32946,
		ixnebexTIFFCompCCITTFAX4 = 4,
		ixnebexTIFFCompLZW = 5,
		ixnebexTIFFCompOldJPEG = 6,
		ixnebexTIFFCompJPEG = 7
	}
 
	public enum ixnebexTIFFFaxMode
	{
		// CCITT modes for the CCITT Group 3 fax encoding scheme
 
		ixnebexTIFFFaxModeClassic = 0,
		/// <summary>
		/// ClassF and NoRtc share the value 1; the values from 1 up are separate bits and can be
		/// combined.
		/// </summary>
		ixnebexTIFFFaxModeClassF	= 1,
		ixnebexTIFFFaxModeNoRtc = 1,
		ixnebexTIFFFaxModeNoEol = 2,
		ixnebexTIFFFaxModeByteAlign = 4,
		ixnebexTIFFFaxModeWordAlign = 8,
	}
 
	public enum ixnebexTIFFGroup3
	{
		// Flags to pass to TIFFSetField to specify the original data format coming into the 
		// driver. There is no guarantee that other types of input data will be accepted.
 
		ixnebexTIFFGroup3None = 0,
		ixnebexTIFFGroup32D = 1,		// 2-dimensional coding
		ixnebexTIFFGroup3Uncompressed = 2,
		ixnebexTIFFGroup3FillBits	= 4,		//  data has filled bits (default)
	}
 
	public enum ixnebexTIFFGroup4
	{
		// Flags to pass to TIFFSetField to specify the original data format
		// coming into the driver. You might want to use this if your software supports both group 3 and 4.
 
		ixnebexTIFFGroup4None = 0,
		ixnebexTIFFGroup4Uncompressed = 2,
	}


 
	public enum ixnebexThreadPriority
	{
		ixnebexThreadPriorityNormal = 0,
		ixnebexThreadPriorityAboveNormal = 1,
		ixnebexThreadPriorityBelowNormal = -1,
		ixnebexThreadPriorityHighest = 2,
		ixnebexThreadPriorityLowest = -2,
		/// <summary>
		/// Lies outside the -2..2 range of the priority levels.
		/// </summary>
		ixnebexThreadPriorityNone = -50
	}

	public enum ixnebexThreadType
	{
		ixnebexThreadTypeNone = 0,
		ixnebexThreadTypeBlocking = 1,
		ixnebexThreadTypeNotBlocking = 2
	}

	// Border drawing options IxnebexThumbList
	public enum ixnebexThumbBorderSides
	{ 
		thbtbsAll = 0, // Draw the entire border
		thbtbsBottomRight = 1, // Draw only the bottom and right borders
	}

	// IxnebexThumbListe sort options
	public enum ixnebexThumbSortMode
	{
		/// <summary>
		/// Starts at 1, so the default value 0 is no named mode.
		/// </summary>
		thbtsmFilename = 1, // Sort by Filename
		thbtsmFilesize = 2, // Sort by file size
	}

 	public enum ixnebexTransitionEffect
	{
		/// <summary>
		/// Wipe gets 2 implicitly; 0 is no member.
		/// </summary>
		thbteSpin = 1,
		thbteWipe,
	}

	// Used by IxnebexParam
	public enum ixnebexVariantType
	{
		/// <summary>
		/// Implicit values 0 to 6 in declaration order; reordering changes them.
		/// </summary>
		thbvartNone,
		thbvartByte,
		thbvartLong,
		thbvartDouble,
		thbvartString,
		thbvartByteArray,
		thbvartBool
	}

	// Used in IxnebexVectorGLLayer, read image
	public enum ixnebexVectorFormat 
	{
		thbvfNone,
		/// <summary>
		/// Implicit values: DGN 1, DXF 2; Shape and the tile format continue from DWG as 4 and 5.
		/// An unvalued member added before DXF would push DXF to 3, the value of DWG.
		/// </summary>
		thbvfDGN, //DGN 7
		thbvfDXF, //AutoCAD DXF
		thbvfAutoDetect = 255,
		thbvfDWG = 3, //AutoCAD DWG
		thbvfShape, //ESRI Shapefile
		thbvfIxnebexTile, // Shape Tile fil
	};

	// Used in IxnebexGLBtnControl, buttons
	public enum ixnebexViewButton
	{
		thbvbZoomFit = 1,
		thbvbZoomWindow = 2,
		thbvbZoomIn = 3,
		thbvbZoomOut = 4,
		thbvbMagnify = 5,
		thbvbZoom100 = 6,
		thbvbPan = 7,
		thbvbZoomSelected = 8,
		thbvbDrawPoint = 9,
		thbvbDrawLine = 10,
		thbvbDrawLineString = 11,
		thbvbDrawRect = 12,
		thbvbDrawPolygon = 13,
		thbvbDrawCircle = 14,
		thbvbDrawEllipse = 15,
		thbvbMoveGeometry = 16,
		thbvbEditGeometry = 17,
		thbvbRotateGeometry = 18,
		thbvbUndo = 19,
		thbvbRedo = 20,
		thbvbFlipY = 21,
		thbvbMirrorX = 22,
		thbvbFlipYMirrorX = 23,
		thbvbZoomFactor = 24,
		thbvbRotationFactor = 25,
	}

	// IxnebexViewMenu: context menu entries
	public enum ixnebexViewMenuEntry
	{ 
		/// <summary>
		/// Values follow the declaration order from 0 up to 15 for ZoomSelected; inserting or
		/// reordering entries changes them.
		/// </summary>
		thbvmeNone, 
		thbvmePan, thbvmeZoomIn, thbvmeZoomOut, 
		thbvmeZoomWindow, thbvmeZoom100, 
		thbvmeZoomFit, thbvmeMagnify, thbvme600, 
		thbvme400, thbvme200, thbvme75, thbvme50, 
		thbvme25, thbvme10,
		thbvmeZoomSelected
	}

	public enum ixnebexViewMenuEntryType
	{
		thbmetNone,
		thbmetStandard, 
		thbmetSubmenu, 
		thbmetSeparator
	}
}

/*
 * Declares the managed signatures used to call native functions of the view through unmanaged
 * function pointers. Every delegate here is marked StdCall, takes an IntPtr obj as its first
 * argument and returns an int. Any value coming back travels through out parameters. Getters write
 * into an out IntPtr, bool or double, and setters take the new value by value. The SetEventOn*
 * types and typeRemoveIXNEBEXViewEvents hand managed callback delegates to native code. StdCall
 * only changes anything in a 32-bit process, because x64 has a single native calling convention.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IXNEBEX.Design;


namespace IXNEBEX
{
	#region IXNEBEXView
    public partial class IXNEBEXView: Control
    {
        #region typeXXXXXX functions

		/// <summary>
		/// By default bool is marshaled as a 4-byte Win32 BOOL, so the native side must write a
		/// 32-bit integer. Zero reads as false and any nonzero value reads as true.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXEnabled(IntPtr obj, out bool pRetVal);
		/// <summary>
		/// The out IntPtr receives a raw native address that the marshaler neither wraps nor
		/// tracks. Who owns the object behind it is settled outside this signature. The same shape
		/// repeats for the factory, parent, position, version, world-size and zoom getters below.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXEncoderFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXGeoImageFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXGeoVectorFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXImageFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXImageStandardFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXParent(IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXPosition(IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXUtilsFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXVectorFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXVectorLayerThreadStuff (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXViewFactory (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXVisible(IntPtr obj, out bool pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetIXNEBEXWebRequest (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetUserInterface (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetVersion (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetWorldDisplayedPart (IntPtr obj, out IntPtr pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetWorldSize(IntPtr obj, out IntPtr pRetVal);
		/// <summary>
		/// The callee writes the 8-byte double directly, and it has the same layout on both sides,
		/// so nothing is converted. typeSetWorldUnitsPerPixel passes the value the other way.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetWorldUnitsPerPixel(IntPtr obj, out double pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeGetZoom(IntPtr obj, out IntPtr pRetVal);
		/// <summary>
		/// Takes nothing but obj and has no output except the int result. typeInvalidateAndRedraw,
		/// typeRedraw, typeRedrawWhileInIdle, typeResetDx and typeUpdatePosition share this shape.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeInit(IntPtr obj);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeInvalidateAndRedraw(IntPtr obj);
		/// <summary>
		/// With no CharSet on the attribute, strProjectFile is marshaled as a null-terminated ANSI
		/// copy that lives only for the call. Native code must not keep that pointer, and
		/// characters outside the ANSI code page may not survive the conversion. spWebRequest goes
		/// across untouched as an address.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeLoadProject (IntPtr obj, string strProjectFile, IntPtr spWebRequest);
		/// <summary>
		/// spLayer and geom are plain addresses. The answer comes back in out bool pRetVal, so the
		/// int result and the bool answer are two separate outputs.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeNotifyDeleteGeometry (IntPtr obj, IntPtr spLayer, IntPtr geom, out bool pRetVal);
		/// <summary>
		/// ref bool bForwardMessage is copied in and copied back as a 4-byte BOOL, so native code
		/// can read the caller's value and also change it. pRetVal is output only.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typePreTranslateAccelerator (IntPtr obj, IntPtr hwnd, Int32 uMsg, Int32 wParam, Int32 lParam, ref bool bForwardMessage, out bool pRetVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typePrepareRenderDx (IntPtr obj, IntPtr spDx, IntPtr rc);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeRedraw(IntPtr obj);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeRedrawWhileInIdle(IntPtr obj);
		/// <summary>
		/// Passes all 28 handler delegates in one call, each marshaled as a native function
		/// pointer. Nothing matches names across the boundary, so the argument order must equal the
		/// native signature exactly. The list holds the same handlers as the SetEventOn* types, in
		/// the same order.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int typeRemoveIXNEBEXViewEvents(IntPtr obj, AfterPopupMenuHandlerInt AfterPopupMenu, BeforePopupMenuHandlerInt BeforePopupMenu, DeleteGeometryHandlerInt DeleteGeometry, DropFileHandlerInt DropFile, EditGeometryHandlerInt EditGeometry, ExecuteActionHandlerInt ExecuteAction, GeometryLButtonDownHandlerInt GeometryLButtonDown, GeometryLButtonUpHandlerInt GeometryLButtonUp, GeometryRButtonDownHandlerInt GeometryRButtonDown, HighlightChangedHandlerInt HighlightChanged, LButtonDblClkHandlerInt LButtonDblClk, LButtonDownHandlerInt LButtonDown, LButtonUpHandlerInt LButtonUp, MButtonDblClkHandlerInt MButtonDblClk, MButtonDownHandlerInt MButtonDown, MButtonUpHandlerInt MButtonUp, MouseMoveHandlerInt MouseMove, MouseWheelHandlerInt MouseWheel, NewGeometryHandlerInt NewGeometry, RButtonDblClkHandlerInt RButtonDblClk, RButtonDownHandlerInt RButtonDown, RButtonUpHandlerInt RButtonUp, RegionClickHandlerInt RegionClick, ScrollHandlerInt Scroll, ScrollposChangedHandlerInt ScrollposChanged, SelectionChangedHandlerInt SelectionChanged, WorldChangedHandlerInt WorldChanged, ZoomFactorChangedHandlerInt ZoomFactorChanged);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeRenderDx (IntPtr obj, IntPtr spDx, IntPtr rc);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeResetDx(IntPtr obj);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetDisableRedraw(IntPtr obj, bool newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetDropFiles(IntPtr obj, bool bEnable);
		/// <summary>
		/// Unlike every other type in this file it is public, so code outside IXNEBEXView can name
		/// it. lpszError crosses as an ANSI copy that is valid only during the call.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int typeSetError(IntPtr obj, string lpszError);
		/// <summary>
		/// Each SetEventOn* type hands one managed handler to native code as a function pointer.
		/// The thunk the marshaler creates stays callable only while the delegate object is alive.
		/// The caller must therefore keep a reference for as long as native code may invoke it, or
		/// a garbage collection can leave native code calling freed memory.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnAfterPopupMenu(IntPtr obj, AfterPopupMenuHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnBeforePopupMenu(IntPtr obj, BeforePopupMenuHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnDeleteGeometry(IntPtr obj, DeleteGeometryHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnDropFile(IntPtr obj, DropFileHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnEditGeometry(IntPtr obj, EditGeometryHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnExecuteAction(IntPtr obj, ExecuteActionHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnGeometryLButtonDown(IntPtr obj, GeometryLButtonDownHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnGeometryLButtonUp(IntPtr obj, GeometryLButtonUpHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnGeometryRButtonDown(IntPtr obj, GeometryRButtonDownHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnHighlightChanged(IntPtr obj, HighlightChangedHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnLButtonDblClk(IntPtr obj, LButtonDblClkHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnLButtonDown(IntPtr obj, LButtonDownHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnLButtonUp(IntPtr obj, LButtonUpHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnMButtonDblClk(IntPtr obj, MButtonDblClkHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnMButtonDown(IntPtr obj, MButtonDownHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnMButtonUp(IntPtr obj, MButtonUpHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnMouseMove(IntPtr obj, MouseMoveHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnMouseWheel(IntPtr obj, MouseWheelHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnNewGeometry(IntPtr obj, NewGeometryHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnRButtonDblClk(IntPtr obj, RButtonDblClkHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnRButtonDown(IntPtr obj, RButtonDownHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnRButtonUp(IntPtr obj, RButtonUpHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnRegionClick(IntPtr obj, RegionClickHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnScroll(IntPtr obj, ScrollHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnScrollposChanged(IntPtr obj, ScrollposChangedHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnSelectionChanged(IntPtr obj, SelectionChangedHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnWorldChanged(IntPtr obj, WorldChangedHandlerInt newVal);
		/// <summary>
		/// Last of the 28 SetEventOn* types, one for each handler in the
		/// typeRemoveIXNEBEXViewEvents parameter list.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetEventOnZoomFactorChanged(IntPtr obj, ZoomFactorChangedHandlerInt newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetImageList(IntPtr obj, IntPtr newVal);
		/// <summary>
		/// newVal is copied as an ANSI string only for the duration of the call, and so is the path
		/// given to typeSetLogFile. Native code that needs the text later has to keep its own copy.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetLicense(IntPtr obj, string newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetLogFile(IntPtr obj, string newVal);
		/// <summary>
		/// newVal is a 32-bit int, so the largest value it can carry is 2,147,483,647 in whatever
		/// unit the native side uses. typeSetMaxVideoRAMSize has the same limit.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetMaxRAMSize(IntPtr obj, int newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetMaxVideoRAMSize(IntPtr obj, int newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetModuleInstance(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXControlsFactory(IntPtr obj, IntPtr newVal);
		/// <summary>
		/// Like typeSetIXNEBEXFocus, typeSetIXNEBEXVisible, typeSetDisableRedraw and
		/// typeSetDropFiles, this sends bool as a 4-byte BOOL: 1 for true and 0 for false.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXEnabled(IntPtr obj, bool newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXEncoderFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXFocus(IntPtr obj, bool newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXGeoImageFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXGeoVectorFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXImageFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXImageStandardFactory(IntPtr obj, IntPtr newVal);
		/// <summary>
		/// hwnd is an IntPtr, so the handle keeps full pointer width in both 32-bit and 64-bit
		/// processes.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXParent(IntPtr obj, IntPtr hwnd);
		/// <summary>
		/// rc is an address, not a struct, so the marshaler copies no fields and the caller
		/// provides the native memory it points to.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXPosition(IntPtr obj, IntPtr rc);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXUtilsFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXVectorFactory(IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXVisible(IntPtr obj, bool newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetIXNEBEXWebRequest (IntPtr obj, IntPtr newVal);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSetWorldUnitsPerPixel(IntPtr obj, double newVal);
		/// <summary>
		/// The two sizes come back as separate out doubles rather than a struct, so no struct
		/// layout has to match. typeSizeZoomedDisplayedPart extends this to four outputs: dX and
		/// dY, then dWidth and dHeight.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSizeZoomed(IntPtr obj, out double dWidth, out double dHeight);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeSizeZoomedDisplayedPart(IntPtr obj, out double dX, out double dY, out double dWidth, out double dHeight);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int typeUpdatePosition(IntPtr obj);

        #endregion
    }

    #endregion // IXNEBEXView
}

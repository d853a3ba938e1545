using IXNEBEX.Design;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;


/** A IXNEBEXView object displays the content of IXNEBEXLayers that are managed by a IXNEBEXProject and the project itself. The IXNEBEXView can look for the IXNEBEXImageCatalog to display the complete project. The project itself is loaded by calling the LoadProject function. */
namespace IXNEBEX
{
	/** A IXNEBEXView object displays the content of IXNEBEXLayers that are managed by a IXNEBEXProject and the project itself. The IXNEBEXView can look for the IXNEBEXImageCatalog to display the complete project. The project itself is loaded by calling the LoadProject function. */
	[System.ComponentModel.Designer(typeof(IXNEBEX.Design.IXNEBEXViewDesigner))]
	public class IXNEBEXView : System.Windows.Forms.Control
	{
		#region COM interface to native dll

		/// <summary>
		/// Loaded by the static constructor through LoadLibrary. Every fp field below is an address
		/// inside this module.
		/// </summary>
		private static string strDll_TVIEW_ = "TVieAP50.dll";
	
		/** define a handle to manage the Dll */
		private static int  hmod_ = 0;

		/** flag initialized */
		private static bool   bIsDllInitialized_ = false;

		/** error message of the static initialization */
		private static string staticerror;
		
		/** dll entrypoint to create the object */
		private static int fpCreateCTHBView = 0;

		/** dll entrypoint, see IXNEBEXView::IXNEBEXView() */
		private static int fpFreeCTHBView = 0;

		/** dll entrypoint, see IXNEBEXView::GetError() */
		private static int fpGetError = 0;

		/** dll entrypoint, see IXNEBEXView::SetError() */
		private static int fpSetError = 0;

		/** Activates event handling of IXNEBEXView */
		private static int fpAddIXNEBEXViewEvents = 0;

		/** Deactivates event handling of IXNEBEXView */
		private static int fpRemoveIXNEBEXViewEvents = 0;

		/** dll entrypoint, see IXNEBEXView::GetAllowCachedDrawing() */
		private static int fpGetAllowCachedDrawing = 0;

		/** dll entrypoint, see IXNEBEXView::SetAllowCachedDrawing() */
		private static int fpSetAllowCachedDrawing = 0;

		/** dll entrypoint, see IXNEBEXView::SetAntialiasGeometry() */
		private static int fpSetAntialiasGeometry = 0;

		/** dll entrypoint, see IXNEBEXView::GetAntialiasGeometry() */
		private static int fpGetAntialiasGeometry = 0;

		/** dll entrypoint, see IXNEBEXView::GetAntialiasText() */
		private static int fpGetAntialiasText = 0;

		/** dll entrypoint, see IXNEBEXView::SetAntialiasText() */
		private static int fpSetAntialiasText = 0;

		/** dll entrypoint, see IXNEBEXView::GetCnv() */
		private static int fpGetCnv = 0;

		/** dll entrypoint, see IXNEBEXView::GetCommands() */
		private static int fpGetCommands = 0;

		/** dll entrypoint, see IXNEBEXView::SetDrawingProvider() */
		private static int fpSetDrawingProvider = 0;

		/** dll entrypoint, see IXNEBEXView::GetDrawingProvider() */
		private static int fpGetDrawingProvider = 0;

		/** dll entrypoint, see IXNEBEXView::GetDrawToIXNEBEXImageEditSizeInPixels() */
		private static int fpGetDrawToIXNEBEXImageEditSizeInPixels = 0;

		/** dll entrypoint, see IXNEBEXView::GetDropFiles() */
		private static int fpGetDropFiles = 0;

		/** dll entrypoint, see IXNEBEXView::SetDropFiles() */
		private static int fpSetDropFiles = 0;

		/** dll entrypoint, see IXNEBEXView::GetDynamicDrawing() */
		private static int fpGetDynamicDrawing = 0;

		/** dll entrypoint, see IXNEBEXView::SetHardwareProvider() */
		private static int fpSetHardwareProvider = 0;

		/** dll entrypoint, see IXNEBEXView::GetHardwareProvider() */
		private static int fpGetHardwareProvider = 0;

		/** dll entrypoint, see IXNEBEXView::GetHighlighted() */
		private static int fpGetHighlighted = 0;

		/** dll entrypoint, see IXNEBEXView::GetHighlightedLayer() */
		private static int fpGetHighlightedLayer = 0;

		/** dll entrypoint, see IXNEBEXView::GetHWnd() */
		private static int fpGetHWnd = 0;

		/** dll entrypoint, see IXNEBEXView::SetImageList() */
		private static int fpSetImageList = 0;

		/** dll entrypoint, see IXNEBEXView::GetImageList() */
		private static int fpGetImageList = 0;

		/** dll entrypoint, see IXNEBEXView::GetInterfaceITHBObject() */
		private static int fpGetInterfaceITHBObject = 0;

		/** dll entrypoint, see IXNEBEXView::GetLayer() */
		private static int fpGetLayer = 0;

		/** dll entrypoint, see IXNEBEXView::GetLayers() */
		private static int fpGetLayers = 0;

		/** dll entrypoint, see IXNEBEXView::SetLicense() */
		private static int fpSetLicense = 0;

		/** dll entrypoint, see IXNEBEXView::GetLogFile() */
		private static int fpGetLogFile = 0;

		/** dll entrypoint, see IXNEBEXView::SetLogFile() */
		private static int fpSetLogFile = 0;

		/** dll entrypoint, see IXNEBEXView::GetMagnificationWindow() */
		private static int fpGetMagnificationWindow = 0;

		/** dll entrypoint, see IXNEBEXView::GetMainPanel() */
		private static int fpGetMainPanel = 0;

		/** dll entrypoint, see IXNEBEXView::GetMaxRAMSize() */
		private static int fpGetMaxRAMSize = 0;

		/** dll entrypoint, see IXNEBEXView::SetMaxRAMSize() */
		private static int fpSetMaxRAMSize = 0;

		/** dll entrypoint, see IXNEBEXView::SetMaxVideoRAMSize() */
		private static int fpSetMaxVideoRAMSize = 0;

		/** dll entrypoint, see IXNEBEXView::GetMaxVideoRAMSize() */
		private static int fpGetMaxVideoRAMSize = 0;

		/** dll entrypoint, see IXNEBEXView::GetModuleInstance() */
		private static int fpGetModuleInstance = 0;

		/** dll entrypoint, see IXNEBEXView::SetModuleInstance() */
		private static int fpSetModuleInstance = 0;

		/** dll entrypoint, see IXNEBEXView::GetPageNavigation() */
		private static int fpGetPageNavigation = 0;

		/** dll entrypoint, see IXNEBEXView::GetPopupMenu() */
		private static int fpGetPopupMenu = 0;

		/** dll entrypoint, see IXNEBEXView::GetPreviewScrollWindow() */
		private static int fpGetPreviewScrollWindow = 0;

		/** dll entrypoint, see IXNEBEXView::GetScreenSize() */
		private static int fpGetScreenSize = 0;

		/** dll entrypoint, see IXNEBEXView::GetScroll() */
		private static int fpGetScroll = 0;

		/** dll entrypoint, see IXNEBEXView::GetScrollZoom() */
		private static int fpGetScrollZoom = 0;

		/** dll entrypoint, see IXNEBEXView::GetSelected() */
		private static int fpGetSelected = 0;

		/** dll entrypoint, see IXNEBEXView::GetSelectedLayer() */
		private static int fpGetSelectedLayer = 0;

		/** dll entrypoint, see IXNEBEXView::GetSnap() */
		private static int fpGetSnap = 0;

		/** dll entrypoint, see IXNEBEXView::GetStyle() */
		private static int fpGetStyle = 0;

		/** dll entrypoint, see IXNEBEXView::GetStyles() */
		private static int fpGetStyles = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXControlsFactory() */
		private static int fpSetIXNEBEXControlsFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXControlsFactory() */
		private static int fpGetIXNEBEXControlsFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXEnabled() */
		private static int fpSetIXNEBEXEnabled = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXEnabled() */
		private static int fpGetIXNEBEXEnabled = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXFocus() */
		private static int fpSetIXNEBEXFocus = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXGeoImageFactory() */
		private static int fpGetIXNEBEXGeoImageFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXGeoImageFactory() */
		private static int fpSetIXNEBEXGeoImageFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXGeoVectorFactory() */
		private static int fpSetIXNEBEXGeoVectorFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXGeoVectorFactory() */
		private static int fpGetIXNEBEXGeoVectorFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXImageFactory() */
		private static int fpGetIXNEBEXImageFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXImageFactory() */
		private static int fpSetIXNEBEXImageFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXParent() */
		private static int fpSetIXNEBEXParent = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXParent() */
		private static int fpGetIXNEBEXParent = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXPosition() */
		private static int fpSetIXNEBEXPosition = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXPosition() */
		private static int fpGetIXNEBEXPosition = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXUtilsFactory() */
		private static int fpSetIXNEBEXUtilsFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXUtilsFactory() */
		private static int fpGetIXNEBEXUtilsFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXVectorFactory() */
		private static int fpGetIXNEBEXVectorFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXVectorFactory() */
		private static int fpSetIXNEBEXVectorFactory = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXVectorLayerThreadStuff() */
		private static int fpGetIXNEBEXVectorLayerThreadStuff = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXViewFactory() */
		private static int fpGetIXNEBEXViewFactory = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXVisible() */
		private static int fpSetIXNEBEXVisible = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXVisible() */
		private static int fpGetIXNEBEXVisible = 0;

		/** dll entrypoint, see IXNEBEXView::GetIXNEBEXWebRequest() */
		private static int fpGetIXNEBEXWebRequest = 0;

		/** dll entrypoint, see IXNEBEXView::SetIXNEBEXWebRequest() */
		private static int fpSetIXNEBEXWebRequest = 0;

		/** dll entrypoint, see IXNEBEXView::GetUseEnterpriseEdition() */
		private static int fpGetUseEnterpriseEdition = 0;

		/** dll entrypoint, see IXNEBEXView::SetUseEnterpriseEdition() */
		private static int fpSetUseEnterpriseEdition = 0;

		/** dll entrypoint, see IXNEBEXView::GetUserInterface() */
		private static int fpGetUserInterface = 0;

		/** dll entrypoint, see IXNEBEXView::GetWorldDisplayedPart() */
		private static int fpGetWorldDisplayedPart = 0;

		/** dll entrypoint, see IXNEBEXView::GetWorldSize() */
		private static int fpGetWorldSize = 0;

		/** dll entrypoint, see IXNEBEXView::GetWorldUnitsPerPixel() */
		private static int fpGetWorldUnitsPerPixel = 0;

		/** dll entrypoint, see IXNEBEXView::SetWorldUnitsPerPixel() */
		private static int fpSetWorldUnitsPerPixel = 0;

		/** dll entrypoint, see IXNEBEXView::GetZoom() */
		private static int fpGetZoom = 0;

		/** dll entrypoint, see IXNEBEXView::CanUseHardwareProvider() */
		private static int fpCanUseHardwareProvider = 0;

		/** dll entrypoint, see IXNEBEXView::CreateControl() */
		private static int fpCreateControl = 0;

		/** dll entrypoint, see IXNEBEXView::DrawToDc() */
		private static int fpDrawToDc = 0;

		/** dll entrypoint, see IXNEBEXView::DrawToIXNEBEXImageEdit() */
		private static int fpDrawToIXNEBEXImageEdit = 0;

		/** dll entrypoint, see IXNEBEXView::Init() */
		private static int fpInit = 0;

		/** dll entrypoint, see IXNEBEXView::LoadProject() */
		private static int fpLoadProject = 0;

		/** dll entrypoint, see IXNEBEXView::NotifyDeleteGeometry() */
		private static int fpNotifyDeleteGeometry = 0;

		/** dll entrypoint, see IXNEBEXView::PreTranslateAccelerator() */
		private static int fpPreTranslateAccelerator = 0;

		/** dll entrypoint, see IXNEBEXView::Redraw() */
		private static int fpRedraw = 0;

		/** dll entrypoint, see IXNEBEXView::SizeZoomed() */
		private static int fpSizeZoomed = 0;

		/** dll entrypoint, see IXNEBEXView::SizeZoomedDisplayedPart() */
		private static int fpSizeZoomedDisplayedPart = 0;

		/** dll entrypoint, see IXNEBEXView::UpdatePosition() */
		private static int fpUpdatePosition = 0;

		/** Notify that the menu popped up  */
		private static int fpSetEventOnAfterPopupMenu = 0;

		/** Notify that the menu popups  */
		private static int fpSetEventOnBeforePopupMenu = 0;

		/// <summary>
		/// Resolved on the first subscription to EventDeleteGeometry; zero until then.
		/// </summary>
		private static int fpSetEventOnDeleteGeometry = 0;

		/** the user dropped a file on the IXNEBEXView object  */
		private static int fpSetEventOnDropFile = 0;

		/// <summary>
		/// Resolved on the first subscription to EventEditGeometry; zero until then.
		/// </summary>
		private static int fpSetEventOnEditGeometry = 0;

		/** the user clicked on a geometry object using the left mouse button  */
		private static int fpSetEventOnGeometryLButtonDown = 0;

		/** the user clicked on a geometry object using the left mouse button  */
		private static int fpSetEventOnGeometryLButtonUp = 0;

		/** the user clicked on a geometry object using the right mouse button  */
		private static int fpSetEventOnGeometryRButtonDown = 0;

		/** the highlighted objects collection was changed  */
		private static int fpSetEventOnHighlightChanged = 0;

		/// <summary>
		/// Resolved on the first subscription to EventLButtonDblClk.
		/// </summary>
		private static int fpSetEventOnLButtonDblClk = 0;

		/// <summary>
		/// Resolved on the first subscription to EventLButtonDown.
		/// </summary>
		private static int fpSetEventOnLButtonDown = 0;

		/// <summary>
		/// Resolved on the first subscription to EventLButtonUp.
		/// </summary>
		private static int fpSetEventOnLButtonUp = 0;

		/// <summary>
		/// Resolved on the first subscription to EventMButtonDblClk.
		/// </summary>
		private static int fpSetEventOnMButtonDblClk = 0;

		/// <summary>
		/// Resolved on the first subscription to EventMButtonDown.
		/// </summary>
		private static int fpSetEventOnMButtonDown = 0;

		/// <summary>
		/// Resolved on the first subscription to EventMButtonUp.
		/// </summary>
		private static int fpSetEventOnMButtonUp = 0;

		/// <summary>
		/// Resolved on the first subscription to EventMouseMove.
		/// </summary>
		private static int fpSetEventOnMouseMove = 0;

		/// <summary>
		/// Resolved on the first subscription to EventMouseWheel.
		/// </summary>
		private static int fpSetEventOnMouseWheel = 0;

		/** the user digitized this new geometry object into the view. Here you get the resulting geometry bject. You have the choice to put it into a IXNEBEXVector layer for viewing, or simply extract its coordinates for immediate processi */
		private static int fpSetEventOnNewGeometry = 0;

		/// <summary>
		/// Resolved on the first subscription to EventRButtonDblClk.
		/// </summary>
		private static int fpSetEventOnRButtonDblClk = 0;

		/// <summary>
		/// Resolved on the first subscription to EventRButtonDown.
		/// </summary>
		private static int fpSetEventOnRButtonDown = 0;

		/// <summary>
		/// Resolved on the first subscription to EventRButtonUp.
		/// </summary>
		private static int fpSetEventOnRButtonUp = 0;

		/** notifies us about a clicked region geometry object  */
		private static int fpSetEventOnRegionClick = 0;

		/** the user scrolled the view  */
		private static int fpSetEventOnScroll = 0;

		/** there is a new scrollsition  */
		private static int fpSetEventOnScrollposChanged = 0;

		/** the selected objects collection was changed  */
		private static int fpSetEventOnSelectionChanged = 0;

		/** the worldsize has changed  */
		private static int fpSetEventOnWorldChanged = 0;

		/** the zoomfactor has changed  */
		private static int fpSetEventOnZoomFactorChanged = 0;
		
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnAfterPopupMenu(int fp, System.IntPtr obj,  AfterPopupMenuHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnBeforePopupMenu(int fp, System.IntPtr obj,  BeforePopupMenuHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnDeleteGeometry(int fp, System.IntPtr obj,  DeleteGeometryHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnDropFile(int fp, System.IntPtr obj,  DropFileHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnEditGeometry(int fp, System.IntPtr obj,  EditGeometryHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnGeometryLButtonDown(int fp, System.IntPtr obj,  GeometryLButtonDownHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnGeometryLButtonUp(int fp, System.IntPtr obj,  GeometryLButtonUpHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnGeometryRButtonDown(int fp, System.IntPtr obj,  GeometryRButtonDownHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnHighlightChanged(int fp, System.IntPtr obj,  HighlightChangedHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnLButtonDblClk(int fp, System.IntPtr obj,  LButtonDblClkHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnLButtonDown(int fp, System.IntPtr obj,  LButtonDownHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnLButtonUp(int fp, System.IntPtr obj,  LButtonUpHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnMButtonDblClk(int fp, System.IntPtr obj,  MButtonDblClkHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnMButtonDown(int fp, System.IntPtr obj,  MButtonDownHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnMButtonUp(int fp, System.IntPtr obj,  MButtonUpHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnMouseMove(int fp, System.IntPtr obj,  MouseMoveHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnMouseWheel(int fp, System.IntPtr obj,  MouseWheelHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnNewGeometry(int fp, System.IntPtr obj,  NewGeometryHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnRButtonDblClk(int fp, System.IntPtr obj,  RButtonDblClkHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnRButtonDown(int fp, System.IntPtr obj,  RButtonDownHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnRButtonUp(int fp, System.IntPtr obj,  RButtonUpHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnRegionClick(int fp, System.IntPtr obj,  RegionClickHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnScroll(int fp, System.IntPtr obj,  ScrollHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnScrollposChanged(int fp, System.IntPtr obj,  ScrollposChangedHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnSelectionChanged(int fp, System.IntPtr obj,  SelectionChangedHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnWorldChanged(int fp, System.IntPtr obj,  WorldChangedHandlerInt newVal);
	
		/** \brief  event dispatcher 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetEventOnZoomFactorChanged(int fp, System.IntPtr obj,  ZoomFactorChangedHandlerInt newVal);
	
		/* creates an instance of IXNEBEXView
		 @param fp function pointer to entry point 'TVIEW_CreateCTHBView'
		 @remarks 'Call FreeCTHBView to release the object' 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern System.IntPtr CreateCTHBView(int fp);

		/* delete an instance of IXNEBEXView
		 @param fp function pointer to entry point 'TVIEW_FreeCTHBView'
		 @param obj native object pointer
		 @remarks 'Deletes the IXNEBEXView instance pointed to by obj. obj cannot be used any longer after this operation'
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern int FreeCTHBView(int fp, System.IntPtr obj);
	
		/** \brief  Returns an error string from the last funciton called 
		@param fp function pointer to entry point 'TVIEW_GetError'
		@param obj native object pointer
		@param lpszError ByteArray[1024] that holds the errorstring on output
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern int GetError(int fp, System.IntPtr obj, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=1024)][In, Out] byte[] lpszError);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetAllowCachedDrawing'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetAllowCachedDrawing(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetAllowCachedDrawing'
		@param obj native object pointer
		@param newVal returns or sets if cached drawing content is allowed 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetAllowCachedDrawing(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetAntialiasGeometry'
		@param obj native object pointer
		@param newVal returns or sets if geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetAntialiasGeometry(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetAntialiasGeometry'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetAntialiasGeometry(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetAntialiasText'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetAntialiasText(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetAntialiasText'
		@param obj native object pointer
		@param newVal returns or sets if text geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetAntialiasText(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetCnv'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetCnv(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetCommands'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetCommands(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetDrawingProvider'
		@param obj native object pointer
		@param newVal returns or sets the drawing provider.  You can choose between GDI or a GDIPlus drawing provider. GDI uses the native GDI drawer. GDIPlus offers much better drawing of geometry objects, better gradient
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetDrawingProvider(int fp, System.IntPtr obj,  ixnebexDrawingProvider newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetDrawingProvider'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetDrawingProvider(int fp, System.IntPtr obj,  out ixnebexDrawingProvider pRetVal);
	
		/** \brief  Calculates the necessary output size 
		@param fp function pointer to entry point 'TVIEW_GetDrawToIXNEBEXImageEditSizeInPixels'
		@param obj native object pointer
		@param rcWorld Set the desired rectangle in world units 
		@param pRetVal [out, retval] 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetDrawToIXNEBEXImageEditSizeInPixels(int fp, System.IntPtr obj,  System.IntPtr rcWorld,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetDropFiles'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetDropFiles(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetDropFiles'
		@param obj native object pointer
		@param bEnable enables Drag&Drop of files on the control 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetDropFiles(int fp, System.IntPtr obj,  bool bEnable);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetDynamicDrawing'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetDynamicDrawing(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetHardwareProvider'
		@param obj native object pointer
		@param newVal thbimage can take advantage of DirectX hardware acceleration . before enabling directX use the CanUseHardwareProvider function to check if it is available on your machine. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetHardwareProvider(int fp, System.IntPtr obj,  ixnebexHardwareProvider newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetHardwareProvider'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetHardwareProvider(int fp, System.IntPtr obj,  out ixnebexHardwareProvider pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetHighlighted'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetHighlighted(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetHighlightedLayer'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetHighlightedLayer(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetHWnd'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetHWnd(int fp, System.IntPtr obj,  out int pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetImageList'
		@param obj native object pointer
		@param newVal Assign your Imagelist here 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetImageList(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetImageList'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetImageList(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetInterfaceITHBObject'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetLayer'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetLayer(int fp, System.IntPtr obj, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string strName,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetLayers'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetLayers(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetLicense'
		@param obj native object pointer
		@param newVal allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetLicense(int fp, System.IntPtr obj, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetLogFile'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetLogFile(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetLogFile'
		@param obj native object pointer
		@param newVal {partOf:GetLogFile} 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetLogFile(int fp, System.IntPtr obj, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetMagnificationWindow'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetMagnificationWindow(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetMainPanel'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetMainPanel(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetMaxRAMSize'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetMaxRAMSize(int fp, System.IntPtr obj,  out int pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetMaxRAMSize'
		@param obj native object pointer
		@param newVal Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached memory if this limit is reached. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetMaxRAMSize(int fp, System.IntPtr obj,  int newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetMaxVideoRAMSize'
		@param obj native object pointer
		@param newVal Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached Video memory if this limit is reached. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetMaxVideoRAMSize(int fp, System.IntPtr obj,  int newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetMaxVideoRAMSize'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetMaxVideoRAMSize(int fp, System.IntPtr obj,  out int pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetModuleInstance'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetModuleInstance(int fp, System.IntPtr obj,  out int pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetModuleInstance'
		@param obj native object pointer
		@param newVal Modul instance handle 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetModuleInstance(int fp, System.IntPtr obj,  int newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetPageNavigation'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetPageNavigation(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetPopupMenu'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetPopupMenu(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetPreviewScrollWindow'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetPreviewScrollWindow(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetScreenSize'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetScreenSize(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetScroll'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetScroll(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetScrollZoom'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetScrollZoom(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetSelected'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetSelected(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetSelectedLayer'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetSelectedLayer(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetSnap'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetSnap(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetStyle'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetStyle(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetStyles'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetStyles(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXControlsFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXControlsFactory here. This object will not function correctly without the factory. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXControlsFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXControlsFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXControlsFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXEnabled'
		@param obj native object pointer
		@param newVal Enables or disables the control The property was renamed to IXNEBEXEnable to prevent conflicts with existing Enable properties 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXEnabled(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXEnabled'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXEnabled(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXFocus'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXFocus(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXGeoImageFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXGeoImageFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXGeoImageFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXGeoImageFactory here. Just required for loading a project. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXGeoImageFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXGeoVectorFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXGeoVectorFactory here. Just required for loading a project. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXGeoVectorFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXGeoVectorFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXGeoVectorFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXImageFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXImageFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXImageFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXImageFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXParent'
		@param obj native object pointer
		@param hwnd Set the parent for the control The property was renamed to IXNEBEXParent to prevent conflicts with existing Parent properties 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXParent(int fp, System.IntPtr obj,  int hwnd);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXParent'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXParent(int fp, System.IntPtr obj,  out int pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXPosition'
		@param obj native object pointer
		@param rc Returns or sets the position of the control The property was renamed to IXNEBEXPosition to prevent conflicts with existing Position properties 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXPosition(int fp, System.IntPtr obj,  System.IntPtr rc);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXPosition'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXPosition(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXUtilsFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXUtilsFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXUtilsFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXUtilsFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXVectorFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXVectorFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXVectorFactory'
		@param obj native object pointer
		@param newVal assign the IXNEBEXVectorFactory here. This object will not function correctly without the factory. 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXVectorFactory(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXVectorLayerThreadStuff'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXVectorLayerThreadStuff(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXViewFactory'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXViewFactory(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXVisible'
		@param obj native object pointer
		@param newVal Shows or hides the control The property was renamed to IXNEBEXVisible to prevent conflicts with existing Visible properties 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXVisible(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXVisible'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXVisible(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetIXNEBEXWebRequest'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetIXNEBEXWebRequest(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetIXNEBEXWebRequest'
		@param obj native object pointer
		@param newVal returns or sets the webrequest object When using operations that download a file from a webserver you have to assign this object before. Currently this is necessary in case of loading a IXNEBEXViewProject
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetIXNEBEXWebRequest(int fp, System.IntPtr obj,  System.IntPtr newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetUseEnterpriseEdition'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetUseEnterpriseEdition(int fp, System.IntPtr obj,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetUseEnterpriseEdition'
		@param obj native object pointer
		@param newVal allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetUseEnterpriseEdition(int fp, System.IntPtr obj,  bool newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetUserInterface'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetUserInterface(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetWorldDisplayedPart'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetWorldDisplayedPart(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetWorldSize'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetWorldSize(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetWorldUnitsPerPixel'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetWorldUnitsPerPixel(int fp, System.IntPtr obj,  out double pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SetWorldUnitsPerPixel'
		@param obj native object pointer
		@param newVal this is our base unit that defines how to interpret a world unit. If the world has a size of 1000x1000 meters and you set WorldUnitsPerPixel to 1 the output requires 1000x1000 pixels at its original scale 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SetWorldUnitsPerPixel(int fp, System.IntPtr obj,  double newVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_GetZoom'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int GetZoom(int fp, System.IntPtr obj,  out System.IntPtr pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_CanUseHardwareProvider'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int CanUseHardwareProvider(int fp, System.IntPtr obj,  ixnebexHardwareProvider val,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_CreateControl'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int CreateControl(int fp, System.IntPtr obj,  int hwndParent,  int nLeft,  int nTop,  int nWidth,  int nHeight);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_DrawToDc'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int DrawToDc(int fp, System.IntPtr obj,  int hdc,  System.IntPtr rc);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_DrawToIXNEBEXImageEdit'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int DrawToIXNEBEXImageEdit(int fp, System.IntPtr obj,  System.IntPtr ie,  int nWidth,  int nHeight,  bool bHasRcSrcWorld,  System.IntPtr rcSrcWorld,  bool bAllowCachedDrawing);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_Init'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int Init(int fp, System.IntPtr obj);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_LoadProject'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int LoadProject(int fp, System.IntPtr obj, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string strProjectFile,  System.IntPtr spWebRequest);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_NotifyDeleteGeometry'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int NotifyDeleteGeometry(int fp, System.IntPtr obj,  System.IntPtr spLayer,  System.IntPtr geom,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_PreTranslateAccelerator'
		@param obj native object pointer
		@param pRetVal [out, retval] Result of the operation 
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int PreTranslateAccelerator(int fp, System.IntPtr obj,  int hwnd,  int uMsg,  int wParam,  int lParam, ref bool bForwardMessage,  out bool pRetVal);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_Redraw'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int Redraw(int fp, System.IntPtr obj);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SizeZoomed'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SizeZoomed(int fp, System.IntPtr obj,  out double dWidth,  out double dHeight);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_SizeZoomedDisplayedPart'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int SizeZoomedDisplayedPart(int fp, System.IntPtr obj,  out double dX,  out double dY,  out double dWidth,  out double dHeight);
	
		/** 
		@param fp function pointer to entry point 'TVIEW_UpdatePosition'
		@param obj native object pointer
		*/
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern int UpdatePosition(int fp, System.IntPtr obj);
	
		/** \brief  Notify that the menu popped up 
		*/
		private delegate void AfterPopupMenuHandlerInt(int x, int y);
	
		/** \brief  Notify that the menu popped up 
		*/
		public delegate void AfterPopupMenuHandler(int x, int y);
	
		/** \brief  Notify that the menu popups 
		*/
		private delegate void BeforePopupMenuHandlerInt(int x, int y);
	
		/** \brief  Notify that the menu popups 
		*/
		public delegate void BeforePopupMenuHandler(int x, int y);
	
		/** 
		 * Return ( @ref VARIANT_BOOL ) pRetVal; 
		*/
		private delegate System.Boolean DeleteGeometryHandlerInt(System.IntPtr layer, System.IntPtr geom);
	
		/** 
		 * Return ( @ref VARIANT_BOOL ) pRetVal; 
		*/
		public delegate System.Boolean DeleteGeometryHandler(IXNEBEXLayer layer, IXNEBEXGeometry geom);
	
		/** \brief  the user dropped a file on the IXNEBEXView object 
		*/
		private delegate void DropFileHandlerInt(System.String strFilename);
	
		/** \brief  the user dropped a file on the IXNEBEXView object 
		*/
		public delegate void DropFileHandler(string strFilename);
	
		/** 
		 @param gemMode @ref ixnebexGeometryEditMode 
		 * Return ( @ref VARIANT_BOOL ) pRetVal; 
		*/
		private delegate System.Boolean EditGeometryHandlerInt(ixnebexGeometryEditMode gemMode, System.IntPtr layer, System.IntPtr geomOriginal, System.IntPtr geomEdited);
	
		/** 
		 @param gemMode @ref ixnebexGeometryEditMode 
		 * Return ( @ref VARIANT_BOOL ) pRetVal; 
		*/
		public delegate System.Boolean EditGeometryHandler(ixnebexGeometryEditMode gemMode, IXNEBEXLayer layer, IXNEBEXGeometry geomOriginal, IXNEBEXGeometry geomEdited);
	
		/** \brief  the user clicked on a geometry object using the left mouse button 
		*/
		private delegate void GeometryLButtonDownHandlerInt(System.IntPtr geometry, int X, int Y);
	
		/** \brief  the user clicked on a geometry object using the left mouse button 
		*/
		public delegate void GeometryLButtonDownHandler(IXNEBEXGeometry geometry, int X, int Y);
	
		/** \brief  the user clicked on a geometry object using the left mouse button 
		*/
		private delegate void GeometryLButtonUpHandlerInt(System.IntPtr geometry, int X, int Y);
	
		/** \brief  the user clicked on a geometry object using the left mouse button 
		*/
		public delegate void GeometryLButtonUpHandler(IXNEBEXGeometry geometry, int X, int Y);
	
		/** \brief  the user clicked on a geometry object using the right mouse button 
		*/
		private delegate void GeometryRButtonDownHandlerInt(System.IntPtr geometry, int X, int Y);
	
		/** \brief  the user clicked on a geometry object using the right mouse button 
		*/
		public delegate void GeometryRButtonDownHandler(IXNEBEXGeometry geometry, int X, int Y);
	
		/** \brief  the highlighted objects collection was changed 
		*/
		private delegate void HighlightChangedHandlerInt();
	
		/** \brief  the highlighted objects collection was changed 
		*/
		public delegate void HighlightChangedHandler();
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void LButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void LButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void LButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void LButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void LButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void LButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void MButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void MButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void MButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void MButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void MButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void MButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void MouseMoveHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void MouseMoveHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void MouseWheelHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void MouseWheelHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** \brief  the user digitized this new geometry object into the view. Here you get the resulting geometry bject. You have the choice to put it into a IXNEBEXVector layer for viewing, or simply extract its coordinates for immediate processi 
		*/
		private delegate void NewGeometryHandlerInt(System.IntPtr geometry);
	
		/** \brief  the user digitized this new geometry object into the view. Here you get the resulting geometry bject. You have the choice to put it into a IXNEBEXVector layer for viewing, or simply extract its coordinates for immediate processi 
		*/
		public delegate void NewGeometryHandler(IXNEBEXGeometry geometry);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void RButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void RButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void RButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void RButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		private delegate void RButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
	
		/** 
		 @param Keys @ref ixnebexMouseKeys 
		*/
		public delegate void RButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
	
		/** \brief  notifies us about a clicked region geometry object 
		*/
		private delegate void RegionClickHandlerInt(System.IntPtr region);
	
		/** \brief  notifies us about a clicked region geometry object 
		*/
		public delegate void RegionClickHandler(IXNEBEXRegion region);
	
		/** \brief  the user scrolled the view 
		*/
		private delegate void ScrollHandlerInt();
	
		/** \brief  the user scrolled the view 
		*/
		public delegate void ScrollHandler();
	
		/** \brief  there is a new scrollsition 
		*/
		private delegate void ScrollposChangedHandlerInt();
	
		/** \brief  there is a new scrollsition 
		*/
		public delegate void ScrollposChangedHandler();
	
		/** \brief  the selected objects collection was changed 
		*/
		private delegate void SelectionChangedHandlerInt();
	
		/** \brief  the selected objects collection was changed 
		*/
		public delegate void SelectionChangedHandler();
	
		/** \brief  the worldsize has changed 
		*/
		private delegate void WorldChangedHandlerInt();
	
		/** \brief  the worldsize has changed 
		*/
		public delegate void WorldChangedHandler();
	
		/** \brief  the zoomfactor has changed 
		*/
		private delegate void ZoomFactorChangedHandlerInt();
	
		/** \brief  the zoomfactor has changed 
		*/
		public delegate void ZoomFactorChangedHandler();

	/// <summary>
	/// throws an exception if the dll was not loaded successfully
	/// </summary>
	private static void VerifyDllInitialized()
	{
		// Checks only that the dll was loaded. It does not check that a native object exists, so
		// obj may still be Zero after this passes.
		if (!IsDllInitialized)
			throw new Exception("Dll not successfully loaded!");
	}

	/// <summary>
	/// true if the dll was loaded successfully
	/// </summary>
	private static bool IsDllInitialized
	{
		get { return bIsDllInitialized_; }
	}

	/// <summary>
	/// true if the unmanaged object exists
	/// </summary>
	private bool IsObjectCreated
	{
		// Zero means either creation failed in the constructor or the object was freed in Dispose.
		get { return obj != System.IntPtr.Zero; }
	}

	/// <summary>
	/// true if the dll is loaded and the unmanaged object exists
	/// </summary>
	private bool IsStatusOk
	{
		// Guard for the overrides that talk to the native object outside the public API.
		get { return IsDllInitialized && IsObjectCreated; }
	}

	/// <summary>
	/// true if the dll supports events
	/// </summary>
	private static bool HasEvents
	{
		// Always true, so the event add/remove entry points are resolved in the static
		// constructor.
		get { return true; }
	}
	
	/// <summary>
	/// initialization of the static class IXNEBEXView
	/// </summary>
	static IXNEBEXView()
	{
		staticerror = "";
		// All load failures are caught and kept as text instead of escaping. An exception leaving
		// a static constructor would make every later use of the type fail with a
		// TypeInitializationException.
		try
		{
			// The dll is loaded by file name alone, so the normal Windows search order decides
			// which copy is used.
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEW_);
			if (hmod_ == 0)
				throw new IXNEBEXViewException("Dll '"+strDll_TVIEW_+"' not found!");
			string	strRoot = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
			// The loaded file's version must begin with this prefix. The trailing dot stops a
			// longer third version component from also matching.
			string strNeededFileVersion = "5.0.3.";
			System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strRoot);
			if (vi == null)
				throw new Exception("Can't retrieve fileversion of dll \'" + strRoot + "\'!");
			// A dll without a version resource yields a null FileVersion. The resulting exception
			// ends in the catch below like every other load failure.
			if(!vi.FileVersion.StartsWith(strNeededFileVersion))
				throw new Exception("Require version \'" + strNeededFileVersion + "\' of dll \'" + strRoot + "\'!");


			// Only these entry points are looked up at load time. All others are resolved lazily
			// on first use and cached in their fp fields.
			fpCreateCTHBView = GetProc("TVIEW_CreateCTHBView");
			fpFreeCTHBView = GetProc("TVIEW_FreeCTHBView");
			fpGetError = GetProc("TVIEW_GetError");
			fpSetError = GetProc("TVIEW_SetError");

			// HasEvents is always true, so the event add/remove entry points are always required
			// at load time.
			if (HasEvents)
			{
				fpAddIXNEBEXViewEvents = GetProc("TVIEW_AddIXNEBEXViewEvents");
				fpRemoveIXNEBEXViewEvents = GetProc("TVIEW_RemoveIXNEBEXViewEvents");
			}
			// Set only after every eager lookup succeeded. Any exception above leaves the flag
			// false and VerifyDllInitialized throws.
			bIsDllInitialized_ = true;
		}
		catch (Exception e)
		{
			// The stored message is rethrown by each instance constructor, so every new control
			// reports why the dll could not be used.
			staticerror = (e.Message);
		}
	}

	/// <summary>
	/// Get entry point to dll function
	/// </summary>
	/// <param name="entrypoint">string name of entry point</param>
	/// <returns>function pointer</returns>
	private static int        GetProc(string entrypoint)
	{
		// A zero address means the entry point is not exported by the loaded dll.
		int fp = CTHBCSUtils.GetProcAddress(hmod_,  entrypoint );
		if ( fp == 0 )
		{
			// The Win32 error number is added for diagnosis. The entry point name in the message
			// tells which export is missing.
			throw new IXNEBEXViewException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEW_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
		}
		return fp;
	}
	/// <summary>
	/// freeing static resources
	/// </summary>
	public static void FreeStaticResources()
	{
		// Call only after every IXNEBEXView has been disposed. The native objects and the cached
		// fp addresses all live in this module.
		if (hmod_ != 0)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			// Reset so that a second call does not free the module again.
			hmod_ = 0;
		}
	}
		#endregion

		#region variables and properties
		/** holds the unmanaged object */
		private System.IntPtr	obj = System.IntPtr.Zero;
		#endregion

		#region constructors and destructors
		/// <summary>
		/// constructor and destructor stuff
		/// </summary>
		public IXNEBEXView()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				// Opaque and AllPaintingInWmPaint stop WinForms from erasing the background. The
				// native child window covers the client area and draws itself.
				this.SetStyle(ControlStyles.Opaque,   true);
				this.SetStyle(ControlStyles.ResizeRedraw,  true);
				this.SetStyle(ControlStyles.Selectable,    true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.UserPaint,   true);
				// Managed double buffering stays off because the managed side paints nothing. The
				// content comes from the native child window.
				this.SetStyle(ControlStyles.DoubleBuffer,   false);
				// staticerror is never null after the static constructor. A non-empty value means
				// the dll or one of its eager entry points is unusable, so fpCreateCTHBView cannot
				// be called.
				if (staticerror != "")
					throw new Exception(staticerror);
				// The native object created here is released by FreeCTHBView in Dispose.
				obj = CreateCTHBView( fpCreateCTHBView);
				InitInt();
			}
			catch (Exception e)
			{
				// Errors are shown to the user and swallowed, so construction never throws. A
				// failed instance can still exist with obj Zero, and IsStatusOk guards the
				// overrides against it.
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Wraps an existing native object. InitializeComponent and the SetStyle calls of the
		/// default constructor are not run here, so components stays null and Dispose skips it.
		/// </summary>
		public IXNEBEXView(IntPtr obj)
		{
			try
			{
				// Without a loaded dll no native call can work, so this stops before touching the
				// pointer.
				if (staticerror != "")
					throw new Exception(staticerror);
				// The control takes ownership of the given native pointer. Dispose will pass it to
				// FreeCTHBView, so the caller must not free it as well.
				this.obj = obj;
				InitInt();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Internal init routine
		/// </summary>
		private void InitInt()
		{
				// The factories are handed to the native object before Init. The factory
				// descriptions state the object does not work correctly without the utils,
				// controls and image factories.
				this.SetIXNEBEXUtilsFactory(new IXNEBEXUtilsFactory());
				this.SetIXNEBEXControlsFactory(new IXNEBEXControlsFactory());
				this.SetIXNEBEXImageFactory(new IXNEBEXImageFactory());

				// Init runs after the factories are set and before the native window is created
				// below.
				this.Init();
				// Creates the managed window first. Its handle becomes the parent of the native
				// child window in the next call.
				base.CreateControl();
				// The native control is created as a child of this control's window. OnResize
				// later sets its position from the control size.
				this.CreateControl(this.Handle.ToInt32(), this.Left, this.Top, this.Width, this.Height);
				// The native child is shown unconditionally here. OnVisibleChanged keeps it in
				// line with Visible afterwards.
				this.SetIXNEBEXVisible(true);
		}

		/// <summary>
		/// Dispose
		/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if (obj != System.IntPtr.Zero)
					{
						// The native object is released only on the disposing path. obj is owned
						// by this control whichever constructor supplied it, so FreeCTHBView runs
						// once per non-zero pointer.
						FreeCTHBView(fpFreeCTHBView, obj);
						// Clearing obj here, before base.Dispose destroys the window, makes
						// OnHandleDestroyed see IsStatusOk as false. It then makes no call on the
						// native object that was just freed.
						obj = System.IntPtr.Zero;
					}
				if (components != null) 
				{
					components.Dispose();
				}
				}
				// base.Dispose runs last. Handle destruction and its OnHandleDestroyed callback
				// happen after the native object is released, and the guard there relies on obj
				// already being Zero.
				base.Dispose( disposing );
			}

		protected  override void OnHandleDestroyed(EventArgs e)
		{
			// Native calls are made only while the dll is loaded and obj is live. During Dispose
			// obj is already Zero, so nothing is called here.
			if (this.IsStatusOk)
			{
				// The native child is hidden and detached from its parent while the host window is
				// still being destroyed. Zero stands for no parent window.
				this.IXNEBEXVisible = false;
				this.IXNEBEXParent = 0;
			}
			base.OnHandleDestroyed(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Mirrors the managed Visible state to the native child. The base call comes first so
			// Visible already holds the new value.
			if (IsStatusOk)
				this.IXNEBEXVisible = this.Visible;
		}

		protected  override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Mirrors the managed Enabled state to the native control, which has its own enable
			// flag.
			if (IsStatusOk)
				this.IXNEBEXEnabled = this.Enabled;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
		}
	#endregion
	#region Component Designer generated code
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        components = new System.ComponentModel.Container();
        new System.Resources.ResourceManager(typeof(IXNEBEXView));
	}
		/// <summary>
		/// A designer-only flag. It is never serialized because ShouldSerializeDesignerInitialized
		/// returns false.
		/// </summary>
		[Category("Appearance"), Description("DesignerInitialized, just for internal use")]
		public bool DesignerInitialized
		{
			get { return designerInitialized;}
			set { designerInitialized = value;}
		}

		/// <summary>
		/// Keeps the designer from writing DesignerInitialized into generated code.
		/// </summary>
		public bool ShouldSerializeDesignerInitialized()
		{
			return false;
		}
	/// <summary>
	/// membervariable
	/// </summary>
	private bool designerInitialized;
	#endregion
	#region custom drawing
		override protected void OnPaint(PaintEventArgs	e)
		{
			// Nothing is drawn on the managed side. The native child window paints the view.
			base.OnPaint(e);
		}
	#endregion
	#region virtual functions
		override protected void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (IsStatusOk)
			{
				// Skipped until the native object exists, which also covers the resize events
				// raised during construction.
				IXNEBEXUtilsFactory util = new IXNEBEXUtilsFactory();
				// Position in client coordinates. For a 640x480 control the rect is 0,0,640,480;
				// with the origin at 0, the last two values read the same whether taken as size or
				// as right/bottom.
				IXNEBEXRect rc = util.CreateIXNEBEXRect(0,0,this.Width, this.Height);
				this.IXNEBEXPosition = rc;
			}
		}
	#endregion

	#region general interface functions
		public void         SC(int hr)
		{
			// Every native wrapper returns an HRESULT-style int. Zero is success and anything else
			// ends in an exception from this method.
			if (hr != 0)
			{
				// ThrowExceptionForHR throws only for failure HRESULTs (negative values). A
				// positive non-zero code falls through to the next line.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				// Reached for non-zero codes that ThrowExceptionForHR did not turn into an
				// exception. The message is the native error text for the last call on this
				// object.
				throw new IXNEBEXViewException(GetError());
			}
		}
		#endregion

		#region IXNEBEXView eventhandling functions

		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnAfterPopupMenu(AfterPopupMenuHandlerInt newVal)
		{
			SC(SetEventOnAfterPopupMenu(fpSetEventOnAfterPopupMenu, obj, newVal));
		}
		[Description("Notify that the menu popped up ")]
		public event AfterPopupMenuHandler EventAfterPopupMenu
		{
			add
			{
				// The entry point is looked up only when the event is first subscribed. A dll
				// without it fails here, not at load time.
				if (fpSetEventOnAfterPopupMenu == 0)
					fpSetEventOnAfterPopupMenu = GetProc("TVIEW_SetEventOnAfterPopupMenu");
				// A new internal delegate is created and stored in a field on every add. The
				// native side keeps only a function pointer, so the field is what stops the
				// garbage collector from reclaiming the callback while native code can still call
				// it.
				onAfterPopupMenuInt = new AfterPopupMenuHandlerInt(OnAfterPopupMenuInt);
				// Every add registers the current internal delegate again with the native object.
				// That replaces the earlier registration, so the native side always holds the
				// delegate kept alive in onAfterPopupMenuInt.
				this.SetEventOnAfterPopupMenu(onAfterPopupMenuInt);
				// Managed subscribers are chained on a multicast delegate. The single native
				// callback fans out to all of them through OnAfterPopupMenu.
				onAfterPopupMenu += value;
			}
			remove
			{
				// Removing only detaches the managed subscriber. The native callback stays
				// registered and, once no subscriber is left, dispatches to the fallback branch of
				// OnAfterPopupMenu.
				onAfterPopupMenu -= value;
			}
		}
		/// <summary>
		/// Holds the delegate handed to native code. It must stay referenced for as long as the
		/// native object may raise this event.
		/// </summary>
		private AfterPopupMenuHandlerInt onAfterPopupMenuInt = null;
		private void OnAfterPopupMenuInt(System.Int32 x, System.Int32 y)
		{
			OnAfterPopupMenu(x, y);
		}
		private AfterPopupMenuHandler onAfterPopupMenu = null;
		/// <summary>
		/// Overriding this in a derived class intercepts the event before any subscriber sees it.
		/// </summary>
		protected virtual void OnAfterPopupMenu(System.Int32 x, System.Int32 y)
		{
			if (onAfterPopupMenu != null)
			{
				onAfterPopupMenu(x, y);
			}
			else {
				// Fallback when no subscriber is attached, for example after every handler was
				// removed while the native callback stays registered.
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnBeforePopupMenu(BeforePopupMenuHandlerInt newVal)
		{
			SC(SetEventOnBeforePopupMenu(fpSetEventOnBeforePopupMenu, obj, newVal));
		}
		[Description("Notify that the menu popups ")]
		public event BeforePopupMenuHandler EventBeforePopupMenu
		{
			add
			{
				if (fpSetEventOnBeforePopupMenu == 0)
					fpSetEventOnBeforePopupMenu = GetProc("TVIEW_SetEventOnBeforePopupMenu");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onBeforePopupMenuInt = new BeforePopupMenuHandlerInt(OnBeforePopupMenuInt);
				this.SetEventOnBeforePopupMenu(onBeforePopupMenuInt);
				onBeforePopupMenu += value;
			}
			remove
			{
				onBeforePopupMenu -= value;
			}
		}
		private BeforePopupMenuHandlerInt onBeforePopupMenuInt = null;
		private void OnBeforePopupMenuInt(System.Int32 x, System.Int32 y)
		{
			OnBeforePopupMenu(x, y);
		}
		private BeforePopupMenuHandler onBeforePopupMenu = null;
		protected virtual void OnBeforePopupMenu(System.Int32 x, System.Int32 y)
		{
			if (onBeforePopupMenu != null)
			{
				onBeforePopupMenu(x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnDeleteGeometry(DeleteGeometryHandlerInt newVal)
		{
			SC(SetEventOnDeleteGeometry(fpSetEventOnDeleteGeometry, obj, newVal));
		}
		[Description("")]
		public event DeleteGeometryHandler EventDeleteGeometry
		{
			add
			{
				if (fpSetEventOnDeleteGeometry == 0)
					fpSetEventOnDeleteGeometry = GetProc("TVIEW_SetEventOnDeleteGeometry");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onDeleteGeometryInt = new DeleteGeometryHandlerInt(OnDeleteGeometryInt);
				this.SetEventOnDeleteGeometry(onDeleteGeometryInt);
				onDeleteGeometry += value;
			}
			remove
			{
				onDeleteGeometry -= value;
			}
		}
		private DeleteGeometryHandlerInt onDeleteGeometryInt = null;
		/// <summary>
		/// Called from native code with raw pointers. They are converted to managed wrappers before
		/// user code sees them.
		/// </summary>
		private System.Boolean  OnDeleteGeometryInt(System.IntPtr layer, System.IntPtr geom)
		{
			// The bool returned here goes back to the native side as the callback result.
			return OnDeleteGeometry(CTHBCSUtils.TOITHBLayer(layer), CTHBCSUtils.TOITHBGeometry(geom));
		}
		private DeleteGeometryHandler onDeleteGeometry = null;
		protected virtual System.Boolean  OnDeleteGeometry(IXNEBEX.IXNEBEXLayer layer, IXNEBEX.IXNEBEXGeometry geom)
		{
			if (onDeleteGeometry != null)
			{
				return onDeleteGeometry(layer, geom);
			}
			// With no subscriber, the result passed back to native code comes from
			// GetDefaultValue_bool.
			return IXNEBEX.CTHBCSUtils.GetDefaultValue_bool();
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnDropFile(DropFileHandlerInt newVal)
		{
			SC(SetEventOnDropFile(fpSetEventOnDropFile, obj, newVal));
		}
		[Description("the user dropped a file on the IXNEBEXView object ")]
		public event DropFileHandler EventDropFile
		{
			add
			{
				if (fpSetEventOnDropFile == 0)
					fpSetEventOnDropFile = GetProc("TVIEW_SetEventOnDropFile");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onDropFileInt = new DropFileHandlerInt(OnDropFileInt);
				this.SetEventOnDropFile(onDropFileInt);
				onDropFile += value;
			}
			remove
			{
				onDropFile -= value;
			}
		}
		private DropFileHandlerInt onDropFileInt = null;
		/// <summary>
		/// The file name arrives already marshalled as a managed string.
		/// </summary>
		private void OnDropFileInt(System.String strFilename)
		{
			OnDropFile(strFilename);
		}
		private DropFileHandler onDropFile = null;
		protected virtual void OnDropFile(System.String strFilename)
		{
			if (onDropFile != null)
			{
				onDropFile(strFilename);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnEditGeometry(EditGeometryHandlerInt newVal)
		{
			SC(SetEventOnEditGeometry(fpSetEventOnEditGeometry, obj, newVal));
		}
		[Description("")]
		public event EditGeometryHandler EventEditGeometry
		{
			add
			{
				if (fpSetEventOnEditGeometry == 0)
					fpSetEventOnEditGeometry = GetProc("TVIEW_SetEventOnEditGeometry");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onEditGeometryInt = new EditGeometryHandlerInt(OnEditGeometryInt);
				this.SetEventOnEditGeometry(onEditGeometryInt);
				onEditGeometry += value;
			}
			remove
			{
				onEditGeometry -= value;
			}
		}
		private EditGeometryHandlerInt onEditGeometryInt = null;
		/// <summary>
		/// The edit mode is passed through unchanged. Layer and both geometries are converted from
		/// raw pointers first.
		/// </summary>
		private System.Boolean  OnEditGeometryInt(ixnebexGeometryEditMode gemMode, System.IntPtr layer, System.IntPtr geomOriginal, System.IntPtr geomEdited)
		{
			return OnEditGeometry(gemMode, CTHBCSUtils.TOITHBLayer(layer), CTHBCSUtils.TOITHBGeometry(geomOriginal), CTHBCSUtils.TOITHBGeometry(geomEdited));
		}
		private EditGeometryHandler onEditGeometry = null;
		protected virtual System.Boolean  OnEditGeometry(IXNEBEX.ixnebexGeometryEditMode gemMode, IXNEBEX.IXNEBEXLayer layer, IXNEBEX.IXNEBEXGeometry geomOriginal, IXNEBEX.IXNEBEXGeometry geomEdited)
		{
			if (onEditGeometry != null)
			{
				return onEditGeometry(gemMode, layer, geomOriginal, geomEdited);
			}
			// With no subscriber, the result passed back to native code comes from
			// GetDefaultValue_bool.
			return IXNEBEX.CTHBCSUtils.GetDefaultValue_bool();
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnGeometryLButtonDown(GeometryLButtonDownHandlerInt newVal)
		{
			SC(SetEventOnGeometryLButtonDown(fpSetEventOnGeometryLButtonDown, obj, newVal));
		}
		[Description("the user clicked on a geometry object using the left mouse button ")]
		public event GeometryLButtonDownHandler EventGeometryLButtonDown
		{
			add
			{
				if (fpSetEventOnGeometryLButtonDown == 0)
					fpSetEventOnGeometryLButtonDown = GetProc("TVIEW_SetEventOnGeometryLButtonDown");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onGeometryLButtonDownInt = new GeometryLButtonDownHandlerInt(OnGeometryLButtonDownInt);
				this.SetEventOnGeometryLButtonDown(onGeometryLButtonDownInt);
				onGeometryLButtonDown += value;
			}
			remove
			{
				onGeometryLButtonDown -= value;
			}
		}
		private GeometryLButtonDownHandlerInt onGeometryLButtonDownInt = null;
		private void OnGeometryLButtonDownInt(System.IntPtr geometry, System.Int32 X, System.Int32 Y)
		{
			// The geometry pointer is converted to a managed wrapper before it reaches handlers.
			OnGeometryLButtonDown(CTHBCSUtils.TOITHBGeometry(geometry), X, Y);
		}
		private GeometryLButtonDownHandler onGeometryLButtonDown = null;
		protected virtual void OnGeometryLButtonDown(IXNEBEX.IXNEBEXGeometry geometry, System.Int32 X, System.Int32 Y)
		{
			if (onGeometryLButtonDown != null)
			{
				onGeometryLButtonDown(geometry, X, Y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnGeometryLButtonUp(GeometryLButtonUpHandlerInt newVal)
		{
			SC(SetEventOnGeometryLButtonUp(fpSetEventOnGeometryLButtonUp, obj, newVal));
		}
		[Description("the user clicked on a geometry object using the left mouse button ")]
		public event GeometryLButtonUpHandler EventGeometryLButtonUp
		{
			add
			{
				if (fpSetEventOnGeometryLButtonUp == 0)
					fpSetEventOnGeometryLButtonUp = GetProc("TVIEW_SetEventOnGeometryLButtonUp");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onGeometryLButtonUpInt = new GeometryLButtonUpHandlerInt(OnGeometryLButtonUpInt);
				this.SetEventOnGeometryLButtonUp(onGeometryLButtonUpInt);
				onGeometryLButtonUp += value;
			}
			remove
			{
				onGeometryLButtonUp -= value;
			}
		}
		private GeometryLButtonUpHandlerInt onGeometryLButtonUpInt = null;
		private void OnGeometryLButtonUpInt(System.IntPtr geometry, System.Int32 X, System.Int32 Y)
		{
			OnGeometryLButtonUp(CTHBCSUtils.TOITHBGeometry(geometry), X, Y);
		}
		private GeometryLButtonUpHandler onGeometryLButtonUp = null;
		protected virtual void OnGeometryLButtonUp(IXNEBEX.IXNEBEXGeometry geometry, System.Int32 X, System.Int32 Y)
		{
			if (onGeometryLButtonUp != null)
			{
				onGeometryLButtonUp(geometry, X, Y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnGeometryRButtonDown(GeometryRButtonDownHandlerInt newVal)
		{
			SC(SetEventOnGeometryRButtonDown(fpSetEventOnGeometryRButtonDown, obj, newVal));
		}
		[Description("the user clicked on a geometry object using the right mouse button ")]
		public event GeometryRButtonDownHandler EventGeometryRButtonDown
		{
			add
			{
				if (fpSetEventOnGeometryRButtonDown == 0)
					fpSetEventOnGeometryRButtonDown = GetProc("TVIEW_SetEventOnGeometryRButtonDown");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onGeometryRButtonDownInt = new GeometryRButtonDownHandlerInt(OnGeometryRButtonDownInt);
				this.SetEventOnGeometryRButtonDown(onGeometryRButtonDownInt);
				onGeometryRButtonDown += value;
			}
			remove
			{
				onGeometryRButtonDown -= value;
			}
		}
		private GeometryRButtonDownHandlerInt onGeometryRButtonDownInt = null;
		private void OnGeometryRButtonDownInt(System.IntPtr geometry, System.Int32 X, System.Int32 Y)
		{
			OnGeometryRButtonDown(CTHBCSUtils.TOITHBGeometry(geometry), X, Y);
		}
		private GeometryRButtonDownHandler onGeometryRButtonDown = null;
		protected virtual void OnGeometryRButtonDown(IXNEBEX.IXNEBEXGeometry geometry, System.Int32 X, System.Int32 Y)
		{
			if (onGeometryRButtonDown != null)
			{
				onGeometryRButtonDown(geometry, X, Y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnHighlightChanged(HighlightChangedHandlerInt newVal)
		{
			SC(SetEventOnHighlightChanged(fpSetEventOnHighlightChanged, obj, newVal));
		}
		[Description("the highlighted objects collection was changed ")]
		public event HighlightChangedHandler EventHighlightChanged
		{
			add
			{
				if (fpSetEventOnHighlightChanged == 0)
					fpSetEventOnHighlightChanged = GetProc("TVIEW_SetEventOnHighlightChanged");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onHighlightChangedInt = new HighlightChangedHandlerInt(OnHighlightChangedInt);
				this.SetEventOnHighlightChanged(onHighlightChangedInt);
				onHighlightChanged += value;
			}
			remove
			{
				onHighlightChanged -= value;
			}
		}
		private HighlightChangedHandlerInt onHighlightChangedInt = null;
		private void OnHighlightChangedInt()
		{
			OnHighlightChanged();
		}
		private HighlightChangedHandler onHighlightChanged = null;
		protected virtual void OnHighlightChanged()
		{
			if (onHighlightChanged != null)
			{
				onHighlightChanged();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnLButtonDblClk(LButtonDblClkHandlerInt newVal)
		{
			SC(SetEventOnLButtonDblClk(fpSetEventOnLButtonDblClk, obj, newVal));
		}
		[Description("")]
		public event LButtonDblClkHandler EventLButtonDblClk
		{
			add
			{
				if (fpSetEventOnLButtonDblClk == 0)
					fpSetEventOnLButtonDblClk = GetProc("TVIEW_SetEventOnLButtonDblClk");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onLButtonDblClkInt = new LButtonDblClkHandlerInt(OnLButtonDblClkInt);
				this.SetEventOnLButtonDblClk(onLButtonDblClkInt);
				onLButtonDblClk += value;
			}
			remove
			{
				onLButtonDblClk -= value;
			}
		}
		private LButtonDblClkHandlerInt onLButtonDblClkInt = null;
		private void OnLButtonDblClkInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnLButtonDblClk(Keys, x, y);
		}
		private LButtonDblClkHandler onLButtonDblClk = null;
		protected virtual void OnLButtonDblClk(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onLButtonDblClk != null)
			{
				onLButtonDblClk(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnLButtonDown(LButtonDownHandlerInt newVal)
		{
			SC(SetEventOnLButtonDown(fpSetEventOnLButtonDown, obj, newVal));
		}
		[Description("")]
		public event LButtonDownHandler EventLButtonDown
		{
			add
			{
				if (fpSetEventOnLButtonDown == 0)
					fpSetEventOnLButtonDown = GetProc("TVIEW_SetEventOnLButtonDown");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onLButtonDownInt = new LButtonDownHandlerInt(OnLButtonDownInt);
				this.SetEventOnLButtonDown(onLButtonDownInt);
				onLButtonDown += value;
			}
			remove
			{
				onLButtonDown -= value;
			}
		}
		private LButtonDownHandlerInt onLButtonDownInt = null;
		private void OnLButtonDownInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnLButtonDown(Keys, x, y);
		}
		private LButtonDownHandler onLButtonDown = null;
		protected virtual void OnLButtonDown(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onLButtonDown != null)
			{
				onLButtonDown(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnLButtonUp(LButtonUpHandlerInt newVal)
		{
			SC(SetEventOnLButtonUp(fpSetEventOnLButtonUp, obj, newVal));
		}
		[Description("")]
		public event LButtonUpHandler EventLButtonUp
		{
			add
			{
				if (fpSetEventOnLButtonUp == 0)
					fpSetEventOnLButtonUp = GetProc("TVIEW_SetEventOnLButtonUp");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onLButtonUpInt = new LButtonUpHandlerInt(OnLButtonUpInt);
				this.SetEventOnLButtonUp(onLButtonUpInt);
				onLButtonUp += value;
			}
			remove
			{
				onLButtonUp -= value;
			}
		}
		private LButtonUpHandlerInt onLButtonUpInt = null;
		private void OnLButtonUpInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnLButtonUp(Keys, x, y);
		}
		private LButtonUpHandler onLButtonUp = null;
		protected virtual void OnLButtonUp(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onLButtonUp != null)
			{
				onLButtonUp(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnMButtonDblClk(MButtonDblClkHandlerInt newVal)
		{
			SC(SetEventOnMButtonDblClk(fpSetEventOnMButtonDblClk, obj, newVal));
		}
		[Description("")]
		public event MButtonDblClkHandler EventMButtonDblClk
		{
			add
			{
				if (fpSetEventOnMButtonDblClk == 0)
					fpSetEventOnMButtonDblClk = GetProc("TVIEW_SetEventOnMButtonDblClk");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onMButtonDblClkInt = new MButtonDblClkHandlerInt(OnMButtonDblClkInt);
				this.SetEventOnMButtonDblClk(onMButtonDblClkInt);
				onMButtonDblClk += value;
			}
			remove
			{
				onMButtonDblClk -= value;
			}
		}
		private MButtonDblClkHandlerInt onMButtonDblClkInt = null;
		private void OnMButtonDblClkInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnMButtonDblClk(Keys, x, y);
		}
		private MButtonDblClkHandler onMButtonDblClk = null;
		protected virtual void OnMButtonDblClk(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onMButtonDblClk != null)
			{
				onMButtonDblClk(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnMButtonDown(MButtonDownHandlerInt newVal)
		{
			SC(SetEventOnMButtonDown(fpSetEventOnMButtonDown, obj, newVal));
		}
		[Description("")]
		public event MButtonDownHandler EventMButtonDown
		{
			add
			{
				if (fpSetEventOnMButtonDown == 0)
					fpSetEventOnMButtonDown = GetProc("TVIEW_SetEventOnMButtonDown");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onMButtonDownInt = new MButtonDownHandlerInt(OnMButtonDownInt);
				this.SetEventOnMButtonDown(onMButtonDownInt);
				onMButtonDown += value;
			}
			remove
			{
				onMButtonDown -= value;
			}
		}
		private MButtonDownHandlerInt onMButtonDownInt = null;
		private void OnMButtonDownInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnMButtonDown(Keys, x, y);
		}
		private MButtonDownHandler onMButtonDown = null;
		protected virtual void OnMButtonDown(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onMButtonDown != null)
			{
				onMButtonDown(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnMButtonUp(MButtonUpHandlerInt newVal)
		{
			SC(SetEventOnMButtonUp(fpSetEventOnMButtonUp, obj, newVal));
		}
		[Description("")]
		public event MButtonUpHandler EventMButtonUp
		{
			add
			{
				if (fpSetEventOnMButtonUp == 0)
					fpSetEventOnMButtonUp = GetProc("TVIEW_SetEventOnMButtonUp");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onMButtonUpInt = new MButtonUpHandlerInt(OnMButtonUpInt);
				this.SetEventOnMButtonUp(onMButtonUpInt);
				onMButtonUp += value;
			}
			remove
			{
				onMButtonUp -= value;
			}
		}
		private MButtonUpHandlerInt onMButtonUpInt = null;
		private void OnMButtonUpInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnMButtonUp(Keys, x, y);
		}
		private MButtonUpHandler onMButtonUp = null;
		protected virtual void OnMButtonUp(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onMButtonUp != null)
			{
				onMButtonUp(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnMouseMove(MouseMoveHandlerInt newVal)
		{
			SC(SetEventOnMouseMove(fpSetEventOnMouseMove, obj, newVal));
		}
		[Description("")]
		public event MouseMoveHandler EventMouseMove
		{
			add
			{
				if (fpSetEventOnMouseMove == 0)
					fpSetEventOnMouseMove = GetProc("TVIEW_SetEventOnMouseMove");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onMouseMoveInt = new MouseMoveHandlerInt(OnMouseMoveInt);
				this.SetEventOnMouseMove(onMouseMoveInt);
				onMouseMove += value;
			}
			remove
			{
				onMouseMove -= value;
			}
		}
		private MouseMoveHandlerInt onMouseMoveInt = null;
		private void OnMouseMoveInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnMouseMove(Keys, x, y);
		}
		private MouseMoveHandler onMouseMove = null;
		protected virtual void OnMouseMove(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onMouseMove != null)
			{
				onMouseMove(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnMouseWheel(MouseWheelHandlerInt newVal)
		{
			SC(SetEventOnMouseWheel(fpSetEventOnMouseWheel, obj, newVal));
		}
		[Description("")]
		public event MouseWheelHandler EventMouseWheel
		{
			add
			{
				if (fpSetEventOnMouseWheel == 0)
					fpSetEventOnMouseWheel = GetProc("TVIEW_SetEventOnMouseWheel");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onMouseWheelInt = new MouseWheelHandlerInt(OnMouseWheelInt);
				this.SetEventOnMouseWheel(onMouseWheelInt);
				onMouseWheel += value;
			}
			remove
			{
				onMouseWheel -= value;
			}
		}
		private MouseWheelHandlerInt onMouseWheelInt = null;
		private void OnMouseWheelInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnMouseWheel(Keys, x, y);
		}
		private MouseWheelHandler onMouseWheel = null;
		protected virtual void OnMouseWheel(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onMouseWheel != null)
			{
				onMouseWheel(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnNewGeometry(NewGeometryHandlerInt newVal)
		{
			SC(SetEventOnNewGeometry(fpSetEventOnNewGeometry, obj, newVal));
		}
		[Description("{ alias: IXNEBEXView.NewGeometry } the user digitized this new geometry object into the view. Here you get the resulting geometry bject. You have the choice to put it into a IXNEBEXVector layer for viewing, or simply extract its coordinates for immediate processi")]
		public event NewGeometryHandler EventNewGeometry
		{
			add
			{
				if (fpSetEventOnNewGeometry == 0)
					fpSetEventOnNewGeometry = GetProc("TVIEW_SetEventOnNewGeometry");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onNewGeometryInt = new NewGeometryHandlerInt(OnNewGeometryInt);
				this.SetEventOnNewGeometry(onNewGeometryInt);
				onNewGeometry += value;
			}
			remove
			{
				onNewGeometry -= value;
			}
		}
		private NewGeometryHandlerInt onNewGeometryInt = null;
		private void  OnNewGeometryInt(System.IntPtr geometry)
		{
			// The digitized geometry pointer is converted to a managed wrapper before it reaches
			// handlers.
			OnNewGeometry(CTHBCSUtils.TOITHBGeometry(geometry));
		}
		private NewGeometryHandler onNewGeometry = null;
		protected virtual void OnNewGeometry(IXNEBEX.IXNEBEXGeometry geometry)
		{
			if (onNewGeometry != null)
			{
				onNewGeometry(geometry);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnRButtonDblClk(RButtonDblClkHandlerInt newVal)
		{
			SC(SetEventOnRButtonDblClk(fpSetEventOnRButtonDblClk, obj, newVal));
		}
		[Description("")]
		public event RButtonDblClkHandler EventRButtonDblClk
		{
			add
			{
				if (fpSetEventOnRButtonDblClk == 0)
					fpSetEventOnRButtonDblClk = GetProc("TVIEW_SetEventOnRButtonDblClk");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onRButtonDblClkInt = new RButtonDblClkHandlerInt(OnRButtonDblClkInt);
				this.SetEventOnRButtonDblClk(onRButtonDblClkInt);
				onRButtonDblClk += value;
			}
			remove
			{
				onRButtonDblClk -= value;
			}
		}
		private RButtonDblClkHandlerInt onRButtonDblClkInt = null;
		private void OnRButtonDblClkInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnRButtonDblClk(Keys, x, y);
		}
		private RButtonDblClkHandler onRButtonDblClk = null;
		protected virtual void OnRButtonDblClk(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onRButtonDblClk != null)
			{
				onRButtonDblClk(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnRButtonDown(RButtonDownHandlerInt newVal)
		{
			SC(SetEventOnRButtonDown(fpSetEventOnRButtonDown, obj, newVal));
		}
		[Description("")]
		public event RButtonDownHandler EventRButtonDown
		{
			add
			{
				if (fpSetEventOnRButtonDown == 0)
					fpSetEventOnRButtonDown = GetProc("TVIEW_SetEventOnRButtonDown");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onRButtonDownInt = new RButtonDownHandlerInt(OnRButtonDownInt);
				this.SetEventOnRButtonDown(onRButtonDownInt);
				onRButtonDown += value;
			}
			remove
			{
				onRButtonDown -= value;
			}
		}
		private RButtonDownHandlerInt onRButtonDownInt = null;
		private void OnRButtonDownInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnRButtonDown(Keys, x, y);
		}
		private RButtonDownHandler onRButtonDown = null;
		protected virtual void OnRButtonDown(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onRButtonDown != null)
			{
				onRButtonDown(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnRButtonUp(RButtonUpHandlerInt newVal)
		{
			SC(SetEventOnRButtonUp(fpSetEventOnRButtonUp, obj, newVal));
		}
		[Description("")]
		public event RButtonUpHandler EventRButtonUp
		{
			add
			{
				if (fpSetEventOnRButtonUp == 0)
					fpSetEventOnRButtonUp = GetProc("TVIEW_SetEventOnRButtonUp");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onRButtonUpInt = new RButtonUpHandlerInt(OnRButtonUpInt);
				this.SetEventOnRButtonUp(onRButtonUpInt);
				onRButtonUp += value;
			}
			remove
			{
				onRButtonUp -= value;
			}
		}
		private RButtonUpHandlerInt onRButtonUpInt = null;
		private void OnRButtonUpInt(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			OnRButtonUp(Keys, x, y);
		}
		private RButtonUpHandler onRButtonUp = null;
		protected virtual void OnRButtonUp(IXNEBEX.ixnebexMouseKeys Keys, System.Int32 x, System.Int32 y)
		{
			if (onRButtonUp != null)
			{
				onRButtonUp(Keys, x, y);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnRegionClick(RegionClickHandlerInt newVal)
		{
			SC(SetEventOnRegionClick(fpSetEventOnRegionClick, obj, newVal));
		}
		[Description("notifies us about a clicked region geometry object ")]
		public event RegionClickHandler EventRegionClick
		{
			add
			{
				if (fpSetEventOnRegionClick == 0)
					fpSetEventOnRegionClick = GetProc("TVIEW_SetEventOnRegionClick");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onRegionClickInt = new RegionClickHandlerInt(OnRegionClickInt);
				this.SetEventOnRegionClick(onRegionClickInt);
				onRegionClick += value;
			}
			remove
			{
				onRegionClick -= value;
			}
		}
		private RegionClickHandlerInt onRegionClickInt = null;
		private void  OnRegionClickInt(System.IntPtr region)
		{
			// The region pointer is converted with TOITHBRegion, not the geometry conversion used
			// by the other events.
			OnRegionClick(CTHBCSUtils.TOITHBRegion(region));
		}
		private RegionClickHandler onRegionClick = null;
		protected virtual void OnRegionClick(IXNEBEX.IXNEBEXRegion region)
		{
			if (onRegionClick != null)
			{
				onRegionClick(region);
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnScroll(ScrollHandlerInt newVal)
		{
			SC(SetEventOnScroll(fpSetEventOnScroll, obj, newVal));
		}
		[Description("the user scrolled the view ")]
		public event ScrollHandler EventScroll
		{
			add
			{
				if (fpSetEventOnScroll == 0)
					fpSetEventOnScroll = GetProc("TVIEW_SetEventOnScroll");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onScrollInt = new ScrollHandlerInt(OnScrollInt);
				this.SetEventOnScroll(onScrollInt);
				onScroll += value;
			}
			remove
			{
				onScroll -= value;
			}
		}
		private ScrollHandlerInt onScrollInt = null;
		private void OnScrollInt()
		{
			OnScroll();
		}
		private ScrollHandler onScroll = null;
		protected virtual void OnScroll()
		{
			if (onScroll != null)
			{
				onScroll();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnScrollposChanged(ScrollposChangedHandlerInt newVal)
		{
			SC(SetEventOnScrollposChanged(fpSetEventOnScrollposChanged, obj, newVal));
		}
		[Description("there is a new scrollsition ")]
		public event ScrollposChangedHandler EventScrollposChanged
		{
			add
			{
				if (fpSetEventOnScrollposChanged == 0)
					fpSetEventOnScrollposChanged = GetProc("TVIEW_SetEventOnScrollposChanged");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onScrollposChangedInt = new ScrollposChangedHandlerInt(OnScrollposChangedInt);
				this.SetEventOnScrollposChanged(onScrollposChangedInt);
				onScrollposChanged += value;
			}
			remove
			{
				onScrollposChanged -= value;
			}
		}
		private ScrollposChangedHandlerInt onScrollposChangedInt = null;
		private void OnScrollposChangedInt()
		{
			OnScrollposChanged();
		}
		private ScrollposChangedHandler onScrollposChanged = null;
		protected virtual void OnScrollposChanged()
		{
			if (onScrollposChanged != null)
			{
				onScrollposChanged();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnSelectionChanged(SelectionChangedHandlerInt newVal)
		{
			SC(SetEventOnSelectionChanged(fpSetEventOnSelectionChanged, obj, newVal));
		}
		[Description("the selected objects collection was changed ")]
		public event SelectionChangedHandler EventSelectionChanged
		{
			add
			{
				if (fpSetEventOnSelectionChanged == 0)
					fpSetEventOnSelectionChanged = GetProc("TVIEW_SetEventOnSelectionChanged");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onSelectionChangedInt = new SelectionChangedHandlerInt(OnSelectionChangedInt);
				this.SetEventOnSelectionChanged(onSelectionChangedInt);
				onSelectionChanged += value;
			}
			remove
			{
				onSelectionChanged -= value;
			}
		}
		private SelectionChangedHandlerInt onSelectionChangedInt = null;
		private void OnSelectionChangedInt()
		{
			OnSelectionChanged();
		}
		private SelectionChangedHandler onSelectionChanged = null;
		protected virtual void OnSelectionChanged()
		{
			if (onSelectionChanged != null)
			{
				onSelectionChanged();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnWorldChanged(WorldChangedHandlerInt newVal)
		{
			SC(SetEventOnWorldChanged(fpSetEventOnWorldChanged, obj, newVal));
		}
		[Description("the worldsize has changed ")]
		public event WorldChangedHandler EventWorldChanged
		{
			add
			{
				if (fpSetEventOnWorldChanged == 0)
					fpSetEventOnWorldChanged = GetProc("TVIEW_SetEventOnWorldChanged");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onWorldChangedInt = new WorldChangedHandlerInt(OnWorldChangedInt);
				this.SetEventOnWorldChanged(onWorldChangedInt);
				onWorldChanged += value;
			}
			remove
			{
				onWorldChanged -= value;
			}
		}
		private WorldChangedHandlerInt onWorldChangedInt = null;
		private void OnWorldChangedInt()
		{
			OnWorldChanged();
		}
		private WorldChangedHandler onWorldChanged = null;
		protected virtual void OnWorldChanged()
		{
			if (onWorldChanged != null)
			{
				onWorldChanged();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		/// <summary>
		/// Helper function that sets unmanaged function pointer in the dll
		/// </summary>
		private void SetEventOnZoomFactorChanged(ZoomFactorChangedHandlerInt newVal)
		{
			SC(SetEventOnZoomFactorChanged(fpSetEventOnZoomFactorChanged, obj, newVal));
		}
		[Description("the zoomfactor has changed ")]
		public event ZoomFactorChangedHandler EventZoomFactorChanged
		{
			add
			{
				if (fpSetEventOnZoomFactorChanged == 0)
					fpSetEventOnZoomFactorChanged = GetProc("TVIEW_SetEventOnZoomFactorChanged");
				// Same registration pattern as EventAfterPopupMenu. The stored delegate keeps the
				// native callback alive.
				onZoomFactorChangedInt = new ZoomFactorChangedHandlerInt(OnZoomFactorChangedInt);
				this.SetEventOnZoomFactorChanged(onZoomFactorChangedInt);
				onZoomFactorChanged += value;
			}
			remove
			{
				onZoomFactorChanged -= value;
			}
		}
		private ZoomFactorChangedHandlerInt onZoomFactorChangedInt = null;
		private void OnZoomFactorChangedInt()
		{
			OnZoomFactorChanged();
		}
		private ZoomFactorChangedHandler onZoomFactorChanged = null;
		protected virtual void OnZoomFactorChanged()
		{
			if (onZoomFactorChanged != null)
			{
				onZoomFactorChanged();
			}
			else {
				IXNEBEX.CTHBCSUtils.GetDefaultValue_void();
			}
		}


		#endregion

		#region the IXNEBEXView properties

	/** \brief  Returns an error string from the last funciton called 
	*/
		public  string     GetError()
		{
			// Without a loaded dll or a live native object no call is made, and a fixed message is
			// returned instead.
			if (IsStatusOk)
			{
				// The size matches the 1024-byte buffer declared for the native GetError import.
				byte[] lpszError = new byte[1024];
				GetError(fpGetError,  obj ,lpszError);
				// The native text is ANSI, matching CharSet.Ansi on the imports, so the system
				// default code page decodes it.
				System.Text.Encoding encoding = System.Text.Encoding.Default;
				System.String strRetVal = encoding.GetString(lpszError);
				return strRetVal;
			}
			else
				return "Error occured after disposing!";
		}
	/// <summary>
	/// returns the pointer
	/// </summary>
	/// <returns></returns>
	/// <see cref="HWnd">for getting Window Handle of control</see>
		public	System.IntPtr		GetPtr()
		{
			// Returns the native pointer without handing over ownership. This control still frees
			// it on Dispose, so the pointer must not be used after that.
			return obj;
		}
		[Description("returns the full qualified assembly name")]
		public string	AssemblyVersion
		{
			get {return this.GetType().Assembly.FullName;}
		}
		public System.Boolean  GetAllowCachedDrawing()
		{
			// Zero marks an entry point not looked up yet. GetProc throws instead of returning
			// zero, so a missing export fails again on every call rather than being cached.
			if (fpGetAllowCachedDrawing == 0)
				fpGetAllowCachedDrawing = GetProc("TVIEW_GetAllowCachedDrawing");
			bool pRetVal;
			SC(GetAllowCachedDrawing(fpGetAllowCachedDrawing,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("returns or sets if cached drawing content is allowed ")]
		public bool	AllowCachedDrawing
		{
			// The getter throws when the dll failed to load. The setter goes straight to the
			// wrapper, whose GetProc lookup fails instead.
			get { VerifyDllInitialized();return this.GetAllowCachedDrawing();}
			set { this.SetAllowCachedDrawing(value);}
		}
		/// <summary>
		/// The value lives in the native object, so the designer is told never to write it into
		/// generated code. Every ShouldSerialize method below returns false for the same reason.
		/// </summary>
		public bool	ShouldSerializeAllowCachedDrawing()
		{
			return false;
		}
	/** 
	 @param newVal returns or sets if cached drawing content is allowed 
	*/
		public void        SetAllowCachedDrawing(System.Boolean newVal)
		{
			if (fpSetAllowCachedDrawing == 0)
				fpSetAllowCachedDrawing = GetProc("TVIEW_SetAllowCachedDrawing");
			SC(SetAllowCachedDrawing(fpSetAllowCachedDrawing,  obj ,newVal));
		}
		[Description("returns or sets if geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. ")]
		public bool	AntialiasGeometry
		{
			get { VerifyDllInitialized();return this.GetAntialiasGeometry();}
			set { this.SetAntialiasGeometry(value);}
		}
		public bool	ShouldSerializeAntialiasGeometry()
		{
			return false;
		}
	/** 
	 @param newVal returns or sets if geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. 
	*/
		public void        SetAntialiasGeometry(System.Boolean newVal)
		{
			if (fpSetAntialiasGeometry == 0)
				fpSetAntialiasGeometry = GetProc("TVIEW_SetAntialiasGeometry");
			SC(SetAntialiasGeometry(fpSetAntialiasGeometry,  obj ,newVal));
		}
		public System.Boolean  GetAntialiasGeometry()
		{
			if (fpGetAntialiasGeometry == 0)
				fpGetAntialiasGeometry = GetProc("TVIEW_GetAntialiasGeometry");
			bool pRetVal;
			SC(GetAntialiasGeometry(fpGetAntialiasGeometry,  obj ,out pRetVal));
			return (pRetVal);
		}
		public System.Boolean  GetAntialiasText()
		{
			if (fpGetAntialiasText == 0)
				fpGetAntialiasText = GetProc("TVIEW_GetAntialiasText");
			bool pRetVal;
			SC(GetAntialiasText(fpGetAntialiasText,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("returns or sets if text geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. ")]
		public bool	AntialiasText
		{
			get { VerifyDllInitialized();return this.GetAntialiasText();}
			set { this.SetAntialiasText(value);}
		}
		public bool	ShouldSerializeAntialiasText()
		{
			return false;
		}
	/** 
	 @param newVal returns or sets if text geometry objects will be drawn antialiased. This property just works for GDI+ drawing provider. Set the  DrawingProvider properly to use this property. 
	*/
		public void        SetAntialiasText(System.Boolean newVal)
		{
			if (fpSetAntialiasText == 0)
				fpSetAntialiasText = GetProc("TVIEW_SetAntialiasText");
			SC(SetAntialiasText(fpSetAntialiasText,  obj ,newVal));
		}
		public IXNEBEX.IXNEBEXViewCnv GetCnv()
		{
			if (fpGetCnv == 0)
				fpGetCnv = GetProc("TVIEW_GetCnv");
			System.IntPtr pRetVal;
			SC(GetCnv(fpGetCnv,  obj ,out pRetVal));
			// The raw interface pointer is wrapped for managed use. Each call builds a new wrapper
			// from what the native side returns.
			IXNEBEX.IXNEBEXViewCnv OBJ_RetVal = CTHBCSUtils.TOITHBViewCnv(pRetVal);
			return (OBJ_RetVal);
		}
	/** conversion functions */
	/** <summary>conversion functions </summary>*/
		[Description("conversion functions ")]
		public IXNEBEX.IXNEBEXViewCnv		Cnv
		{
			get { VerifyDllInitialized();return this.GetCnv();}
		}
		public bool	ShouldSerializeCnv()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewCommands GetCommands()
		{
			if (fpGetCommands == 0)
				fpGetCommands = GetProc("TVIEW_GetCommands");
			System.IntPtr pRetVal;
			SC(GetCommands(fpGetCommands,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewCommands OBJ_RetVal = CTHBCSUtils.TOITHBViewCommands(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to IXNEBEXViewCommands object */
	/** <summary>Returns the commands object </summary>*/
		/// <summary>
		/// Returns the commands object 
		/// </summary>
	[Description("Returns the commands object ")]
		public IXNEBEX.IXNEBEXViewCommands	Commands
		{
			get { VerifyDllInitialized();return this.GetCommands();}
		}
		public bool	ShouldSerializeCommands()
		{
			return false;
		}
	/** 
	 @param newVal returns or sets the drawing provider.  You can choose between GDI or a GDIPlus drawing provider. GDI uses the native GDI drawer. GDIPlus offers much better drawing of geometry objects, better gradient
	*/
		public void        SetDrawingProvider(IXNEBEX.ixnebexDrawingProvider newVal)
		{
			if (fpSetDrawingProvider == 0)
				fpSetDrawingProvider = GetProc("TVIEW_SetDrawingProvider");
			SC(SetDrawingProvider(fpSetDrawingProvider,  obj ,newVal));
		}
		public IXNEBEX.ixnebexDrawingProvider GetDrawingProvider()
		{
			if (fpGetDrawingProvider == 0)
				fpGetDrawingProvider = GetProc("TVIEW_GetDrawingProvider");
			IXNEBEX.ixnebexDrawingProvider pRetVal;
			SC(GetDrawingProvider(fpGetDrawingProvider,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("returns or sets the drawing provider.  You can choose between GDI or a GDIPlus drawing provider. GDI uses the native GDI drawer. GDIPlus offers much better drawing of geometry objects, better gradient")]
		public IXNEBEX.ixnebexDrawingProvider	DrawingProvider
		{
			get { VerifyDllInitialized();return this.GetDrawingProvider();}
			set { this.SetDrawingProvider(value);}
		}
		public bool	ShouldSerializeDrawingProvider()
		{
			return false;
		}
	/** \brief  Calculates the necessary output size 
	 *@param rcWorld Set the desired rectangle in world units 
	*/
		public IXNEBEX.IXNEBEXSize GetDrawToIXNEBEXImageEditSizeInPixels(IXNEBEXRectd rcWorld)
		{
			if (fpGetDrawToIXNEBEXImageEditSizeInPixels == 0)
				fpGetDrawToIXNEBEXImageEditSizeInPixels = GetProc("TVIEW_GetDrawToIXNEBEXImageEditSizeInPixels");
			System.IntPtr pRetVal;
			// The managed rectangle is converted to the native double rectangle before the call.
			// The returned size pointer is converted back afterwards.
			SC(GetDrawToIXNEBEXImageEditSizeInPixels(fpGetDrawToIXNEBEXImageEditSizeInPixels,  obj , CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld),out pRetVal));
			IXNEBEX.IXNEBEXSize OBJ_RetVal = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);
			return (OBJ_RetVal);
		}
		public System.Boolean  GetDropFiles()
		{
			if (fpGetDropFiles == 0)
				fpGetDropFiles = GetProc("TVIEW_GetDropFiles");
			bool pRetVal;
			SC(GetDropFiles(fpGetDropFiles,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("enables Drag&Drop of files on the control ")]
		public bool	DropFiles
		{
			get { VerifyDllInitialized();return this.GetDropFiles();}
			set { this.SetDropFiles(value);}
		}
		public bool	ShouldSerializeDropFiles()
		{
			return false;
		}
	/** 
	 @param bEnable enables Drag&Drop of files on the control 
	*/
		public void        SetDropFiles(System.Boolean bEnable)
		{
			if (fpSetDropFiles == 0)
				fpSetDropFiles = GetProc("TVIEW_SetDropFiles");
			SC(SetDropFiles(fpSetDropFiles,  obj ,bEnable));
		}
		public IXNEBEX.IXNEBEXViewDynamicDrawing GetDynamicDrawing()
		{
			if (fpGetDynamicDrawing == 0)
				fpGetDynamicDrawing = GetProc("TVIEW_GetDynamicDrawing");
			System.IntPtr pRetVal;
			SC(GetDynamicDrawing(fpGetDynamicDrawing,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewDynamicDrawing OBJ_RetVal = CTHBCSUtils.TOITHBViewDynamicDrawing(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to dynamicdrawing object */
	/** <summary>Dynamic drawing uses multiple CPU cores to create a smoother GUI experience </summary>*/
		/// <summary>
		/// Dynamic drawing uses multiple CPU cores to create a smoother GUI experience 
		/// </summary>
	[Description("Dynamic drawing uses multiple CPU cores to create a smoother GUI experience ")]
		public IXNEBEX.IXNEBEXViewDynamicDrawing	DynamicDrawing
		{
			get { VerifyDllInitialized();return this.GetDynamicDrawing();}
		}
		public bool	ShouldSerializeDynamicDrawing()
		{
			return false;
		}
	/** 
	 @param newVal thbimage can take advantage of DirectX hardware acceleration . before enabling directX use the CanUseHardwareProvider function to check if it is available on your machine. 
	*/
		public void        SetHardwareProvider(IXNEBEX.ixnebexHardwareProvider newVal)
		{
			if (fpSetHardwareProvider == 0)
				fpSetHardwareProvider = GetProc("TVIEW_SetHardwareProvider");
			SC(SetHardwareProvider(fpSetHardwareProvider,  obj ,newVal));
		}
		public IXNEBEX.ixnebexHardwareProvider GetHardwareProvider()
		{
			if (fpGetHardwareProvider == 0)
				fpGetHardwareProvider = GetProc("TVIEW_GetHardwareProvider");
			IXNEBEX.ixnebexHardwareProvider pRetVal;
			SC(GetHardwareProvider(fpGetHardwareProvider,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("thbimage can take advantage of DirectX hardware acceleration . before enabling directX use the CanUseHardwareProvider function to check if it is available on your machine. ")]
		public IXNEBEX.ixnebexHardwareProvider	HardwareProvider
		{
			get { VerifyDllInitialized();return this.GetHardwareProvider();}
			set { this.SetHardwareProvider(value);}
		}
		public bool	ShouldSerializeHardwareProvider()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewHighlighted GetHighlighted()
		{
			if (fpGetHighlighted == 0)
				fpGetHighlighted = GetProc("TVIEW_GetHighlighted");
			System.IntPtr pRetVal;
			SC(GetHighlighted(fpGetHighlighted,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewHighlighted OBJ_RetVal = CTHBCSUtils.TOITHBViewHighlighted(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to highlighted objects */
	/** <summary>Returns the highlighted objects </summary>*/
		/// <summary>
		/// Returns the highlighted objects 
		/// </summary>
	[Description("Returns the highlighted objects ")]
		public IXNEBEX.IXNEBEXViewHighlighted	Highlighted
		{
			get { VerifyDllInitialized();return this.GetHighlighted();}
		}
		public bool	ShouldSerializeHighlighted()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXLayer GetHighlightedLayer()
		{
			if (fpGetHighlightedLayer == 0)
				fpGetHighlightedLayer = GetProc("TVIEW_GetHighlightedLayer");
			System.IntPtr pRetVal;
			SC(GetHighlightedLayer(fpGetHighlightedLayer,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXLayer OBJ_RetVal = CTHBCSUtils.TOITHBLayer(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to IXNEBEXLayer that manages highlighted geometry objects */
	/** <summary>returns the layer object that contains all highlighted geometry objects </summary>*/
		/// <summary>
		/// returns the layer object that contains all highlighted geometry objects 
		/// </summary>
	[Description("returns the layer object that contains all highlighted geometry objects ")]
		public IXNEBEX.IXNEBEXLayer	HighlightedLayer
		{
			get { VerifyDllInitialized();return this.GetHighlightedLayer();}
		}
		public bool	ShouldSerializeHighlightedLayer()
		{
			return false;
		}
		/// <summary>
		/// This is the native child window, not Control.Handle of this host control.
		/// </summary>
		public System.Int32    GetHWnd()
		{
			if (fpGetHWnd == 0)
				fpGetHWnd = GetProc("TVIEW_GetHWnd");
			int pRetVal;
			SC(GetHWnd(fpGetHWnd,  obj ,out pRetVal));
			return (pRetVal);
		}
	/** access to window handle */
	/** <summary>returns the window handle of the control </summary>*/
		/// <summary>
		/// returns the window handle of the control 
		/// </summary>
	[Description("returns the window handle of the control ")]
		public System.Int32    HWnd
		{
			get { VerifyDllInitialized();return this.GetHWnd();}
		}
		public bool	ShouldSerializeHWnd()
		{
			return false;
		}
	/** 
	 @param newVal Assign your Imagelist here 
	*/
		public void        SetImageList(IXNEBEX.IXNEBEXImageList newVal)
		{
			if (fpSetImageList == 0)
				fpSetImageList = GetProc("TVIEW_SetImageList");
			// The managed image list is converted to the native smart-pointer form before it is
			// handed over.
			SC(SetImageList(fpSetImageList,  obj ,CTHBCSUtils.TOITHBImageListSp(newVal)));
		}
		public IXNEBEX.IXNEBEXImageList GetImageList()
		{
			if (fpGetImageList == 0)
				fpGetImageList = GetProc("TVIEW_GetImageList");
			System.IntPtr pRetVal;
			SC(GetImageList(fpGetImageList,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXImageList OBJ_RetVal = CTHBCSUtils.TOITHBImageList(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("Assign your Imagelist here ")]
		public IXNEBEX.IXNEBEXImageList	ImageList
		{
			get { VerifyDllInitialized();return this.GetImageList();}
			set { this.SetImageList(value);}
		}
		public bool	ShouldSerializeImageList()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXObject GetInterfaceITHBObject()
		{
			if (fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TVIEW_GetInterfaceITHBObject");
			System.IntPtr pRetVal;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXObject OBJ_RetVal = CTHBCSUtils.TOITHBObject(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to ITHBObject interface */
	/** <summary>Interface properties give you access to other implemented interfaces </summary>*/
		/// <summary>
		/// Interface properties give you access to other implemented interfaces 
		/// </summary>
	[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEX.IXNEBEXObject	InterfaceITHBObject
		{
			get { VerifyDllInitialized();return this.GetInterfaceITHBObject();}
		}
		public bool	ShouldSerializeInterfaceITHBObject()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewLayer GetLayer(System.String strName)
		{
			if (fpGetLayer == 0)
				fpGetLayer = GetProc("TVIEW_GetLayer");
			System.IntPtr pRetVal;
			// The layer name is passed as a UTF-16 string through the LPWStr marshalling on the
			// import.
			SC(GetLayer(fpGetLayer,  obj , strName,out pRetVal));
			IXNEBEX.IXNEBEXViewLayer OBJ_RetVal = CTHBCSUtils.TOITHBViewLayer(pRetVal);
			return (OBJ_RetVal);
		}
		public IXNEBEX.IXNEBEXViewLayers GetLayers()
		{
			if (fpGetLayers == 0)
				fpGetLayers = GetProc("TVIEW_GetLayers");
			System.IntPtr pRetVal;
			SC(GetLayers(fpGetLayers,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewLayers OBJ_RetVal = CTHBCSUtils.TOITHBViewLayers(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to IXNEBEXViewLayers collection */
	/** <summary>Returns the layers </summary>*/
		/// <summary>
		/// Returns the layers 
		/// </summary>
	[Description("Returns the layers ")]
		public IXNEBEX.IXNEBEXViewLayers	Layers
		{
			get { VerifyDllInitialized();return this.GetLayers();}
		}
		public bool	ShouldSerializeLayers()
		{
			return false;
		}
	/** 
	 @param newVal allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX 
	*/
		public void        SetLicense(System.String newVal)
		{
			if (fpSetLicense == 0)
				fpSetLicense = GetProc("TVIEW_SetLicense");
			SC(SetLicense(fpSetLicense,  obj ,newVal));
		}
		/// <summary>
		/// Write-only. There is no native getter for the license.
		/// </summary>
		public System.String	License
		{
			set { this.SetLicense(value);}
		}
		public System.String   GetLogFile()
		{
			if (fpGetLogFile == 0)
				fpGetLogFile = GetProc("TVIEW_GetLogFile");
			System.IntPtr pRetVal;
			SC(GetLogFile(fpGetLogFile,  obj ,out pRetVal));
			// The returned native string pointer is converted to a managed string by
			// IXNEBEXDllHelpers.CreateString.
			System.String strRetVal = IXNEBEXDllHelpers.CreateString(pRetVal);
			return (strRetVal);
		}
	/** 
	 @param newVal {partOf:GetLogFile} 
	*/
		public void SetLogFile(System.String newVal)
		{
			if (fpSetLogFile == 0)
				fpSetLogFile = GetProc("TVIEW_SetLogFile");
			SC(SetLogFile(fpSetLogFile,  obj ,newVal));
		}
		[Description("{partOf:GetLogFile} ")]
		public System.String	LogFile
		{
			get { VerifyDllInitialized();return this.GetLogFile();}
			set { this.SetLogFile(value);}
		}
		public bool	ShouldSerializeLogFile()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXMagnificationWindow GetMagnificationWindow()
		{
			if (fpGetMagnificationWindow == 0)
				fpGetMagnificationWindow = GetProc("TVIEW_GetMagnificationWindow");
			System.IntPtr pRetVal;
			SC(GetMagnificationWindow(fpGetMagnificationWindow,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXMagnificationWindow OBJ_RetVal = CTHBCSUtils.TOITHBMagnificationWindow(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to MagnificationWindow object */
	/** <summary>Manages the MagnificationWindow </summary>*/
		/// <summary>
		/// Manages the MagnificationWindow 
		/// </summary>
	[Description("Manages the MagnificationWindow ")]
		public IXNEBEX.IXNEBEXMagnificationWindow	MagnificationWindow
		{
			get { VerifyDllInitialized();return this.GetMagnificationWindow();}
		}
		public bool	ShouldSerializeMagnificationWindow()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXPanel GetMainPanel()
		{
			if (fpGetMainPanel == 0)
				fpGetMainPanel = GetProc("TVIEW_GetMainPanel");
			System.IntPtr pRetVal;
			SC(GetMainPanel(fpGetMainPanel,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXPanel OBJ_RetVal = CTHBCSUtils.TOITHBPanel(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to the main panel */
	/** <summary>returns the main IXNEBEXView Panel  </summary>*/
		/// <summary>
		/// returns the main IXNEBEXView Panel  
		/// </summary>
	[Description("returns the main IXNEBEXView Panel  ")]
		public IXNEBEX.IXNEBEXPanel	MainPanel
		{
			get { VerifyDllInitialized();return this.GetMainPanel();}
		}
		public bool	ShouldSerializeMainPanel()
		{
			return false;
		}
		public System.Int32    GetMaxRAMSize()
		{
			if (fpGetMaxRAMSize == 0)
				fpGetMaxRAMSize = GetProc("TVIEW_GetMaxRAMSize");
			int pRetVal;
			SC(GetMaxRAMSize(fpGetMaxRAMSize,  obj ,out pRetVal));
			return (pRetVal);
		}
		/// <summary>
		/// Zero means no limit and the unit is MB. The native side treats the limit as a hint for
		/// freeing cache, not as a hard cap.
		/// </summary>
		[Description("Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached memory if this limit is reached. ")]
		public System.Int32	MaxRAMSize
		{
			get { VerifyDllInitialized();return this.GetMaxRAMSize();}
			set { this.SetMaxRAMSize(value);}
		}
		public bool	ShouldSerializeMaxRAMSize()
		{
			return false;
		}
	/** 
	 @param newVal Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached memory if this limit is reached. 
	*/
		public void        SetMaxRAMSize(System.Int32 newVal)
		{
			if (fpSetMaxRAMSize == 0)
				fpSetMaxRAMSize = GetProc("TVIEW_SetMaxRAMSize");
			SC(SetMaxRAMSize(fpSetMaxRAMSize,  obj ,newVal));
		}
	/** 
	 @param newVal Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached Video memory if this limit is reached. 
	*/
		public void        SetMaxVideoRAMSize(System.Int32 newVal)
		{
			if (fpSetMaxVideoRAMSize == 0)
				fpSetMaxVideoRAMSize = GetProc("TVIEW_SetMaxVideoRAMSize");
			SC(SetMaxVideoRAMSize(fpSetMaxVideoRAMSize,  obj ,newVal));
		}
		public System.Int32    GetMaxVideoRAMSize()
		{
			if (fpGetMaxVideoRAMSize == 0)
				fpGetMaxVideoRAMSize = GetProc("TVIEW_GetMaxVideoRAMSize");
			int pRetVal;
			SC(GetMaxVideoRAMSize(fpGetMaxVideoRAMSize,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  IXNEBEXView to free up cached Video memory if this limit is reached. ")]
		public System.Int32	MaxVideoRAMSize
		{
			get { VerifyDllInitialized();return this.GetMaxVideoRAMSize();}
			set { this.SetMaxVideoRAMSize(value);}
		}
		public bool	ShouldSerializeMaxVideoRAMSize()
		{
			return false;
		}
		public System.Int32    GetModuleInstance()
		{
			if (fpGetModuleInstance == 0)
				fpGetModuleInstance = GetProc("TVIEW_GetModuleInstance");
			int pRetVal;
			SC(GetModuleInstance(fpGetModuleInstance,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("Modul instance handle ")]
		public System.Int32	ModuleInstance
		{
			get { VerifyDllInitialized();return this.GetModuleInstance();}
			set { this.SetModuleInstance(value);}
		}
		public bool	ShouldSerializeModuleInstance()
		{
			return false;
		}
	/** 
	 @param newVal Modul instance handle 
	*/
		public void        SetModuleInstance(System.Int32 newVal)
		{
			if (fpSetModuleInstance == 0)
				fpSetModuleInstance = GetProc("TVIEW_SetModuleInstance");
			SC(SetModuleInstance(fpSetModuleInstance,  obj ,newVal));
		}
		public IXNEBEX.IXNEBEXViewPageNavigation GetPageNavigation()
		{
			if (fpGetPageNavigation == 0)
				fpGetPageNavigation = GetProc("TVIEW_GetPageNavigation");
			System.IntPtr pRetVal;
			SC(GetPageNavigation(fpGetPageNavigation,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewPageNavigation OBJ_RetVal = CTHBCSUtils.TOITHBViewPageNavigation(pRetVal);
			return (OBJ_RetVal);
		}
	/** Access to PageNavigation */
	/** <summary>PageNavigation </summary>*/
		/// <summary>
		/// PageNavigation 
		/// </summary>
	[Description("PageNavigation ")]
		public IXNEBEX.IXNEBEXViewPageNavigation	PageNavigation
		{
			get { VerifyDllInitialized();return this.GetPageNavigation();}
		}
		public bool	ShouldSerializePageNavigation()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewPopupMenu GetPopupMenu()
		{
			if (fpGetPopupMenu == 0)
				fpGetPopupMenu = GetProc("TVIEW_GetPopupMenu");
			System.IntPtr pRetVal;
			SC(GetPopupMenu(fpGetPopupMenu,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewPopupMenu OBJ_RetVal = CTHBCSUtils.TOITHBViewPopupMenu(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to popup menu */
	/** <summary>Gives you access to the popup menu </summary>*/
		/// <summary>
		/// Gives you access to the popup menu 
		/// </summary>
	[Description("Gives you access to the popup menu ")]
		public IXNEBEX.IXNEBEXViewPopupMenu	PopupMenu
		{
			get { VerifyDllInitialized();return this.GetPopupMenu();}
		}
		public bool	ShouldSerializePopupMenu()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXPreviewScrollWindow GetPreviewScrollWindow()
		{
			if (fpGetPreviewScrollWindow == 0)
				fpGetPreviewScrollWindow = GetProc("TVIEW_GetPreviewScrollWindow");
			System.IntPtr pRetVal;
			SC(GetPreviewScrollWindow(fpGetPreviewScrollWindow,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXPreviewScrollWindow OBJ_RetVal = CTHBCSUtils.TOITHBPreviewScrollWindow(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to PreviewScrollWindow */
	/** <summary>Manages the PreviewScrollWindow </summary>*/
		/// <summary>
		/// Manages the PreviewScrollWindow 
		/// </summary>
	[Description("Manages the PreviewScrollWindow ")]
		public IXNEBEX.IXNEBEXPreviewScrollWindow	PreviewScrollWindow
		{
			get { VerifyDllInitialized();return this.GetPreviewScrollWindow();}
		}
		public bool	ShouldSerializePreviewScrollWindow()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXRect GetScreenSize()
		{
			if (fpGetScreenSize == 0)
				fpGetScreenSize = GetProc("TVIEW_GetScreenSize");
			System.IntPtr pRetVal;
			SC(GetScreenSize(fpGetScreenSize,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXRect OBJ_RetVal = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
			return (OBJ_RetVal);
		}
	/** <summary>returns the rectangle of the screen in pixels.  This rectangle does not contain the border, buttons or scrollbars  around the image </summary>*/
		/// <summary>
		/// returns the rectangle of the screen in pixels.  This rectangle does not contain the border, buttons or scrollbars  around the image 
		/// </summary>
	[Description("returns the rectangle of the screen in pixels.  This rectangle does not contain the border, buttons or scrollbars  around the image ")]
		public IXNEBEX.IXNEBEXRect	ScreenSize
		{
			get { VerifyDllInitialized();return this.GetScreenSize();}
		}
		public bool	ShouldSerializeScreenSize()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewScroll GetScroll()
		{
			if (fpGetScroll == 0)
				fpGetScroll = GetProc("TVIEW_GetScroll");
			System.IntPtr pRetVal;
			SC(GetScroll(fpGetScroll,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewScroll OBJ_RetVal = CTHBCSUtils.TOITHBViewScroll(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to scroll properties */
	/** <summary>scroll properties </summary>*/
		/// <summary>
		/// scroll properties 
		/// </summary>
	[Description("scroll properties ")]
		public IXNEBEX.IXNEBEXViewScroll	Scroll
		{
			get { VerifyDllInitialized();return this.GetScroll();}
		}
		public bool	ShouldSerializeScroll()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXScrollZoom GetScrollZoom()
		{
			if (fpGetScrollZoom == 0)
				fpGetScrollZoom = GetProc("TVIEW_GetScrollZoom");
			System.IntPtr pRetVal;
			SC(GetScrollZoom(fpGetScrollZoom,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXScrollZoom OBJ_RetVal = CTHBCSUtils.TOITHBScrollZoom(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to scroll zoom interface */
	/** <summary>Coordinate mapping interface </summary>*/
		/// <summary>
		/// Coordinate mapping interface 
		/// </summary>
	[Description("Coordinate mapping interface ")]
		public IXNEBEX.IXNEBEXScrollZoom	ScrollZoom
		{
			get { VerifyDllInitialized();return this.GetScrollZoom();}
		}
		public bool	ShouldSerializeScrollZoom()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewSelected GetSelected()
		{
			if (fpGetSelected == 0)
				fpGetSelected = GetProc("TVIEW_GetSelected");
			System.IntPtr pRetVal;
			SC(GetSelected(fpGetSelected,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewSelected OBJ_RetVal = CTHBCSUtils.TOITHBViewSelected(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to selected objects */
	/** <summary>Returns the selected objects </summary>*/
		/// <summary>
		/// Returns the selected objects 
		/// </summary>
	[Description("Returns the selected objects ")]
		public IXNEBEX.IXNEBEXViewSelected	Selected
		{
			get { VerifyDllInitialized();return this.GetSelected();}
		}
		public bool	ShouldSerializeSelected()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXLayer GetSelectedLayer()
		{
			if (fpGetSelectedLayer == 0)
				fpGetSelectedLayer = GetProc("TVIEW_GetSelectedLayer");
			System.IntPtr pRetVal;
			SC(GetSelectedLayer(fpGetSelectedLayer,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXLayer OBJ_RetVal = CTHBCSUtils.TOITHBLayer(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to IXNEBEXLayer that manages selected geometry objects */
	/** <summary>returns the layer object that contains all seleted geometry objects </summary>*/
		/// <summary>
		/// returns the layer object that contains all seleted geometry objects 
		/// </summary>
	[Description("returns the layer object that contains all seleted geometry objects ")]
		public IXNEBEX.IXNEBEXLayer	SelectedLayer
		{
			get { VerifyDllInitialized();return this.GetSelectedLayer();}
		}
		public bool	ShouldSerializeSelectedLayer()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewSnap GetSnap()
		{
			if (fpGetSnap == 0)
				fpGetSnap = GetProc("TVIEW_GetSnap");
			System.IntPtr pRetVal;
			SC(GetSnap(fpGetSnap,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewSnap OBJ_RetVal = CTHBCSUtils.TOITHBViewSnap(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to snap functionality */
	/** <summary>class that handles snapping functionality </summary>*/
		/// <summary>
		/// class that handles snapping functionality 
		/// </summary>
	[Description("class that handles snapping functionality ")]
		public IXNEBEX.IXNEBEXViewSnap	Snap
		{
			get { VerifyDllInitialized();return this.GetSnap();}
		}
		public bool	ShouldSerializeSnap()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewStyle GetStyle()
		{
			if (fpGetStyle == 0)
				fpGetStyle = GetProc("TVIEW_GetStyle");
			System.IntPtr pRetVal;
			SC(GetStyle(fpGetStyle,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewStyle OBJ_RetVal = CTHBCSUtils.TOITHBViewStyle(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to style interface to define default style objects */
	/** <summary>Use this object to affect the visual appearance of IXNEBEXView. You can adjust all aspects of the  user interface elements </summary>*/
		/// <summary>
		/// Use this object to affect the visual appearance of IXNEBEXView. You can adjust all aspects of the  user interface elements 
		/// </summary>
	[Description("Use this object to affect the visual appearance of IXNEBEXView. You can adjust all aspects of the  user interface elements ")]
		public IXNEBEX.IXNEBEXViewStyle	Style
		{
			get { VerifyDllInitialized();return this.GetStyle();}
		}
		public bool	ShouldSerializeStyle()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewGeometryStyles GetStyles()
		{
			if (fpGetStyles == 0)
				fpGetStyles = GetProc("TVIEW_GetStyles");
			System.IntPtr pRetVal;
			SC(GetStyles(fpGetStyles,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewGeometryStyles OBJ_RetVal = CTHBCSUtils.TOITHBViewGeometryStyles(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to default style objects */
	/** <summary>Returns the default style objects that affect the  appearance of geometry operations </summary>*/
		/// <summary>
		/// Returns the default style objects that affect the  appearance of geometry operations 
		/// </summary>
	[Description("Returns the default style objects that affect the  appearance of geometry operations ")]
		public IXNEBEX.IXNEBEXViewGeometryStyles	Styles
		{
			get { VerifyDllInitialized();return this.GetStyles();}
		}
		public bool	ShouldSerializeStyles()
		{
			return false;
		}
	/** 
	 @param newVal assign the IXNEBEXControlsFactory here. This object will not function correctly without the factory. 
	*/
		public void        SetIXNEBEXControlsFactory(IXNEBEX.IXNEBEXControlsFactory newVal)
		{
			if (fpSetIXNEBEXControlsFactory == 0)
				fpSetIXNEBEXControlsFactory = GetProc("TVIEW_SetIXNEBEXControlsFactory");
			SC(SetIXNEBEXControlsFactory(fpSetIXNEBEXControlsFactory,  obj ,CTHBCSUtils.TOITHBControlsFactorySp(newVal)));
		}
		public IXNEBEX.IXNEBEXControlsFactory GetIXNEBEXControlsFactory()
		{
			if (fpGetIXNEBEXControlsFactory == 0)
				fpGetIXNEBEXControlsFactory = GetProc("TVIEW_GetIXNEBEXControlsFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXControlsFactory(fpGetIXNEBEXControlsFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXControlsFactory OBJ_RetVal = CTHBCSUtils.TOITHBControlsFactory(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("assign the IXNEBEXControlsFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEX.IXNEBEXControlsFactory	IXNEBEXControlsFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXControlsFactory();}
			set { this.SetIXNEBEXControlsFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXControlsFactory()
		{
			return false;
		}
	/** 
	 @param newVal Enables or disables the control The property was renamed to IXNEBEXEnable to prevent conflicts with existing Enable properties 
	*/
		public void SetIXNEBEXEnabled(System.Boolean newVal)
		{
			if (fpSetIXNEBEXEnabled == 0)
				fpSetIXNEBEXEnabled = GetProc("TVIEW_SetIXNEBEXEnabled");
			SC(SetIXNEBEXEnabled(fpSetIXNEBEXEnabled,  obj ,newVal));
		}
		public System.Boolean  GetIXNEBEXEnabled()
		{
			if (fpGetIXNEBEXEnabled == 0)
				fpGetIXNEBEXEnabled = GetProc("TVIEW_GetIXNEBEXEnabled");
			bool pRetVal;
			SC(GetIXNEBEXEnabled(fpGetIXNEBEXEnabled,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("Enables or disables the control The property was renamed to IXNEBEXEnable to prevent conflicts with existing Enable properties ")]
		public bool	IXNEBEXEnabled
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXEnabled();}
			set { this.SetIXNEBEXEnabled(value);}
		}
		public bool	ShouldSerializeIXNEBEXEnabled()
		{
			return false;
		}
		public void        SetIXNEBEXFocus(System.Boolean newVal)
		{
			if (fpSetIXNEBEXFocus == 0)
				fpSetIXNEBEXFocus = GetProc("TVIEW_SetIXNEBEXFocus");
			SC(SetIXNEBEXFocus(fpSetIXNEBEXFocus,  obj ,newVal));
		}
		/// <summary>
		/// Write-only. There is no native getter for focus.
		/// </summary>
		public bool	IXNEBEXFocus
		{
			set { this.SetIXNEBEXFocus(value);}
		}
		public IXNEBEX.IXNEBEXGeoImageFactory GetIXNEBEXGeoImageFactory()
		{
			if (fpGetIXNEBEXGeoImageFactory == 0)
				fpGetIXNEBEXGeoImageFactory = GetProc("TVIEW_GetIXNEBEXGeoImageFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXGeoImageFactory(fpGetIXNEBEXGeoImageFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXGeoImageFactory OBJ_RetVal = CTHBCSUtils.TOITHBGeoImageFactory(pRetVal);
			return (OBJ_RetVal);
		}
	/** 
	 @param newVal assign the IXNEBEXGeoImageFactory here. Just required for loading a project. 
	*/
		public void        SetIXNEBEXGeoImageFactory(IXNEBEX.IXNEBEXGeoImageFactory newVal)
		{
			if (fpSetIXNEBEXGeoImageFactory == 0)
				fpSetIXNEBEXGeoImageFactory = GetProc("TVIEW_SetIXNEBEXGeoImageFactory");
			SC(SetIXNEBEXGeoImageFactory(fpSetIXNEBEXGeoImageFactory,  obj ,CTHBCSUtils.TOITHBGeoImageFactorySp(newVal)));
		}
	/** 
	 @param newVal assign the IXNEBEXGeoVectorFactory here. Just required for loading a project. 
	*/
		public void        SetIXNEBEXGeoVectorFactory(IXNEBEX.IXNEBEXGeoVectorFactory newVal)
		{
			if (fpSetIXNEBEXGeoVectorFactory == 0)
				fpSetIXNEBEXGeoVectorFactory = GetProc("TVIEW_SetIXNEBEXGeoVectorFactory");
			SC(SetIXNEBEXGeoVectorFactory(fpSetIXNEBEXGeoVectorFactory,  obj ,CTHBCSUtils.TOITHBGeoVectorFactorySp(newVal)));
		}
		public IXNEBEX.IXNEBEXGeoVectorFactory GetIXNEBEXGeoVectorFactory()
		{
			if (fpGetIXNEBEXGeoVectorFactory == 0)
				fpGetIXNEBEXGeoVectorFactory = GetProc("TVIEW_GetIXNEBEXGeoVectorFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXGeoVectorFactory(fpGetIXNEBEXGeoVectorFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXGeoVectorFactory OBJ_RetVal = CTHBCSUtils.TOITHBGeoVectorFactory(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("assign the IXNEBEXGeoImageFactory here. Just required for loading a project. ")]
		public IXNEBEX.IXNEBEXGeoImageFactory	IXNEBEXGeoImageFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXGeoImageFactory();}
			set { this.SetIXNEBEXGeoImageFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXGeoImageFactory()
		{
			return false;
		}
		[Description("assign the IXNEBEXGeoVectorFactory here. Just required for loading a project. ")]
		public IXNEBEX.IXNEBEXGeoVectorFactory	IXNEBEXGeoVectorFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXGeoVectorFactory();}
			set { this.SetIXNEBEXGeoVectorFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXGeoVectorFactory()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXImageFactory GetIXNEBEXImageFactory()
		{
			if (fpGetIXNEBEXImageFactory == 0)
				fpGetIXNEBEXImageFactory = GetProc("TVIEW_GetIXNEBEXImageFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXImageFactory(fpGetIXNEBEXImageFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXImageFactory OBJ_RetVal = CTHBCSUtils.TOITHBImageFactory(pRetVal);
			return (OBJ_RetVal);
		}
	/** 
	 @param newVal assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. 
	*/
		public void        SetIXNEBEXImageFactory(IXNEBEX.IXNEBEXImageFactory newVal)
		{
			if (fpSetIXNEBEXImageFactory == 0)
				fpSetIXNEBEXImageFactory = GetProc("TVIEW_SetIXNEBEXImageFactory");
			SC(SetIXNEBEXImageFactory(fpSetIXNEBEXImageFactory,  obj ,CTHBCSUtils.TOITHBImageFactorySp(newVal)));
		}
		[Description("assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEX.IXNEBEXImageFactory	IXNEBEXImageFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXImageFactory();}
			set { this.SetIXNEBEXImageFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXImageFactory()
		{
			return false;
		}
	/** 
	 @param hwnd Set the parent for the control The property was renamed to IXNEBEXParent to prevent conflicts with existing Parent properties 
	*/
		public void        SetIXNEBEXParent(System.Int32 hwnd)
		{
			if (fpSetIXNEBEXParent == 0)
				fpSetIXNEBEXParent = GetProc("TVIEW_SetIXNEBEXParent");
			SC(SetIXNEBEXParent(fpSetIXNEBEXParent,  obj ,hwnd));
		}
		public System.Int32    GetIXNEBEXParent()
		{
			if (fpGetIXNEBEXParent == 0)
				fpGetIXNEBEXParent = GetProc("TVIEW_GetIXNEBEXParent");
			int pRetVal;
			SC(GetIXNEBEXParent(fpGetIXNEBEXParent,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("Set the parent for the control The property was renamed to IXNEBEXParent to prevent conflicts with existing Parent properties ")]
		public System.Int32	IXNEBEXParent
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXParent();}
			set { this.SetIXNEBEXParent(value);}
		}
		public bool	ShouldSerializeIXNEBEXParent()
		{
			return false;
		}
	/** 
	 @param rc Returns or sets the position of the control The property was renamed to IXNEBEXPosition to prevent conflicts with existing Position properties 
	*/
		public void        SetIXNEBEXPosition(IXNEBEXRect rc)
		{
			if (fpSetIXNEBEXPosition == 0)
				fpSetIXNEBEXPosition = GetProc("TVIEW_SetIXNEBEXPosition");
			// The managed rect is converted to the native integer rectangle before the call.
			SC(SetIXNEBEXPosition(fpSetIXNEBEXPosition,  obj , CTHBCSUtils.IXNEBEXRectToCRect(rc)));
		}
		public IXNEBEX.IXNEBEXRect GetIXNEBEXPosition()
		{
			if (fpGetIXNEBEXPosition == 0)
				fpGetIXNEBEXPosition = GetProc("TVIEW_GetIXNEBEXPosition");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXPosition(fpGetIXNEBEXPosition,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXRect OBJ_RetVal = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("Returns or sets the position of the control The property was renamed to IXNEBEXPosition to prevent conflicts with existing Position properties ")]
		public IXNEBEX.IXNEBEXRect	IXNEBEXPosition
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXPosition();}
			set { this.SetIXNEBEXPosition(value);}
		}
		public bool	ShouldSerializeIXNEBEXPosition()
		{
			return false;
		}
	/** 
	 @param newVal assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. 
	*/
		public void        SetIXNEBEXUtilsFactory(IXNEBEX.IXNEBEXUtilsFactory newVal)
		{
			if (fpSetIXNEBEXUtilsFactory == 0)
				fpSetIXNEBEXUtilsFactory = GetProc("TVIEW_SetIXNEBEXUtilsFactory");
			SC(SetIXNEBEXUtilsFactory(fpSetIXNEBEXUtilsFactory,  obj ,CTHBCSUtils.TOITHBUtilsFactorySp(newVal)));
		}
		public IXNEBEX.IXNEBEXUtilsFactory GetIXNEBEXUtilsFactory()
		{
			if (fpGetIXNEBEXUtilsFactory == 0)
				fpGetIXNEBEXUtilsFactory = GetProc("TVIEW_GetIXNEBEXUtilsFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXUtilsFactory(fpGetIXNEBEXUtilsFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXUtilsFactory OBJ_RetVal = CTHBCSUtils.TOITHBUtilsFactory(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEX.IXNEBEXUtilsFactory	IXNEBEXUtilsFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXUtilsFactory();}
			set { this.SetIXNEBEXUtilsFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXUtilsFactory()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXVectorFactory GetIXNEBEXVectorFactory()
		{
			if (fpGetIXNEBEXVectorFactory == 0)
				fpGetIXNEBEXVectorFactory = GetProc("TVIEW_GetIXNEBEXVectorFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXVectorFactory(fpGetIXNEBEXVectorFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXVectorFactory OBJ_RetVal = CTHBCSUtils.TOITHBVectorFactory(pRetVal);
			return (OBJ_RetVal);
		}
	/** 
	 @param newVal assign the IXNEBEXVectorFactory here. This object will not function correctly without the factory. 
	*/
		public void        SetIXNEBEXVectorFactory(IXNEBEX.IXNEBEXVectorFactory newVal)
		{
			if (fpSetIXNEBEXVectorFactory == 0)
				fpSetIXNEBEXVectorFactory = GetProc("TVIEW_SetIXNEBEXVectorFactory");
			SC(SetIXNEBEXVectorFactory(fpSetIXNEBEXVectorFactory,  obj ,CTHBCSUtils.TOITHBVectorFactorySp(newVal)));
		}
		[Description("assign the IXNEBEXVectorFactory here. This object will not function correctly without the factory. ")]
		public IXNEBEX.IXNEBEXVectorFactory	IXNEBEXVectorFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXVectorFactory();}
			set { this.SetIXNEBEXVectorFactory(value);}
		}
		public bool	ShouldSerializeIXNEBEXVectorFactory()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXVectorLayerThreadStuff GetIXNEBEXVectorLayerThreadStuff()
		{
			if (fpGetIXNEBEXVectorLayerThreadStuff == 0)
				fpGetIXNEBEXVectorLayerThreadStuff = GetProc("TVIEW_GetIXNEBEXVectorLayerThreadStuff");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXVectorLayerThreadStuff(fpGetIXNEBEXVectorLayerThreadStuff,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXVectorLayerThreadStuff OBJ_RetVal = CTHBCSUtils.TOITHBVectorLayerThreadStuff(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to IXNEBEXVectorLayerThreadStuff */
	/** <summary>stores data for multithreaded drawing of vector layer  </summary>*/
		/// <summary>
		/// stores data for multithreaded drawing of vector layer  
		/// </summary>
	[Description("stores data for multithreaded drawing of vector layer  ")]
		public IXNEBEX.IXNEBEXVectorLayerThreadStuff	IXNEBEXVectorLayerThreadStuff
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXVectorLayerThreadStuff();}
		}
		public bool	ShouldSerializeIXNEBEXVectorLayerThreadStuff()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXViewFactory GetIXNEBEXViewFactory()
		{
			if (fpGetIXNEBEXViewFactory == 0)
				fpGetIXNEBEXViewFactory = GetProc("TVIEW_GetIXNEBEXViewFactory");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXViewFactory(fpGetIXNEBEXViewFactory,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewFactory OBJ_RetVal = CTHBCSUtils.TOITHBViewFactory(pRetVal);
			return (OBJ_RetVal);
		}
	/** Acces to IXNEBEXViewFactory interface */
	/** <summary>returns the IXNEBEXViewFactory. </summary>*/
		/// <summary>
		/// returns the IXNEBEXViewFactory. 
		/// </summary>
	[Description("returns the IXNEBEXViewFactory. ")]
		public IXNEBEX.IXNEBEXViewFactory	IXNEBEXViewFactory
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXViewFactory();}
		}
		public bool	ShouldSerializeIXNEBEXViewFactory()
		{
			return false;
		}
	/** 
	 @param newVal Shows or hides the control The property was renamed to IXNEBEXVisible to prevent conflicts with existing Visible properties 
	*/
		public void        SetIXNEBEXVisible(System.Boolean newVal)
		{
			if (fpSetIXNEBEXVisible == 0)
				fpSetIXNEBEXVisible = GetProc("TVIEW_SetIXNEBEXVisible");
			SC(SetIXNEBEXVisible(fpSetIXNEBEXVisible,  obj ,newVal));
		}
		public System.Boolean  GetIXNEBEXVisible()
		{
			if (fpGetIXNEBEXVisible == 0)
				fpGetIXNEBEXVisible = GetProc("TVIEW_GetIXNEBEXVisible");
			bool pRetVal;
			SC(GetIXNEBEXVisible(fpGetIXNEBEXVisible,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("Shows or hides the control The property was renamed to IXNEBEXVisible to prevent conflicts with existing Visible properties ")]
		public bool	IXNEBEXVisible
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXVisible();}
			set { this.SetIXNEBEXVisible(value);}
		}
		public bool	ShouldSerializeIXNEBEXVisible()
		{
			return false;
		}
		public IXNEBEX.IXNEBEXWebRequest GetIXNEBEXWebRequest()
		{
			if (fpGetIXNEBEXWebRequest == 0)
				fpGetIXNEBEXWebRequest = GetProc("TVIEW_GetIXNEBEXWebRequest");
			System.IntPtr pRetVal;
			SC(GetIXNEBEXWebRequest(fpGetIXNEBEXWebRequest,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXWebRequest OBJ_RetVal = CTHBCSUtils.TOITHBWebRequest(pRetVal);
			return (OBJ_RetVal);
		}
	/** 
	 @param newVal returns or sets the webrequest object When using operations that download a file from a webserver you have to assign this object before. Currently this is necessary in case of loading a IXNEBEXViewProject
	*/
		public void        SetIXNEBEXWebRequest(IXNEBEX.IXNEBEXWebRequest newVal)
		{
			if (fpSetIXNEBEXWebRequest == 0)
				fpSetIXNEBEXWebRequest = GetProc("TVIEW_SetIXNEBEXWebRequest");
			SC(SetIXNEBEXWebRequest(fpSetIXNEBEXWebRequest,  obj ,CTHBCSUtils.TOITHBWebRequestSp(newVal)));
		}
		[Description("returns or sets the webrequest object When using operations that download a file from a webserver you have to assign this object before. Currently this is necessary in case of loading a IXNEBEXViewProject")]
		public IXNEBEX.IXNEBEXWebRequest	IXNEBEXWebRequest
		{
			get { VerifyDllInitialized();return this.GetIXNEBEXWebRequest();}
			set { this.SetIXNEBEXWebRequest(value);}
		}
		public bool	ShouldSerializeIXNEBEXWebRequest()
		{
			return false;
		}
		public System.Boolean  GetUseEnterpriseEdition()
		{
			if (fpGetUseEnterpriseEdition == 0)
				fpGetUseEnterpriseEdition = GetProc("TVIEW_GetUseEnterpriseEdition");
			bool pRetVal;
			SC(GetUseEnterpriseEdition(fpGetUseEnterpriseEdition,  obj ,out pRetVal));
			return (pRetVal);
		}
		[Description("allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX ")]
		public bool	UseEnterpriseEdition
		{
			get { VerifyDllInitialized();return this.GetUseEnterpriseEdition();}
			set { this.SetUseEnterpriseEdition(value);}
		}
		public bool	ShouldSerializeUseEnterpriseEdition()
		{
			return false;
		}
	/** 
	 @param newVal allow us to use the EnterpriseEdition image processing operations  that speed up things by using MMX 
	*/
		public void        SetUseEnterpriseEdition(System.Boolean newVal)
		{
			if (fpSetUseEnterpriseEdition == 0)
				fpSetUseEnterpriseEdition = GetProc("TVIEW_SetUseEnterpriseEdition");
			SC(SetUseEnterpriseEdition(fpSetUseEnterpriseEdition,  obj ,newVal));
		}
		public IXNEBEX.IXNEBEXViewUserInterface GetUserInterface()
		{
			if (fpGetUserInterface == 0)
				fpGetUserInterface = GetProc("TVIEW_GetUserInterface");
			System.IntPtr pRetVal;
			SC(GetUserInterface(fpGetUserInterface,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewUserInterface OBJ_RetVal = CTHBCSUtils.TOITHBViewUserInterface(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to UserInterface elements */
	/** <summary>Manages the UserInterface buttons like scrollbars, PreviewScroll button. </summary>*/
		/// <summary>
		/// Manages the UserInterface buttons like scrollbars, PreviewScroll button. 
		/// </summary>
	[Description("Manages the UserInterface buttons like scrollbars, PreviewScroll button. ")]
		public IXNEBEX.IXNEBEXViewUserInterface	UserInterface
		{
			get { VerifyDllInitialized();return this.GetUserInterface();}
		}
		public bool	ShouldSerializeUserInterface()
		{
			return false;
		}
		public IXNEBEXRectd GetWorldDisplayedPart()
		{
			if (fpGetWorldDisplayedPart == 0)
				fpGetWorldDisplayedPart = GetProc("TVIEW_GetWorldDisplayedPart");
			System.IntPtr pRetVal;
			SC(GetWorldDisplayedPart(fpGetWorldDisplayedPart,  obj ,out pRetVal));
		IXNEBEXRectd OBJ_RetVal = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("Returns the size and position of the displayed part of the world in world coordinates.  You will sooner or later need a way to extract imagedata of a IXNEBEXImageEdit layer. If this is the case you can us")]
		public IXNEBEXRectd	WorldDisplayedPart
		{
			get { VerifyDllInitialized();return this.GetWorldDisplayedPart();}
		}
		public bool	ShouldSerializeWorldDisplayedPart()
		{
			return false;
		}
		public IXNEBEXRectd GetWorldSize()
		{
			if (fpGetWorldSize == 0)
				fpGetWorldSize = GetProc("TVIEW_GetWorldSize");
			System.IntPtr pRetVal;
			SC(GetWorldSize(fpGetWorldSize,  obj ,out pRetVal));
		IXNEBEXRectd OBJ_RetVal = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);
			return (OBJ_RetVal);
		}
		[Description("Returns the rectangle enclosing the world in world units  ")]
		public IXNEBEXRectd	WorldSize
		{
			get { VerifyDllInitialized();return this.GetWorldSize();}
		}
		public bool	ShouldSerializeWorldSize()
		{
			return false;
		}
		public System.Double   GetWorldUnitsPerPixel()
		{
			if (fpGetWorldUnitsPerPixel == 0)
				fpGetWorldUnitsPerPixel = GetProc("TVIEW_GetWorldUnitsPerPixel");
			double pRetVal;
			SC(GetWorldUnitsPerPixel(fpGetWorldUnitsPerPixel,  obj ,out pRetVal));
			return (pRetVal);
		}
		/// <summary>
		/// Output pixels are world size divided by this value. A 1000x1000 world at 1 gives
		/// 1000x1000 pixels, and at 2 it gives 500x500.
		/// </summary>
		[Description("this is our base unit that defines how to interpret a world unit. If the world has a size of 1000x1000 meters and you set WorldUnitsPerPixel to 1 the output requires 1000x1000 pixels at its original s")]
		public System.Double	WorldUnitsPerPixel
		{
			get { VerifyDllInitialized();return this.GetWorldUnitsPerPixel();}
			set { this.SetWorldUnitsPerPixel(value);}
		}
		public bool	ShouldSerializeWorldUnitsPerPixel()
		{
			return false;
		}
	/** 
	 @param newVal this is our base unit that defines how to interpret a world unit. If the world has a size of 1000x1000 meters and you set WorldUnitsPerPixel to 1 the output requires 1000x1000 pixels at its original scale 
	*/
		public void        SetWorldUnitsPerPixel(System.Double newVal)
		{
			if (fpSetWorldUnitsPerPixel == 0)
				fpSetWorldUnitsPerPixel = GetProc("TVIEW_SetWorldUnitsPerPixel");
			SC(SetWorldUnitsPerPixel(fpSetWorldUnitsPerPixel,  obj ,newVal));
		}
		public IXNEBEX.IXNEBEXViewZoom GetZoom()
		{
			if (fpGetZoom == 0)
				fpGetZoom = GetProc("TVIEW_GetZoom");
			System.IntPtr pRetVal;
			SC(GetZoom(fpGetZoom,  obj ,out pRetVal));
			IXNEBEX.IXNEBEXViewZoom OBJ_RetVal = CTHBCSUtils.TOITHBViewZoom(pRetVal);
			return (OBJ_RetVal);
		}
	/** access to zoom properties */
	/** <summary>zoom properties </summary>*/
		/// <summary>
		/// zoom properties 
		/// </summary>
	[Description("zoom properties ")]
		public IXNEBEX.IXNEBEXViewZoom	Zoom
		{
			get { VerifyDllInitialized();return this.GetZoom();}
		}
		public bool	ShouldSerializeZoom()
		{
			return false;
		}
		public System.Boolean  CanUseHardwareProvider(IXNEBEX.ixnebexHardwareProvider val)
		{
			if (fpCanUseHardwareProvider == 0)
				fpCanUseHardwareProvider = GetProc("TVIEW_CanUseHardwareProvider");
			bool pRetVal;
			SC(CanUseHardwareProvider(fpCanUseHardwareProvider,  obj , val,out pRetVal));
			return (pRetVal);
		}
		/// <summary>
		/// Called once from InitInt with this control's handle as the parent. The window handle is
		/// passed as a 32-bit int.
		/// </summary>
		public void        CreateControl(System.Int32 hwndParent, System.Int32 nLeft, System.Int32 nTop, System.Int32 nWidth, System.Int32 nHeight)
		{
			if (fpCreateControl == 0)
				fpCreateControl = GetProc("TVIEW_CreateControl");
			SC(CreateControl(fpCreateControl,  obj , hwndParent, nLeft, nTop, nWidth, nHeight));
		}
		public void        DrawToDc(System.Int32 hdc, IXNEBEXRect rc)
		{
			if (fpDrawToDc == 0)
				fpDrawToDc = GetProc("TVIEW_DrawToDc");
			// hdc is a device context handle passed as int. rc is converted to the native integer
			// rectangle.
			SC(DrawToDc(fpDrawToDc,  obj , hdc, CTHBCSUtils.IXNEBEXRectToCRect(rc)));
		}
		/// <summary>
		/// bHasRcSrcWorld tells the native side whether rcSrcWorld is used. The rectangle is
		/// converted in either case.
		/// </summary>
		public void        DrawToIXNEBEXImageEdit(IXNEBEX.IXNEBEXImageEdit ie, System.Int32 nWidth, System.Int32 nHeight, System.Boolean bHasRcSrcWorld, IXNEBEXRectd rcSrcWorld, System.Boolean bAllowCachedDrawing)
		{
			if (fpDrawToIXNEBEXImageEdit == 0)
				fpDrawToIXNEBEXImageEdit = GetProc("TVIEW_DrawToIXNEBEXImageEdit");
			SC(DrawToIXNEBEXImageEdit(fpDrawToIXNEBEXImageEdit,  obj , CTHBCSUtils.TOITHBImageEditSp(ie), nWidth, nHeight, bHasRcSrcWorld, CTHBCSUtils.IXNEBEXRectdToCRectd(rcSrcWorld), bAllowCachedDrawing));
		}
		public void         Init()
		{
			if (fpInit == 0)
				fpInit = GetProc("TVIEW_Init");
			SC(Init(fpInit,  obj ));
		}
		/// <summary>
		/// Per the factory descriptions, the geo image and geo vector factories are needed only for
		/// loading a project, and InitInt does not assign them. Set IXNEBEXGeoImageFactory and
		/// IXNEBEXGeoVectorFactory before calling this.
		/// </summary>
		public void        LoadProject(System.String strProjectFile, IXNEBEX.IXNEBEXWebRequest spWebRequest)
		{
			if (fpLoadProject == 0)
				fpLoadProject = GetProc("TVIEW_LoadProject");
			// The web request is passed per call. Per the IXNEBEXWebRequest description it is
			// needed when the project is downloaded from a web server.
			SC(LoadProject(fpLoadProject,  obj , strProjectFile, CTHBCSUtils.TOITHBWebRequestSp(spWebRequest)));
		}
		public System.Boolean  NotifyDeleteGeometry(IXNEBEX.IXNEBEXLayer spLayer, IXNEBEX.IXNEBEXGeometry geom)
		{
			if (fpNotifyDeleteGeometry == 0)
				fpNotifyDeleteGeometry = GetProc("TVIEW_NotifyDeleteGeometry");
			bool pRetVal;
			// Both the layer and the geometry are converted to native smart pointers. The returned
			// flag comes from the native side.
			SC(NotifyDeleteGeometry(fpNotifyDeleteGeometry,  obj , CTHBCSUtils.TOITHBLayerSp(spLayer), CTHBCSUtils.TOITHBGeometrySp(geom),out pRetVal));
			return (pRetVal);
		}
		public System.Boolean  PreTranslateAccelerator(System.Int32 hwnd, System.Int32 uMsg, System.Int32 wParam, System.Int32 lParam,  ref System.Boolean bForwardMessage)
		{
			if (fpPreTranslateAccelerator == 0)
				fpPreTranslateAccelerator = GetProc("TVIEW_PreTranslateAccelerator");
			bool pRetVal;
			// bForwardMessage is in/out: the native side reads it and may change it before
			// returning.
			SC(PreTranslateAccelerator(fpPreTranslateAccelerator,  obj , hwnd, uMsg, wParam, lParam, ref bForwardMessage,out pRetVal));
			return (pRetVal);
		}
		public void         Redraw()
		{
			if (fpRedraw == 0)
				fpRedraw = GetProc("TVIEW_Redraw");
			SC(Redraw(fpRedraw,  obj ));
		}
		public void        SizeZoomed( out System.Double dWidth, out System.Double dHeight)
		{
			if (fpSizeZoomed == 0)
				fpSizeZoomed = GetProc("TVIEW_SizeZoomed");
			// Both values are produced by the native call. SC throws before the caller can use
			// them on failure.
			SC(SizeZoomed(fpSizeZoomed,  obj , out dWidth, out dHeight));
		}
		public void        SizeZoomedDisplayedPart( out System.Double dX, out System.Double dY, out System.Double dWidth, out System.Double dHeight)
		{
			if (fpSizeZoomedDisplayedPart == 0)
				fpSizeZoomedDisplayedPart = GetProc("TVIEW_SizeZoomedDisplayedPart");
			// All four values are produced by the native call. SC throws on failure.
			SC(SizeZoomedDisplayedPart(fpSizeZoomedDisplayedPart,  obj , out dX, out dY, out dWidth, out dHeight));
		}
		public void         UpdatePosition()
		{
			if (fpUpdatePosition == 0)
				fpUpdatePosition = GetProc("TVIEW_UpdatePosition");
			SC(UpdatePosition(fpUpdatePosition,  obj ));
		}
		#endregion

	} // IXNEBEXView
} // namespace IXNEBEX

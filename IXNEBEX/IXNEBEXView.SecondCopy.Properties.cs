/*
 * Exposes a native view engine as a Windows Forms control by binding its exported functions at run
 * time. The read-only properties each call VerifyDllInitialized and then a matching Get method.
 * Each property is paired with a ShouldSerialize method that returns false, so the designer never
 * writes it into generated form code. The public methods share one lazy pattern: on first use they
 * resolve a named export through GetProc, wrap the pointer in a typed delegate, cache both in
 * fields and then call it with the native handle obj. The native call returns an int that is
 * handed to SC. The delegate declarations further down fix the stdcall signatures that those
 * exports and the event callbacks must match.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Resources;
using System.Runtime.InteropServices;
using IXNEBEX;

namespace IXNEBEX
{
public partial class IXNEBEXView : Control
{


// Member function attributes ================================================================================
#region
    [Description("Gives you access to the popup menu ")]
    public IXNEBEXViewPopupMenu PopupMenu { get { VerifyDllInitialized(); return GetPopupMenu(); } } 
    /// <summary>
    /// Returning false tells the Windows Forms designer not to persist PopupMenu. The object is
    /// fetched from the native side on every read, so a value captured at design time would have no
    /// meaning in generated code. Every property in this region uses the same pairing.
    /// </summary>
    public bool ShouldSerializePopupMenu() { return false; }

    /// <summary>
    /// Like every getter here, this one runs VerifyDllInitialized before GetPreviewScrollWindow, so
    /// the check always comes before the native getter is reached.
    /// </summary>
    [Description("Manages the PreviewScrollWindow ")]
    public IXNEBEXPreviewScrollWindow PreviewScrollWindow { get { VerifyDllInitialized(); return GetPreviewScrollWindow(); } } 
    public bool ShouldSerializePreviewScrollWindow() { return false; }

    /// <summary>
    /// ScreenSize comes back as an IXNEBEXRect, while WorldSize and WorldDisplayedPart come back as
    /// IXNEBEXRectd. Code that mixes screen and world rectangles therefore handles two distinct
    /// types.
    /// </summary>
    [Description("returns the rectangle of the screen in pixels.  This rectangle does not contain the border, buttons or scrollbars  around the image ")]
    public IXNEBEXRect ScreenSize { get { VerifyDllInitialized(); return GetScreenSize(); } } 
    public bool ShouldSerializeScreenSize() { return false; }

    [Description("scroll properties ")]
    public IXNEBEXViewScroll Scroll { get { VerifyDllInitialized(); return GetScroll(); } } 
    public bool ShouldSerializeScroll() { return false; }

    /// <summary>
    /// ScrollZoom, Scroll and Zoom are separate getters, and each read makes its own call. A caller
    /// that needs one of these objects repeatedly can keep the returned reference instead of
    /// reading the property again.
    /// </summary>
    [Description("Coordinate mapping interface ")]
    public IXNEBEXScrollZoom ScrollZoom { get { VerifyDllInitialized(); return GetScrollZoom(); } } 
    public bool ShouldSerializeScrollZoom() { return false; }

    [Description("Returns the selected objects ")]
    public IXNEBEXViewSelected Selected { get { VerifyDllInitialized(); return GetSelected(); } } 
    public bool ShouldSerializeSelected() { return false; }

    /// <summary>
    /// The getter keeps no field of its own, so any caching of the selected layer is up to
    /// GetSelectedLayer.
    /// </summary>
    [Description("returns the layer object that contains all seleted geometry objects ")]
    public IXNEBEXLayer SelectedLayer { get { VerifyDllInitialized(); return GetSelectedLayer(); } } 
    public bool ShouldSerializeSelectedLayer() { return false; }

    [Description("class that handles snapping functionality ")]
    public IXNEBEXViewSnap Snap { get { VerifyDllInitialized(); return GetSnap(); } } 
    public bool ShouldSerializeSnap() { return false; }

    [Description("Use this object to affect the visual appearance of IXNEBEXView. You can adjust all aspects of the  user interface elements ")]
    public IXNEBEXViewStyle Style { get { VerifyDllInitialized(); return GetStyle(); } } 
    public bool ShouldSerializeStyle() { return false; }

    [Description("Returns the default style objects that affect the  appearance of geometry operations ")]
    public IXNEBEXViewGeometryStyles Styles { get { VerifyDllInitialized(); return GetStyles(); } } 
    public bool ShouldSerializeStyles() { return false; }

    /// <summary>
    /// The property has the same name as its type, which C# allows; member access on the bare name
    /// inside this class resolves by the usual color-color rule.
    /// </summary>
    [Description("stores data for multithreaded drawing of vector layer  ")]
    public IXNEBEXVectorLayerThreadStuff IXNEBEXVectorLayerThreadStuff { get { VerifyDllInitialized(); return GetIXNEBEXVectorLayerThreadStuff(); } } 
    /// <summary>
    /// The designer pairs ShouldSerialize methods with properties by name through reflection.
    /// Renaming a property without renaming its ShouldSerialize method silently drops the pairing,
    /// and the designer falls back to its default behaviour for that property.
    /// </summary>
    public bool ShouldSerializeIXNEBEXVectorLayerThreadStuff() { return false; }

    [Description("returns the IXNEBEXViewFactory. ")]
    public IXNEBEXViewFactory IXNEBEXViewFactory { get { VerifyDllInitialized(); return GetIXNEBEXViewFactory(); } } 
    public bool ShouldSerializeIXNEBEXViewFactory() { return false; }

    [Description("Manages the UserInterface buttons like scrollbars, PreviewScroll button. ")]
    public IXNEBEXViewUserInterface UserInterface { get { VerifyDllInitialized(); return GetUserInterface(); } } 
    public bool ShouldSerializeUserInterface() { return false; }

    /// <summary>
    /// The version string is read from the native side on each access. Because it is
    /// non-serializable, a form edited in the designer does not store the version that was loaded
    /// at design time.
    /// </summary>
    [Description("returns the IXNEBEXImage version ")]
    public string Version { get { VerifyDllInitialized(); return GetVersion(); } } 
    public bool ShouldSerializeVersion() { return false; }

    /// <summary>
    /// WorldDisplayedPart and WorldSize share the IXNEBEXRectd type, so the displayed part can be
    /// compared directly against the full world rectangle in the same units.
    /// </summary>
    [Description("Returns the size and position of the displayed part of the world in world coordinates.  You will sooner or later need a way to extract imagedata of a IXNEBEXImageEdit layer. ")]
    public IXNEBEXRectd WorldDisplayedPart { get { VerifyDllInitialized(); return GetWorldDisplayedPart(); } } 
    public bool ShouldSerializeWorldDisplayedPart() { return false; }

    [Description("Returns the rectangle enclosing the world in world units  ")]
    public IXNEBEXRectd WorldSize { get { VerifyDllInitialized(); return GetWorldSize(); } } 
    public bool ShouldSerializeWorldSize() { return false; }

    [Description("zoom properties ")]
    public IXNEBEXViewZoom Zoom { get { VerifyDllInitialized(); return GetZoom(); } } 
    public bool ShouldSerializeZoom() { return false; }



	/// <summary>
	/// This property is write-only, so a license can be pushed to the native side but never read
	/// back through this class. Unlike the getters above, the setter calls SetLicense without going
	/// through VerifyDllInitialized first.
	/// </summary>
	public string License {set{SetLicense(value);}}



    /// <summary>
    /// This is also write-only: the value goes straight to SetIXNEBEXFocus, and there is no getter
    /// to query the current focus state.
    /// </summary>
    public bool IXNEBEXFocus { set { SetIXNEBEXFocus(value); } }

	

    /// <summary>
    /// The session wrapper is reduced to the IntPtr the delegate expects by
    /// CTHBCSUtils.TOITHBDirectXSessionSp before the native call is made.
    /// </summary>
    public void ApplyEffectsDx(IXNEBEXDirectXSession spDx)
    {
        
        // fpApplyEffectsDx stays IntPtr.Zero until the first call. The lookup and delegate
        // creation below therefore run once, and later calls reuse the cached delegate. Every
        // other method in this region follows the same pattern with its own pair of fields.
        if (fpApplyEffectsDx==IntPtr.Zero) {
            // The string must match the native export name exactly, because it is the only link
            // between this method and the function that GetProc resolves.
            fpApplyEffectsDx=GetProc("TVIEW_ApplyEffectsDx");
            // The delegate type fixes the stdcall signature. Under stdcall the callee removes a
            // fixed number of argument bytes, so the parameters must match the export in count,
            // order and size.
            delegateApplyEffectsDx=(typeApplyEffectsDx)Marshal.GetDelegateForFunctionPointer(fpApplyEffectsDx,typeof(typeApplyEffectsDx));
        }
        // The export reports its outcome as an int status rather than by throwing, and that status
        // goes to SC. obj is the native instance handle and is always the first argument.
        SC(delegateApplyEffectsDx(obj,CTHBCSUtils.TOITHBDirectXSessionSp( spDx )));
    }
    
    /// <summary>
    /// Only the instance handle is sent; any size comparison takes place inside
    /// TVIEW_CheckSizeChange.
    /// </summary>
    public void CheckSizeChange()
    {
        
        if (fpCheckSizeChange==IntPtr.Zero) {
            fpCheckSizeChange=GetProc("TVIEW_CheckSizeChange");
            delegateCheckSizeChange=(typeCheckSizeChange)Marshal.GetDelegateForFunctionPointer(fpCheckSizeChange,typeof(typeCheckSizeChange));
        }
        SC(delegateCheckSizeChange(obj));
    }
    
    /// <summary>
    /// The parent window handle and the four integers are passed through unchanged, so their
    /// coordinate meaning is whatever TVIEW_CreateControl expects.
    /// </summary>
    public void CreateControl(IntPtr hwndParent, int nLeft, int nTop, int nWidth, int nHeight)
    {
        
        if (fpCreateControl==IntPtr.Zero) {
            fpCreateControl=GetProc("TVIEW_CreateControl");
            delegateCreateControl=(typeCreateControl)Marshal.GetDelegateForFunctionPointer(fpCreateControl,typeof(typeCreateControl));
        }
        SC(delegateCreateControl(obj,hwndParent,nLeft,nTop,nWidth,nHeight));
    }
    
    /// <summary>
    /// Nothing here obtains or releases the device context, so the caller keeps ownership of hdc
    /// before and after the call. Only rc is converted, through CTHBCSUtils.IXNEBEXRectToCRect.
    /// </summary>
    public void DrawToDc(IntPtr hdc, IXNEBEXRect rc)
    {
        
        if (fpDrawToDc==IntPtr.Zero) {
            fpDrawToDc=GetProc("TVIEW_DrawToDc");
            delegateDrawToDc=(typeDrawToDc)Marshal.GetDelegateForFunctionPointer(fpDrawToDc,typeof(typeDrawToDc));
        }
        SC(delegateDrawToDc(obj,hdc,CTHBCSUtils.IXNEBEXRectToCRect( rc )));
    }
    
    /// <summary>
    /// rcSrcWorld is converted and passed whatever the value of bHasRcSrcWorld. The flag travels
    /// beside it as a separate argument, so the native side receives both on every call.
    /// </summary>
    public void DrawToIXNEBEXImageEdit(IXNEBEXImageEdit ie, int nWidth, int nHeight, bool bHasRcSrcWorld, IXNEBEXRectd rcSrcWorld, bool bAllowCachedDrawing)
    {
        
        if (fpDrawToIXNEBEXImageEdit==IntPtr.Zero) {
            fpDrawToIXNEBEXImageEdit=GetProc("TVIEW_DrawToIXNEBEXImageEdit");
            delegateDrawToIXNEBEXImageEdit=(typeDrawToIXNEBEXImageEdit)Marshal.GetDelegateForFunctionPointer(fpDrawToIXNEBEXImageEdit,typeof(typeDrawToIXNEBEXImageEdit));
        }
        // Two wrapper objects cross the boundary here: the image edit goes through
        // TOITHBImageEditSp and the world rectangle through IXNEBEXRectdToCRectd. Both calls
        // happen in argument order before the native function runs.
        SC(delegateDrawToIXNEBEXImageEdit(obj,CTHBCSUtils.TOITHBImageEditSp( ie ),nWidth,nHeight,bHasRcSrcWorld,CTHBCSUtils.IXNEBEXRectdToCRectd( rcSrcWorld ),bAllowCachedDrawing));
    }
    
    /// <summary>
    /// Init sends only the instance handle. Like every method here, it binds its export on first
    /// use, so calling it never depends on another method having been called first at this layer.
    /// </summary>
    public void Init()
    {
        
        if (fpInit==IntPtr.Zero) {
            fpInit=GetProc("TVIEW_Init");
            delegateInit=(typeInit)Marshal.GetDelegateForFunctionPointer(fpInit,typeof(typeInit));
        }
        SC(delegateInit(obj));
    }
    
    /// <summary>
    /// At this layer InvalidateAndRedraw, Redraw and RedrawWhileInIdle differ only in the export
    /// they bind; each sends nothing but the handle.
    /// </summary>
    public void InvalidateAndRedraw()
    {
        
        if (fpInvalidateAndRedraw==IntPtr.Zero) {
            fpInvalidateAndRedraw=GetProc("TVIEW_InvalidateAndRedraw");
            delegateInvalidateAndRedraw=(typeInvalidateAndRedraw)Marshal.GetDelegateForFunctionPointer(fpInvalidateAndRedraw,typeof(typeInvalidateAndRedraw));
        }
        SC(delegateInvalidateAndRedraw(obj));
    }
    
    /// <summary>
    /// With no CharSet on the delegate attribute, strProjectFile is marshalled as an ANSI string.
    /// Characters outside the system code page do not survive the crossing.
    /// </summary>
    public void LoadProject(string strProjectFile, IXNEBEXWebRequest spWebRequest)
    {
        
        if (fpLoadProject==IntPtr.Zero) {
            fpLoadProject=GetProc("TVIEW_LoadProject");
            delegateLoadProject=(typeLoadProject)Marshal.GetDelegateForFunctionPointer(fpLoadProject,typeof(typeLoadProject));
        }
        SC(delegateLoadProject(obj,strProjectFile,CTHBCSUtils.TOITHBWebRequestSp( spWebRequest )));
    }
    
    /// <summary>
    /// The native answer arrives through an out parameter, and the int return value is kept
    /// separate as a status for SC.
    /// </summary>
    public bool NotifyDeleteGeometry(IXNEBEXLayer spLayer, IXNEBEXGeometry geom)
    {
        
        if (fpNotifyDeleteGeometry==IntPtr.Zero) {
            fpNotifyDeleteGeometry=GetProc("TVIEW_NotifyDeleteGeometry");
            delegateNotifyDeleteGeometry=(typeNotifyDeleteGeometry)Marshal.GetDelegateForFunctionPointer(fpNotifyDeleteGeometry,typeof(typeNotifyDeleteGeometry));
        }
        bool pRetVal;
        // Both the layer and the geometry wrappers are converted to IntPtr by CTHBCSUtils before
        // the call.
        SC(delegateNotifyDeleteGeometry(obj,CTHBCSUtils.TOITHBLayerSp( spLayer ),CTHBCSUtils.TOITHBGeometrySp( geom ),out pRetVal));
        // pRetVal is returned only after SC has received the status, so whatever SC does with a
        // failing status happens before the caller sees a result.
        return pRetVal;
    }
    
    /// <summary>
    /// PrepareRenderDx and RenderDx take the same pair of arguments, and each converts the session
    /// and the rectangle independently on every call.
    /// </summary>
    public void PrepareRenderDx(IXNEBEXDirectXSession spDx, IXNEBEXRect rc)
    {
        
        if (fpPrepareRenderDx==IntPtr.Zero) {
            fpPrepareRenderDx=GetProc("TVIEW_PrepareRenderDx");
            delegatePrepareRenderDx=(typePrepareRenderDx)Marshal.GetDelegateForFunctionPointer(fpPrepareRenderDx,typeof(typePrepareRenderDx));
        }
        SC(delegatePrepareRenderDx(obj,CTHBCSUtils.TOITHBDirectXSessionSp( spDx ),CTHBCSUtils.IXNEBEXRectToCRect( rc )));
    }
    
    /// <summary>
    /// bForwardMessage is passed by reference in both directions: the caller's value goes in, and
    /// the native side may change it. The method's own result comes back separately through
    /// pRetVal.
    /// </summary>
    public bool PreTranslateAccelerator(IntPtr hwnd, int uMsg, int wParam, int lParam, ref bool bForwardMessage)
    {
        
        if (fpPreTranslateAccelerator==IntPtr.Zero) {
            fpPreTranslateAccelerator=GetProc("TVIEW_PreTranslateAccelerator");
            delegatePreTranslateAccelerator=(typePreTranslateAccelerator)Marshal.GetDelegateForFunctionPointer(fpPreTranslateAccelerator,typeof(typePreTranslateAccelerator));
        }
        bool pRetVal;
        // uMsg, wParam and lParam are declared as int both here and in
        // typePreTranslateAccelerator, so they cross as 32-bit values.
        SC(delegatePreTranslateAccelerator(obj,hwnd,uMsg,wParam,lParam,ref bForwardMessage,out pRetVal));
        return pRetVal;
    }
    
    public void Redraw()
    {
        
        if (fpRedraw==IntPtr.Zero) {
            fpRedraw=GetProc("TVIEW_Redraw");
            delegateRedraw=(typeRedraw)Marshal.GetDelegateForFunctionPointer(fpRedraw,typeof(typeRedraw));
        }
        SC(delegateRedraw(obj));
    }
    
    public void RedrawWhileInIdle()
    {
        
        if (fpRedrawWhileInIdle==IntPtr.Zero) {
            fpRedrawWhileInIdle=GetProc("TVIEW_RedrawWhileInIdle");
            delegateRedrawWhileInIdle=(typeRedrawWhileInIdle)Marshal.GetDelegateForFunctionPointer(fpRedrawWhileInIdle,typeof(typeRedrawWhileInIdle));
        }
        SC(delegateRedrawWhileInIdle(obj));
    }
    
    public void RenderDx(IXNEBEXDirectXSession spDx, IXNEBEXRect rc)
    {
        
        if (fpRenderDx==IntPtr.Zero) {
            fpRenderDx=GetProc("TVIEW_RenderDx");
            delegateRenderDx=(typeRenderDx)Marshal.GetDelegateForFunctionPointer(fpRenderDx,typeof(typeRenderDx));
        }
        SC(delegateRenderDx(obj,CTHBCSUtils.TOITHBDirectXSessionSp( spDx ),CTHBCSUtils.IXNEBEXRectToCRect( rc )));
    }
    
    /// <summary>
    /// ResetDx sends only the handle and takes no session, unlike ApplyEffectsDx, PrepareRenderDx
    /// and RenderDx.
    /// </summary>
    public void ResetDx()
    {
        
        if (fpResetDx==IntPtr.Zero) {
            fpResetDx=GetProc("TVIEW_ResetDx");
            delegateResetDx=(typeResetDx)Marshal.GetDelegateForFunctionPointer(fpResetDx,typeof(typeResetDx));
        }
        SC(delegateResetDx(obj));
    }
    
    /// <summary>
    /// Both outputs are written by the native side through the out parameters. The caller's
    /// variables hold whatever the export stored before SC runs.
    /// </summary>
    public void SizeZoomed(out double dWidth, out double dHeight)
    {
        
        if (fpSizeZoomed==IntPtr.Zero) {
            fpSizeZoomed=GetProc("TVIEW_SizeZoomed");
            delegateSizeZoomed=(typeSizeZoomed)Marshal.GetDelegateForFunctionPointer(fpSizeZoomed,typeof(typeSizeZoomed));
        }
        SC(delegateSizeZoomed(obj,out dWidth,out dHeight));
    }
    
    /// <summary>
    /// Four doubles are written back in the order X, Y, width, height, matching the order in
    /// typeSizeZoomedDisplayedPart.
    /// </summary>
    public void SizeZoomedDisplayedPart(out double dX, out double dY, out double dWidth, out double dHeight)
    {
        
        if (fpSizeZoomedDisplayedPart==IntPtr.Zero) {
            fpSizeZoomedDisplayedPart=GetProc("TVIEW_SizeZoomedDisplayedPart");
            delegateSizeZoomedDisplayedPart=(typeSizeZoomedDisplayedPart)Marshal.GetDelegateForFunctionPointer(fpSizeZoomedDisplayedPart,typeof(typeSizeZoomedDisplayedPart));
        }
        SC(delegateSizeZoomedDisplayedPart(obj,out dX,out dY,out dWidth,out dHeight));
    }
    
    /// <summary>
    /// UpdatePosition sends only the handle; any position data is gathered inside
    /// TVIEW_UpdatePosition.
    /// </summary>
    public void UpdatePosition()
    {
        
        if (fpUpdatePosition==IntPtr.Zero) {
            fpUpdatePosition=GetProc("TVIEW_UpdatePosition");
            delegateUpdatePosition=(typeUpdatePosition)Marshal.GetDelegateForFunctionPointer(fpUpdatePosition,typeof(typeUpdatePosition));
        }
        SC(delegateUpdatePosition(obj));
    }
#endregion

// GetDll imports and delegates ==============================================================================
// Imports ======
#region
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    public delegate IntPtr typeCreateCTHBView();
    /// <summary>
    /// typeFreeCTHBView takes the same handle that typeCreateCTHBView returns. It is public, as is
    /// typeGetError, unlike the other import delegates.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    public delegate int typeFreeCTHBView(IntPtr obj);
    /// <summary>
    /// This delegate carries 28 callbacks in one call. Their order must match the native
    /// registration exactly, because they are matched by position and not by name. Whatever passes
    /// delegate instances here must keep them referenced for as long as the native side may invoke
    /// them, or the garbage collector can reclaim them.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeAddIXNEBEXViewEvents(IntPtr obj,AfterPopupMenuHandlerInt AfterPopupMenu,BeforePopupMenuHandlerInt BeforePopupMenu,DeleteGeometryHandlerInt DeleteGeometry,DropFileHandlerInt DropFile,EditGeometryHandlerInt EditGeometry,ExecuteActionHandlerInt ExecuteAction,GeometryLButtonDownHandlerInt GeometryLButtonDown,GeometryLButtonUpHandlerInt GeometryLButtonUp,GeometryRButtonDownHandlerInt GeometryRButtonDown,HighlightChangedHandlerInt HighlightChanged,LButtonDblClkHandlerInt LButtonDblClk,LButtonDownHandlerInt LButtonDown,LButtonUpHandlerInt LButtonUp,MButtonDblClkHandlerInt MButtonDblClk,MButtonDownHandlerInt MButtonDown,MButtonUpHandlerInt MButtonUp,MouseMoveHandlerInt MouseMove,MouseWheelHandlerInt MouseWheel,NewGeometryHandlerInt NewGeometry,RButtonDblClkHandlerInt RButtonDblClk,RButtonDownHandlerInt RButtonDown,RButtonUpHandlerInt RButtonUp,RegionClickHandlerInt RegionClick,ScrollHandlerInt Scroll,ScrollposChangedHandlerInt ScrollposChanged,SelectionChangedHandlerInt SelectionChanged,WorldChangedHandlerInt WorldChanged,ZoomFactorChangedHandlerInt ZoomFactorChanged);
    /// <summary>
    /// The byte array is marshalled as a pointer to its first element, and no length goes with it.
    /// The caller's choice of array size is therefore the only bound on what the native side can
    /// write.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    public delegate int typeGetError(IntPtr obj, Byte[] lpszError);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetOptions(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetLogFile(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetCollision(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetDirectXSettings(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetPageNavigation(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetHighlighted(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetHighlightedLayer(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMagnificationWindow(IntPtr obj, out IntPtr pRetVal);
    /// <summary>
    /// A bool out parameter is marshalled by default as a 4-byte Win32 BOOL, and a nonzero value
    /// reads back as true.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetDisableRedraw(IntPtr obj, out bool pRetVal);
    /// <summary>
    /// Besides the handle, this is the one getter that takes an input, a world rectangle passed as
    /// an IntPtr, before returning its result through pRetVal.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetDrawToIXNEBEXImageEditSizeInPixels(IntPtr obj, IntPtr rcWorld, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetDropFiles(IntPtr obj, out bool pRetVal);
    /// <summary>
    /// This size comes back as a 32-bit int, and so does the result of typeGetMaxVideoRAMSize.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMaxRAMSize(IntPtr obj, out int pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMaxVideoRAMSize(IntPtr obj, out int pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetCommands(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetImageList(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetInterfaceITHBObject(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetModuleInstance(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetCnv(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMousePos(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetHWnd(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetLayerListBox(IntPtr obj, out IntPtr pRetVal);
    /// <summary>
    /// strName crosses as an ANSI string under the same default marshalling as the project file
    /// name.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetLayer(IntPtr obj, string strName, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetLayers(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMainPanel(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetAnimation(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetDynamicDrawing(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMousePosImageSpace(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMousePosImageSpaceWorld(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetMousePosWorld(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetPopupMenu(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetPreviewScrollWindow(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetScreenSize(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetScroll(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetScrollZoom(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetSelected(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetSelectedLayer(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetSnap(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetStyle(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetStyles(IntPtr obj, out IntPtr pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeGetIXNEBEXControlsFactory(IntPtr obj, out IntPtr pRetVal);
#endregion


// Events ====================================================================================================
// Delegates ===
#region
    public delegate void AfterPopupMenuHandler(int x, int y);
    /// <summary>
    /// Each public handler has an Int twin with raw IntPtr arguments, and the Int form is what
    /// typeAddIXNEBEXViewEvents accepts. The twins carry no UnmanagedFunctionPointer attribute, so
    /// they use the platform default calling convention when marshalled.
    /// </summary>
    private delegate void AfterPopupMenuHandlerInt(int x, int y);
    public delegate void BeforePopupMenuHandler(int x, int y);
    private delegate void BeforePopupMenuHandlerInt(int x, int y);
    /// <summary>
    /// This handler returns a bool, so the value returned by managed code flows back to the native
    /// caller through DeleteGeometryHandlerInt.
    /// </summary>
    public delegate bool DeleteGeometryHandler(IXNEBEXLayer layer, IXNEBEXGeometry geom);
    private delegate bool DeleteGeometryHandlerInt(IntPtr layer, IntPtr geom);
    public delegate void DropFileHandler(string strFilename);
    private delegate void DropFileHandlerInt(string strFilename);
    /// <summary>
    /// The edit mode enum passes unchanged in both forms. Only the layer and the two geometries
    /// differ: they are wrapper types here and IntPtr in the Int form.
    /// </summary>
    public delegate bool EditGeometryHandler(ixnebexGeometryEditMode gemMode, IXNEBEXLayer layer, IXNEBEXGeometry geomOriginal, IXNEBEXGeometry geomEdited);
    private delegate bool EditGeometryHandlerInt(ixnebexGeometryEditMode gemMode, IntPtr layer, IntPtr geomOriginal, IntPtr geomEdited);
    public delegate void ExecuteActionHandler(int nActionId);
    private delegate void ExecuteActionHandlerInt(int nActionId);
    /// <summary>
    /// The three geometry mouse handlers share one shape: a geometry followed by integer X and Y.
    /// Only the geometry needs conversion between the two forms.
    /// </summary>
    public delegate void GeometryLButtonDownHandler(IXNEBEXGeometry geometry, int X, int Y);
    private delegate void GeometryLButtonDownHandlerInt(IntPtr geometry, int X, int Y);
    public delegate void GeometryLButtonUpHandler(IXNEBEXGeometry geometry, int X, int Y);
    private delegate void GeometryLButtonUpHandlerInt(IntPtr geometry, int X, int Y);
    public delegate void GeometryRButtonDownHandler(IXNEBEXGeometry geometry, int X, int Y);
    private delegate void GeometryRButtonDownHandlerInt(IntPtr geometry, int X, int Y);
    /// <summary>
    /// Parameterless notifications such as this one have identical public and Int forms, since
    /// nothing needs converting.
    /// </summary>
    public delegate void HighlightChangedHandler();
    private delegate void HighlightChangedHandlerInt();
    /// <summary>
    /// The button, move and wheel handlers all pass an ixnebexMouseKeys value with x and y. Because
    /// none of them has a wrapper argument, their public and Int signatures are identical.
    /// </summary>
    public delegate void LButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void LButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void LButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void LButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void LButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void LButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void MButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void MButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void MButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void MButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void MButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void MButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void MouseMoveHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void MouseMoveHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void MouseWheelHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void MouseWheelHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    /// <summary>
    /// NewGeometry passes a single geometry, which the Int form receives as a raw IntPtr.
    /// </summary>
    public delegate void NewGeometryHandler(IXNEBEXGeometry geometry);
    private delegate void NewGeometryHandlerInt(IntPtr geometry);
    public delegate void RButtonDblClkHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void RButtonDblClkHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void RButtonDownHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void RButtonDownHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    public delegate void RButtonUpHandler(ixnebexMouseKeys Keys, int x, int y);
    private delegate void RButtonUpHandlerInt(ixnebexMouseKeys Keys, int x, int y);
    /// <summary>
    /// RegionClickHandler receives an IXNEBEXRegion, while its Int form receives the raw IntPtr.
    /// </summary>
    public delegate void RegionClickHandler(IXNEBEXRegion region);
    private delegate void RegionClickHandlerInt(IntPtr region);
    public delegate void ScrollHandler();
    private delegate void ScrollHandlerInt();
    public delegate void ScrollposChangedHandler();
    private delegate void ScrollposChangedHandlerInt();
    public delegate void SelectionChangedHandler();
    private delegate void SelectionChangedHandlerInt();
    public delegate void WorldChangedHandler();
    private delegate void WorldChangedHandlerInt();
    public delegate void ZoomFactorChangedHandler();
    private delegate void ZoomFactorChangedHandlerInt();
#endregion

// Functions =================================================================================================
// Declaration ==================
#region
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeApplyEffectsDx(IntPtr obj, IntPtr spDx);
    /// <summary>
    /// Every function delegate in this region returns int, which is the status each public method
    /// hands to SC.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeCheckSizeChange(IntPtr obj);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeCreateControl(IntPtr obj, IntPtr hwndParent, int nLeft, int nTop, int nWidth, int nHeight);
    /// <summary>
    /// rc is declared as IntPtr, so the value produced by IXNEBEXRectToCRect has to be usable as
    /// that pointer at the call.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeDrawToDc(IntPtr obj, IntPtr hdc, IntPtr rc);
    /// <summary>
    /// Both bool parameters cross as 4-byte BOOLs under default marshalling, so the native export
    /// must declare them with that width.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeDrawToIXNEBEXImageEdit(IntPtr obj, IntPtr ie, int nWidth, int nHeight, bool bHasRcSrcWorld, IntPtr rcSrcWorld, bool bAllowCachedDrawing);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeInit(IntPtr obj);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeInvalidateAndRedraw(IntPtr obj);
    /// <summary>
    /// Like typeGetLayer, this delegate carries a string that is marshalled as ANSI because no
    /// CharSet is given.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeLoadProject(IntPtr obj, string strProjectFile, IntPtr spWebRequest);
    /// <summary>
    /// The answer comes back through the out bool, separately from the int status return.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeNotifyDeleteGeometry(IntPtr obj, IntPtr spLayer, IntPtr geom, out bool pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typePrepareRenderDx(IntPtr obj, IntPtr spDx, IntPtr rc);
    /// <summary>
    /// bForwardMessage is a ref bool, so it is copied in before the call and copied back after it
    /// returns.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typePreTranslateAccelerator(IntPtr obj, IntPtr hwnd, int uMsg, int wParam, int lParam, ref bool bForwardMessage, out bool pRetVal);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeRedraw(IntPtr obj);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeRedrawWhileInIdle(IntPtr obj);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeRenderDx(IntPtr obj, IntPtr spDx, IntPtr rc);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeResetDx(IntPtr obj);
    /// <summary>
    /// The doubles travel as out parameters and are written by the export, not read from the
    /// caller.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeSizeZoomed(IntPtr obj, out double dWidth, out double dHeight);
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeSizeZoomedDisplayedPart(IntPtr obj, out double dX, out double dY, out double dWidth, out double dHeight);
    /// <summary>
    /// typeUpdatePosition, like typeInit and typeResetDx, takes only the instance handle and
    /// returns a status.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
    private delegate int typeUpdatePosition(IntPtr obj);
#endregion
}
}

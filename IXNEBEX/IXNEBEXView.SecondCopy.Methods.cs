/*
 * Exposes the view's native functions as ordinary C# getters and setters on the IXNEBEXView
 * control. Each method looks up its own export the first time it runs. The export name is "TVIEW_"
 * plus the method's name, found through GetProc, and Marshal.GetDelegateForFunctionPointer turns
 * the pointer into a typed delegate; both are kept in a pair of fields that later calls reuse.
 * Each call then passes the instance's obj handle plus any converted arguments and hands the
 * native return value to SC. Only after that does it convert the out value into a managed wrapper,
 * struct or string through CTHBCSUtils or IXNEBEXDllHelpers. A property's getter and setter hold
 * separate cached pointers, so looking up one does not look up the other.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using IXNEBEX;
using IXNEBEX.Design;
using Microsoft.Win32;

namespace IXNEBEX
{
    public partial class IXNEBEXView : Control
    {
        /// <summary>
        /// Returns the canvas wrapper: the native function fills n with a handle, and
        /// CTHBCSUtils.TOITHBViewCnv turns that handle into the returned IXNEBEXViewCnv.
        /// </summary>
        public IXNEBEXViewCnv GetCnv()
        {
            // fpGetCnv also serves as the "already looked up" flag. While it is zero, neither it
            // nor delegateGetCnv has been set, so both are assigned here on the first call and
            // reused on every later one. Every method in this file follows the same lazy pattern
            // with its own pair of fields.
            if (fpGetCnv == IntPtr.Zero)
            {
                fpGetCnv = GetProc("TVIEW_GetCnv");
                // Marshal.GetDelegateForFunctionPointer throws ArgumentNullException for a zero
                // pointer. So if the lookup yields zero, the exception surfaces here, and because
                // fpGetCnv is still zero the lookup runs again on the next call.
                delegateGetCnv = (typeGetCnv)Marshal.GetDelegateForFunctionPointer(fpGetCnv, typeof(typeGetCnv));
            }
            IntPtr n;
            // obj is the first argument of every native call. The out handle n is converted only
            // after the native return value has been passed to SC, and every method below keeps
            // that order.
            this.SC(delegateGetCnv(obj, out n));

            IXNEBEXViewCnv retObj = CTHBCSUtils.TOITHBViewCnv(n);
            return retObj;
        }

        /// <summary>
        /// Same lookup, call and convert sequence as GetCnv, with the handle turned into an
        /// IXNEBEXViewCollision by TOITHBViewCollision.
        /// </summary>
        public IXNEBEXViewCollision GetCollision()
        {
            if (fpGetCollision == IntPtr.Zero)
            {
                fpGetCollision = GetProc("TVIEW_GetCollision");
                delegateGetCollision = (typeGetCollision)Marshal.GetDelegateForFunctionPointer(fpGetCollision, typeof(typeGetCollision));
            }
            IntPtr n;
            this.SC(delegateGetCollision(obj, out n));

            IXNEBEXViewCollision retObj = CTHBCSUtils.TOITHBViewCollision(n);
            return retObj;
        }

        /// <summary>
        /// Returns the command wrapper: TOITHBViewCommands wraps the handle in n after the return
        /// value has been passed to SC.
        /// </summary>
        public IXNEBEXViewCommands GetCommands()
        {
            if (fpGetCommands == IntPtr.Zero)
            {
                fpGetCommands = GetProc("TVIEW_GetCommands");
                delegateGetCommands = (typeGetCommands)Marshal.GetDelegateForFunctionPointer(fpGetCommands, typeof(typeGetCommands));
            }
            IntPtr n;
            this.SC(delegateGetCommands(obj, out n));

            IXNEBEXViewCommands retObj = CTHBCSUtils.TOITHBViewCommands(n);
            return retObj;
        }

        /// <summary>
        /// DirectX settings are reached through their own handle, wrapped as
        /// IXNEBEXViewDirectXSettings. Only the function pointer is cached here, so each call asks
        /// the native side again for the handle.
        /// </summary>
        public IXNEBEXViewDirectXSettings GetDirectXSettings()
        {
            if (fpGetDirectXSettings == IntPtr.Zero)
            {
                fpGetDirectXSettings = GetProc("TVIEW_GetDirectXSettings");
                delegateGetDirectXSettings = (typeGetDirectXSettings)Marshal.GetDelegateForFunctionPointer(fpGetDirectXSettings, typeof(typeGetDirectXSettings));
            }
            IntPtr n;
            this.SC(delegateGetDirectXSettings(obj, out n));

            IXNEBEXViewDirectXSettings retObj = CTHBCSUtils.TOITHBViewDirectXSettings(n);
            return retObj;
        }

        /// <summary>
        /// Passes newVal straight to the native setter. GetDisableRedraw below looks up its own
        /// export, so calling this method does not prepare that one.
        /// </summary>
        public void SetDisableRedraw(bool newVal)
        {
            if (fpSetDisableRedraw == IntPtr.Zero)
            {
                fpSetDisableRedraw = GetProc("TVIEW_SetDisableRedraw");
                delegateSetDisableRedraw = (typeSetDisableRedraw)Marshal.GetDelegateForFunctionPointer(fpSetDisableRedraw, typeof(typeSetDisableRedraw));
            }
            this.SC(delegateSetDisableRedraw(obj, newVal));
        }

        /// <summary>
        /// Reads the flag through an out bool that the native call fills. Unlike the wrapper
        /// getters, the value is returned as is, with no conversion step.
        /// </summary>
        public bool GetDisableRedraw()
        {
            if (fpGetDisableRedraw == IntPtr.Zero)
            {
                fpGetDisableRedraw = GetProc("TVIEW_GetDisableRedraw");
                delegateGetDisableRedraw = (typeGetDisableRedraw)Marshal.GetDelegateForFunctionPointer(fpGetDisableRedraw, typeof(typeGetDisableRedraw));
            }
            bool n;
            this.SC(delegateGetDisableRedraw(obj, out n));

            return n;
        }

        /// <summary>
        /// The only method here that sends a structure in and gets one back. IXNEBEXRectdToCRectd
        /// converts rcWorld to its native rectangle form before the call, and CSizeToIXNEBEXSize
        /// converts the out value n into an IXNEBEXSize. Nothing here checks rcWorld's contents or
        /// an empty rectangle; whatever pixel size the native side computes is returned.
        /// </summary>
        public IXNEBEXSize GetDrawToIXNEBEXImageEditSizeInPixels(IXNEBEXRectd rcWorld)
        {
            if (fpGetDrawToIXNEBEXImageEditSizeInPixels == IntPtr.Zero)
            {
                fpGetDrawToIXNEBEXImageEditSizeInPixels = GetProc("TVIEW_GetDrawToIXNEBEXImageEditSizeInPixels");
                delegateGetDrawToIXNEBEXImageEditSizeInPixels = (typeGetDrawToIXNEBEXImageEditSizeInPixels)Marshal.GetDelegateForFunctionPointer(fpGetDrawToIXNEBEXImageEditSizeInPixels, typeof(typeGetDrawToIXNEBEXImageEditSizeInPixels));
            }
            IntPtr n;
            this.SC(delegateGetDrawToIXNEBEXImageEditSizeInPixels(obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld), out n));

            IXNEBEXSize retObj = CTHBCSUtils.CSizeToIXNEBEXSize(n);
            return retObj;
        }

        /// <summary>
        /// bEnable goes to the native side unchanged. Reading the setting back uses GetDropFiles
        /// and its separately cached export.
        /// </summary>
        public void SetDropFiles(bool bEnable)
        {
            if (fpSetDropFiles == IntPtr.Zero)
            {
                fpSetDropFiles = GetProc("TVIEW_SetDropFiles");
                delegateSetDropFiles = (typeSetDropFiles)Marshal.GetDelegateForFunctionPointer(fpSetDropFiles, typeof(typeSetDropFiles));
            }
            this.SC(delegateSetDropFiles(obj, bEnable));
        }

        /// <summary>
        /// Returns the drop-files flag that the native call writes into the out bool; it is read
        /// only after the return value has been handed to SC.
        /// </summary>
        public bool GetDropFiles()
        {
            if (fpGetDropFiles == IntPtr.Zero)
            {
                fpGetDropFiles = GetProc("TVIEW_GetDropFiles");
                delegateGetDropFiles = (typeGetDropFiles)Marshal.GetDelegateForFunctionPointer(fpGetDropFiles, typeof(typeGetDropFiles));
            }
            bool n;
            this.SC(delegateGetDropFiles(obj, out n));

            return n;
        }

        /// <summary>
        /// Wraps the dynamic-drawing handle as IXNEBEXViewDynamicDrawing through
        /// TOITHBViewDynamicDrawing.
        /// </summary>
        public IXNEBEXViewDynamicDrawing GetDynamicDrawing()
        {
            if (fpGetDynamicDrawing == IntPtr.Zero)
            {
                fpGetDynamicDrawing = GetProc("TVIEW_GetDynamicDrawing");
                delegateGetDynamicDrawing = (typeGetDynamicDrawing)Marshal.GetDelegateForFunctionPointer(fpGetDynamicDrawing, typeof(typeGetDynamicDrawing));
            }
            IntPtr n;
            this.SC(delegateGetDynamicDrawing(obj, out n));

            IXNEBEXViewDynamicDrawing retObj = CTHBCSUtils.TOITHBViewDynamicDrawing(n);
            return retObj;
        }

        /// <summary>
        /// Returns the IXNEBEXViewHighlighted wrapper. Compare GetHighlightedLayer, which returns a
        /// plain IXNEBEXLayer through a different converter.
        /// </summary>
        public IXNEBEXViewHighlighted GetHighlighted()
        {
            if (fpGetHighlighted == IntPtr.Zero)
            {
                fpGetHighlighted = GetProc("TVIEW_GetHighlighted");
                delegateGetHighlighted = (typeGetHighlighted)Marshal.GetDelegateForFunctionPointer(fpGetHighlighted, typeof(typeGetHighlighted));
            }
            IntPtr n;
            this.SC(delegateGetHighlighted(obj, out n));

            IXNEBEXViewHighlighted retObj = CTHBCSUtils.TOITHBViewHighlighted(n);
            return retObj;
        }

        /// <summary>
        /// Uses TOITHBLayer, the same converter as GetSelectedLayer, so the result is an
        /// IXNEBEXLayer rather than the IXNEBEXViewLayer that GetLayer returns.
        /// </summary>
        public IXNEBEXLayer GetHighlightedLayer()
        {
            if (fpGetHighlightedLayer == IntPtr.Zero)
            {
                fpGetHighlightedLayer = GetProc("TVIEW_GetHighlightedLayer");
                delegateGetHighlightedLayer = (typeGetHighlightedLayer)Marshal.GetDelegateForFunctionPointer(fpGetHighlightedLayer, typeof(typeGetHighlightedLayer));
            }
            IntPtr n;
            this.SC(delegateGetHighlightedLayer(obj, out n));

            IXNEBEXLayer retObj = CTHBCSUtils.TOITHBLayer(n);
            return retObj;
        }

        /// <summary>
        /// Returns the raw IntPtr the export reports, with no conversion. It comes from the native
        /// side, not from the Control's own Handle property.
        /// </summary>
        public IntPtr GetHWnd()
        {
            if (fpGetHWnd == IntPtr.Zero)
            {
                fpGetHWnd = GetProc("TVIEW_GetHWnd");
                delegateGetHWnd = (typeGetHWnd)Marshal.GetDelegateForFunctionPointer(fpGetHWnd, typeof(typeGetHWnd));
            }
            IntPtr n;
            this.SC(delegateGetHWnd(obj, out n));

            return n;
        }

        /// <summary>
        /// TOITHBImageListSp converts newVal before the call. This setter and GetImageList use
        /// different converters: one passes a wrapper in, the other wraps a returned handle.
        /// </summary>
        public void SetImageList(IXNEBEXImageList newVal)
        {
            if (fpSetImageList == IntPtr.Zero)
            {
                fpSetImageList = GetProc("TVIEW_SetImageList");
                delegateSetImageList = (typeSetImageList)Marshal.GetDelegateForFunctionPointer(fpSetImageList, typeof(typeSetImageList));
            }
            this.SC(delegateSetImageList(obj, CTHBCSUtils.TOITHBImageListSp(newVal)));
        }

        /// <summary>
        /// Wraps the returned handle with TOITHBImageList, not the Sp converter used when setting.
        /// </summary>
        public IXNEBEXImageList GetImageList()
        {
            if (fpGetImageList == IntPtr.Zero)
            {
                fpGetImageList = GetProc("TVIEW_GetImageList");
                delegateGetImageList = (typeGetImageList)Marshal.GetDelegateForFunctionPointer(fpGetImageList, typeof(typeGetImageList));
            }
            IntPtr n;
            this.SC(delegateGetImageList(obj, out n));

            IXNEBEXImageList retObj = CTHBCSUtils.TOITHBImageList(n);
            return retObj;
        }

        /// <summary>
        /// Returns the view as an IXNEBEXObject: it asks the native side for that interface and
        /// wraps the resulting handle with TOITHBObject.
        /// </summary>
        public IXNEBEXObject GetInterfaceITHBObject()
        {
            if (fpGetInterfaceITHBObject == IntPtr.Zero)
            {
                fpGetInterfaceITHBObject = GetProc("TVIEW_GetInterfaceITHBObject");
                delegateGetInterfaceITHBObject = (typeGetInterfaceITHBObject)Marshal.GetDelegateForFunctionPointer(fpGetInterfaceITHBObject, typeof(typeGetInterfaceITHBObject));
            }
            IntPtr n;
            this.SC(delegateGetInterfaceITHBObject(obj, out n));

            IXNEBEXObject retObj = CTHBCSUtils.TOITHBObject(n);
            return retObj;
        }

        /// <summary>
        /// strName is passed to the native lookup without any check here, so null, empty or unknown
        /// names get whatever result the native function gives. The resulting handle becomes an
        /// IXNEBEXViewLayer through TOITHBViewLayer.
        /// </summary>
        public IXNEBEXViewLayer GetLayer(String strName)
        {
            if (fpGetLayer == IntPtr.Zero)
            {
                fpGetLayer = GetProc("TVIEW_GetLayer");
                delegateGetLayer = (typeGetLayer)Marshal.GetDelegateForFunctionPointer(fpGetLayer, typeof(typeGetLayer));
            }
            IntPtr n;
            this.SC(delegateGetLayer(obj, strName, out n));

            IXNEBEXViewLayer retObj = CTHBCSUtils.TOITHBViewLayer(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the layer list box handle as IXNEBEXViewLayerListBox.
        /// </summary>
        public IXNEBEXViewLayerListBox GetLayerListBox()
        {
            if (fpGetLayerListBox == IntPtr.Zero)
            {
                fpGetLayerListBox = GetProc("TVIEW_GetLayerListBox");
                delegateGetLayerListBox = (typeGetLayerListBox)Marshal.GetDelegateForFunctionPointer(fpGetLayerListBox, typeof(typeGetLayerListBox));
            }
            IntPtr n;
            this.SC(delegateGetLayerListBox(obj, out n));

            IXNEBEXViewLayerListBox retObj = CTHBCSUtils.TOITHBViewLayerListBox(n);
            return retObj;
        }

        /// <summary>
        /// Returns the layer collection wrapper; single layers come from GetLayer by name instead.
        /// </summary>
        public IXNEBEXViewLayers GetLayers()
        {
            if (fpGetLayers == IntPtr.Zero)
            {
                fpGetLayers = GetProc("TVIEW_GetLayers");
                delegateGetLayers = (typeGetLayers)Marshal.GetDelegateForFunctionPointer(fpGetLayers, typeof(typeGetLayers));
            }
            IntPtr n;
            this.SC(delegateGetLayers(obj, out n));

            IXNEBEXViewLayers retObj = CTHBCSUtils.TOITHBViewLayers(n);
            return retObj;
        }

        /// <summary>
        /// The string goes to the native setter unchanged. How it is marshalled is set by the
        /// typeSetLicense delegate declaration, not here.
        /// </summary>
        public void SetLicense(String newVal)
        {
            if (fpSetLicense == IntPtr.Zero)
            {
                fpSetLicense = GetProc("TVIEW_SetLicense");
                delegateSetLicense = (typeSetLicense)Marshal.GetDelegateForFunctionPointer(fpSetLicense, typeof(typeSetLicense));
            }
            this.SC(delegateSetLicense(obj, newVal));
        }

        /// <summary>
        /// The native side returns the path as a pointer in n, which IXNEBEXDllHelpers.CreateString
        /// turns into a managed string. This is the only getter in this file that returns text.
        /// </summary>
        public string GetLogFile()
        {
            if (fpGetLogFile == IntPtr.Zero)
            {
                fpGetLogFile = GetProc("TVIEW_GetLogFile");
                delegateGetLogFile = (typeGetLogFile)Marshal.GetDelegateForFunctionPointer(fpGetLogFile, typeof(typeGetLogFile));
            }
            IntPtr n;
            this.SC(delegateGetLogFile(obj, out n));

            String retObj = IXNEBEXDllHelpers.CreateString(n);
            return retObj;
        }

        /// <summary>
        /// Pairs with GetLogFile. newVal is passed directly, using whatever marshalling
        /// typeSetLogFile declares.
        /// </summary>
        public void SetLogFile(String newVal)
        {
            if (fpSetLogFile == IntPtr.Zero)
            {
                fpSetLogFile = GetProc("TVIEW_SetLogFile");
                delegateSetLogFile = (typeSetLogFile)Marshal.GetDelegateForFunctionPointer(fpSetLogFile, typeof(typeSetLogFile));
            }
            this.SC(delegateSetLogFile(obj, newVal));
        }

        /// <summary>
        /// Wraps the magnification window handle through TOITHBMagnificationWindow.
        /// </summary>
        public IXNEBEXMagnificationWindow GetMagnificationWindow()
        {
            if (fpGetMagnificationWindow == IntPtr.Zero)
            {
                fpGetMagnificationWindow = GetProc("TVIEW_GetMagnificationWindow");
                delegateGetMagnificationWindow = (typeGetMagnificationWindow)Marshal.GetDelegateForFunctionPointer(fpGetMagnificationWindow, typeof(typeGetMagnificationWindow));
            }
            IntPtr n;
            this.SC(delegateGetMagnificationWindow(obj, out n));

            IXNEBEXMagnificationWindow retObj = CTHBCSUtils.TOITHBMagnificationWindow(n);
            return retObj;
        }

        /// <summary>
        /// Returns the main panel as an IXNEBEXPanel through TOITHBPanel.
        /// </summary>
        public IXNEBEXPanel GetMainPanel()
        {
            if (fpGetMainPanel == IntPtr.Zero)
            {
                fpGetMainPanel = GetProc("TVIEW_GetMainPanel");
                delegateGetMainPanel = (typeGetMainPanel)Marshal.GetDelegateForFunctionPointer(fpGetMainPanel, typeof(typeGetMainPanel));
            }
            IntPtr n;
            this.SC(delegateGetMainPanel(obj, out n));

            IXNEBEXPanel retObj = CTHBCSUtils.TOITHBPanel(n);
            return retObj;
        }

        /// <summary>
        /// Reads the RAM limit as the plain int the native call writes into n; this wrapper does no
        /// unit conversion.
        /// </summary>
        public int GetMaxRAMSize()
        {
            if (fpGetMaxRAMSize == IntPtr.Zero)
            {
                fpGetMaxRAMSize = GetProc("TVIEW_GetMaxRAMSize");
                delegateGetMaxRAMSize = (typeGetMaxRAMSize)Marshal.GetDelegateForFunctionPointer(fpGetMaxRAMSize, typeof(typeGetMaxRAMSize));
            }
            int n;
            this.SC(delegateGetMaxRAMSize(obj, out n));

            return n;
        }

        /// <summary>
        /// newVal is passed unchanged with no range check here, so zero or negative values reach
        /// the native side as given.
        /// </summary>
        public void SetMaxRAMSize(int newVal)
        {
            if (fpSetMaxRAMSize == IntPtr.Zero)
            {
                fpSetMaxRAMSize = GetProc("TVIEW_SetMaxRAMSize");
                delegateSetMaxRAMSize = (typeSetMaxRAMSize)Marshal.GetDelegateForFunctionPointer(fpSetMaxRAMSize, typeof(typeSetMaxRAMSize));
            }
            this.SC(delegateSetMaxRAMSize(obj, newVal));
        }

        /// <summary>
        /// Same as SetMaxRAMSize but for the video memory limit, with its own export and cached
        /// delegate.
        /// </summary>
        public void SetMaxVideoRAMSize(int newVal)
        {
            if (fpSetMaxVideoRAMSize == IntPtr.Zero)
            {
                fpSetMaxVideoRAMSize = GetProc("TVIEW_SetMaxVideoRAMSize");
                delegateSetMaxVideoRAMSize = (typeSetMaxVideoRAMSize)Marshal.GetDelegateForFunctionPointer(fpSetMaxVideoRAMSize, typeof(typeSetMaxVideoRAMSize));
            }
            this.SC(delegateSetMaxVideoRAMSize(obj, newVal));
        }

        /// <summary>
        /// Returns the video memory limit as the int the native call writes into n, with no
        /// conversion.
        /// </summary>
        public int GetMaxVideoRAMSize()
        {
            if (fpGetMaxVideoRAMSize == IntPtr.Zero)
            {
                fpGetMaxVideoRAMSize = GetProc("TVIEW_GetMaxVideoRAMSize");
                delegateGetMaxVideoRAMSize = (typeGetMaxVideoRAMSize)Marshal.GetDelegateForFunctionPointer(fpGetMaxVideoRAMSize, typeof(typeGetMaxVideoRAMSize));
            }
            int n;
            this.SC(delegateGetMaxVideoRAMSize(obj, out n));

            return n;
        }

        /// <summary>
        /// Returns the module instance handle untouched. Together with SetModuleInstance it passes
        /// a raw IntPtr back and forth with no wrapper type.
        /// </summary>
        public IntPtr GetModuleInstance()
        {
            if (fpGetModuleInstance == IntPtr.Zero)
            {
                fpGetModuleInstance = GetProc("TVIEW_GetModuleInstance");
                delegateGetModuleInstance = (typeGetModuleInstance)Marshal.GetDelegateForFunctionPointer(fpGetModuleInstance, typeof(typeGetModuleInstance));
            }
            IntPtr n;
            this.SC(delegateGetModuleInstance(obj, out n));

            return n;
        }

        /// <summary>
        /// newVal is forwarded as a raw IntPtr; no check for IntPtr.Zero is made here.
        /// </summary>
        public void SetModuleInstance(IntPtr newVal)
        {
            if (fpSetModuleInstance == IntPtr.Zero)
            {
                fpSetModuleInstance = GetProc("TVIEW_SetModuleInstance");
                delegateSetModuleInstance = (typeSetModuleInstance)Marshal.GetDelegateForFunctionPointer(fpSetModuleInstance, typeof(typeSetModuleInstance));
            }
            this.SC(delegateSetModuleInstance(obj, newVal));
        }

        /// <summary>
        /// CPointToIXNEBEXPoint converts the out value n into an IXNEBEXPoint. The World variants
        /// below use CPointdToIXNEBEXPointd and return IXNEBEXPointd values instead.
        /// </summary>
        public IXNEBEXPoint GetMousePos()
        {
            if (fpGetMousePos == IntPtr.Zero)
            {
                fpGetMousePos = GetProc("TVIEW_GetMousePos");
                delegateGetMousePos = (typeGetMousePos)Marshal.GetDelegateForFunctionPointer(fpGetMousePos, typeof(typeGetMousePos));
            }
            IntPtr n;
            this.SC(delegateGetMousePos(obj, out n));

            IXNEBEXPoint retObj = CTHBCSUtils.CPointToIXNEBEXPoint(n);
            return retObj;
        }

        /// <summary>
        /// Returns the image-space position through the same CPointToIXNEBEXPoint conversion as
        /// GetMousePos.
        /// </summary>
        public IXNEBEXPoint GetMousePosImageSpace()
        {
            if (fpGetMousePosImageSpace == IntPtr.Zero)
            {
                fpGetMousePosImageSpace = GetProc("TVIEW_GetMousePosImageSpace");
                delegateGetMousePosImageSpace = (typeGetMousePosImageSpace)Marshal.GetDelegateForFunctionPointer(fpGetMousePosImageSpace, typeof(typeGetMousePosImageSpace));
            }
            IntPtr n;
            this.SC(delegateGetMousePosImageSpace(obj, out n));

            IXNEBEXPoint retObj = CTHBCSUtils.CPointToIXNEBEXPoint(n);
            return retObj;
        }

        /// <summary>
        /// Although it is an image-space method, the result goes through CPointdToIXNEBEXPointd,
        /// like GetMousePosWorld, rather than through the IXNEBEXPoint converter.
        /// </summary>
        public IXNEBEXPointd GetMousePosImageSpaceWorld()
        {
            if (fpGetMousePosImageSpaceWorld == IntPtr.Zero)
            {
                fpGetMousePosImageSpaceWorld = GetProc("TVIEW_GetMousePosImageSpaceWorld");
                delegateGetMousePosImageSpaceWorld = (typeGetMousePosImageSpaceWorld)Marshal.GetDelegateForFunctionPointer(fpGetMousePosImageSpaceWorld, typeof(typeGetMousePosImageSpaceWorld));
            }
            IntPtr n;
            this.SC(delegateGetMousePosImageSpaceWorld(obj, out n));

            IXNEBEXPointd retObj = CTHBCSUtils.CPointdToIXNEBEXPointd(n);
            return retObj;
        }

        /// <summary>
        /// Returns the world position as an IXNEBEXPointd through CPointdToIXNEBEXPointd.
        /// </summary>
        public IXNEBEXPointd GetMousePosWorld()
        {
            if (fpGetMousePosWorld == IntPtr.Zero)
            {
                fpGetMousePosWorld = GetProc("TVIEW_GetMousePosWorld");
                delegateGetMousePosWorld = (typeGetMousePosWorld)Marshal.GetDelegateForFunctionPointer(fpGetMousePosWorld, typeof(typeGetMousePosWorld));
            }
            IntPtr n;
            this.SC(delegateGetMousePosWorld(obj, out n));

            IXNEBEXPointd retObj = CTHBCSUtils.CPointdToIXNEBEXPointd(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the options handle as IXNEBEXViewOptions.
        /// </summary>
        public IXNEBEXViewOptions GetOptions()
        {
            if (fpGetOptions == IntPtr.Zero)
            {
                fpGetOptions = GetProc("TVIEW_GetOptions");
                delegateGetOptions = (typeGetOptions)Marshal.GetDelegateForFunctionPointer(fpGetOptions, typeof(typeGetOptions));
            }
            IntPtr n;
            this.SC(delegateGetOptions(obj, out n));

            IXNEBEXViewOptions retObj = CTHBCSUtils.TOITHBViewOptions(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the page navigation handle through TOITHBViewPageNavigation.
        /// </summary>
        public IXNEBEXViewPageNavigation GetPageNavigation()
        {
            if (fpGetPageNavigation == IntPtr.Zero)
            {
                fpGetPageNavigation = GetProc("TVIEW_GetPageNavigation");
                delegateGetPageNavigation = (typeGetPageNavigation)Marshal.GetDelegateForFunctionPointer(fpGetPageNavigation, typeof(typeGetPageNavigation));
            }
            IntPtr n;
            this.SC(delegateGetPageNavigation(obj, out n));

            IXNEBEXViewPageNavigation retObj = CTHBCSUtils.TOITHBViewPageNavigation(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the popup menu handle through TOITHBViewPopupMenu.
        /// </summary>
        public IXNEBEXViewPopupMenu GetPopupMenu()
        {
            if (fpGetPopupMenu == IntPtr.Zero)
            {
                fpGetPopupMenu = GetProc("TVIEW_GetPopupMenu");
                delegateGetPopupMenu = (typeGetPopupMenu)Marshal.GetDelegateForFunctionPointer(fpGetPopupMenu, typeof(typeGetPopupMenu));
            }
            IntPtr n;
            this.SC(delegateGetPopupMenu(obj, out n));

            IXNEBEXViewPopupMenu retObj = CTHBCSUtils.TOITHBViewPopupMenu(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the preview scroll window handle through TOITHBPreviewScrollWindow.
        /// </summary>
        public IXNEBEXPreviewScrollWindow GetPreviewScrollWindow()
        {
            if (fpGetPreviewScrollWindow == IntPtr.Zero)
            {
                fpGetPreviewScrollWindow = GetProc("TVIEW_GetPreviewScrollWindow");
                delegateGetPreviewScrollWindow = (typeGetPreviewScrollWindow)Marshal.GetDelegateForFunctionPointer(fpGetPreviewScrollWindow, typeof(typeGetPreviewScrollWindow));
            }
            IntPtr n;
            this.SC(delegateGetPreviewScrollWindow(obj, out n));

            IXNEBEXPreviewScrollWindow retObj = CTHBCSUtils.TOITHBPreviewScrollWindow(n);
            return retObj;
        }

        /// <summary>
        /// The result is a rectangle: CRectToIXNEBEXRect converts it to an IXNEBEXRect, rather than
        /// the size converter used in GetDrawToIXNEBEXImageEditSizeInPixels.
        /// </summary>
        public IXNEBEXRect GetScreenSize()
        {
            if (fpGetScreenSize == IntPtr.Zero)
            {
                fpGetScreenSize = GetProc("TVIEW_GetScreenSize");
                delegateGetScreenSize = (typeGetScreenSize)Marshal.GetDelegateForFunctionPointer(fpGetScreenSize, typeof(typeGetScreenSize));
            }
            IntPtr n;
            this.SC(delegateGetScreenSize(obj, out n));

            IXNEBEXRect retObj = CTHBCSUtils.CRectToIXNEBEXRect(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the scroll handle as IXNEBEXViewScroll. GetScrollZoom, below, uses a separate
        /// export and returns a different wrapper type.
        /// </summary>
        public IXNEBEXViewScroll GetScroll()
        {
            if (fpGetScroll == IntPtr.Zero)
            {
                fpGetScroll = GetProc("TVIEW_GetScroll");
                delegateGetScroll = (typeGetScroll)Marshal.GetDelegateForFunctionPointer(fpGetScroll, typeof(typeGetScroll));
            }
            IntPtr n;
            this.SC(delegateGetScroll(obj, out n));

            IXNEBEXViewScroll retObj = CTHBCSUtils.TOITHBViewScroll(n);
            return retObj;
        }

        /// <summary>
        /// Returns an IXNEBEXScrollZoom through TOITHBScrollZoom.
        /// </summary>
        public IXNEBEXScrollZoom GetScrollZoom()
        {
            if (fpGetScrollZoom == IntPtr.Zero)
            {
                fpGetScrollZoom = GetProc("TVIEW_GetScrollZoom");
                delegateGetScrollZoom = (typeGetScrollZoom)Marshal.GetDelegateForFunctionPointer(fpGetScrollZoom, typeof(typeGetScrollZoom));
            }
            IntPtr n;
            this.SC(delegateGetScrollZoom(obj, out n));

            IXNEBEXScrollZoom retObj = CTHBCSUtils.TOITHBScrollZoom(n);
            return retObj;
        }

        /// <summary>
        /// Returns the IXNEBEXViewSelected wrapper. GetSelectedLayer instead returns a layer as an
        /// IXNEBEXLayer.
        /// </summary>
        public IXNEBEXViewSelected GetSelected()
        {
            if (fpGetSelected == IntPtr.Zero)
            {
                fpGetSelected = GetProc("TVIEW_GetSelected");
                delegateGetSelected = (typeGetSelected)Marshal.GetDelegateForFunctionPointer(fpGetSelected, typeof(typeGetSelected));
            }
            IntPtr n;
            this.SC(delegateGetSelected(obj, out n));

            IXNEBEXViewSelected retObj = CTHBCSUtils.TOITHBViewSelected(n);
            return retObj;
        }

        /// <summary>
        /// Uses the same conversion as GetHighlightedLayer, TOITHBLayer, and returns an
        /// IXNEBEXLayer.
        /// </summary>
        public IXNEBEXLayer GetSelectedLayer()
        {
            if (fpGetSelectedLayer == IntPtr.Zero)
            {
                fpGetSelectedLayer = GetProc("TVIEW_GetSelectedLayer");
                delegateGetSelectedLayer = (typeGetSelectedLayer)Marshal.GetDelegateForFunctionPointer(fpGetSelectedLayer, typeof(typeGetSelectedLayer));
            }
            IntPtr n;
            this.SC(delegateGetSelectedLayer(obj, out n));

            IXNEBEXLayer retObj = CTHBCSUtils.TOITHBLayer(n);
            return retObj;
        }

        /// <summary>
        /// Wraps the snap handle as IXNEBEXViewSnap.
        /// </summary>
        public IXNEBEXViewSnap GetSnap()
        {
            if (fpGetSnap == IntPtr.Zero)
            {
                fpGetSnap = GetProc("TVIEW_GetSnap");
                delegateGetSnap = (typeGetSnap)Marshal.GetDelegateForFunctionPointer(fpGetSnap, typeof(typeGetSnap));
            }
            IntPtr n;
            this.SC(delegateGetSnap(obj, out n));

            IXNEBEXViewSnap retObj = CTHBCSUtils.TOITHBViewSnap(n);
            return retObj;
        }

        /// <summary>
        /// GetStyle and GetStyles use separate exports and return different wrappers; this one
        /// returns an IXNEBEXViewStyle.
        /// </summary>
        public IXNEBEXViewStyle GetStyle()
        {
            if (fpGetStyle == IntPtr.Zero)
            {
                fpGetStyle = GetProc("TVIEW_GetStyle");
                delegateGetStyle = (typeGetStyle)Marshal.GetDelegateForFunctionPointer(fpGetStyle, typeof(typeGetStyle));
            }
            IntPtr n;
            this.SC(delegateGetStyle(obj, out n));

            IXNEBEXViewStyle retObj = CTHBCSUtils.TOITHBViewStyle(n);
            return retObj;
        }

        /// <summary>
        /// Returns the IXNEBEXViewGeometryStyles collection through TOITHBViewGeometryStyles.
        /// </summary>
        public IXNEBEXViewGeometryStyles GetStyles()
        {
            if (fpGetStyles == IntPtr.Zero)
            {
                fpGetStyles = GetProc("TVIEW_GetStyles");
                delegateGetStyles = (typeGetStyles)Marshal.GetDelegateForFunctionPointer(fpGetStyles, typeof(typeGetStyles));
            }
            IntPtr n;
            this.SC(delegateGetStyles(obj, out n));

            IXNEBEXViewGeometryStyles retObj = CTHBCSUtils.TOITHBViewGeometryStyles(n);
            return retObj;
        }

        /// <summary>
        /// TOITHBControlsFactorySp converts the factory before the call, the same set-side pattern
        /// as SetImageList.
        /// </summary>
        public void SetIXNEBEXControlsFactory(IXNEBEXControlsFactory newVal)
        {
            if (fpSetIXNEBEXControlsFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXControlsFactory = GetProc("TVIEW_SetIXNEBEXControlsFactory");
                delegateSetIXNEBEXControlsFactory = (typeSetIXNEBEXControlsFactory)Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXControlsFactory, typeof(typeSetIXNEBEXControlsFactory));
            }
            this.SC(delegateSetIXNEBEXControlsFactory(obj, CTHBCSUtils.TOITHBControlsFactorySp(newVal)));
        }

        /// <summary>
        /// Wraps the returned handle with TOITHBControlsFactory, the get-side converter.
        /// </summary>
        public IXNEBEXControlsFactory GetIXNEBEXControlsFactory()
        {
            if (fpGetIXNEBEXControlsFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXControlsFactory = GetProc("TVIEW_GetIXNEBEXControlsFactory");
                delegateGetIXNEBEXControlsFactory = (typeGetIXNEBEXControlsFactory)Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXControlsFactory, typeof(typeGetIXNEBEXControlsFactory));
            }
            IntPtr n;
            this.SC(delegateGetIXNEBEXControlsFactory(obj, out n));

            IXNEBEXControlsFactory retObj = CTHBCSUtils.TOITHBControlsFactory(n);
            return retObj;
        }

        /// <summary>
        /// Reads the enabled flag through an out bool from the native side, not from the Control's
        /// Enabled property.
        /// </summary>
        public bool GetIXNEBEXEnabled()
        {
            if (fpGetIXNEBEXEnabled == IntPtr.Zero)
            {
                fpGetIXNEBEXEnabled = GetProc("TVIEW_GetIXNEBEXEnabled");
                delegateGetIXNEBEXEnabled = (typeGetIXNEBEXEnabled)Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXEnabled, typeof(typeGetIXNEBEXEnabled));
            }
            bool n;
            this.SC(delegateGetIXNEBEXEnabled(obj, out n));

            return n;
        }

        /// <summary>
        /// newVal goes only to the native export; the Control's own Enabled property is not touched
        /// here.
        /// </summary>
        public void SetIXNEBEXEnabled(bool newVal)
        {
            if (fpSetIXNEBEXEnabled == IntPtr.Zero)
            {
                fpSetIXNEBEXEnabled = GetProc("TVIEW_SetIXNEBEXEnabled");
                delegateSetIXNEBEXEnabled = (typeSetIXNEBEXEnabled)Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXEnabled, typeof(typeSetIXNEBEXEnabled));
            }
            this.SC(delegateSetIXNEBEXEnabled(obj, newVal));
        }

        /// <summary>
        /// TOITHBEncoderFactorySp converts the factory before it is passed, mirroring
        /// SetIXNEBEXControlsFactory.
        /// </summary>
        public void SetIXNEBEXEncoderFactory(IXNEBEXEncoderFactory newVal)
        {
            if (fpSetIXNEBEXEncoderFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXEncoderFactory = GetProc("TVIEW_SetIXNEBEXEncoderFactory");
                delegateSetIXNEBEXEncoderFactory = (typeSetIXNEBEXEncoderFactory)Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXEncoderFactory, typeof(typeSetIXNEBEXEncoderFactory));
            }
            this.SC(delegateSetIXNEBEXEncoderFactory(obj, CTHBCSUtils.TOITHBEncoderFactorySp(newVal)));
        }

        /// <summary>
        /// Wraps the returned handle with TOITHBEncoderFactory, the get-side converter.
        /// </summary>
        public IXNEBEXEncoderFactory GetIXNEBEXEncoderFactory()
        {
            if (fpGetIXNEBEXEncoderFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXEncoderFactory = GetProc("TVIEW_GetIXNEBEXEncoderFactory");
                delegateGetIXNEBEXEncoderFactory = (typeGetIXNEBEXEncoderFactory)Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXEncoderFactory, typeof(typeGetIXNEBEXEncoderFactory));
            }
            IntPtr n;
            this.SC(delegateGetIXNEBEXEncoderFactory(obj, out n));

            IXNEBEXEncoderFactory retObj = CTHBCSUtils.TOITHBEncoderFactory(n);
            return retObj;
        }

        /// <summary>
        /// Forwards the focus flag to the native side only; nothing here calls the Control's own
        /// Focus method.
        /// </summary>
        public void SetIXNEBEXFocus(bool newVal)
        {
            if (fpSetIXNEBEXFocus == IntPtr.Zero)
            {
                fpSetIXNEBEXFocus = GetProc("TVIEW_SetIXNEBEXFocus");
                delegateSetIXNEBEXFocus = (typeSetIXNEBEXFocus)Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXFocus, typeof(typeSetIXNEBEXFocus));
            }
            this.SC(delegateSetIXNEBEXFocus(obj, newVal));
        }
    }
}

#region Using Directives

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;

#endregion
namespace IXNEBEX
{
   /// <summary>
   /// Summary description for THBXGeometryList.
   /// </summary>
   public class IXNEBEXGeometryList : System.IDisposable
   {
      /// <summary>
      /// Native library that holds every TVECGL_ entry point. The static constructor loads it, and
      /// GetProc resolves names against its handle. The calls themselves go through the single
      /// TDLLUTILS_InvokeFunc export of TDllAP10, with the resolved address as the first argument.
      /// </summary>
      private static string strDll_TVECGL_ = "TVecAP50.dll";
      /// <summary>
      /// Module handle from LoadLibrary. Zero means the library was never loaded or has been
      /// released by FreeStaticResources.
      /// </summary>
      private static int hmod_ = 0;
      /// <summary>
      /// Set only as the last step of the static constructor, so it stays false if the library, its
      /// version or any of the four core entry points could not be obtained.
      /// </summary>
      private static bool bIsDllInitialized_ = false;

      // define the function pointers to the dll functions:
      static int fpCreateCTHBGeometryList = 0;
      static int fpFreeCTHBGeometryList = 0;
      static int fpGetError = 0;
      static int fpSetError = 0;
      static int fpAddIXNEBEXGeometryListEvents = 0;
      static int fpRemoveIXNEBEXGeometryListEvents = 0;

      /// <summary>
      /// Every wrapper below follows the same pattern: the entry point is looked up on first use
      /// and cached in its fp field, with zero meaning not yet resolved. GetProc throws instead of
      /// returning zero, so a failed lookup caches nothing and is retried on the next call.
      /// </summary>
      static int fpGetAt = 0;
      /// <summary>
      /// Provides access to the different geometries. 
      /// </summary>
      /// <param name="nIndex">[in] index ranging from 0 (first geometry) to Count-1 (Last geometry object).</param>
      /// <returns>Resulting geometry.</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetAt(int fp, IntPtr obj, int nIndex, out IntPtr pRetVal);

      /// <summary>
      /// Provides access to the different geometries. 
      /// </summary>
      /// <param name="nIndex">[in] index ranging from 0 (first geometry) to Count-1 (Last geometry object).</param>
      /// <returns>Resulting geometry.</returns>
      public IXNEBEXGeometry GetAt(int nIndex) {
         if (fpGetAt == 0) fpGetAt = GetProc("TVECGL_GetAt");

         IntPtr pRetVal;

         // SC throws on any nonzero result, so the conversion below only ever sees a pointer from
         // a successful call.
         SC( GetAt(fpGetAt, obj, nIndex, out pRetVal));

         IXNEBEXGeometry ret = CTHBCSUtils.TOITHBGeometry(pRetVal);

         return ret;
      }

      static int fpGetByGeometryType = 0;
      /// <summary>
      /// This function returns a IXNEBEXGeometryList of the same geometry type from within this list..
      /// </summary>
      /// <param name="gt">[in] Requested geometry type.</param>
      /// <param name="nMaxGeometryObjects">[in] Max number of objects to be stored in the resulting list. The default value is 100. If the value is -1, the number is unlimited.</param>
      /// <returns>Returns all geometries of type gt.</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetByGeometryType(int fp, IntPtr obj, ixnebexGeometryType gt, int nMaxGeometryObjects, out IntPtr pRetVal);

      /// <summary>
      /// This function returns a IXNEBEXGeometryList of the same geometry type from within this list..
      /// </summary>
      /// <param name="gt">[in] Requested geometry type.</param>
      /// <param name="nMaxGeometryObjects">[in] Max number of objects to be stored in the resulting list. The default value is 100. If the value is -1, the number is unlimited.</param>
      /// <returns>Returns all geometries of type gt.</returns>
      public IXNEBEXGeometryList GetByGeometryType(ixnebexGeometryType gt, int nMaxGeometryObjects) {
         if (fpGetByGeometryType == 0) fpGetByGeometryType = GetProc("TVECGL_GetByGeometryType");

         IntPtr pRetVal;

         // nMaxGeometryObjects is passed through unchanged; -1 and any cap are interpreted by the
         // native side.
         SC( GetByGeometryType(fpGetByGeometryType, obj, gt, nMaxGeometryObjects, out pRetVal));

         IXNEBEXGeometryList ret = CTHBCSUtils.TOITHBGeometryList(pRetVal);

         return ret;
      }

      static int fpGetCount = 0;
      /// <summary>
      /// Query the number of objects stored within the list.
      /// </summary>
      /// <param name="pRetVal">[out,retval] Result value.</param>
      /// <returns>S_OK if successful, E_POINTER if pRetVal is NULL</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetCount(int fp, IntPtr obj, out int pRetVal);

      /// <summary>
      /// Query the number of objects stored within the list.
      /// </summary>
      /// <returns>Number of objects stored within the list.</returns>
      public int GetCount() {
         if (fpGetCount == 0) fpGetCount = GetProc("TVECGL_GetCount");

         int pRetVal;

         // pRetVal is an out parameter and always has an address, so the native E_POINTER case
         // cannot arise from this call.
         SC( GetCount(fpGetCount, obj, out pRetVal));


         return pRetVal;
      }

      static int fpGetGeometryAdder = 0;
      /// <summary>
      /// an object that can be assigend for adding geometries from other geometries
      /// used in the API
      /// </summary>
      /// <param name="pRetVal">[out,retval] </param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetGeometryAdder(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// an object that can be assigend for adding geometries from other geometries
      /// used in the API
      /// </summary>
      public IXNEBEXGeometryAdder GetGeometryAdder() {
         if (fpGetGeometryAdder == 0) fpGetGeometryAdder = GetProc("TVECGL_GetGeometryAdder");

         IntPtr pRetVal;

         SC( GetGeometryAdder(fpGetGeometryAdder, obj, out pRetVal));

         IXNEBEXGeometryAdder ret = CTHBCSUtils.TOITHBGeometryAdder(pRetVal);

         return ret;
      }

      static int fpGetInterfaceITHBObject = 0;
      /// <summary>
      /// get the IXNEBEXObject interface
      /// </summary>
      /// <param name="pRetVal">[out,retval]  return value</param>
      /// <returns>S_OK if successful, E_POINTER if pRetVal is NULL</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// get the IXNEBEXObject interface
      /// </summary>
      public IXNEBEXObject GetInterfaceITHBObject() {
         if (fpGetInterfaceITHBObject == 0) fpGetInterfaceITHBObject = GetProc("TVECGL_GetInterfaceITHBObject");

         IntPtr pRetVal;

         SC( GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));

         IXNEBEXObject ret = CTHBCSUtils.TOITHBObject(pRetVal);

         return ret;
      }

      static int fpGetLayer = 0;
      /// <summary>
      /// retrieves the nIndex layer 
      /// </summary>
      /// <param name="nIndex">[in] index of the layer, specifying the priority order of the layers. Layer zero is the last to be drawn, hence, it will cover anything drawn in layers with higher values of nIndex.</param>
      /// <param name="pRetVal">[out, retval] The layer requested.</param>
      /// <returns>S_OK if successful, E_INVALIDARG if nIndex is outside the valid range of 0..GetLayerCounts()-1, E_POINTER if pRetVal is NULL</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetLayer(int fp, IntPtr obj, int nIndex, out IntPtr pRetVal);

      /// <summary>
      /// retrieves the nIndex layer 
      /// </summary>
      /// <param name="nIndex">[in] index of the layer, specifying the priority order of the layers. Layer zero is the last to be drawn, hence, it will cover anything drawn in layers with higher values of nIndex.</param>
      /// <returns>The layer requested.</returns>
      public IXNEBEXLayer GetLayer(int nIndex) {
         if (fpGetLayer == 0) fpGetLayer = GetProc("TVECGL_GetLayer");

         IntPtr pRetVal;

         // An index outside 0..layer count-1 yields E_INVALIDARG, which SC turns into an
         // ArgumentException through Marshal.ThrowExceptionForHR.
         SC( GetLayer(fpGetLayer, obj, nIndex, out pRetVal));

         IXNEBEXLayer ret = CTHBCSUtils.TOITHBLayer(pRetVal);

         return ret;
      }

      static int fpSetIXNEBEXView = 0;
      /// <summary>
      /// Set the IXNEBEXView for interacting with the IXNEBEXView
      /// </summary>
      /// <param name="newVal">[in] new view object</param>
      /// <returns>S_OK if successful, else the error code</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetIXNEBEXView(int fp, IntPtr obj, IntPtr newVal);

      /// <summary>
      /// Set the IXNEBEXView for interacting with the IXNEBEXView
      /// </summary>
      /// <param name="newVal">[in] new view object</param>
      public void SetIXNEBEXView(IXNEBEXView newVal) {
         if (fpSetIXNEBEXView == 0) fpSetIXNEBEXView = GetProc("TVECGL_SetIXNEBEXView");

         SC( SetIXNEBEXView(fpSetIXNEBEXView, obj, CTHBCSUtils.TOITHBViewSp(newVal)));
      }

      static int fpGetIXNEBEXView = 0;
      /// <summary>
      /// Get the IXNEBEXView for interacting with the IXNEBEXView
      /// </summary>
      /// <param name="pRetVal">[out,retval] View object</param>
      /// <returns>S_OK if successful, else the error code</returns>

      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetIXNEBEXView(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// Get the IXNEBEXView for interacting with the IXNEBEXView
      /// </summary>
      /// <returns>View object</returns>
      public IXNEBEXView GetIXNEBEXView() {
         if (fpGetIXNEBEXView == 0) fpGetIXNEBEXView = GetProc("TVECGL_GetIXNEBEXView");

         IntPtr pRetVal;

         SC( GetIXNEBEXView(fpGetIXNEBEXView, obj, out pRetVal));

         IXNEBEXView ret = CTHBCSUtils.TOITHBView(pRetVal);

         return ret;
      }

      static int fpSetIXNEBEXViewFactory = 0;
      /// <summary>
      /// Set the IXNEBEXView factory 
      /// </summary>
      /// <param name="newVal">[in] IXNEBEXView factory object</param>
      /// <returns>S_OK if successful, else the error code</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetIXNEBEXViewFactory(int fp, IntPtr obj, IntPtr newVal);

      /// <summary>
      /// Set the IXNEBEXView factory 
      /// </summary>
      /// <param name="newVal">[in] IXNEBEXView factory object</param>
      public void SetIXNEBEXViewFactory(IXNEBEXViewFactory newVal) {
         if (fpSetIXNEBEXViewFactory == 0) fpSetIXNEBEXViewFactory = GetProc("TVECGL_SetIXNEBEXViewFactory");

         SC( SetIXNEBEXViewFactory(fpSetIXNEBEXViewFactory, obj, CTHBCSUtils.TOITHBViewFactorySp(newVal)));
      }

      static int fpGetIXNEBEXViewFactory = 0;
      /// <summary>
      /// Get the IXNEBEXView factory 
      /// </summary>
      /// <param name="pRetVal">[out,retval] IXNEBEXView factory object</param>
      /// <returns>S_OK if successful, else the error code</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetIXNEBEXViewFactory(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// Get the IXNEBEXView factory 
      /// </summary>
      /// <returns>IXNEBEXView factory object</returns>
      public IXNEBEXViewFactory GetIXNEBEXViewFactory() {
         if (fpGetIXNEBEXViewFactory == 0) fpGetIXNEBEXViewFactory = GetProc("TVECGL_GetIXNEBEXViewFactory");

         IntPtr pRetVal;

         SC( GetIXNEBEXViewFactory(fpGetIXNEBEXViewFactory, obj, out pRetVal));

         IXNEBEXViewFactory ret = CTHBCSUtils.TOITHBViewFactory(pRetVal);

         return ret;
      }

      static int fpAdd = 0;
      /// <summary>
      /// this function adds the geometry object to the list 
      /// use this method to add geometry objects to the list, 
      /// always use this function and never add the object directly
      /// to the vector of geometry objects
      /// 
      /// this function will automatically look up if the geometry is 
      /// already inside the list, and will call the protected method 
      /// AddWithoutPutInList if an addition is requested.
      /// </summary>
      /// <param name="geom">[display(name="Geom", description="Geometry to add. ")]  geometry to be stored in the geometry lenst</param>
      /// <returns>The result</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int Add(int fp, IntPtr obj, IntPtr spLayer, IntPtr geom);

      /// <summary>
      /// this function adds the geometry object to the list 
      /// use this method to add geometry objects to the list, 
      /// always use this function and never add the object directly
      /// to the vector of geometry objects
      /// 
      /// this function will automatically look up if the geometry is 
      /// already inside the list, and will call the protected method 
      /// AddWithoutPutInList if an addition is requested.
      /// </summary>
      /// <param name="geom">[display(name="Geom", description="Geometry to add. ")]  geometry to be stored in the geometry lenst</param>
      public void Add(IXNEBEXLayer spLayer, IXNEBEXGeometry geom) {
         if (fpAdd == 0) fpAdd = GetProc("TVECGL_Add");

         SC( Add(fpAdd, obj, CTHBCSUtils.TOITHBLayerSp(spLayer), CTHBCSUtils.TOITHBGeometrySp(geom)));

      }

      static int fpAddList = 0;
      /// <summary>
      /// Append the list of geometries `gl' to this list.
      /// In case the list contains the same geometry twice,
      /// the new geometry is added to each entry contained
      /// in the list if the geometry styles are completely
      /// identical.
      /// The resulting geometry spans from the minimum of the
      /// minima of both individual lists to the maximum of the
      /// maxima of both individual lists.
      /// </summary>
      /// <param name="gl">[in] copy all geometries provided from this list and add them to this list</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int AddList(int fp, IntPtr obj, IntPtr gl);

      /// <summary>
      /// Append the list of geometries `gl' to this list.
      /// In case the list contains the same geometry twice,
      /// the new geometry is added to each entry contained
      /// in the list if the geometry styles are completely
      /// identical.
      /// The resulting geometry spans from the minimum of the
      /// minima of both individual lists to the maximum of the
      /// maxima of both individual lists.
      /// </summary>
      /// <param name="gl">[in] copy all geometries provided from this list and add them to this list</param>
      /// <returns></returns>
      public void AddList(IXNEBEXGeometryList gl) {
         if (fpAddList == 0) fpAddList = GetProc("TVECGL_AddList");

         SC( AddList(fpAddList, obj, CTHBCSUtils.TOITHBGeometryListSp(gl)));

      }

      static int fpApplyNewStyle = 0;
      /// <summary>
      /// Modifies the style of all geometries to that of `p(nyTStyle'
      /// if the objects within this list are suitable for this style.
      /// If they are not suitable, the style is not changed.
      /// </summary>
      /// <param name="newStyle">[in] apply this style to all geometries within this list</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int ApplyNewStyle(int fp, IntPtr obj, IntPtr newStyle);

      /// <summary>
      /// Modifies the style of all geometries to that of `p(nyTStyle'
      /// if the objects within this list are suitable for this style.
      /// If they are not suitable, the style is not changed.
      /// </summary>
      /// <param name="newStyle">[in] apply this style to all geometries within this list</param>
      /// <returns></returns>
      public void ApplyNewStyle(IXNEBEXGeometryStyle newStyle) {
         if (fpApplyNewStyle == 0) fpApplyNewStyle = GetProc("TVECGL_ApplyNewStyle");

         SC( ApplyNewStyle(fpApplyNewStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newStyle)));

      }

      static int fpAssignLayer = 0;
      /// <summary>
      /// assigns a layer to all geometries
      /// </summary>
      /// <param name="spLayer">[in] layer object</param>
      /// <returns>S_OK if successful, or an error code</returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int AssignLayer(int fp, IntPtr obj, IntPtr spLayer);

      /// <summary>
      /// assigns a layer to all geometries
      /// </summary>
      /// <param name="spLayer">[in] layer object</param>
      public void AssignLayer(IXNEBEXLayer spLayer) {
         if (fpAssignLayer == 0) fpAssignLayer = GetProc("TVECGL_AssignLayer");

         SC( AssignLayer(fpAssignLayer, obj, CTHBCSUtils.TOITHBLayerSp(spLayer)));

      }

      static int fpClear = 0;
      /// <summary>
      /// Removes all entries from this list, so that IXNEBEXGeometryList::GetCount() returns 0.
      /// </summary>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int Clear(int fp, IntPtr obj);

      /// <summary>
      /// Removes all entries from this list, so that IXNEBEXGeometryList::GetCount() returns 0.
      /// </summary>
      /// <returns></returns>
      public void Clear() {
         if (fpClear == 0) fpClear = GetProc("TVECGL_Clear");

         SC( Clear(fpClear, obj));

      }

      static int fpCopy = 0;
      /// <summary>
      /// create a copy of the objectin memory
      /// </summary>
      /// <param name="pRetVal">[out,retval] the copy</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int Copy(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// create a copy of the objectin memory
      /// </summary>
      public IXNEBEXGeometryList Copy() {
         if (fpCopy == 0) fpCopy = GetProc("TVECGL_Copy");

         IntPtr pRetVal;

         SC( Copy(fpCopy, obj, out pRetVal));

         IXNEBEXGeometryList ret = CTHBCSUtils.TOITHBGeometryList(pRetVal);

         return ret;
      }

      static int fpCopyAndResolveReferences = 0;
      /// <summary>
      /// copies the object and resolves all references therein
      /// </summary>
      /// <param name="pRetVal">[out,retval] the copy</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int CopyAndResolveReferences(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// copies the object and resolves all references therein
      /// </summary>
      public IXNEBEXGeometryList CopyAndResolveReferences() {
         if (fpCopyAndResolveReferences == 0) fpCopyAndResolveReferences = GetProc("TVECGL_CopyAndResolveReferences");

         IntPtr pRetVal;

         SC( CopyAndResolveReferences(fpCopyAndResolveReferences, obj, out pRetVal));

         IXNEBEXGeometryList ret = CTHBCSUtils.TOITHBGeometryList(pRetVal);

         return ret;
      }

      static int fpDeleteGeometry = 0;
      /// <summary>
      /// removes all selected geometries from the list.
      /// </summary>
      /// <param name="pRetVal">[out,retval]</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int DeleteGeometry(int fp, IntPtr obj, bool bNotify, out int pRetVal);

      /// <summary>
      /// removes all selected geometries from the list.
      /// </summary>
      /// <returns></returns>
      public int DeleteGeometry(bool bNotify) {
         if (fpDeleteGeometry == 0) fpDeleteGeometry = GetProc("TVECGL_DeleteGeometry");

         int pRetVal;

         // bNotify uses default P/Invoke bool marshalling, which passes it as a 4-byte Win32 BOOL
         // (0 or 1).
         SC( DeleteGeometry(fpDeleteGeometry, obj, bNotify, out pRetVal));


         return pRetVal;
      }

      static int fpDraw = 0;
      /// <summary>
      /// The transformation of one coordinate system into the other is performed
      /// by combining the two parameter blocks into a single one, which describes
      /// the total world-to-dc coordinate transformation.
      /// Next, the transformation matrix is determined from this parameter block,
      /// and finally, the geometries are drawn using an affine transformation.
      /// If a clip region is specified, (spClip!=NULL), then all geometries are
      /// drawn into a temporary RGB-Buffer, whose transparency information is
      /// used to mask areas outside the specified clip region.  Finally, the
      /// area within the clip region is copied from the temporary buffer to
      /// the destination device context.
      /// </summary>
      /// <param name="dc">[in] the device context to be used</param>
      /// <param name="spClip">[in] clipregion to clip the drawing to this region</param>
      /// <param name="ScrollZoom">[in] view transformation object specifying the servo position and zoom factor</param>
      /// <param name="rcDstDc">[in] only redraw part of the window.</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int Draw(int fp, IntPtr obj, IntPtr dc, IntPtr spClip, IntPtr ScrollZoom, IntPtr rcDstDc);

      /// <summary>
      /// The transformation of one coordinate system into the other is performed
      /// by combining the two parameter blocks into a single one, which describes
      /// the total world-to-dc coordinate transformation.
      /// Next, the transformation matrix is determined from this parameter block,
      /// and finally, the geometries are drawn using an affine transformation.
      /// If a clip region is specified, (spClip!=NULL), then all geometries are
      /// drawn into a temporary RGB-Buffer, whose transparency information is
      /// used to mask areas outside the specified clip region.  Finally, the
      /// area within the clip region is copied from the temporary buffer to
      /// the destination device context.
      /// </summary>
      /// <param name="dc">[in] the device context to be used</param>
      /// <param name="spClip">[in] clipregion to clip the drawing to this region</param>
      /// <param name="ScrollZoom">[in] view transformation object specifying the servo position and zoom factor</param>
      /// <param name="rcDstDc">[in] only redraw part of the window.</param>
      /// <returns></returns>
      public void Draw(IXNEBEXDeviceContext dc, IXNEBEXClipRegionHierarchy spClip, IXNEBEXScrollZoom ScrollZoom, IXNEBEXRect rcDstDc) {
         if (fpDraw == 0) fpDraw = GetProc("TVECGL_Draw");

         // Each managed argument is converted to its native form just before the call. ScrollZoom
         // uses the Cpp conversion and the rectangle is turned into a native rect, unlike the Sp
         // conversions used for the interface arguments.
         SC( Draw(fpDraw, obj, CTHBCSUtils.TOITHBDeviceContextSp(dc), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip),  CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom), CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc)));

      }

      static int fpFlagLayersDirty = 0;
      /// <summary>
      /// flag the layers dirty because geometries have been added or removed
      /// </summary>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int FlagLayersDirty(int fp, IntPtr obj);

      /// <summary>
      /// flag the layers dirty because geometries have been added or removed
      /// </summary>
      /// <returns></returns>
      public void FlagLayersDirty() {
         if (fpFlagLayersDirty == 0) fpFlagLayersDirty = GetProc("TVECGL_FlagLayersDirty");

         SC( FlagLayersDirty(fpFlagLayersDirty, obj));

      }

      static int fpHitTest = 0;
      /// <summary>
      /// hit test
      /// </summary>
      /// <param name="ptHit">[in] search for geometries at this point</param>
      /// <param name="dHitTolerance">[in] max distance</param>
      /// <param name="pRetVal">[out,retval] all found geometries</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int HitTest(int fp, IntPtr obj, IntPtr ptHit, double dHitTolerance, out IntPtr pRetVal);

      /// <summary>
      /// hit test
      /// </summary>
      /// <param name="ptHit">[in] search for geometries at this point</param>
      /// <param name="dHitTolerance">[in] max distance</param>
      /// <returns></returns>
      public IXNEBEXGeometryList HitTest(IXNEBEXPointd ptHit, double dHitTolerance) {
         if (fpHitTest == 0) fpHitTest = GetProc("TVECGL_HitTest");

         IntPtr pRetVal;

         SC( HitTest(fpHitTest, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(ptHit), dHitTolerance, out pRetVal));

         IXNEBEXGeometryList ret = CTHBCSUtils.TOITHBGeometryList(pRetVal);

         return ret;
      }

      static int fpReference = 0;
      /// <summary>
      /// returns a referenced copy of the object
      /// </summary>
      /// <param name="pRetVal">[out,retval] Copied object</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int Reference(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// returns a referenced copy of the object
      /// </summary>
      public IXNEBEXGeometryList Reference() {
         if (fpReference == 0) fpReference = GetProc("TVECGL_Reference");

         IntPtr pRetVal;

         SC( Reference(fpReference, obj, out pRetVal));

         IXNEBEXGeometryList ret = CTHBCSUtils.TOITHBGeometryList(pRetVal);

         return ret;
      }

      static int fpRenderDx = 0;
      /// <summary>
      /// The acceptable format is RGBA with 8bit per component.
      /// 
      /// The transformation of one coordinate system into the other is performed
      /// by combining the two parameter blocks into a single one, which describes
      /// the total world-to-dc coordinate transformation.
      /// Next, the transformation matrix is determined from this parameter block,
      /// and finally, the geometries are drawn using an affine transformation.
      /// If a clip region is specified, (spClip!=NULL), then all geometries are
      /// drawn into a temporary RGB-Buffer, whose transparency information is
      /// used to mask areas outside the specified clip region.  Finally, the
      /// area within the clip region is copied from the temporary buffer to
      /// the destination device context.
      /// </summary>
      /// <param name="spDx">[in] target device to use</param>
      /// <param name="spClip">[in] clip drawing to this region (masks slow down drawing)</param>
      /// <param name="ScrollZoom">[in] defines the world to screen space</param>
      /// <param name="rcDstDc">[in] only draw to a portion of the target device context</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int RenderDx(int fp, IntPtr obj, IntPtr spDx, IntPtr spClip, IntPtr ScrollZoom, IntPtr rcDstDc);

      /// <summary>
      /// The acceptable format is RGBA with 8bit per component.
      /// 
      /// The transformation of one coordinate system into the other is performed
      /// by combining the two parameter blocks into a single one, which describes
      /// the total world-to-dc coordinate transformation.
      /// Next, the transformation matrix is determined from this parameter block,
      /// and finally, the geometries are drawn using an affine transformation.
      /// If a clip region is specified, (spClip!=NULL), then all geometries are
      /// drawn into a temporary RGB-Buffer, whose transparency information is
      /// used to mask areas outside the specified clip region.  Finally, the
      /// area within the clip region is copied from the temporary buffer to
      /// the destination device context.
      /// </summary>
      /// <param name="spDx">[in] target device to use</param>
      /// <param name="spClip">[in] clip drawing to this region (masks slow down drawing)</param>
      /// <param name="ScrollZoom">[in] defines the world to screen space</param>
      /// <param name="rcDstDc">[in] only draw to a portion of the target device context</param>
      /// <returns></returns>
      public void RenderDx(IXNEBEXDirectXSession spDx, IXNEBEXClipRegionHierarchy spClip, IXNEBEXScrollZoom ScrollZoom, IXNEBEXRect rcDstDc) {
         if (fpRenderDx == 0) fpRenderDx = GetProc("TVECGL_RenderDx");

         SC( RenderDx(fpRenderDx, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip),  CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom), CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc)));

      }

      static int fpRenderDxFloat = 0;
      /// <summary>
      /// render the geometry list with floating point shaders
      /// </summary>
      /// <param name="spDx"></param>
      /// <param name="spClip"></param>
      /// <param name="ScrollZoom"></param>
      /// <param name="rcDstDc"></param>
      /// <param name="bAssignShaderConstantForWorldToFloatConversionOffsetInScreenCoords"></param>
      /// <param name="ptWorldOffset"></param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int RenderDxFloat(int fp, IntPtr obj, IntPtr spDx, IntPtr spClip, IntPtr ScrollZoom, IntPtr rcDstDc, bool bAssignShaderConstantForWorldToFloatConversionOffsetInScreenCoords, IntPtr ptWorldOffset);

      /// <summary>
      /// render the geometry list with floating point shaders
      /// </summary>
      /// <param name="spDx"></param>
      /// <param name="spClip"></param>
      /// <param name="ScrollZoom"></param>
      /// <param name="rcDstDc"></param>
      /// <param name="bAssignShaderConstantForWorldToFloatConversionOffsetInScreenCoords"></param>
      /// <param name="ptWorldOffset"></param>
      /// <returns></returns>
      public void RenderDxFloat(IXNEBEXDirectXSession spDx, IXNEBEXClipRegionHierarchy spClip, IXNEBEXScrollZoom ScrollZoom, IXNEBEXRect rcDstDc, bool bAssignShaderConstantForWorldToFloatConversionOffsetInScreenCoords, IXNEBEXPointd ptWorldOffset) {
         if (fpRenderDxFloat == 0) fpRenderDxFloat = GetProc("TVECGL_RenderDxFloat");

         // The bool argument is marshalled as a 4-byte Win32 BOOL, as in DeleteGeometry, and the
         // world offset point is converted like the hit point in HitTest.
         SC( RenderDxFloat(fpRenderDxFloat, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip),  CTHBCSUtils.TOITHBScrollZoomCpp(ScrollZoom), CTHBCSUtils.IXNEBEXRectToCRect(rcDstDc), bAssignShaderConstantForWorldToFloatConversionOffsetInScreenCoords, CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorldOffset)));

      }

      static int fpToStringVal = 0;
      /// <summary>
      /// XML representation of the object
      /// </summary>
      /// <param name="pRetVal">[out,retval] XML string</param>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int ToStringVal(int fp, IntPtr obj, out IntPtr pRetVal);

      /// <summary>
      /// XML representation of the object
      /// </summary>
      public string ToStringVal() {
         if (fpToStringVal == 0) fpToStringVal = GetProc("TVECGL_ToStringVal");

         IntPtr pRetVal;

         SC( ToStringVal(fpToStringVal, obj, out pRetVal));

         string ret = IXNEBEXDllHelpers.CreateString(pRetVal);

         

         return ret;
      }

      static int fpUpdateBoundaryBox = 0;
      /// <summary>
      /// calculate the boundary box based on all elements within the list
      /// </summary>
      /// <returns></returns>
      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int UpdateBoundaryBox(int fp, IntPtr obj);

      /// <summary>
      /// calculate the boundary box based on all elements within the list
      /// </summary>
      /// <returns></returns>
      public void UpdateBoundaryBox() {
         if (fpUpdateBoundaryBox == 0) fpUpdateBoundaryBox = GetProc("TVECGL_UpdateBoundaryBox");

         SC( UpdateBoundaryBox(fpUpdateBoundaryBox, obj));

      }

      /// <summary>
      /// Holds the message of any exception caught by the static constructor. It stays empty unless
      /// type initialization failed, and both instance constructors check it before using any entry
      /// point.
      /// </summary>
      static string staticerror = "";

      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern IntPtr CreateCTHBGeometryList(int fp);

      [DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern int FreeCTHBGeometryList(int fp,IntPtr obj);

      [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
      /// <summary>
      /// Guard used by the property getters. It turns a failed static load into an exception with a
      /// fixed message instead of letting the call reach GetProc or the native code.
      /// </summary>
      static void VerifyDllInitialized()
      {

         if (!IsDllInitialized)
         {
            throw new Exception("Dll not successfully loaded!");
         }
      }

      static bool IsDllInitialized {
         get {
            return bIsDllInitialized_;
         }
      }

      /// <summary>
      /// False before a native object is attached and again after Dispose has released it.
      /// </summary>
      bool IsObjectCreated {
         get {
            return obj != IntPtr.Zero;
         }
      }

      /// <summary>
      /// Both the static load and a live native object are needed before GetError may call into the
      /// library.
      /// </summary>
      bool IsStatusOk {
         get {
            return IsDllInitialized && IsObjectCreated;
         }
      }


      /// <summary>
      /// Always false, so the static constructor never resolves the event entry points and their fp
      /// fields stay zero.
      /// </summary>
      static bool HasEvents {
         get {
            return false;
         }
      }
      #region CTHBGeometryList Members

      /// <summary>
      /// Type initializer that loads the library, checks its file version and resolves the entry
      /// points every instance needs (create, free, get and set error). Any failure is caught and
      /// recorded in staticerror rather than propagated.
      /// </summary>
      static IXNEBEXGeometryList()
      {
         try
         {
            hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECGL_);
            if (hmod_ == 0)
            {
               throw new IXNEBEXGeometryListException("Dll '" + strDll_TVECGL_ + "' not found!");
            }
            string strFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));

            string sReqVersion = "5.0.3.";
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(strFileName);
            if (info==null){
               throw new Exception("Can't retrieve fileversion of dll '" + strFileName + "'!");
            }
            // A null FileVersion makes this line throw as well, and that exception is caught below
            // like the explicit ones.
            if (info.FileVersion.StartsWith(sReqVersion)==false) {
               throw new Exception("Require version '" + sReqVersion + "' of dll '" 
                  + strFileName + "'!");
            }

            #region Compute function pointers
            // Resolved eagerly, unlike the per-method pointers, because the constructors, Dispose
            // and GetError call these without a lazy lookup of their own.
            fpCreateCTHBGeometryList = GetProc("TVECGL_CreateCTHBGeometryList");
            fpFreeCTHBGeometryList = GetProc("TVECGL_FreeCTHBGeometryList");
            fpGetError = GetProc("TVECGL_GetError");
            fpSetError = GetProc("TVECGL_SetError");

            if (HasEvents)
            {
               fpAddIXNEBEXGeometryListEvents = GetProc("TVECGL_AddIXNEBEXGeometryListEvents");
               fpRemoveIXNEBEXGeometryListEvents = GetProc("TVECGL_RemoveIXNEBEXGeometryListEvents");
            }
            #endregion Compute function pointers
            // Reached only when every step above succeeded.
            bIsDllInitialized_ = true;
         }
         catch(Exception e)
         {
            
            // The exception is stored instead of rethrown. An exception escaping a static
            // constructor would surface as TypeInitializationException on every later use of the
            // type; this way each constructor throws a plain Exception carrying the original
            // message.
            staticerror = e.Message;
         }
      }

      #endregion

      /// <summary>
      /// Looks up an export of the loaded library by name. A missing export raises
      /// IXNEBEXGeometryListException with the entry point, library name and last Win32 error
      /// number, so callers never receive zero.
      /// </summary>
      static int GetProc(string entrypoint)
      {
         int retvalue
            = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);

         if (retvalue == 0)
         {
            throw new IXNEBEXGeometryListException("Function '" + entrypoint
               + "' not found in Dll '"
               + strDll_TVECGL_ + "'! Errornumber: "
               + Marshal.GetLastWin32Error().ToString());
         }
         return retvalue;

      }
      

      /// <summary>
      /// Unloads the library loaded by the static constructor. Resetting hmod_ makes a second call
      /// do nothing.
      /// </summary>
      static public void FreeStaticResources()
      {
         if (hmod_ != 0)
         {
            CTHBCSUtils.FreeLibrary(hmod_);
            hmod_ = 0;
         }
      }

      IntPtr obj = System.IntPtr.Zero;

      /// <summary>
      /// Default constructor
      /// </summary>
      public IXNEBEXGeometryList()
      {
         // A failed static load leaves the fp fields at zero, so construction stops here with the
         // recorded message instead of invoking through them.
         if (staticerror != "")
         {
            throw new Exception(staticerror);
         }
         // Creates a new native list that this wrapper owns; Dispose releases it through the free
         // entry point.
         this.obj = CreateCTHBGeometryList(IXNEBEXGeometryList.fpCreateCTHBGeometryList);

         InitInt();

      }

      /// <summary>
      /// Constructor for creating interfaces from C#
      /// </summary>
      /// <param name="obj"></param>
      public IXNEBEXGeometryList(IntPtr obj)
      {
         if (staticerror != "")
         {
            throw new Exception(staticerror);
         }

         // The pointer is taken as is, and Dispose frees it just like one created by the default
         // constructor, so this wrapper becomes responsible for releasing it.
         this.obj = obj;

         InitInt();

      }

      void InitInt()
      {
      }

      public void  Dispose()
      {
         // The zero check, together with the reset below, makes repeated Dispose calls harmless:
         // only the first one frees the native object.
         if (obj != System.IntPtr.Zero)
         {
            FreeCTHBGeometryList(IXNEBEXGeometryList.fpFreeCTHBGeometryList, this.obj);
            // After this, IsObjectCreated and IsStatusOk are false, GetPtr returns IntPtr.Zero and
            // GetError returns the fixed disposed message.
            this.obj = System.IntPtr.Zero;
         }
         
      }


      /// <summary>
      /// Retrieve error description from object
      /// </summary>
      /// <param name="hr"></param>
      public void SC(int hr)
      {
         // Every nonzero result counts as failure here, including positive success codes such as
         // S_FALSE (1).
         if (hr != 0)
         {

            // Throws only for failure HRESULTs (negative values). Positive codes return normally
            // and are handled by the next line.
            Marshal.ThrowExceptionForHR(hr);
            // Reached for nonzero results that ThrowExceptionForHR did not map, such as S_FALSE.
            // The message is the native object's own error text.
            throw new IXNEBEXGeometryListException(GetError());
         }

      }


      /// <summary>
      /// Retrieve error description from object
      /// </summary>
      public string GetError()
      {
         // Calling into the library needs both a loaded library and a live object. Otherwise the
         // fixed text below is returned, which also covers a failed static load.
         if (IsStatusOk)
         {
            // Caller-owned buffer of 1024 bytes into which the native side writes its error text.
            byte[] bytes = new byte[1024];
            GetError(IXNEBEXGeometryList.fpGetError, this.obj, bytes);

            // The text is ANSI, so it is decoded with Encoding.Default, which on .NET Framework is
            // the system ANSI code page.
            string strVal = System.Text.Encoding.Default.GetString(bytes);

            return strVal;
         }
         else
         {
            // Also returned when the library failed to load, not only after Dispose.
            return "Error occured after disposing!";
         }
      }

      /// <summary>
      /// Retrieve the pointer from the object. Should not be used 
      /// unless otherwise specified.
      /// </summary>
      /// <returns></returns>
      public IntPtr GetPtr()
      {
         // The pointer stays owned by this wrapper and becomes IntPtr.Zero after Dispose, so it
         // must not be kept beyond the wrapper's lifetime.
         return this.obj;

      }

      #region CTHBObject Members

      #region IAssemblyVersion Members

      /// <summary>
      /// Assembly.FullName has the form of name, version, culture and public key token, for example
      /// "IXNEBEX, Version=..., Culture=neutral, PublicKeyToken=null".
      /// </summary>
      [Description("returns the full qualified assembly name")]
      public string AssemblyVersion {
         get {
            return this.GetType().Assembly.FullName;
         }
      }


      #endregion

      #endregion

      #region IXNEBEX.ITHBGeometryList Members

      [Description("Some functions can use the IXNEBEXView interface to interact  with the IXNEBEXView object  ")]
      public IXNEBEXView IXNEBEXView {
         get {
            // Getter-side guard only. A failed static load raises "Dll not successfully loaded!"
            // before any native lookup.
            IXNEBEXGeometryList.VerifyDllInitialized();
            return GetIXNEBEXView();
         }
         set {
            // Unlike the getter, no initialization check runs here; a failure surfaces from
            // GetProc or SC instead.
            SetIXNEBEXView(value);
         }
      }

      [Description("assign the IXNEBEXViewFactory here. This object will not function correctly without the factory. ")]
      public IXNEBEXViewFactory IXNEBEXViewFactory {
         get {
            IXNEBEXGeometryList.VerifyDllInitialized();
            return GetIXNEBEXViewFactory();
         }
         set {
            // As with IXNEBEXView, the setter skips VerifyDllInitialized and relies on GetProc and
            // SC for errors.
            SetIXNEBEXViewFactory(value);
         }
      }

      [Description("")]
      public int Count {
         get {
            IXNEBEXGeometryList.VerifyDllInitialized();
            // Reads the count from the native list on every access; nothing is cached on the
            // managed side.
            return GetCount();
         }
      }

      [Description("{secret} interface that we pass on to our search function ")]
      public IXNEBEXGeometryAdder GeometryAdder {
         get {
            IXNEBEXGeometryList.VerifyDllInitialized();
            return GetGeometryAdder();
         }
      }

      [Description("Interface properties give you access to other implemented interfaces ")]
      public IXNEBEXObject InterfaceITHBObject {
         get {
            IXNEBEXGeometryList.VerifyDllInitialized();
            return GetInterfaceITHBObject();
         }
      }

      #endregion
   }

}

/*
 * Exposes a native view engine through a Windows Forms control by binding to exported functions
 * one at a time and calling them through typed delegates. Each Get/Set accessor keeps its own pair
 * of per-instance fields, a function pointer and a delegate. The pair is filled on the first call
 * from the export name passed to GetProc, then reused. Every native call passes obj first and
 * hands the int the export returns to SC; outgoing values are read from out parameters only
 * afterwards. Wrapper objects, rectangles and strings cross the boundary as IntPtr and are
 * converted by CTHBCSUtils or IXNEBEXDllHelpers. The public properties at the end route designer
 * and caller access to these accessors; each getter calls VerifyDllInitialized first, and every
 * property's ShouldSerialize method returns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using IXNEBEX.Design;

namespace IXNEBEX
{
    public partial class IXNEBEXView : System.Windows.Forms.Control
    {
        #region GeoImageFactory

        /// <summary>
        /// Cached delegate for the geo image factory setter; it stays null until the first
        /// SetIXNEBEXGeoImageFactory call builds it, and that call and all later ones on this
        /// instance reuse it.
        /// </summary>
        private typeSetIXNEBEXGeoImageFactory delegateSetIXNEBEXGeoImageFactory = null;
        /// <summary>
        /// Export address; IntPtr.Zero doubles as the "not resolved yet" flag tested at the top of
        /// the setter, so the delegate field beside it is only used once this is non-zero.
        /// </summary>
        private IntPtr fpSetIXNEBEXGeoImageFactory = IntPtr.Zero;
        /// <summary>
        /// Shape the native export must match exactly: instance pointer, converted factory pointer,
        /// int status. With no UnmanagedFunctionPointer attribute the marshaler assumes the
        /// platform default (Winapi) calling convention, so a mismatch in order or types here shows
        /// up only when the call runs, not at compile time.
        /// </summary>
        private delegate int typeSetIXNEBEXGeoImageFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Passes a managed factory wrapper to the native view: TOITHBGeoImageFactorySp turns the
        /// wrapper into a pointer, which goes to the export together with obj.
        /// </summary>
        public void SetIXNEBEXGeoImageFactory(IXNEBEXGeoImageFactory newVal)
        {

            // Lazy binding: the first call on an instance pays for the name lookup and delegate
            // creation; later calls find a non-zero pointer and go straight to the invocation.
            if (fpSetIXNEBEXGeoImageFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXGeoImageFactory = GetProc("TVIEW_SetIXNEBEXGeoImageFactory");
                // Marshal.GetDelegateForFunctionPointer throws ArgumentNullException for a zero
                // pointer, so if GetProc yields IntPtr.Zero the failure surfaces here rather than
                // at the call below.
                delegateSetIXNEBEXGeoImageFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXGeoImageFactory, typeof(typeSetIXNEBEXGeoImageFactory)) as typeSetIXNEBEXGeoImageFactory;
            }
            // C# evaluates arguments left to right, so the wrapper is converted before the export
            // runs; the status goes to SC and the method returns nothing.
            SC(delegateSetIXNEBEXGeoImageFactory(obj, CTHBCSUtils.TOITHBGeoImageFactorySp(newVal)));
        }


        /// <summary>
        /// Delegate and pointer for the getter are kept apart from the setter's pair, so calling
        /// one never resolves the other export.
        /// </summary>
        private typeGetIXNEBEXGeoImageFactory delegateGetIXNEBEXGeoImageFactory = null;
        private IntPtr fpGetIXNEBEXGeoImageFactory = IntPtr.Zero;
        /// <summary>
        /// The second parameter is an out IntPtr: the native side writes the factory pointer into a
        /// caller-owned local rather than returning it.
        /// </summary>
        private delegate int typeGetIXNEBEXGeoImageFactory(IntPtr obj, out IntPtr newVal);

        /// <summary>
        /// Reads the factory currently held by the native view and wraps it for managed callers.
        /// </summary>
        public IXNEBEXGeoImageFactory GetIXNEBEXGeoImageFactory()
        {

            if (fpGetIXNEBEXGeoImageFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXGeoImageFactory = GetProc("TVIEW_GetIXNEBEXGeoImageFactory");
                delegateGetIXNEBEXGeoImageFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXGeoImageFactory, typeof(typeGetIXNEBEXGeoImageFactory)) as typeGetIXNEBEXGeoImageFactory;
            }
            IntPtr pRetVal;
            // pRetVal is assigned by the export through the out parameter and is only looked at
            // after SC has received the status.
            SC(delegateGetIXNEBEXGeoImageFactory(obj, out pRetVal));
            // TOITHBGeoImageFactory is the inbound counterpart of the Sp-suffixed helper used by
            // the setter; the raw pointer is not exposed to callers.
            IXNEBEXGeoImageFactory ret = CTHBCSUtils.TOITHBGeoImageFactory(pRetVal);

            return ret;
        }

        #endregion

        #region GeoVectorFactory
        /// <summary>
        /// Geo vector factory getter binding; same lazy pattern, keyed on its own export name.
        /// </summary>
        private typeGetIXNEBEXGeoVectorFactory delegateGetIXNEBEXGeoVectorFactory = null;
        private IntPtr fpGetIXNEBEXGeoVectorFactory = IntPtr.Zero;
        /// <summary>
        /// Out pointer receives the factory; the int return is the status handed to SC.
        /// </summary>
        private delegate int typeGetIXNEBEXGeoVectorFactory(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Fetches the geo vector factory from the native view and returns the converted wrapper.
        /// </summary>
        public IXNEBEXGeoVectorFactory GetIXNEBEXGeoVectorFactory()
        {

            if (fpGetIXNEBEXGeoVectorFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXGeoVectorFactory = GetProc("TVIEW_GetIXNEBEXGeoVectorFactory");
                delegateGetIXNEBEXGeoVectorFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXGeoVectorFactory, typeof(typeGetIXNEBEXGeoVectorFactory)) as typeGetIXNEBEXGeoVectorFactory;
            }
            IntPtr pRetVal;
            // The call passes obj and the address of pRetVal; control returns here before any
            // conversion happens.
            SC(delegateGetIXNEBEXGeoVectorFactory(obj, out pRetVal));
            // Conversion happens only after the status has gone to SC, so the value passed here is
            // whatever the export wrote.
            IXNEBEXGeoVectorFactory ret = CTHBCSUtils.TOITHBGeoVectorFactory(pRetVal);

            return ret;
        }

        /// <summary>
        /// Setter binding for the geo vector factory; resolved separately from the getter above
        /// even though both live in this region.
        /// </summary>
        private typeSetIXNEBEXGeoVectorFactory delegateSetIXNEBEXGeoVectorFactory = null;
        private IntPtr fpSetIXNEBEXGeoVectorFactory = IntPtr.Zero;
        /// <summary>
        /// Takes the wrapper already reduced to a pointer, not the managed object itself.
        /// </summary>
        private delegate int typeSetIXNEBEXGeoVectorFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Hands a geo vector factory to the native view; the reverse of
        /// GetIXNEBEXGeoVectorFactory.
        /// </summary>
        public void SetIXNEBEXGeoVectorFactory(IXNEBEXGeoVectorFactory newVal)
        {

            if (fpSetIXNEBEXGeoVectorFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXGeoVectorFactory = GetProc("TVIEW_SetIXNEBEXGeoVectorFactory");
                delegateSetIXNEBEXGeoVectorFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXGeoVectorFactory, typeof(typeSetIXNEBEXGeoVectorFactory)) as typeSetIXNEBEXGeoVectorFactory;
            }
            // TOITHBGeoVectorFactorySp runs first, then the export, then SC with its status.
            SC(delegateSetIXNEBEXGeoVectorFactory(obj, CTHBCSUtils.TOITHBGeoVectorFactorySp(newVal)));
        }
        #endregion

        #region ImageFactory


        /// <summary>
        /// Image factory setter binding, cached per control instance.
        /// </summary>
        private typeSetIXNEBEXImageFactory delegateSetIXNEBEXImageFactory = null;
        private IntPtr fpSetIXNEBEXImageFactory = IntPtr.Zero;
        /// <summary>
        /// Same instance-plus-pointer shape as the other factory setters; the int is the status.
        /// </summary>
        private delegate int typeSetIXNEBEXImageFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Gives the native view its image factory; the wrapper is converted by
        /// TOITHBImageFactorySp before the call.
        /// </summary>
        public void SetIXNEBEXImageFactory(IXNEBEXImageFactory newVal)
        {

            if (fpSetIXNEBEXImageFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXImageFactory = GetProc("TVIEW_SetIXNEBEXImageFactory");
                delegateSetIXNEBEXImageFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXImageFactory, typeof(typeSetIXNEBEXImageFactory)) as typeSetIXNEBEXImageFactory;
            }
            // The converted pointer is produced inline and not kept in a field by this method.
            SC(delegateSetIXNEBEXImageFactory(obj, CTHBCSUtils.TOITHBImageFactorySp(newVal)));
        }


        /// <summary>
        /// Image factory getter binding; its pointer field stays zero until GetIXNEBEXImageFactory
        /// first runs.
        /// </summary>
        private typeGetIXNEBEXImageFactory delegateGetIXNEBEXImageFactory = null;
        private IntPtr fpGetIXNEBEXImageFactory = IntPtr.Zero;
        /// <summary>
        /// The parameter named newVal is an out value here: the export writes the current factory
        /// pointer into it.
        /// </summary>
        private delegate int typeGetIXNEBEXImageFactory(IntPtr obj, out IntPtr newVal);

        /// <summary>
        /// Returns the image factory the native view holds, as a managed wrapper.
        /// </summary>
        public IXNEBEXImageFactory GetIXNEBEXImageFactory()
        {

            if (fpGetIXNEBEXImageFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXImageFactory = GetProc("TVIEW_GetIXNEBEXImageFactory");
                delegateGetIXNEBEXImageFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXImageFactory, typeof(typeGetIXNEBEXImageFactory)) as typeGetIXNEBEXImageFactory;
            }
            IntPtr pRetVal;
            // The export fills pRetVal; its status goes to SC before the pointer is used.
            SC(delegateGetIXNEBEXImageFactory(obj, out pRetVal));
            // TOITHBImageFactory maps the raw pointer back to the managed interface type.
            IXNEBEXImageFactory ret = CTHBCSUtils.TOITHBImageFactory(pRetVal);

            return ret;
        }
        #endregion

        #region ImageStandardFactory


        /// <summary>
        /// Binding for the standard image factory setter.
        /// </summary>
        private typeSetIXNEBEXImageStandardFactory delegateSetIXNEBEXImageStandardFactory = null;
        private IntPtr fpSetIXNEBEXImageStandardFactory = IntPtr.Zero;
        /// <summary>
        /// Instance pointer first, converted factory second, status returned.
        /// </summary>
        private delegate int typeSetIXNEBEXImageStandardFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Assigns the standard image factory, converted through TOITHBImageStandardFactorySp.
        /// </summary>
        public void SetIXNEBEXImageStandardFactory(IXNEBEXImageStandardFactory newVal)
        {

            if (fpSetIXNEBEXImageStandardFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXImageStandardFactory = GetProc("TVIEW_SetIXNEBEXImageStandardFactory");
                delegateSetIXNEBEXImageStandardFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXImageStandardFactory, typeof(typeSetIXNEBEXImageStandardFactory)) as typeSetIXNEBEXImageStandardFactory;
            }
            // Conversion, native call and status hand-off happen in that order within one
            // expression.
            SC(delegateSetIXNEBEXImageStandardFactory(obj, CTHBCSUtils.TOITHBImageStandardFactorySp(newVal)));
        }


        /// <summary>
        /// Binding for the standard image factory getter.
        /// </summary>
        private typeGetIXNEBEXImageStandardFactory delegateGetIXNEBEXImageStandardFactory = null;
        private IntPtr fpGetIXNEBEXImageStandardFactory = IntPtr.Zero;
        /// <summary>
        /// Out pointer receives the factory held by the native view.
        /// </summary>
        private delegate int typeGetIXNEBEXImageStandardFactory(IntPtr obj, out IntPtr newVal);

        /// <summary>
        /// Reads back the standard image factory and wraps it.
        /// </summary>
        public IXNEBEXImageStandardFactory GetIXNEBEXImageStandardFactory()
        {

            if (fpGetIXNEBEXImageStandardFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXImageStandardFactory = GetProc("TVIEW_GetIXNEBEXImageStandardFactory");
                delegateGetIXNEBEXImageStandardFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXImageStandardFactory, typeof(typeGetIXNEBEXImageStandardFactory)) as typeGetIXNEBEXImageStandardFactory;
            }
            IntPtr pRetVal;
            // Native call writes pRetVal; SC receives the status first.
            SC(delegateGetIXNEBEXImageStandardFactory(obj, out pRetVal));
            // The wrapper is built from the pointer only after the call and SC have both returned.
            IXNEBEXImageStandardFactory ret = CTHBCSUtils.TOITHBImageStandardFactory(pRetVal);

            return ret;
        }
        #endregion

        #region IXNEBEXParent


        /// <summary>
        /// Binding for the native parent setter.
        /// </summary>
        private typeSetIXNEBEXParent delegateSetIXNEBEXParent = null;
        private IntPtr fpSetIXNEBEXParent = IntPtr.Zero;
        /// <summary>
        /// The window handle travels as a plain IntPtr with no conversion helper between.
        /// </summary>
        private delegate int typeSetIXNEBEXParent(IntPtr obj,IntPtr hwnd);

        /// <summary>
        /// Passes a window handle straight to the native view; this is separate from Control.Parent
        /// and does not change the managed parent.
        /// </summary>
        public void SetIXNEBEXParent(IntPtr hwnd)
        {

            if (fpSetIXNEBEXParent == IntPtr.Zero)
            {
                fpSetIXNEBEXParent = GetProc("TVIEW_SetIXNEBEXParent");
                delegateSetIXNEBEXParent = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXParent, typeof(typeSetIXNEBEXParent)) as typeSetIXNEBEXParent;
            }
            // hwnd is forwarded unchanged; any check on the handle's validity is left to the
            // export and SC.
            SC(delegateSetIXNEBEXParent(obj,hwnd));
        }


        /// <summary>
        /// Binding for the native parent getter.
        /// </summary>
        private typeGetIXNEBEXParent delegateGetIXNEBEXParent = null;
        private IntPtr fpGetIXNEBEXParent = IntPtr.Zero;
        /// <summary>
        /// The handle comes back through the out parameter.
        /// </summary>
        private delegate int typeGetIXNEBEXParent(IntPtr obj, out IntPtr retVal);

        /// <summary>
        /// Returns the parent handle as stored by the native side, without wrapping it.
        /// </summary>
        public IntPtr GetIXNEBEXParent()
        {

            if (fpGetIXNEBEXParent == IntPtr.Zero)
            {
                fpGetIXNEBEXParent = GetProc("TVIEW_GetIXNEBEXParent");
                delegateGetIXNEBEXParent = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXParent, typeof(typeGetIXNEBEXParent)) as typeGetIXNEBEXParent;
            }
            IntPtr ret;
            // The out local ret is written by the export before SC sees the status.
            SC(delegateGetIXNEBEXParent(obj, out ret));
            // The raw handle is returned as is; no conversion step applies to window handles.
            return ret;
        }

        #endregion

        #region IXNEBEXPosition
        /// <summary>
        /// Binding for reading the control's native position.
        /// </summary>
        private typeGetIXNEBEXPosition delegateGetIXNEBEXPosition = null;
        private IntPtr fpGetIXNEBEXPosition = IntPtr.Zero;
        /// <summary>
        /// Position arrives as a pointer to a native rectangle, not as a value type.
        /// </summary>
        private delegate int typeGetIXNEBEXPosition(IntPtr obj, out IntPtr retVal);

        /// <summary>
        /// Reads the position from the native view and turns it into an IXNEBEXRect.
        /// </summary>
        public IXNEBEXRect GetIXNEBEXPosition()
        {

            if (fpGetIXNEBEXPosition == IntPtr.Zero)
            {
                fpGetIXNEBEXPosition = GetProc("TVIEW_GetIXNEBEXPosition");
                delegateGetIXNEBEXPosition = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXPosition, typeof(typeGetIXNEBEXPosition)) as typeGetIXNEBEXPosition;
            }
            IntPtr retVal;
            // retVal is assigned by the export; SC receives the status first.
            SC(delegateGetIXNEBEXPosition(obj, out retVal));
            // CRectToIXNEBEXRect reads the native rectangle behind the pointer into the managed
            // rect type.
            IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect(retVal);
            return ret;
        }

        /// <summary>
        /// Binding for setting the native position.
        /// </summary>
        private typeSetIXNEBEXPosition delegateSetIXNEBEXPosition = null;
        private IntPtr fpSetIXNEBEXPosition = IntPtr.Zero;
        /// <summary>
        /// The rectangle is passed by pointer, built by IXNEBEXRectToCRect from the managed value.
        /// </summary>
        private delegate int typeSetIXNEBEXPosition(IntPtr obj, IntPtr rc);

        /// <summary>
        /// Moves or resizes the control on the native side using an IXNEBEXRect.
        /// </summary>
        public void SetIXNEBEXPosition(IXNEBEXRect rc)
        {

            if (fpSetIXNEBEXPosition == IntPtr.Zero)
            {
                fpSetIXNEBEXPosition = GetProc("TVIEW_SetIXNEBEXPosition");
                delegateSetIXNEBEXPosition = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXPosition, typeof(typeSetIXNEBEXPosition)) as typeSetIXNEBEXPosition;
            }
            // The managed rect is converted inline, just before the native call reads it.
            SC(delegateSetIXNEBEXPosition(obj, CTHBCSUtils.IXNEBEXRectToCRect(rc)));
        }


        #endregion

        #region UtilsFactory
        /// <summary>
        /// Binding for the utils factory getter.
        /// </summary>
        private typeGetIXNEBEXUtilsFactory delegateGetIXNEBEXUtilsFactory = null;
        private IntPtr fpGetIXNEBEXUtilsFactory = IntPtr.Zero;
        /// <summary>
        /// Out pointer receives the utils factory.
        /// </summary>
        private delegate int typeGetIXNEBEXUtilsFactory(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the utils factory held by the native view, wrapped for managed use.
        /// </summary>
        public IXNEBEXUtilsFactory GetIXNEBEXUtilsFactory()
        {

            if (fpGetIXNEBEXUtilsFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXUtilsFactory = GetProc("TVIEW_GetIXNEBEXUtilsFactory");
                delegateGetIXNEBEXUtilsFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXUtilsFactory, typeof(typeGetIXNEBEXUtilsFactory)) as typeGetIXNEBEXUtilsFactory;
            }
            IntPtr pRetVal;
            // Status to SC, pointer left in pRetVal.
            SC(delegateGetIXNEBEXUtilsFactory(obj, out pRetVal));
            // TOITHBUtilsFactory maps the pointer back to the managed interface.
            IXNEBEXUtilsFactory ret = CTHBCSUtils.TOITHBUtilsFactory(pRetVal);

            return ret;
        }

        /// <summary>
        /// Binding for the utils factory setter.
        /// </summary>
        private typeSetIXNEBEXUtilsFactory delegateSetIXNEBEXUtilsFactory = null;
        private IntPtr fpSetIXNEBEXUtilsFactory = IntPtr.Zero;
        /// <summary>
        /// Receives the pointer form produced by TOITHBUtilsFactorySp.
        /// </summary>
        private delegate int typeSetIXNEBEXUtilsFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Assigns the utils factory on the native side.
        /// </summary>
        public void SetIXNEBEXUtilsFactory(IXNEBEXUtilsFactory newVal)
        {

            if (fpSetIXNEBEXUtilsFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXUtilsFactory = GetProc("TVIEW_SetIXNEBEXUtilsFactory");
                delegateSetIXNEBEXUtilsFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXUtilsFactory, typeof(typeSetIXNEBEXUtilsFactory)) as typeSetIXNEBEXUtilsFactory;
            }
            // Converts, calls, then passes the status to SC; nothing is stored in managed fields.
            SC(delegateSetIXNEBEXUtilsFactory(obj, CTHBCSUtils.TOITHBUtilsFactorySp(newVal)));
        }


        #endregion

        #region VectorFactory

        /// <summary>
        /// Binding for the vector factory setter.
        /// </summary>
        private typeSetIXNEBEXVectorFactory delegateSetIXNEBEXVectorFactory = null;
        private IntPtr fpSetIXNEBEXVectorFactory = IntPtr.Zero;
        /// <summary>
        /// Same setter shape as the other factories: instance, converted factory, int status.
        /// </summary>
        private delegate int typeSetIXNEBEXVectorFactory(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Assigns the vector factory to the native view.
        /// </summary>
        public void SetIXNEBEXVectorFactory(IXNEBEXVectorFactory newVal)
        {

            if (fpSetIXNEBEXVectorFactory == IntPtr.Zero)
            {
                fpSetIXNEBEXVectorFactory = GetProc("TVIEW_SetIXNEBEXVectorFactory");
                delegateSetIXNEBEXVectorFactory = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXVectorFactory, typeof(typeSetIXNEBEXVectorFactory)) as typeSetIXNEBEXVectorFactory;
            }
            // TOITHBVectorFactorySp produces the pointer handed to the export.
            SC(delegateSetIXNEBEXVectorFactory(obj, CTHBCSUtils.TOITHBVectorFactorySp(newVal)));
        }


        /// <summary>
        /// Binding for the vector factory getter.
        /// </summary>
        private typeGetIXNEBEXVectorFactory delegateGetIXNEBEXVectorFactory = null;
        private IntPtr fpGetIXNEBEXVectorFactory = IntPtr.Zero;
        /// <summary>
        /// The export writes the factory pointer into the out parameter.
        /// </summary>
        private delegate int typeGetIXNEBEXVectorFactory(IntPtr obj, out IntPtr newVal);

        /// <summary>
        /// Reads back the vector factory and wraps it.
        /// </summary>
        public IXNEBEXVectorFactory GetIXNEBEXVectorFactory()
        {

            if (fpGetIXNEBEXVectorFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXVectorFactory = GetProc("TVIEW_GetIXNEBEXVectorFactory");
                delegateGetIXNEBEXVectorFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXVectorFactory, typeof(typeGetIXNEBEXVectorFactory)) as typeGetIXNEBEXVectorFactory;
            }
            IntPtr pRetVal;
            // Native call first; the status goes to SC before the pointer is touched.
            SC(delegateGetIXNEBEXVectorFactory(obj, out pRetVal));
            // TOITHBVectorFactory turns the raw pointer into the managed wrapper.
            IXNEBEXVectorFactory ret = CTHBCSUtils.TOITHBVectorFactory(pRetVal);

            return ret;
        }

        #endregion

        #region VectorLayerThreadStuff

        /// <summary>
        /// Binding for the read-only thread object getter; there is no matching setter in this
        /// file.
        /// </summary>
        private typeGetIXNEBEXVectorLayerThreadStuff delegateGetIXNEBEXVectorLayerThreadStuff = null;
        private IntPtr fpGetIXNEBEXVectorLayerThreadStuff = IntPtr.Zero;
        /// <summary>
        /// Out pointer receives the object.
        /// </summary>
        private delegate int typeGetIXNEBEXVectorLayerThreadStuff(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the native IXNEBEXVectorLayerThreadStuff object as a managed wrapper.
        /// </summary>
        public IXNEBEXVectorLayerThreadStuff GetIXNEBEXVectorLayerThreadStuff()
        {

            if (fpGetIXNEBEXVectorLayerThreadStuff == IntPtr.Zero)
            {
                fpGetIXNEBEXVectorLayerThreadStuff = GetProc("TVIEW_GetIXNEBEXVectorLayerThreadStuff");
                delegateGetIXNEBEXVectorLayerThreadStuff = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXVectorLayerThreadStuff, typeof(typeGetIXNEBEXVectorLayerThreadStuff)) as typeGetIXNEBEXVectorLayerThreadStuff;
            }
            IntPtr pRetVal;
            // Status goes to SC; pRetVal holds what the export wrote.
            SC(delegateGetIXNEBEXVectorLayerThreadStuff(obj, out pRetVal));
            // Converted through TOITHBVectorLayerThreadStuff, the name used as it stands.
            IXNEBEXVectorLayerThreadStuff ret = CTHBCSUtils.TOITHBVectorLayerThreadStuff(pRetVal);

            return ret;
        }
        #endregion

        #region ViewFactory
        /// <summary>
        /// Binding for the view factory getter; read-only, no setter here.
        /// </summary>
        private typeGetIXNEBEXViewFactory delegateGetIXNEBEXViewFactory = null;
        private IntPtr fpGetIXNEBEXViewFactory = IntPtr.Zero;
        /// <summary>
        /// The view factory comes back through the out pointer.
        /// </summary>
        private delegate int typeGetIXNEBEXViewFactory(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the view factory from the native side.
        /// </summary>
        public IXNEBEXViewFactory GetIXNEBEXViewFactory()
        {

            if (fpGetIXNEBEXViewFactory == IntPtr.Zero)
            {
                fpGetIXNEBEXViewFactory = GetProc("TVIEW_GetIXNEBEXViewFactory");
                delegateGetIXNEBEXViewFactory = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXViewFactory, typeof(typeGetIXNEBEXViewFactory)) as typeGetIXNEBEXViewFactory;
            }
            IntPtr pRetVal;
            // The export fills pRetVal before SC receives the status.
            SC(delegateGetIXNEBEXViewFactory(obj, out pRetVal));
            // TOITHBViewFactory wraps the pointer for callers.
            IXNEBEXViewFactory ret = CTHBCSUtils.TOITHBViewFactory(pRetVal);

            return ret;
        }


        #endregion

        #region IXNEBEXVisible
        /// <summary>
        /// Binding for reading native visibility.
        /// </summary>
        private typeGetIXNEBEXVisible delegateGetIXNEBEXVisible = null;
        private IntPtr fpGetIXNEBEXVisible = IntPtr.Zero;
        /// <summary>
        /// bool out parameters use default marshaling as a 4-byte Win32 BOOL: a native 0 becomes
        /// false and any non-zero value, for example 1, becomes true.
        /// </summary>
        private delegate int typeGetIXNEBEXVisible(IntPtr obj, out bool newVal);

        /// <summary>
        /// Returns the visibility flag as the native view reports it; this is separate from
        /// Control.Visible.
        /// </summary>
        public bool GetIXNEBEXVisible()
        {

            if (fpGetIXNEBEXVisible == IntPtr.Zero)
            {
                fpGetIXNEBEXVisible = GetProc("TVIEW_GetIXNEBEXVisible");
                delegateGetIXNEBEXVisible = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXVisible, typeof(typeGetIXNEBEXVisible)) as typeGetIXNEBEXVisible;
            }
            bool pRetVal;
            // pRetVal is written by the export; no conversion is needed for a blittable result
            // after marshaling.
            SC(delegateGetIXNEBEXVisible(obj, out pRetVal));
            // The flag is returned directly once SC has handled the status.
            return pRetVal;
        }

        /// <summary>
        /// Binding for setting native visibility.
        /// </summary>
        private typeSetIXNEBEXVisible delegateSetIXNEBEXVisible = null;
        private IntPtr fpSetIXNEBEXVisible = IntPtr.Zero;
        /// <summary>
        /// newVal is marshaled as a 4-byte BOOL, so true reaches the export as non-zero and false
        /// as 0.
        /// </summary>
        private delegate int typeSetIXNEBEXVisible(IntPtr obj, bool newVal);

        /// <summary>
        /// Shows or hides the control on the native side only.
        /// </summary>
        public void SetIXNEBEXVisible(bool newVal)
        {

            if (fpSetIXNEBEXVisible == IntPtr.Zero)
            {
                fpSetIXNEBEXVisible = GetProc("TVIEW_SetIXNEBEXVisible");
                delegateSetIXNEBEXVisible = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXVisible, typeof(typeSetIXNEBEXVisible)) as typeSetIXNEBEXVisible;
            }
            // The bool is passed straight through; the status goes to SC.
            SC(delegateSetIXNEBEXVisible(obj, newVal));
        }
        #endregion

        #region WebRequest

        /// <summary>
        /// Binding for the web request setter.
        /// </summary>
        private typeSetIXNEBEXWebRequest delegateSetIXNEBEXWebRequest = null;
        private IntPtr fpSetIXNEBEXWebRequest = IntPtr.Zero;
        /// <summary>
        /// Pointer form of the web request wrapper, built by TOITHBWebRequestSp.
        /// </summary>
        private delegate int typeSetIXNEBEXWebRequest(IntPtr obj, IntPtr newVal);

        /// <summary>
        /// Assigns the web request object the native view uses.
        /// </summary>
        public void SetIXNEBEXWebRequest(IXNEBEXWebRequest newVal)
        {

            if (fpSetIXNEBEXWebRequest == IntPtr.Zero)
            {
                fpSetIXNEBEXWebRequest = GetProc("TVIEW_SetIXNEBEXWebRequest");
                delegateSetIXNEBEXWebRequest = Marshal.GetDelegateForFunctionPointer(fpSetIXNEBEXWebRequest, typeof(typeSetIXNEBEXWebRequest)) as typeSetIXNEBEXWebRequest;
            }
            // Converts the wrapper, calls the export, then passes the status to SC.
            SC(delegateSetIXNEBEXWebRequest(obj, CTHBCSUtils.TOITHBWebRequestSp(newVal)));
        }

        /// <summary>
        /// Binding for the web request getter.
        /// </summary>
        private typeGetIXNEBEXWebRequest delegateGetIXNEBEXWebRequest = null;
        private IntPtr fpGetIXNEBEXWebRequest = IntPtr.Zero;
        /// <summary>
        /// Out pointer receives the current web request object.
        /// </summary>
        private delegate int typeGetIXNEBEXWebRequest(IntPtr obj, out IntPtr newVal);

        /// <summary>
        /// Returns the native web request object as a managed wrapper.
        /// </summary>
        public IXNEBEXWebRequest GetIXNEBEXWebRequest()
        {

            if (fpGetIXNEBEXWebRequest == IntPtr.Zero)
            {
                fpGetIXNEBEXWebRequest = GetProc("TVIEW_GetIXNEBEXWebRequest");
                delegateGetIXNEBEXWebRequest = Marshal.GetDelegateForFunctionPointer(fpGetIXNEBEXWebRequest, typeof(typeGetIXNEBEXWebRequest)) as typeGetIXNEBEXWebRequest;
            }
            IntPtr pRetVal;
            // The export fills pRetVal first; SC receives the status.
            SC(delegateGetIXNEBEXWebRequest(obj, out pRetVal));
            // TOITHBWebRequest wraps the pointer.
            IXNEBEXWebRequest ret = CTHBCSUtils.TOITHBWebRequest(pRetVal);

            return ret;
        }
        #endregion

        #region UserInterface
        /// <summary>
        /// Binding for the user interface getter; the export name lacks the IXNEBEX prefix, unlike
        /// the factory exports.
        /// </summary>
        private typeGetUserInterface delegateGetUserInterface = null;
        private IntPtr fpGetUserInterface = IntPtr.Zero;
        /// <summary>
        /// The interface object arrives as an out pointer.
        /// </summary>
        private delegate int typeGetUserInterface(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the view's user interface object.
        /// </summary>
        public IXNEBEXViewUserInterface GetUserInterface()
        {

            if (fpGetUserInterface == IntPtr.Zero)
            {
                // Export name is looked up exactly as written; GetProc receives it unchanged.
                fpGetUserInterface = GetProc("TVIEW_GetUserInterface");
                delegateGetUserInterface = Marshal.GetDelegateForFunctionPointer(fpGetUserInterface, typeof(typeGetUserInterface)) as typeGetUserInterface;
            }
            IntPtr pRetVal;
            // Status goes to SC, pointer stays in pRetVal.
            SC(delegateGetUserInterface(obj, out pRetVal));
            // TOITHBViewUserInterface wraps the pointer.
            IXNEBEXViewUserInterface ret = CTHBCSUtils.TOITHBViewUserInterface(pRetVal);

            return ret;
        }
        #endregion

        #region Version
        /// <summary>
        /// Binding for the version getter.
        /// </summary>
        private typeGetVersion delegateGetVersion = null;
        private IntPtr fpGetVersion = IntPtr.Zero;
        /// <summary>
        /// The version comes back as a pointer to native string data, not as a marshaled string.
        /// </summary>
        private delegate int typeGetVersion(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the native library's version as a managed string.
        /// </summary>
        public string GetVersion()
        {

            if (fpGetVersion == IntPtr.Zero)
            {
                // Resolved once per instance like the other exports.
                fpGetVersion = GetProc("TVIEW_GetVersion");
                delegateGetVersion = Marshal.GetDelegateForFunctionPointer(fpGetVersion, typeof(typeGetVersion)) as typeGetVersion;
            }
            IntPtr pRetVal;
            // pRetVal receives the string pointer; SC gets the status.
            SC(delegateGetVersion(obj, out pRetVal));
            // IXNEBEXDllHelpers.CreateString builds the managed string from that pointer.
            string ret = IXNEBEXDllHelpers.CreateString(pRetVal);

            return ret;
        }

        #endregion
         #region WorldDisplayedPart


        /// <summary>
        /// Binding for the displayed world area getter.
        /// </summary>
        private typeGetWorldDisplayedPart delegateGetWorldDisplayedPart = null;
        private IntPtr fpGetWorldDisplayedPart = IntPtr.Zero;
        /// <summary>
        /// The area arrives as a pointer to a native rectangle.
        /// </summary>
        private delegate int typeGetWorldDisplayedPart(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the part of the world currently shown, as an IXNEBEXRectd.
        /// </summary>
        public IXNEBEXRectd GetWorldDisplayedPart()
        {

            if (fpGetWorldDisplayedPart == IntPtr.Zero)
            {
                fpGetWorldDisplayedPart = GetProc("TVIEW_GetWorldDisplayedPart");
                delegateGetWorldDisplayedPart = Marshal.GetDelegateForFunctionPointer(fpGetWorldDisplayedPart, typeof(typeGetWorldDisplayedPart)) as typeGetWorldDisplayedPart;
            }
            IntPtr pRetVal;
            // The export writes the rectangle pointer; SC receives the status first.
            SC(delegateGetWorldDisplayedPart(obj, out pRetVal));
            // CRectdToIXNEBEXRectd reads the native rectangle into the managed type.
            IXNEBEXRectd ret = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);

            return ret;
        }
        #endregion

        #region WorldSize

        /// <summary>
        /// Binding for the world extent getter.
        /// </summary>
        private typeGetWorldSize delegateGetWorldSize = null;
        private IntPtr fpGetWorldSize = IntPtr.Zero;
        /// <summary>
        /// Out pointer to the native rectangle describing the world.
        /// </summary>
        private delegate int typeGetWorldSize(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the full world extent, using the same rectangle conversion as
        /// GetWorldDisplayedPart.
        /// </summary>
        public IXNEBEXRectd GetWorldSize()
        {

            if (fpGetWorldSize == IntPtr.Zero)
            {
                // Its own export name, so it is resolved independently of the displayed-part
                // getter.
                fpGetWorldSize = GetProc("TVIEW_GetWorldSize");
                delegateGetWorldSize = Marshal.GetDelegateForFunctionPointer(fpGetWorldSize, typeof(typeGetWorldSize)) as typeGetWorldSize;
            }
            IntPtr pRetVal;
            // pRetVal filled natively, status to SC.
            SC(delegateGetWorldSize(obj, out pRetVal));
            // Same CRectdToIXNEBEXRectd conversion as the displayed part.
            IXNEBEXRectd ret = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);

            return ret;
        }

        #endregion

        #region WorldUnitsPerPixel

        /// <summary>
        /// Binding for the scale setter.
        /// </summary>
        private typeSetWorldUnitsPerPixel delegateSetWorldUnitsPerPixel = null;
        private IntPtr fpSetWorldUnitsPerPixel = IntPtr.Zero;
        /// <summary>
        /// The double travels by value and needs no conversion helper.
        /// </summary>
        private delegate int typeSetWorldUnitsPerPixel(IntPtr obj, double newVal);

        /// <summary>
        /// Sets the world-units-per-pixel scale on the native view.
        /// </summary>
        public void SetWorldUnitsPerPixel(double newVal)
        {

            if (fpSetWorldUnitsPerPixel == IntPtr.Zero)
            {
                fpSetWorldUnitsPerPixel = GetProc("TVIEW_SetWorldUnitsPerPixel");
                delegateSetWorldUnitsPerPixel = Marshal.GetDelegateForFunctionPointer(fpSetWorldUnitsPerPixel, typeof(typeSetWorldUnitsPerPixel)) as typeSetWorldUnitsPerPixel;
            }
            // newVal is passed unchanged; no range check is applied in managed code, so zero or
            // negative values reach the export as given.
            SC(delegateSetWorldUnitsPerPixel(obj, newVal));
        }



        /// <summary>
        /// Binding for the scale getter.
        /// </summary>
        private typeGetWorldUnitsPerPixel delegateGetWorldUnitsPerPixel = null;
        private IntPtr fpGetWorldUnitsPerPixel = IntPtr.Zero;
        /// <summary>
        /// The scale is written to an out double.
        /// </summary>
        private delegate int typeGetWorldUnitsPerPixel(IntPtr obj, out double newVal);

        /// <summary>
        /// Reads the current world-units-per-pixel scale.
        /// </summary>
        public double GetWorldUnitsPerPixel()
        {

            if (fpGetWorldUnitsPerPixel == IntPtr.Zero)
            {
                fpGetWorldUnitsPerPixel = GetProc("TVIEW_GetWorldUnitsPerPixel");
                delegateGetWorldUnitsPerPixel = Marshal.GetDelegateForFunctionPointer(fpGetWorldUnitsPerPixel, typeof(typeGetWorldUnitsPerPixel)) as typeGetWorldUnitsPerPixel;
            }
            double pRetVal;
            // pRetVal is assigned by the export before SC gets the status.
            SC(delegateGetWorldUnitsPerPixel(obj, out pRetVal));
            // The double is returned directly.
            return pRetVal;
        }

        #endregion
        #region Zoom

        /// <summary>
        /// Binding for the zoom object getter.
        /// </summary>
        private typeGetZoom delegateGetZoom = null;
        private IntPtr fpGetZoom = IntPtr.Zero;
        /// <summary>
        /// The zoom object arrives as an out pointer.
        /// </summary>
        private delegate int typeGetZoom(IntPtr obj, out IntPtr val);

        /// <summary>
        /// Returns the view's zoom object.
        /// </summary>
        public IXNEBEXViewZoom GetZoom()
        {

            if (fpGetZoom == IntPtr.Zero)
            {
                fpGetZoom = GetProc("TVIEW_GetZoom");
                delegateGetZoom = Marshal.GetDelegateForFunctionPointer(fpGetZoom, typeof(typeGetZoom)) as typeGetZoom;
            }
            IntPtr pRetVal;
            // Native call and status hand-off precede the conversion.
            SC(delegateGetZoom(obj, out pRetVal));
            // TOITHBViewZoom wraps the pointer.
            IXNEBEXViewZoom ret = CTHBCSUtils.TOITHBViewZoom(pRetVal);

            return ret;
        }
        #endregion
        #region public defintions of properties
        /// <summary>
        /// The Description text is what the Windows Forms property grid shows in its help pane for
        /// this property.
        /// </summary>
        [Description("we have the option to prevent redraws  ")]
        public Boolean DisableRedraw
        {
            // The getter calls VerifyDllInitialized before reaching into the native side.
            get
            {
                // Called on every read, not cached, so each get pays for the check.
                VerifyDllInitialized();
                return GetDisableRedraw();
            }
            // The setter calls SetDisableRedraw directly; VerifyDllInitialized is not called in
            // any setter in this file.
            set
            {
                // value is forwarded unchanged.
                SetDisableRedraw(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeDisableRedraw()
        {
            // Returning false tells the Windows Forms designer not to write this property into
            // generated code, and the property grid shows the value as not modified.
            return false;
        }

        /// <summary>
        /// Read through VerifyDllInitialized and GetDropFiles; written through SetDropFiles.
        /// </summary>
        [Description("enables Drag&Drop of files on the control ")]
        public Boolean DropFiles
        {
            get
            {
                // Checked before the native read, as in every getter here.
                VerifyDllInitialized();
                return GetDropFiles();
            }
            set
            {
                // Forwards the flag without a check.
                SetDropFiles(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeDropFiles()
        {
            // Never serialized by the designer, whatever the current value.
            return false;
        }

        /// <summary>
        /// Routes to GetImageList and SetImageList; the property itself keeps no copy.
        /// </summary>
        [Description("Assign your Imagelist here ")]
        public IXNEBEXImageList ImageList
        {
            get
            {
                // Each read goes back to GetImageList.
                VerifyDllInitialized();
                return GetImageList();
            }
            set
            {
                // The list object is passed as is to SetImageList.
                SetImageList(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeImageList()
        {
            // Designer code never assigns this property.
            return false;
        }

        /// <summary>
        /// Reads and writes go through GetLogFile and SetLogFile.
        /// </summary>
        [Description("Optionally you can assign a logfile to output error messages ")]
        public string LogFile
        {
            get
            {
                // Checked before the native read.
                VerifyDllInitialized();
                return GetLogFile();
            }
            set
            {
                // The string is forwarded unchanged, including null or empty values.
                SetLogFile(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeLogFile()
        {
            // The log file path is never written by the designer.
            return false;
        }
        /// <summary>
        /// Routes to GetMaxRAMSize and SetMaxRAMSize.
        /// </summary>
        [Description("Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  ")]
        public int MaxRAMSize
        {
            get
            {
                VerifyDllInitialized();
                return GetMaxRAMSize();
            }
            // No range check here; negative values reach SetMaxRAMSize as given.
            set
            {
                // The int goes to SetMaxRAMSize as passed.
                SetMaxRAMSize(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMaxRAMSize()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Routes to GetMaxVideoRAMSize and SetMaxVideoRAMSize; its Description matches that of
        /// MaxRAMSize.
        /// </summary>
        [Description("Limits the maximum memory to usage.  A value of 0 means no limit. Size is specified in MB. This property is a hint for  ")]
        public int MaxVideoRAMSize
        {
            get
            {
                VerifyDllInitialized();
                return GetMaxVideoRAMSize();
            }
            set
            {
                // Forwarded as passed, with no check on the value.
                SetMaxVideoRAMSize(value);
            }
        }
        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMaxVideoRAMSize()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Routes to GetModuleInstance and SetModuleInstance.
        /// </summary>
        [Description("Modul instance handle ")]
        public IntPtr ModuleInstance
        {
            get
            {
                VerifyDllInitialized();
                return GetModuleInstance();
            }
            set
            {
                // The handle is forwarded unchanged.
                SetModuleInstance(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeModuleInstance()
        {
            // A handle value is never written into designer code.
            return false;
        }
        /// <summary>
        /// Routes to GetIXNEBEXControlsFactory and SetIXNEBEXControlsFactory; the property has the
        /// same name as its type.
        /// </summary>
        [Description("assign the IXNEBEXControlsFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXControlsFactory IXNEBEXControlsFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXControlsFactory();
            }
            set
            {
                // Forwards the factory to SetIXNEBEXControlsFactory.
                SetIXNEBEXControlsFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXControlsFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Named IXNEBEXEnabled so it does not hide Control.Enabled; the two are independent.
        /// </summary>
        [Description("Enables or disables the control The property was renamed to IXNEBEXEnable to prevent conflicts with existing Enable properties ")]
        public Boolean IXNEBEXEnabled
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXEnabled();
            }
            set
            {
                // Forwards value to SetIXNEBEXEnabled.
                SetIXNEBEXEnabled(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXEnabled()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Routes to GetIXNEBEXEncoderFactory and SetIXNEBEXEncoderFactory.
        /// </summary>
        [Description("assign the IXNEBEXEncoderFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXEncoderFactory IXNEBEXEncoderFactory
        {
            get
            {
                VerifyDllInitialized();
                // Checked before the native read.
                return GetIXNEBEXEncoderFactory();
            }
            set
            {
                // Forwards the factory as passed.
                SetIXNEBEXEncoderFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXEncoderFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXGeoImageFactory and SetIXNEBEXGeoImageFactory.
        /// </summary>
        [Description("assign the IXNEBEXGeoImageFactory here. Just required for loading a project. ")]
        public IXNEBEXGeoImageFactory IXNEBEXGeoImageFactory
        {
            get
            {
                VerifyDllInitialized();
                // Reading this property resolves the getter export on first use through the lazy
                // binding.
                return GetIXNEBEXGeoImageFactory();
            }
            set
            {
                // Writing it resolves the setter export on first use.
                SetIXNEBEXGeoImageFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXGeoImageFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXGeoVectorFactory and SetIXNEBEXGeoVectorFactory.
        /// </summary>
        [Description("assign the IXNEBEXGeoVectorFactory here. Just required for loading a project. ")]
        public IXNEBEXGeoVectorFactory IXNEBEXGeoVectorFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXGeoVectorFactory();
            }
            set
            {
                // Forwarded to the setter, which converts it with TOITHBGeoVectorFactorySp.
                SetIXNEBEXGeoVectorFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXGeoVectorFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXImageFactory and SetIXNEBEXImageFactory.
        /// </summary>
        [Description("assign the IXNEBEXImageFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXImageFactory IXNEBEXImageFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXImageFactory();
            }
            set
            {
                // Converted with TOITHBImageFactorySp inside the setter.
                SetIXNEBEXImageFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXImageFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXImageStandardFactory and SetIXNEBEXImageStandardFactory.
        /// </summary>
        [Description("assign the IXNEBEXImageStandardFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXImageStandardFactory IXNEBEXImageStandardFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXImageStandardFactory();
            }
            set
            {
                // Forwarded to the setter.
                SetIXNEBEXImageStandardFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXImageStandardFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Named IXNEBEXParent so it does not hide Control.Parent; it carries a window handle, not
        /// a Control.
        /// </summary>
        [Description("Set the parent for the control The property was renamed to IXNEBEXParent to prevent conflicts with existing Parent properties ")]
               public IntPtr IXNEBEXParent
        {
            get
            {
                VerifyDllInitialized();
                // Returns the handle from GetIXNEBEXParent with no wrapping.
                return GetIXNEBEXParent();
            }
            set
            {
                // Forwards the raw handle.
                SetIXNEBEXParent(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXParent()
        {
            // A window handle is never written into designer code.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXPosition and SetIXNEBEXPosition; separate from Control.Location and
        /// Control.Size.
        /// </summary>
        [Description("Returns or sets the position of the control The property was renamed to IXNEBEXPosition to prevent conflicts with existing Position properties ")]
        public IXNEBEXRect IXNEBEXPosition
        {
            get
            {
                VerifyDllInitialized();
                // Each read builds a new IXNEBEXRect from the native rectangle.
                return GetIXNEBEXPosition();
            }
            set
            {
                // The value is converted with IXNEBEXRectToCRect inside the setter.
                SetIXNEBEXPosition(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXPosition()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXUtilsFactory and SetIXNEBEXUtilsFactory.
        /// </summary>
        [Description("assign the IXNEBEXUtilsFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXUtilsFactory IXNEBEXUtilsFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXUtilsFactory();
            }
            set
            {
                // Forwarded to the setter.
                SetIXNEBEXUtilsFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXUtilsFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXVectorFactory and SetIXNEBEXVectorFactory.
        /// </summary>
        [Description("assign the IXNEBEXVectorFactory here. This object will not function correctly without the factory. ")]
        public IXNEBEXVectorFactory IXNEBEXVectorFactory
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXVectorFactory();
            }
            set
            {
                // Forwarded to the setter.
                SetIXNEBEXVectorFactory(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXVectorFactory()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Named IXNEBEXVisible so it does not hide Control.Visible; it drives the native
        /// visibility flag only.
        /// </summary>
        [Description("Shows or hides the control The property was renamed to IXNEBEXVisible to prevent conflicts with existing Visible properties ")]
                               public Boolean IXNEBEXVisible
        {
            get
            {
                VerifyDllInitialized();
                // Returns the BOOL from GetIXNEBEXVisible as a managed bool.
                return GetIXNEBEXVisible();
            }
            set
            {
                // Forwarded to SetIXNEBEXVisible, which marshals it as a 4-byte BOOL.
                SetIXNEBEXVisible(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXVisible()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetIXNEBEXWebRequest and SetIXNEBEXWebRequest.
        /// </summary>
        [Description("returns or sets the webrequest object When using operations that download a file from a webserver you have to assign this object before. Currently this is necessary in case of loading a IXNEBEXViewProject")]
        public IXNEBEXWebRequest IXNEBEXWebRequest
        {
            get
            {
                VerifyDllInitialized();
                return GetIXNEBEXWebRequest();
            }
            set
            {
                // Forwarded to the setter, which converts it with TOITHBWebRequestSp.
                SetIXNEBEXWebRequest(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeIXNEBEXWebRequest()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Wraps GetWorldUnitsPerPixel and SetWorldUnitsPerPixel. Using the arithmetic in the
        /// Description, a 1000-unit-wide world at a value of 2 would span 500 pixels.
        /// </summary>
        [Description("this is our base unit that defines how to interpret a world unit. If the world has a size of 1000x1000 meters and you set WorldUnitsPerPixel to 1 the output requires 1000x1000 pixels at its original s")]
        public double WorldUnitsPerPixel
        {
            get
            {
                VerifyDllInitialized();
                // Each read returns the double that GetWorldUnitsPerPixel gets from the native
                // view.
                return GetWorldUnitsPerPixel();
            }
            set
            {
                // Forwarded without a range check.
                SetWorldUnitsPerPixel(value);
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeWorldUnitsPerPixel()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only: there is no setter, so the animation object can only be obtained, not
        /// replaced.
        /// </summary>
        [Description("IXNEBEXView animation support ")]
        public IXNEBEXViewAnimation Animation
        {
            get
            {
                // Each read calls GetAnimation again; the property keeps no copy.
                VerifyDllInitialized();
                return GetAnimation();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeAnimation()
        {
            // Not persisted by the designer; a read-only property would not be assigned in
            // designer code anyway.
            return false;
        }
        /// <summary>
        /// Read-only access to the view's conversion object through GetCnv.
        /// </summary>
        [Description("conversion functions ")]
        public IXNEBEXViewCnv Cnv
        {
            get
            {
                VerifyDllInitialized();
                return GetCnv();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeCnv()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetCollision.
        /// </summary>
        [Description("IXNEBEXView collision detection support ")]
        public IXNEBEXViewCollision Collision
        {
            get
            {
                VerifyDllInitialized();
                return GetCollision();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeCollision()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetCommands.
        /// </summary>
        [Description("Returns the commands object ")]
        public IXNEBEXViewCommands Commands
        {
            get
            {
                VerifyDllInitialized();
                return GetCommands();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeCommands()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetDirectXSettings.
        /// </summary>
        [Description("DirectX settings ")]
        public IXNEBEXViewDirectXSettings DirectXSettings
        {
            get
            {
                VerifyDllInitialized();
                return GetDirectXSettings();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeDirectXSettings()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetDynamicDrawing.
        /// </summary>
        [Description("Dynamic drawing uses multiple CPU cores to create a smoother GUI experience ")]
        public IXNEBEXViewDynamicDrawing DynamicDrawing
        {
            get
            {
                VerifyDllInitialized();
                return GetDynamicDrawing();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeDynamicDrawing()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetHighlighted.
        /// </summary>
        [Description("Returns the highlighted objects ")]
        public IXNEBEXViewHighlighted Highlighted
        {
            get
            {
                VerifyDllInitialized();
                return GetHighlighted();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeHighlighted()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetHighlightedLayer.
        /// </summary>
        [Description("returns the layer object that contains all highlighted geometry objects ")]
        public IXNEBEXLayer HighlightedLayer
        {
            get
            {
                VerifyDllInitialized();
                return GetHighlightedLayer();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeHighlightedLayer()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only; returns the native view's handle through GetHWnd, which is separate from
        /// Control.Handle.
        /// </summary>
        [Description("returns the window handle of the control ")]
        public IntPtr HWnd
        {
            get
            {
                VerifyDllInitialized();
                // Checked before the native read, so reading this property also runs
                // VerifyDllInitialized.
                return GetHWnd();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeHWnd()
        {
            // A handle is never written into designer code.
            return false;
        }
        /// <summary>
        /// Read-only access through GetInterfaceITHBObject; the name is used as it stands.
        /// </summary>
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
            get
            {
                VerifyDllInitialized();
                return GetInterfaceITHBObject();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeInterfaceITHBObject()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetLayerListBox.
        /// </summary>
        [Description("LayerListBox ")]
        public IXNEBEXViewLayerListBox LayerListBox
        {
            get
            {
                VerifyDllInitialized();
                return GetLayerListBox();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeLayerListBox()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetLayers.
        /// </summary>
        [Description("Returns the layers ")]
        public IXNEBEXViewLayers Layers
        {
            get
            {
                VerifyDllInitialized();
                return GetLayers();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeLayers()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetMagnificationWindow.
        /// </summary>
        [Description("Manages the MagnificationWindow ")]
        public IXNEBEXMagnificationWindow MagnificationWindow
        {
            get
            {
                VerifyDllInitialized();
                return GetMagnificationWindow();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMagnificationWindow()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetMainPanel.
        /// </summary>
        [Description("returns the main IXNEBEXView Panel  ")]
        public IXNEBEXPanel MainPanel
        {
            get
            {
                VerifyDllInitialized();
                return GetMainPanel();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMainPanel()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only; each read calls GetMousePos, so the value reflects the moment of the call
        /// rather than a stored position.
        /// </summary>
        [Description("returns the current mouse position in screen coordinates ")]
        public IXNEBEXPoint MousePos
        {
            get
            {
                VerifyDllInitialized();
                return GetMousePos();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMousePos()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only, through GetMousePosImageSpace; it returns the same IXNEBEXPoint type as
        /// MousePos.
        /// </summary>
        [Description("returns the current mouse position in screen coordinates limited to the image space ")]
        public IXNEBEXPoint MousePosImageSpace
        {
            get
            {
                VerifyDllInitialized();
                return GetMousePosImageSpace();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMousePosImageSpace()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only, through GetMousePosImageSpaceWorld; it returns the IXNEBEXPointd type used by
        /// the world-coordinate properties.
        /// </summary>
        [Description("returns the current mouse position in world coordinates limited to the image space ")]
        public IXNEBEXPointd MousePosImageSpaceWorld
        {
            get
            {
                VerifyDllInitialized();
                return GetMousePosImageSpaceWorld();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMousePosImageSpaceWorld()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only, through GetMousePosWorld.
        /// </summary>
        [Description("returns the current mouse position in world coordinates ")]
        public IXNEBEXPointd MousePosWorld
        {
            get
            {
                VerifyDllInitialized();
                return GetMousePosWorld();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeMousePosWorld()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetOptions.
        /// </summary>
        [Description("Returns the options object ")]
        public IXNEBEXViewOptions Options
        {
            get
            {
                VerifyDllInitialized();
                return GetOptions();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializeOptions()
        {
            // Not persisted by the designer.
            return false;
        }
        /// <summary>
        /// Read-only access through GetPageNavigation.
        /// </summary>
        [Description("PageNavigation ")]
        public IXNEBEXViewPageNavigation PageNavigation
        {
            get
            {
                VerifyDllInitialized();
                // Checked before the native read, like every getter in this file.
                return GetPageNavigation();
            }
        }

        /// <summary>
        /// everything is nice when using the designer. To be able to serialize a default value we need this method
        /// </summary>
        /// 

        public bool ShouldSerializePageNavigation()
        {
            // Not persisted by the designer, so no property in this file is written into
            // designer-generated code.
            return false;
        }

        #endregion

    }
}

/*
 * Wraps a native view-edit object from a separately loaded library and exposes its count, flags,
 * style, interface accessors and geometry-adding operations to managed code. The static
 * constructor loads the library once and accepts it only with a fixed file-version prefix. It then
 * resolves the create, free and error entry points and stores any failure as text for the instance
 * constructors to rethrow. Each Get, Set and Add method resolves its entry point on first call. It
 * then passes the cached function pointer and the instance's native object to one exported
 * dispatcher and routes the status through SC. The properties are thin layers over those methods:
 * getters first check that the library loaded, setters do not.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
namespace IXNEBEX
{
    /// <summary>
    /// Holds one native object pointer per instance; the static fields are shared by all instances
    /// and are filled by the static constructor or lazily by each method.
    /// </summary>
    public class IXNEBEXViewEdit : System.IDisposable
    {
        private static string strDll_TVIEWEDIT_;
        /// <summary>
        /// 0 means not loaded; FreeStaticResources resets it to 0 after freeing.
        /// </summary>
        private static int hmod_;
        /// <summary>
        /// True only after loading, the version check and the four core lookups all succeed; the
        /// property getters test it through VerifyDllInitialized.
        /// </summary>
        private static bool bIsDllInitialized_;
        private static int fpCreateCTHBViewEdit;
        private static int fpFreeCTHBViewEdit;
        private static int fpGetError;
        private static int fpSetError;
        private static int fpAddIXNEBEXViewEditEvents;
        private static int fpRemoveIXNEBEXViewEditEvents;
        /// <summary>
        /// Resolved on the first call to the matching method; 0 means not yet looked up.
        /// </summary>
        private static int fpGetCount;
        private static int fpSetDrawingContentChanged;
        private static int fpGetDrawingContentChanged;
        private static int fpSetEnabled;
        private static int fpGetEnabled;
        private static int fpGetInterfaceITHBLayer;
        private static int fpGetInterfaceITHBObject;
        private static int fpSetStyle;
        private static int fpGetStyle;
        private static int fpAddEditGeometry;
        private static int fpAddListOfEditGeometry;
        private static int fpRedrawAndNotify;

        /// <summary>
        /// Every import targets the same exported dispatcher. The first argument is the function
        /// pointer from GetProc, and the rest is the argument list marshalled for that function.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern System.IntPtr CreateCTHBViewEdit(int fp);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern Int32 FreeCTHBViewEdit(int fp, System.IntPtr obj);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        public static extern Int32 GetError(int fp, System.IntPtr obj, byte[] lpszError);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetCount(int fp, System.IntPtr obj, out System.Int32 pRetVal);

        /// <summary>
        /// newVal uses default P/Invoke bool marshalling, which passes a 4-byte value.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 SetDrawingContentChanged(int fp, System.IntPtr obj, bool newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetDrawingContentChanged(int fp, System.IntPtr obj, out bool pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 SetEnabled(int fp, System.IntPtr obj, bool newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetEnabled(int fp, System.IntPtr obj, out bool pRetVal);

        /// <summary>
        /// pRetVal receives a raw interface pointer, which GetInterfaceITHBLayer hands to
        /// CTHBCSUtils.TOITHBLayer.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetInterfaceITHBLayer(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetInterfaceITHBObject(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        /// <summary>
        /// newVal is a raw pointer produced from the managed style by
        /// CTHBCSUtils.TOITHBGeometryStyleSp.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 SetStyle(int fp, System.IntPtr obj, System.IntPtr newVal);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 GetStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);

        /// <summary>
        /// geom and spgl are raw pointers produced by CTHBCSUtils conversion helpers in
        /// AddEditGeometry and AddListOfEditGeometry.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 AddEditGeometry(int fp, System.IntPtr obj, System.IntPtr geom);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 AddListOfEditGeometry(int fp, System.IntPtr obj, System.IntPtr spgl);

        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
        private static extern Int32 RedrawAndNotify(int fp, System.IntPtr obj);

        /// <summary>
        /// Empty unless the static constructor caught an exception; when set, both instance
        /// constructors rethrow its text as a plain Exception.
        /// </summary>
        static string staticerror = "";
        /// <summary>
        /// Throws a plain Exception when the library did not load. Each property getter calls it
        /// before its native call, while setters go straight to the Set methods.
        /// </summary>
        private static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
            {
                throw new System.Exception("Dll not successfully loaded!");
            }
        }

        /// <summary>
        /// Native object owned by this wrapper; it is IntPtr.Zero after Dispose.
        /// </summary>
        IntPtr obj = IntPtr.Zero;

        private static bool IsDllInitialized { get { return (bIsDllInitialized_); } }
        private bool IsObjectCreated { get { return (obj != IntPtr.Zero); } }
        /// <summary>
        /// GetError depends on this so that it does not pass a freed or missing object to native
        /// code.
        /// </summary>
        private bool IsStatusOk { get { return (IsDllInitialized && IsObjectCreated); } }

        /// <summary>
        /// Always false, so the event add and remove entry points are never looked up.
        /// </summary>
        private static bool HasEvents { get { return false; } }
        /// <summary>
        /// Resets every static field, then loads and checks the library inside a try. Any failure
        /// is kept as text in staticerror instead of escaping the type initializer, and
        /// bIsDllInitialized_ stays false.
        /// </summary>
        static IXNEBEXViewEdit()
        {
            strDll_TVIEWEDIT_ = "TVieAP50.dll";
            hmod_ = 0;
            bIsDllInitialized_ = false;
            fpCreateCTHBViewEdit = 0;
            fpFreeCTHBViewEdit = 0;
            fpGetError = 0;
            fpSetError = 0;
            fpAddIXNEBEXViewEditEvents = 0;
            fpRemoveIXNEBEXViewEditEvents = 0;
            fpGetCount = 0;
            fpSetDrawingContentChanged = 0;
            fpGetDrawingContentChanged = 0;
            fpSetEnabled = 0;
            fpGetEnabled = 0;
            fpGetInterfaceITHBLayer = 0;
            fpGetInterfaceITHBObject = 0;
            fpSetStyle = 0;
            fpGetStyle = 0;
            fpAddEditGeometry = 0;
            fpAddListOfEditGeometry = 0;
            fpRedrawAndNotify = 0;

            try
            {
                // A handle of 0 is treated as the library not being found.
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWEDIT_);
                if (hmod_ == 0)
                {
                    throw new IXNEBEXViewEditException("Dll '" + strDll_TVIEWEDIT_ + "' not found!");
                }

                string fn = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string verstr = "5.0.3.";
                FileVersionInfo fv = FileVersionInfo.GetVersionInfo(fn);
                if (fv == null)
                {
                    throw new System.Exception("Can't retrieve fileversion of dll '" + fn + "'!");
                }
                if (fv.FileVersion.StartsWith(verstr) == false)
                {
                    throw new System.Exception("Require version '" + verstr + "' of dll '" + fn + "'!");
                }

                // The create, free and error lookups happen now, so a missing one makes the whole
                // type unusable; the remaining entry points are left until first use.
                fpCreateCTHBViewEdit = GetProc("TVIEWEDIT_CreateCTHBViewEdit");
                fpFreeCTHBViewEdit = GetProc("TVIEWEDIT_FreeCTHBViewEdit");
                fpGetError = GetProc("TVIEWEDIT_GetError");
                fpSetError = GetProc("TVIEWEDIT_SetError");
                if (HasEvents)
                {
                    fpAddIXNEBEXViewEditEvents = GetProc("TVIEWEDIT_AddIXNEBEXViewEditEvents");
                    fpRemoveIXNEBEXViewEditEvents = GetProc("TVIEWEDIT_RemoveIXNEBEXViewEditEvents");
                }

                bIsDllInitialized_ = true;
            }
            catch (System.Exception e)
            {
                staticerror = e.Message;
            }
        }

        /// <summary>
        /// Returns a nonzero function pointer or throws IXNEBEXViewEditException naming the entry
        /// point and the last Win32 error. The lazy lookups in the methods below therefore throw
        /// from here on their first call if the export is absent.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0)
            {
                throw new IXNEBEXViewEditException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWEDIT_ +
                 "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
            }
            return fp;
        }
        /// <summary>
        /// Frees the module once; later calls see hmod_ equal to 0 and do nothing.
        /// </summary>
        public static void FreeStaticResources()
        {
            if (hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }
        /// <summary>
        /// Throws the stored load error if there is one, then asks the library for a new native
        /// object.
        /// </summary>
        public IXNEBEXViewEdit()
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            obj = CreateCTHBViewEdit(fpCreateCTHBViewEdit);
            InitInt();
        }

        /// <summary>
        /// Adopts an existing native pointer; Dispose frees it through the same free entry point as
        /// a created one.
        /// </summary>
        public IXNEBEXViewEdit(IntPtr obj)
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            this.obj = obj;
            InitInt();
        }

        private void InitInt()
        {
        }

        /// <summary>
        /// Zeroing obj after freeing makes a second Dispose a no-op.
        /// </summary>
        public void Dispose()
        {
            if (obj != IntPtr.Zero)
            {
                FreeCTHBViewEdit(fpFreeCTHBViewEdit, obj);
                obj = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Status check for every native method, and 0 returns normally. A negative HRESULT such as
        /// 0x80004005 is thrown by Marshal.ThrowExceptionForHR. A positive nonzero value such as 1
        /// passes that call without a throw and is then raised as IXNEBEXViewEditException carrying
        /// GetError's text.
        /// </summary>
        public void SC(Int32 hr)
        {
            if (hr != 0)
            {
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXViewEditException(GetError());
            }
        }

        /// <summary>
        /// Decodes a 1024-byte buffer filled by the native error function, using Encoding.Default.
        /// After Dispose, or if loading failed, it returns a fixed message without calling native
        /// code.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] lpszError = new byte[1024];
                GetError(fpGetError, obj, lpszError);
                string retError = Encoding.Default.GetString(lpszError);
                return retError;
            }
            return ("Error occured after disposing!");
        }

        /// <summary>
        /// Exposes the raw pointer while this wrapper still owns it; Dispose frees it all the same.
        /// </summary>
        public IntPtr GetPtr() { return obj; }
        [Description("returns the full qualified assembly name")]
        public string AssemblyVersion
        {
            get
            {
                // Reports the managed assembly's full name, not the native library's file version.
                return (this.GetType().Assembly.FullName);
            }
        }
        /// <summary>
        /// For example, if the native call writes 3 into dispReturn and returns 0, SC passes and 3
        /// is returned; any nonzero status throws before dispReturn is used.
        /// </summary>
        public System.Int32 GetCount()
        {
            if (fpGetCount == 0)
            {
                fpGetCount = GetProc("TVIEWEDIT_GetCount");
            }
            System.Int32 dispReturn;
            SC(GetCount(fpGetCount, obj, out dispReturn));
            return dispReturn;
        }
        /// <summary>
        /// The value is passed straight through, and only the native status is checked.
        /// </summary>
        public void SetDrawingContentChanged(bool newVal)
        {
            if (fpSetDrawingContentChanged == 0)
            {
                fpSetDrawingContentChanged = GetProc("TVIEWEDIT_SetDrawingContentChanged");
            }
            SC(SetDrawingContentChanged(fpSetDrawingContentChanged, obj, newVal));
        }
        /// <summary>
        /// dispReturn is read only after SC confirms a zero status.
        /// </summary>
        public bool GetDrawingContentChanged()
        {
            if (fpGetDrawingContentChanged == 0)
            {
                fpGetDrawingContentChanged = GetProc("TVIEWEDIT_GetDrawingContentChanged");
            }
            bool dispReturn;
            SC(GetDrawingContentChanged(fpGetDrawingContentChanged, obj, out dispReturn));
            return dispReturn;
        }
        /// <summary>
        /// Same lazy lookup and status check as the other Set methods.
        /// </summary>
        public void SetEnabled(bool newVal)
        {
            if (fpSetEnabled == 0)
            {
                fpSetEnabled = GetProc("TVIEWEDIT_SetEnabled");
            }
            SC(SetEnabled(fpSetEnabled, obj, newVal));
        }
        public bool GetEnabled()
        {
            if (fpGetEnabled == 0)
            {
                fpGetEnabled = GetProc("TVIEWEDIT_GetEnabled");
            }
            bool dispReturn;
            SC(GetEnabled(fpGetEnabled, obj, out dispReturn));
            return dispReturn;
        }
        /// <summary>
        /// The raw pointer written by the native call is wrapped by CTHBCSUtils.TOITHBLayer only
        /// after SC confirms success.
        /// </summary>
        public IXNEBEXLayer GetInterfaceITHBLayer()
        {
            if (fpGetInterfaceITHBLayer == 0)
            {
                fpGetInterfaceITHBLayer = GetProc("TVIEWEDIT_GetInterfaceITHBLayer");
            }
            System.IntPtr dispReturn;
            SC(GetInterfaceITHBLayer(fpGetInterfaceITHBLayer, obj, out dispReturn));
            IXNEBEXLayer ipRet = CTHBCSUtils.TOITHBLayer(dispReturn);
            return ipRet;
        }
        /// <summary>
        /// Same pattern as GetInterfaceITHBLayer, with CTHBCSUtils.TOITHBObject doing the wrapping.
        /// </summary>
        public IXNEBEXObject GetInterfaceITHBObject()
        {
            if (fpGetInterfaceITHBObject == 0)
            {
                fpGetInterfaceITHBObject = GetProc("TVIEWEDIT_GetInterfaceITHBObject");
            }
            System.IntPtr dispReturn;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out dispReturn));
            IXNEBEXObject ipRet = CTHBCSUtils.TOITHBObject(dispReturn);
            return ipRet;
        }
        /// <summary>
        /// The managed style is converted to a raw pointer by CTHBCSUtils.TOITHBGeometryStyleSp
        /// before the call, and SC raises any nonzero status.
        /// </summary>
        public void SetStyle(IXNEBEXGeometryStyle newVal)
        {
            if (fpSetStyle == 0)
            {
                fpSetStyle = GetProc("TVIEWEDIT_SetStyle");
            }
            SC(SetStyle(fpSetStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
        }
        /// <summary>
        /// Reads the current style as a raw pointer and wraps it with
        /// CTHBCSUtils.TOITHBGeometryStyle.
        /// </summary>
        public IXNEBEXGeometryStyle GetStyle()
        {
            if (fpGetStyle == 0)
            {
                fpGetStyle = GetProc("TVIEWEDIT_GetStyle");
            }
            System.IntPtr dispReturn;
            SC(GetStyle(fpGetStyle, obj, out dispReturn));
            IXNEBEXGeometryStyle ipRet = CTHBCSUtils.TOITHBGeometryStyle(dispReturn);
            return ipRet;
        }
        /// <summary>
        /// The getter checks that the library loaded before calling GetDrawingContentChanged; the
        /// setter skips that check and relies on SetDrawingContentChanged and SC.
        /// </summary>
        [Description("When the selection changes we need a redraw and therefore set this flag ")]
        public bool DrawingContentChanged
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetDrawingContentChanged());
            }
            set
            {
                this.SetDrawingContentChanged(value);
            }
        }
        /// <summary>
        /// Same split as DrawingContentChanged, with a guarded getter and an unguarded setter.
        /// </summary>
        [Description("returns or sets if highlighting is enabled ")]
        public bool Enabled
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetEnabled());
            }
            set
            {
                this.SetEnabled(value);
            }
        }
        /// <summary>
        /// Each get goes to native code and converts the result again; this class does no caching.
        /// </summary>
        [Description("Style for edit objects ")]
        public IXNEBEXGeometryStyle Style
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetStyle());
            }
            set
            {
                this.SetStyle(value);
            }
        }
        /// <summary>
        /// Read-only; each read makes a fresh native call, and nothing is cached here.
        /// </summary>
        [Description("Returns the number of geometry objects stored in this layer ")]
        public System.Int32 Count
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetCount());
            }
        }
        /// <summary>
        /// Read-only accessor for another interface of the same native object, fetched through a
        /// native call on each access.
        /// </summary>
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXLayer InterfaceITHBLayer
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetInterfaceITHBLayer());
            }
        }
        /// <summary>
        /// Same as InterfaceITHBLayer, returning the object interface through
        /// GetInterfaceITHBObject.
        /// </summary>
        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject
        {
            get
            {
                VerifyDllInitialized();
                return (this.GetInterfaceITHBObject());
            }
        }
        /// <summary>
        /// Converts the managed geometry with CTHBCSUtils.TOITHBGeometrySp and hands the pointer to
        /// the native object; the entry point is looked up on first use.
        /// </summary>
        public void AddEditGeometry(IXNEBEXGeometry geom)
        {
            if (fpAddEditGeometry == 0)
            {
                fpAddEditGeometry = GetProc("TVIEWEDIT_AddEditGeometry");
            }
            SC(AddEditGeometry(fpAddEditGeometry, obj, CTHBCSUtils.TOITHBGeometrySp(geom)));

        }
        /// <summary>
        /// Converts the managed list with CTHBCSUtils.TOITHBGeometryListSp and passes it in one
        /// native call rather than one call per geometry.
        /// </summary>
        public void AddListOfEditGeometry(IXNEBEXGeometryList spgl)
        {
            if (fpAddListOfEditGeometry == 0)
            {
                fpAddListOfEditGeometry = GetProc("TVIEWEDIT_AddListOfEditGeometry");
            }
            SC(AddListOfEditGeometry(fpAddListOfEditGeometry, obj, CTHBCSUtils.TOITHBGeometryListSp(spgl)));

        }
        /// <summary>
        /// Takes no arguments besides the object; SC raises a nonzero status, so a normal return
        /// means the native call reported 0.
        /// </summary>
        public void RedrawAndNotify()
        {
            if (fpRedrawAndNotify == 0)
            {
                fpRedrawAndNotify = GetProc("TVIEWEDIT_RedrawAndNotify");
            }
            SC(RedrawAndNotify(fpRedrawAndNotify, obj));

        }
    }
}

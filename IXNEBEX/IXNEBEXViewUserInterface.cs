/*
 * Wraps one native view user-interface object, held as a raw pointer, in a managed class whose
 * methods forward to functions exported by a separately loaded DLL. The static constructor loads
 * that DLL, checks its file version and resolves the create, free and error entry points once.
 * Every other entry point is looked up by name on its first use and cached in a static field
 * shared by all instances. Each call goes through one generic invoke export, with the cached
 * address as its first argument, and SC turns any non-zero status into an exception. The native
 * object is released only by Dispose.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IXNEBEX
{
    /// <summary>
    /// Owns the native object in obj from construction until Dispose. The class defines no
    /// finalizer, so an instance dropped without Dispose never frees its native object.
    /// </summary>
    public class IXNEBEXViewUserInterface : IDisposable
    {
        /// <summary>
        /// File name handed to LoadLibrary and quoted in the not-found messages of the static
        /// constructor and GetProc.
        /// </summary>
        private static String strDll_TVIEWUSER_ = "TVieAP50.dll";

        /// <summary>
        /// Module handle returned by LoadLibrary, stored as int. 0 means the DLL was never loaded
        /// or FreeStaticResources has already released it.
        /// </summary>
        private static int hmod_ = 0;
        /// <summary>
        /// Set to true only as the last step of the static constructor, so it stays false whenever
        /// any load, version or lookup step threw.
        /// </summary>
        private static bool bIsDllInitialized_ = false;

        /// <summary>
        /// Cached entry-point addresses, 0 until resolved. The create, free, GetError and SetError
        /// addresses are filled by the static constructor. The others, except the two event fields,
        /// are filled lazily by the wrapper method that uses them. Being static, they are shared by
        /// every instance.
        /// </summary>
        private static int fpCreateCTHBViewUserInterface = 0;
        private static int fpFreeCTHBViewUserInterface = 0;
        private static int fpGetError = 0;
        private static int fpSetError = 0;
        /// <summary>
        /// Resolved only when HasEvents is true, which it never is, so these two fields always stay
        /// 0.
        /// </summary>
        private static int fpAddIXNEBEXViewUserInterfaceEvents = 0;
        private static int fpRemoveIXNEBEXViewUserInterfaceEvents = 0;
        private static int fpSetDirty = 0;
        private static int fpSetEnabled = 0;
        private static int fpGetEnabled = 0;
        private static int fpGetILIDsForGeometryType = 0;
        private static int fpSetOverlapImage = 0;
        private static int fpGetOverlapImage = 0;
        private static int fpSetPageNavigation = 0;
        private static int fpGetPageNavigation = 0;
        private static int fpSetPosition = 0;
        private static int fpGetPosition = 0;
        private static int fpSetPreviewScrollButton = 0;
        private static int fpGetPreviewScrollButton = 0;
        private static int fpSetProgressBar = 0;
        private static int fpGetProgressBar = 0;
        private static int fpGetProgressBarControl = 0;
        private static int fpSetScrollBars = 0;
        private static int fpGetScrollBars = 0;
        private static int fpGetSkinImageList = 0;
        private static int fpSetSkinImageList = 0;
        private static int fpSetSkinImageListDx = 0;
        private static int fpGetSkinImageListDx = 0;
        private static int fpAddButton = 0;
        private static int fpAddCustomButton = 0;
        private static int fpAddSeparator = 0;
        private static int fpClear = 0;
        private static int fpProcessAction = 0;
        private static int fpRecreate = 0;
        private static int fpRecreateIfRequired = 0;

        /// <summary>
        /// Every native declaration in this class binds to the same TDllAP10 export,
        /// TDLLUTILS_InvokeFunc, and passes the resolved address of the real function as its first
        /// argument. The declarations differ only in the parameters that follow, so the marshaller
        /// builds the argument list each target function expects. The int they return is the status
        /// code that SC checks.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern System.IntPtr CreateCTHBViewUserInterface(int fp);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int FreeCTHBViewUserInterface(int fp, System.IntPtr obj);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetDirty(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetEnabled(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetEnabled(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetILIDsForGeometryType(int fp, System.IntPtr obj, ixnebexGeometryType gt, ref int nILIDPic, ref int nILIDPicOver, ref int nILIDPicPressed);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetOverlapImage(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetOverlapImage(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetPageNavigation(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetPageNavigation(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetPosition(int fp, System.IntPtr obj, ixnebexControlAlign newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetPosition(int fp, System.IntPtr obj, out ixnebexControlAlign pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetPreviewScrollButton(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetPreviewScrollButton(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetProgressBar(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetProgressBar(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetProgressBarControl(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetScrollBars(int fp, System.IntPtr obj, bool newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetScrollBars(int fp, System.IntPtr obj, out bool pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetSkinImageList(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetSkinImageList(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SetSkinImageListDx(int fp, System.IntPtr obj, System.IntPtr newVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int GetSkinImageListDx(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int AddButton(int fp, System.IntPtr obj, ixnebexViewButton but, ixnebexControlAlign ca);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int AddCustomButton(int fp, System.IntPtr obj, int nActionId, System.IntPtr spPic, System.IntPtr spPicOver, System.IntPtr spPicPressed, System.IntPtr spPicDisabled, ixnebexControlAlign ca, string strToolTip);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int AddSeparator(int fp, System.IntPtr obj, ixnebexControlAlign ca);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int Clear(int fp, System.IntPtr obj);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int ProcessAction(int fp, System.IntPtr obj, int nActionId);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int Recreate(int fp, System.IntPtr obj);
        [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int RecreateIfRequired(int fp, System.IntPtr obj);

        /// <summary>
        /// Called by property getters before they forward. It checks only the DLL flag, not whether
        /// obj is still set, and throws a plain Exception.
        /// </summary>
        static void VerifyDllInitialized()
        {
            if (!IsDllInitialized)
                throw new System.Exception("Dll not successfully loaded!");
        }

        static bool IsDllInitialized
        {
            get
            {
                return bIsDllInitialized_;
            }
        }

        /// <summary>
        /// False after Dispose, or when the IntPtr constructor was given IntPtr.Zero.
        /// </summary>
        bool IsObjectCreated
        {
            get
            {
                return this.obj != System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Guards GetError, so the native error text is never requested through a null object
        /// pointer.
        /// </summary>
        bool IsStatusOk
        {
            get
            {
                return IsDllInitialized && IsObjectCreated;
            }
        }

        /// <summary>
        /// A constant false, so the static constructor skips the event lookups.
        /// </summary>
        static bool HasEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Message of the exception caught in the static constructor. While it is non-empty, both
        /// instance constructors throw it again as a plain Exception.
        /// </summary>
        static string staticerror = "";

        /// <summary>
        /// Runs once before the type is first used. The order matters: GetModuleFileName and
        /// GetProc both need the module handle, and the flag is set only after every step has
        /// succeeded. Failures are caught here and stored in staticerror rather than escaping as a
        /// TypeInitializationException on every later use of the type.
        /// </summary>
        static IXNEBEXViewUserInterface()
        {
            try
            {
                // A 0 handle means the DLL could not be loaded. The exception thrown here is
                // caught below like any other failure, and its message becomes staticerror.
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWUSER_);
                if (hmod_ == 0)
                    throw new IXNEBEXViewUserInterfaceException("Dll '" + strDll_TVIEWUSER_ + "' not found!");

                // The path of the module that was actually loaded is used, so the version check
                // applies to the file the loader found.
                String strPath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
                String strVerCheck = "5.0.3.";
                System.Diagnostics.FileVersionInfo fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(strPath);
                if (fv == null)
                    throw new System.Exception("Can't retrieve fileversion of dll '" + strPath + "'!");
                // This is only a prefix match: any file version that begins with strVerCheck
                // passes, whatever follows it.
                if (!fv.FileVersion.StartsWith(strVerCheck))
                    throw new System.Exception("Require version '" + strVerCheck + "' of dll '" + strPath + "'!");

                // These four are resolved eagerly. A missing one makes GetProc throw, which leaves
                // bIsDllInitialized_ false.
                IXNEBEXViewUserInterface.fpCreateCTHBViewUserInterface = GetProc("TVIEWUSER_CreateCTHBViewUserInterface");
                IXNEBEXViewUserInterface.fpFreeCTHBViewUserInterface = GetProc("TVIEWUSER_FreeCTHBViewUserInterface");
                IXNEBEXViewUserInterface.fpGetError = GetProc("TVIEWUSER_GetError");
                IXNEBEXViewUserInterface.fpSetError = GetProc("TVIEWUSER_SetError");
                if (IXNEBEXViewUserInterface.HasEvents)
                {
                    IXNEBEXViewUserInterface.fpAddIXNEBEXViewUserInterfaceEvents = GetProc("TVIEWUSER_AddIXNEBEXViewUserInterfaceEvents");
                    IXNEBEXViewUserInterface.fpRemoveIXNEBEXViewUserInterfaceEvents = GetProc("TVIEWUSER_RemoveIXNEBEXViewUserInterfaceEvents");
                }
                bIsDllInitialized_ = true;
            }
            catch (System.Exception ex)
            {
                // hmod_ keeps any handle already loaded before the failure, so FreeStaticResources
                // can still release it.
                staticerror = ex.Message;
            }
        }

        /// <summary>
        /// Looks up one export in the loaded module. A 0 address throws, naming the entry point and
        /// appending Marshal.GetLastWin32Error. A lazily resolved export that is absent therefore
        /// fails at its first call, not at load time. Because its field is still 0, the lookup is
        /// tried again on the next call.
        /// </summary>
        static int GetProc(String entrypoint)
        {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if (fp == 0)
                throw new IXNEBEXViewUserInterfaceException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWUSER_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
            return fp;
        }

        /// <summary>
        /// Releases the module handle and resets it to 0, so a second call does nothing. Only hmod_
        /// is cleared: the cached entry points, bIsDllInitialized_ and staticerror keep their
        /// values.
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
        /// Native object pointer. IntPtr.Zero means there is none, either because it was never set
        /// or because Dispose has freed it.
        /// </summary>
        System.IntPtr obj = System.IntPtr.Zero;

    #region Constructors
        /// <summary>
        /// Rethrows the stored load error before touching native code. Otherwise it asks the DLL
        /// for a new object through the create entry point and keeps the returned pointer in obj.
        /// </summary>
        public IXNEBEXViewUserInterface()
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            this.obj = CreateCTHBViewUserInterface(fpCreateCTHBViewUserInterface);
            InitInt();
        }

        /// <summary>
        /// Wraps an existing native pointer instead of creating one. Dispose frees whatever pointer
        /// is passed here, so this instance takes ownership of it, and a pointer should back only
        /// one instance that gets disposed.
        /// </summary>
        public IXNEBEXViewUserInterface(System.IntPtr obj)
        {
            if (staticerror != "")
                throw new System.Exception(staticerror);
            this.obj = obj;
            InitInt();
        }

        /// <summary>
        /// Empty; both constructors call it once obj is set.
        /// </summary>
        void InitInt()
        {
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Frees the native object and zeros obj. A repeated Dispose is then a no-op, and GetError
        /// returns its fixed message instead of calling native code.
        /// </summary>
        public void Dispose()
        {
            if (obj != System.IntPtr.Zero)
            {
                FreeCTHBViewUserInterface(fpFreeCTHBViewUserInterface, obj);
                obj = System.IntPtr.Zero;
            }
        }

        #endregion

        /// <summary>
        /// Checks a status code returned by a native call, and a status of 0 passes. For a negative
        /// value, which is an HRESULT failure, Marshal.ThrowExceptionForHR throws an exception
        /// mapped from that code, so the next line is never reached. A positive non-zero value, for
        /// example 1, is not a failure to ThrowExceptionForHR, so it returns normally. The method
        /// then throws IXNEBEXViewUserInterfaceException carrying the object's native error text.
        /// </summary>
        public void SC(int hr)
        {
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
                throw new IXNEBEXViewUserInterfaceException(GetError());
            }
        }

        /// <summary>
        /// Has the native object fill a fixed 1024-byte buffer, then decodes all 1024 bytes with
        /// Encoding.Default. Zero bytes after the message therefore appear as '\0' characters in
        /// the returned string. When the DLL is not loaded or obj is zero, it returns a fixed
        /// message without calling native code.
        /// </summary>
        public string GetError()
        {
            if (IsStatusOk)
            {
                byte[] temp = new byte[1024];
                GetError(fpGetError, obj, temp);
                string strTemp = System.Text.Encoding.Default.GetString(temp);
                return strTemp;
            }
            else
                return "Error occured after disposing!";
        }

        /// <summary>
        /// Returns the raw native pointer without transferring ownership. The pointer becomes
        /// invalid once this instance is disposed.
        /// </summary>
        public System.IntPtr GetPtr()
        {
            return this.obj;
        }

        /// <summary>
        /// Reports the full name of the managed wrapper assembly, not the version of the native
        /// DLL.
        /// </summary>
        [System.ComponentModel.Description("returns the full qualified assembly name")]
        public String AssemblyVersion
        {
            get
            {
                return this.GetType().Assembly.FullName;
            }
        }

        /// <summary>
        /// Every wrapper method below follows this pattern. It resolves its export on first use and
        /// caches it in the static field, calls through the invoke export with obj and the
        /// arguments, and hands the returned status to SC.
        /// </summary>
        public void SetDirty(
            bool newVal
                )
        {
            if (fpSetDirty == 0)
            {
                fpSetDirty = GetProc("TVIEWUSER_SetDirty");
            }
            SC(SetDirty(fpSetDirty,
               obj,
               newVal
               ));
        }

        public void SetEnabled(
            bool newVal
                )
        {
            if (fpSetEnabled == 0)
            {
                fpSetEnabled = GetProc("TVIEWUSER_SetEnabled");
            }
            SC(SetEnabled(fpSetEnabled,
               obj,
               newVal
               ));
        }

        /// <summary>
        /// Getter pattern: the native function writes the value through an out parameter. If SC
        /// throws, that value is never returned.
        /// </summary>
        public bool GetEnabled()
        {
            if (fpGetEnabled == 0)
            {
                fpGetEnabled = GetProc("TVIEWUSER_GetEnabled");
            }
            bool pRetVal;
            SC(
               GetEnabled(fpGetEnabled,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        /// <summary>
        /// The three ints are passed by reference in both directions. The native function receives
        /// the caller's current values, and the caller sees whatever it writes back.
        /// </summary>
        public void GetILIDsForGeometryType(
            ixnebexGeometryType gt,
            ref int nILIDPic,
            ref int nILIDPicOver,
            ref int nILIDPicPressed
                )
        {
            if (fpGetILIDsForGeometryType == 0)
            {
                fpGetILIDsForGeometryType = GetProc("TVIEWUSER_GetILIDsForGeometryType");
            }
            SC(
               GetILIDsForGeometryType(fpGetILIDsForGeometryType,
               obj,
               gt,
               ref nILIDPic,
               ref nILIDPicOver,
               ref nILIDPicPressed
               ));
        }

        public void SetOverlapImage(
            bool newVal
                )
        {
            if (fpSetOverlapImage == 0)
            {
                fpSetOverlapImage = GetProc("TVIEWUSER_SetOverlapImage");
            }
            SC(SetOverlapImage(fpSetOverlapImage,
               obj,
               newVal
               ));
        }

        public bool GetOverlapImage()
        {
            if (fpGetOverlapImage == 0)
            {
                fpGetOverlapImage = GetProc("TVIEWUSER_GetOverlapImage");
            }
            bool pRetVal;
            SC(
               GetOverlapImage(fpGetOverlapImage,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        public void SetPageNavigation(
            bool newVal
                )
        {
            if (fpSetPageNavigation == 0)
            {
                fpSetPageNavigation = GetProc("TVIEWUSER_SetPageNavigation");
            }
            SC(SetPageNavigation(fpSetPageNavigation,
               obj,
               newVal
               ));
        }

        public bool GetPageNavigation()
        {
            if (fpGetPageNavigation == 0)
            {
                fpGetPageNavigation = GetProc("TVIEWUSER_GetPageNavigation");
            }
            bool pRetVal;
            SC(
               GetPageNavigation(fpGetPageNavigation,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        public void SetPosition(
            ixnebexControlAlign newVal
                )
        {
            if (fpSetPosition == 0)
            {
                fpSetPosition = GetProc("TVIEWUSER_SetPosition");
            }
            SC(SetPosition(fpSetPosition,
               obj,
               newVal
               ));
        }

        public ixnebexControlAlign GetPosition()
        {
            if (fpGetPosition == 0)
            {
                fpGetPosition = GetProc("TVIEWUSER_GetPosition");
            }
            ixnebexControlAlign pRetVal;
            SC(
               GetPosition(fpGetPosition,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        public void SetPreviewScrollButton(
            bool newVal
                )
        {
            if (fpSetPreviewScrollButton == 0)
            {
                fpSetPreviewScrollButton = GetProc("TVIEWUSER_SetPreviewScrollButton");
            }
            SC(SetPreviewScrollButton(fpSetPreviewScrollButton,
               obj,
               newVal
               ));
        }

        public bool GetPreviewScrollButton()
        {
            if (fpGetPreviewScrollButton == 0)
            {
                fpGetPreviewScrollButton = GetProc("TVIEWUSER_GetPreviewScrollButton");
            }
            bool pRetVal;
            SC(
               GetPreviewScrollButton(fpGetPreviewScrollButton,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        public void SetProgressBar(
            bool newVal
                )
        {
            if (fpSetProgressBar == 0)
            {
                fpSetProgressBar = GetProc("TVIEWUSER_SetProgressBar");
            }
            SC(SetProgressBar(fpSetProgressBar,
               obj,
               newVal
               ));
        }

        public bool GetProgressBar()
        {
            if (fpGetProgressBar == 0)
            {
                fpGetProgressBar = GetProc("TVIEWUSER_GetProgressBar");
            }
            bool pRetVal;
            SC(
               GetProgressBar(fpGetProgressBar,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        /// <summary>
        /// The native call yields a pointer, which CTHBCSUtils.TOITHBProgressBar turns into the
        /// returned IXNEBEXProgressBar.
        /// </summary>
        public IXNEBEXProgressBar GetProgressBarControl()
        {
            if (fpGetProgressBarControl == 0)
            {
                fpGetProgressBarControl = GetProc("TVIEWUSER_GetProgressBarControl");
            }
            System.IntPtr pRetVal;
            SC(
               GetProgressBarControl(fpGetProgressBarControl,
               obj,
               out pRetVal
               ));
            return CTHBCSUtils.TOITHBProgressBar(pRetVal);
        }

        public void SetScrollBars(
            bool newVal
                )
        {
            if (fpSetScrollBars == 0)
            {
                fpSetScrollBars = GetProc("TVIEWUSER_SetScrollBars");
            }
            SC(SetScrollBars(fpSetScrollBars,
               obj,
               newVal
               ));
        }

        public bool GetScrollBars()
        {
            if (fpGetScrollBars == 0)
            {
                fpGetScrollBars = GetProc("TVIEWUSER_GetScrollBars");
            }
            bool pRetVal;
            SC(
               GetScrollBars(fpGetScrollBars,
               obj,
               out pRetVal
               ));
            return pRetVal;
        }

        /// <summary>
        /// Uses the same pointer-to-wrapper step as GetProgressBarControl, but with the image-list
        /// converter.
        /// </summary>
        public IXNEBEXImageList GetSkinImageList()
        {
            if (fpGetSkinImageList == 0)
            {
                fpGetSkinImageList = GetProc("TVIEWUSER_GetSkinImageList");
            }
            System.IntPtr pRetVal;
            SC(
               GetSkinImageList(fpGetSkinImageList,
               obj,
               out pRetVal
               ));
            return CTHBCSUtils.TOITHBImageList(pRetVal);
        }

        /// <summary>
        /// The managed image list is converted to a pointer by CTHBCSUtils before the call.
        /// SetSkinImageListDx below does the same with its own converter and export.
        /// </summary>
        public void SetSkinImageList(
            IXNEBEXImageList newVal
                )
        {
            if (fpSetSkinImageList == 0)
            {
                fpSetSkinImageList = GetProc("TVIEWUSER_SetSkinImageList");
            }
            SC(SetSkinImageList(fpSetSkinImageList,
                obj,
                CTHBCSUtils.TOITHBImageListSp(newVal)
                ));
        }

        public void SetSkinImageListDx(
            IXNEBEXImageListDX newVal
                )
        {
            if (fpSetSkinImageListDx == 0)
            {
                fpSetSkinImageListDx = GetProc("TVIEWUSER_SetSkinImageListDx");
            }
            SC(SetSkinImageListDx(fpSetSkinImageListDx,
                obj,
                CTHBCSUtils.TOITHBImageListDXSp(newVal)
                ));
        }

        public IXNEBEXImageListDX GetSkinImageListDx()
        {
            if (fpGetSkinImageListDx == 0)
            {
                fpGetSkinImageListDx = GetProc("TVIEWUSER_GetSkinImageListDx");
            }
            System.IntPtr pRetVal;
            SC(
               GetSkinImageListDx(fpGetSkinImageListDx,
               obj,
               out pRetVal
               ));
            return CTHBCSUtils.TOITHBImageListDX(pRetVal);
        }

        /// <summary>
        /// Property pattern used by every property below. The getter first checks the DLL flag
        /// through VerifyDllInitialized and then calls the Get method. The setter calls the Set
        /// method directly. Both paths end in SC, so a non-zero native status throws either way.
        /// </summary>
        [System.ComponentModel.Description("returns or sets if the user interface is enabled ")]
        public bool Enabled
        {
            get
            {
                VerifyDllInitialized();
                return this.GetEnabled();
            }
            set
            {
                this.SetEnabled(value);
            }
        }
        [System.ComponentModel.Description("returns or sets if the userinterface can overlap the image ")]
        public bool OverlapImage
        {
            get
            {
                VerifyDllInitialized();
                return this.GetOverlapImage();
            }
            set
            {
                this.SetOverlapImage(value);
            }
        }
        [System.ComponentModel.Description("returns or sets if page navigation buttons are visible ")]
        public bool PageNavigation
        {
            get
            {
                VerifyDllInitialized();
                return this.GetPageNavigation();
            }
            set
            {
                this.SetPageNavigation(value);
            }
        }
        [System.ComponentModel.Description("returns or sets the position of the buttons ")]
        public ixnebexControlAlign Position
        {
            get
            {
                VerifyDllInitialized();
                return this.GetPosition();
            }
            set
            {
                this.SetPosition(value);
            }
        }
        /// <summary>
        /// Forwards to the preview-scroll-button functions, not to SetScrollBars or GetScrollBars,
        /// even though its description text matches the ScrollBars property.
        /// </summary>
        [System.ComponentModel.Description("returns or sets if scrollbars are visible ")]
        public bool PreviewScrollButton
        {
            get
            {
                VerifyDllInitialized();
                return this.GetPreviewScrollButton();
            }
            set
            {
                this.SetPreviewScrollButton(value);
            }
        }
        [System.ComponentModel.Description("returns or sets if the progressbar is visible ")]
        public bool ProgressBar
        {
            get
            {
                VerifyDllInitialized();
                return this.GetProgressBar();
            }
            set
            {
                this.SetProgressBar(value);
            }
        }
        [System.ComponentModel.Description("returns or sets if scrollbars are visible ")]
        public bool ScrollBars
        {
            get
            {
                VerifyDllInitialized();
                return this.GetScrollBars();
            }
            set
            {
                this.SetScrollBars(value);
            }
        }
        [System.ComponentModel.Description("if you assign a skin imagelist the contained  pictures will be used to draw the user interface ")]
        public IXNEBEXImageList SkinImageList
        {
            get
            {
                VerifyDllInitialized();
                return this.GetSkinImageList();
            }
            set
            {
                this.SetSkinImageList(value);
            }
        }
        [System.ComponentModel.Description("{partOf:GetSkinImageListDx} ")]
        public IXNEBEXImageListDX SkinImageListDx
        {
            get
            {
                VerifyDllInitialized();
                return this.GetSkinImageListDx();
            }
            set
            {
                this.SetSkinImageListDx(value);
            }
        }
        /// <summary>
        /// Read-only, since there is no Set method for the progress-bar control.
        /// </summary>
        [System.ComponentModel.Description("returns the progressbar control ")]
        public IXNEBEXProgressBar ProgressBarControl
        {
            get
            {
                VerifyDllInitialized();
                return this.GetProgressBarControl();
            }
        }
        /// <summary>
        /// Write-only, since there is no GetDirty: the value can be set but not read back.
        /// </summary>
        public bool Dirty
        {
            set
            {
                this.SetDirty(
                   value
                ); 
            }
        }

        /// <summary>
        /// Appends a predefined button at the given alignment. Both enum values are passed to
        /// native code unchanged.
        /// </summary>
        public void AddButton(
            ixnebexViewButton but,
            ixnebexControlAlign ca
                )
        {
            if (fpAddButton == 0)
            {
                fpAddButton = GetProc("TVIEWUSER_AddButton");
            }
            SC(AddButton(fpAddButton,
               obj,
               but,
               ca
               ));
        }

        /// <summary>
        /// Each of the four images is converted to a pointer by CTHBCSUtils before the call, and
        /// nActionId is passed unchanged. The tooltip is a string parameter on a DllImport that
        /// sets no CharSet, so it is marshalled as an ANSI string.
        /// </summary>
        public void AddCustomButton(
            int nActionId,
            IXNEBEXImageStandard spPic,
            IXNEBEXImageStandard spPicOver,
            IXNEBEXImageStandard spPicPressed,
            IXNEBEXImageStandard spPicDisabled,
            ixnebexControlAlign ca,
            String strToolTip
                )
        {
            if (fpAddCustomButton == 0)
            {
                fpAddCustomButton = GetProc("TVIEWUSER_AddCustomButton");
            }
            SC(AddCustomButton(fpAddCustomButton,
               obj,
               nActionId,
               CTHBCSUtils.TOITHBImageStandardSp(spPic),
               CTHBCSUtils.TOITHBImageStandardSp(spPicOver),
               CTHBCSUtils.TOITHBImageStandardSp(spPicPressed),
               CTHBCSUtils.TOITHBImageStandardSp(spPicDisabled),
               ca,
               strToolTip
               ));
        }

        /// <summary>
        /// Adds a separator at the given alignment; no other argument is passed.
        /// </summary>
        public void AddSeparator(
            ixnebexControlAlign ca
                )
        {
            if (fpAddSeparator == 0)
            {
                fpAddSeparator = GetProc("TVIEWUSER_AddSeparator");
            }
            SC(AddSeparator(fpAddSeparator,
               obj,
               ca
               ));
        }

        /// <summary>
        /// Passes only obj, with no further arguments.
        /// </summary>
        public void Clear()
        {
            if (fpClear == 0)
            {
                fpClear = GetProc("TVIEWUSER_Clear");
            }
            SC(Clear(fpClear,
               obj
               ));
        }

        /// <summary>
        /// Forwards nActionId unchanged. It has the same int type that AddCustomButton accepts as
        /// its action id.
        /// </summary>
        public void ProcessAction(
            int nActionId
                )
        {
            if (fpProcessAction == 0)
            {
                fpProcessAction = GetProc("TVIEWUSER_ProcessAction");
            }
            SC(ProcessAction(fpProcessAction,
               obj,
               nActionId
               ));
        }

        /// <summary>
        /// Recreate and RecreateIfRequired both pass only obj. Any difference between them lies in
        /// the native functions they resolve.
        /// </summary>
        public void Recreate()
        {
            if (fpRecreate == 0)
            {
                fpRecreate = GetProc("TVIEWUSER_Recreate");
            }
            SC(Recreate(fpRecreate,
               obj
               ));
        }

        public void RecreateIfRequired()
        {
            if (fpRecreateIfRequired == 0)
            {
                fpRecreateIfRequired = GetProc("TVIEWUSER_RecreateIfRequired");
            }
            SC(RecreateIfRequired(fpRecreateIfRequired,
               obj
               ));
        }
    }
}

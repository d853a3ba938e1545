/*
 * Wraps one native batch-data object from an unmanaged library behind managed methods and
 * properties. A static constructor loads the library once, checks its file version and resolves
 * the create, free and error functions. If any of that fails, the message is kept and every
 * constructor rethrows it. The remaining functions are resolved on first use and cached in static
 * fields. Each call passes the resolved address and the object handle through one imported
 * dispatcher, and SC turns a non-zero result into an exception; Dispose frees the native object
 * and zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace IXNEBEX {


    /// <summary>
    /// Holds one native handle in obj; the instance owns it and releases it in Dispose. Function
    /// addresses are static and shared by all instances.
    /// </summary>
    public class IXNEBEXDirectXBatchData : IDisposable {


        #region private static memberfunctions
        //impl

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern IntPtr CreateCTHBDirectXBatchData(int fp);

        /// <summary>
        /// Every import here maps to the same exported dispatcher; the first argument is a function
        /// address resolved by GetProc, so the C# name alone does not select the native function.
        /// </summary>
        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        public static extern int FreeCTHBDirectXBatchData(int fp, IntPtr obj);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
	    public static extern int GetError(int fp, IntPtr obj,byte[] lpszError);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetHasData(int fp, IntPtr obj, out bool pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetRAMSize(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetVideoRAMSize(int fp, IntPtr obj, out int pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetWorldToFloatConversionOffset(int fp, IntPtr obj, IntPtr newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetWorldToFloatConversionOffset(int fp, IntPtr obj, out IntPtr pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int SetZoomFactor(int fp, IntPtr obj, double newVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int GetZoomFactor(int fp, IntPtr obj, out double pRetVal);

        [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
        private static extern int Clear(int fp, IntPtr obj);

        /// <summary>
        /// Used by the property getters so that a failed library load surfaces as an exception
        /// before any native call is made.
        /// </summary>
        private static void VerifyDllInitialized() {
            if (! IsDllInitialized)
                throw new System.Exception("Dll not successfully loaded!");

        }

        private static bool IsDllInitialized {
            get { return bIsDllInitialized_; }
        }
        private bool IsObjectCreated {
            get { return this.obj != IntPtr.Zero; }
        }
        /// <summary>
        /// Needs both a loaded library and a live handle; after Dispose this is false even if
        /// loading succeeded.
        /// </summary>
        private bool IsStatusOk {
            get { return IsDllInitialized && IsObjectCreated; }
        }

        #endregion



        #region events
        //event management
        private static bool HasEvents {
            // Because this returns false, the static constructor never resolves the event
            // functions, and their address fields stay 0.
            get {
                return false;
            }
        }

        #endregion

        #region private static members

        private static string strDll_TVIEWDXBADA_ = "TVieAP50.dll";
        /// <summary>
        /// Module handle from LoadLibrary; 0 means not loaded or already freed.
        /// </summary>
        private static int hmod_ = 0;
        private static bool bIsDllInitialized_ = false;
        
        /// <summary>
        /// Resolved function addresses; 0 marks an address not yet looked up, which the lazy
        /// accessors below test before calling GetProc.
        /// </summary>
        private static int fpCreateCTHBDirectXBatchData = 0;
        private static int fpFreeCTHBDirectXBatchData = 0;
        private static int fpGetError = 0;
        private static int fpSetError = 0;
        private static int fpAddIXNEBEXDirectXBatchDataEvents = 0;
        private static int fpRemoveIXNEBEXDirectXBatchDataEvents = 0;
        private static int fpGetHasData = 0;
        private static int fpGetInterfaceITHBObject = 0;
        private static int fpGetRAMSize = 0;
        private static int fpGetVideoRAMSize = 0;
        private static int fpSetWorldToFloatConversionOffset = 0;
        private static int fpGetWorldToFloatConversionOffset = 0;
        private static int fpSetZoomFactor = 0;
        private static int fpGetZoomFactor = 0;
        private static int fpClear = 0;

        /// <summary>
        /// Empty means the static constructor finished; otherwise it holds the message of the
        /// exception that stopped it.
        /// </summary>
        private static string staticerror = "";

        #endregion

        /// <summary>
        /// Runs once before first use of the type. Exceptions are caught rather than allowed to
        /// escape, which would surface as a TypeInitializationException on every later use; the
        /// message is kept for the constructors instead.
        /// </summary>
        static IXNEBEXDirectXBatchData() {

            try {

                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWDXBADA_);
                if (hmod_ == 0)
                    throw new IXNEBEXDirectXBatchDataException("Dll '" + strDll_TVIEWDXBADA_ + "' not found!");

                string dllname = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string strprefix = "5.0.3.";
                System.Diagnostics.FileVersionInfo verinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(dllname);
                if (verinfo == null)
                    throw new System.Exception("Can't retrieve fileversion of dll '" + dllname + "'!");

                // Only the start of the file version is compared, so any build under the required
                // prefix passes; a different prefix stops initialization before any address is
                // resolved.
                if (!verinfo.FileVersion.StartsWith(strprefix))
                    throw new System.Exception("Require version '" + strprefix + "' of dll '"
                        + dllname + "'!");


                // These four are resolved eagerly, so a missing one fails initialization; every
                // other function is looked up on first use.
                fpCreateCTHBDirectXBatchData = GetProc("TVIEWDXBADA_CreateCTHBDirectXBatchData");
                fpFreeCTHBDirectXBatchData = GetProc("TVIEWDXBADA_FreeCTHBDirectXBatchData");
	            fpGetError = GetProc("TVIEWDXBADA_GetError");
	            fpSetError = GetProc("TVIEWDXBADA_SetError");

                // Skipped while HasEvents is false.
                if (HasEvents) {
                    fpAddIXNEBEXDirectXBatchDataEvents = GetProc("TVIEWDXBADA_AddIXNEBEXDirectXBatchDataEvents");
                    fpRemoveIXNEBEXDirectXBatchDataEvents = GetProc("TVIEWDXBADA_RemoveIXNEBEXDirectXBatchDataEvents");
                }

                // Reached only if every step above succeeded; a throw anywhere leaves this false.
                bIsDllInitialized_ = true;   //success


            } catch(Exception e) {
                 // The handle in hmod_ may already be set if the failure came after LoadLibrary.
                 staticerror = e.Message;
            }
        }

        /// <summary>
        /// Looks up an export in the loaded module; a zero address throws with the Win32 error
        /// code, so callers never cache 0 as a resolved address.
        /// </summary>
        private static int GetProc(string entrypoint) {
            int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);

            if (fp == 0)
                throw new IXNEBEXDirectXBatchDataException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWDXBADA_ + "'! Errornumber: "
                    + Marshal.GetLastWin32Error());

            return fp;
        }

        /// <summary>
        /// Releases the module shared by all instances and marks it unloaded with 0; repeated calls
        /// do nothing.
        /// </summary>
        public static void FreeStaticResources() {
            if (hmod_ != 0) {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
        }

        public IXNEBEXDirectXBatchData() {

            // Rethrows the static constructor's failure so no object is created against a library
            // that did not initialize.
            if (staticerror != "")
                throw new System.Exception(staticerror);


            // The create function was resolved in the static constructor, so no lazy lookup is
            // needed here.
            this.obj = CreateCTHBDirectXBatchData(fpCreateCTHBDirectXBatchData);

            InitInt();
        }

        //for internal use
        public IXNEBEXDirectXBatchData(IntPtr obj) {
            if (staticerror != "")
                throw new System.Exception(staticerror);

            // Wraps an existing native handle without creating one; Dispose will still free it, so
            // ownership of the handle passes to this object.
            this.obj = obj;
            InitInt();
        }

        public void Dispose() {
         
            // Zeroing the handle makes a second Dispose a no-op and makes IsStatusOk false for
            // GetError.
            if (this.obj != IntPtr.Zero) {
                FreeCTHBDirectXBatchData(fpFreeCTHBDirectXBatchData, obj);
                obj = IntPtr.Zero;
            }
        }

        #region public memberfunctions
        /// <summary>
        /// Converts a native result code, and 0 returns normally. For a negative code,
        /// ThrowExceptionForHR throws the matching exception. For a positive code such as 1 it
        /// returns, and execution falls through to an exception carrying the native error text.
        /// </summary>
        public void SC(int hr) {
            if (hr != 0) {
                Marshal.ThrowExceptionForHR(hr);
		        throw new IXNEBEXDirectXBatchDataException(this.GetError());
	        }	

        }
        /// <summary>
        /// Reads the native error text into a fixed buffer of 1024 bytes and decodes it with
        /// Encoding.Default; without a live handle a fixed message is returned instead.
        /// </summary>
        public string GetError() {
            if(IsStatusOk){
                byte[] bytes = new byte[1024];
                GetError(fpGetError, obj, bytes);
                string err = System.Text.Encoding.Default.GetString(bytes);
                return err;
            }
            return "Error occured after disposing!";
        }

        //yes otherwise difficult in .net
        public IntPtr GetPtr() {
            // The raw handle stays valid only until Dispose, which sets it to zero.
            return obj;
        }
        #endregion

        #region events
        private void InitInt() {
        }

        #endregion

        [Description("returns the full qualified assembly name")]
        public string AssemblyVersion {
            get {
                
                return GetType().Assembly.FullName;
            }
        }
        public bool GetHasData() {
            // Lazy lookup: the first call resolves the address and caches it in the static field,
            // and later calls on any instance reuse it. The same pattern recurs in each accessor
            // below.
            if (fpGetHasData == 0)
                fpGetHasData = GetProc("TVIEWDXBADA_GetHasData");

            bool obval;
            SC(GetHasData(fpGetHasData, obj, out obval));
            
            return obval;
        }
        public IXNEBEXObject GetInterfaceITHBObject() {
            if (fpGetInterfaceITHBObject == 0)
                fpGetInterfaceITHBObject = GetProc("TVIEWDXBADA_GetInterfaceITHBObject");

            IntPtr pRetVal;
            SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));
            
            // The returned native pointer is turned into a managed object by
            // CTHBCSUtils.TOITHBObject.
            IXNEBEXObject retVal = CTHBCSUtils.TOITHBObject(pRetVal);
            return retVal;
        }
        public int GetRAMSize() {
            if (fpGetRAMSize == 0)
                fpGetRAMSize = GetProc("TVIEWDXBADA_GetRAMSize");

            int obval;
            SC(GetRAMSize(fpGetRAMSize, obj, out obval));
            
            return obval;
        }
        public int GetVideoRAMSize() {
            if (fpGetVideoRAMSize == 0)
                fpGetVideoRAMSize = GetProc("TVIEWDXBADA_GetVideoRAMSize");

            int obval;
            SC(GetVideoRAMSize(fpGetVideoRAMSize, obj, out obval));
            
            return obval;
        }
        public void SetWorldToFloatConversionOffset(IXNEBEXPointd newVal) {
            if (fpSetWorldToFloatConversionOffset == 0)
                fpSetWorldToFloatConversionOffset = GetProc("TVIEWDXBADA_SetWorldToFloatConversionOffset");

              // The managed point is converted to a native pointer by CTHBCSUtils before the call.
              SC(SetWorldToFloatConversionOffset(fpSetWorldToFloatConversionOffset, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(newVal)));

        }
        public IXNEBEXPointd GetWorldToFloatConversionOffset() {
            if (fpGetWorldToFloatConversionOffset == 0)
                fpGetWorldToFloatConversionOffset = GetProc("TVIEWDXBADA_GetWorldToFloatConversionOffset");

            IntPtr pRetVal;
            SC(GetWorldToFloatConversionOffset(fpGetWorldToFloatConversionOffset, obj, out pRetVal));
            
            // The pointer returned through pRetVal is converted back into a managed IXNEBEXPointd.
            IXNEBEXPointd retVal = CTHBCSUtils.CPointdToIXNEBEXPointd(pRetVal);
            return retVal;
        }
        public void SetZoomFactor(double newVal) {
            if (fpSetZoomFactor == 0)
                fpSetZoomFactor = GetProc("TVIEWDXBADA_SetZoomFactor");

              SC(SetZoomFactor(fpSetZoomFactor, obj, newVal));

        }
        public double GetZoomFactor() {
            if (fpGetZoomFactor == 0)
                fpGetZoomFactor = GetProc("TVIEWDXBADA_GetZoomFactor");

            double obval;
            SC(GetZoomFactor(fpGetZoomFactor, obj, out obval));
            
            return obval;
        }


        #region public properties



        //properties
        [Description("offset of the recorded batchdata ")]
        public IXNEBEXPointd WorldToFloatConversionOffset {
            get {
            // Getters check the library load first; setters go straight to the native call.
            VerifyDllInitialized();
            return GetWorldToFloatConversionOffset();
            }
            set {   SetWorldToFloatConversionOffset(value); }
        }

        [Description("the batchdata was recorded for this zoomfactor ")]
        public double ZoomFactor {
            get {
            VerifyDllInitialized();
            return GetZoomFactor();
            }
            set {   SetZoomFactor(value); }
        }

        [Description("do we have batchdata for drawing ")]
        public bool HasData {
            get {
            VerifyDllInitialized();
            return GetHasData();
            }
        }

        [Description("Interface properties give you access to other implemented interfaces ")]
        public IXNEBEXObject InterfaceITHBObject {
            get {
            VerifyDllInitialized();
            return GetInterfaceITHBObject();
            }
        }

        [Description("allocated size in bytes  ")]
        public int RAMSize {
            get {
            VerifyDllInitialized();
            return GetRAMSize();
            }
        }

        [Description("allocated video RAM size in bytes  ")]
        public int VideoRAMSize {
            get {
            VerifyDllInitialized();
            return GetVideoRAMSize();
            }
        }
        #endregion

        #region public methods impl
        /// <summary>
        /// Follows the same lazy lookup and SC check as the accessors; the result code is the only
        /// output.
        /// </summary>
        public void Clear() {
            if (fpClear == 0)
                fpClear = GetProc("TVIEWDXBADA_Clear");

              SC(Clear(fpClear, obj));
        }


        #endregion

        #region private members

        /// <summary>
        /// Native object handle; zero before creation and after Dispose.
        /// </summary>
        private IntPtr obj = IntPtr.Zero;

        #endregion
    }
}

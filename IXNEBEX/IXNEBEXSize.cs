/*
 * Wraps a native size object from the helper library that holds a width and a height, and reads
 * and writes both through exported functions. Loading, version checking and lookup of the core
 * exports happen once in the static constructor. If that fails, its message is rethrown by the
 * instance constructors. Each instance owns one native handle until Dispose frees it. Accessors
 * resolve their export on first use, cache it in a static field shared by all instances, and route
 * the native result through SC.
 */
namespace IXNEBEX {
   using System;
   using System.Diagnostics;
   using System.ComponentModel;
   using System.Runtime.InteropServices;
   using System.Runtime.InteropServices.ComTypes;

   //ATTENTION
   // If you change something here don't forget to do the SAME in IXNEBEXSize.vb!
   //
   public class IXNEBEXSizeException : Exception {
     /// <summary>
     /// Carries only a message; it is thrown for a missing library or export, and for non-zero
     /// result codes that Marshal.ThrowExceptionForHR does not throw for.
     /// </summary>
     public IXNEBEXSizeException(string description) : base(description) {}
   }
     
   //! CTHBSize
   public class IXNEBEXSize: IDisposable {
     
     #region Dll init
     static string strDll_TUTILSI_ = "TUtiAP50.dll";
     /// <summary>
     /// Module handle used by every GetProc lookup; 0 before loading and after FreeStaticResources.
     /// </summary>
     static int hmod_ = 0;
     /// <summary>
     /// Becomes true only if the whole static constructor completed without an exception.
     /// </summary>
     static bool bIsDllInitialized_ = false;
     
     /// <summary>
     /// Function addresses; 0 means unresolved. The static constructor fills the create, free and
     /// error entries, and each accessor fills its own entry on its first call.
     /// </summary>
     private static int fpCreateCTHBSize = 0;
     private static int fpFreeCTHBSize = 0;
     private static int fpGetError = 0;
     private static int fpSetError = 0;
     private static int fpAddIXNEBEXSizeEvents = 0;
     private static int fpRemoveIXNEBEXSizeEvents = 0;
     private static int fpSetCX = 0;
     private static int fpGetCX = 0;
     private static int fpSetCY = 0;
     private static int fpGetCY = 0;
     private static int fpGetInterfaceITHBObject = 0;
     
     /// <summary>
     /// All imports share one dispatcher export and differ only in their parameters; the leading
     /// argument is the cached function address.
     /// </summary>
     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern IntPtr CreateCTHBSize(Int32 fp);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern Int32 FreeCTHBSize(Int32 fp, IntPtr obj);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern Int32 GetError(Int32 fp, IntPtr obj, byte[] lpszError);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetCX(Int32 fp, IntPtr obj, Int32 newVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetCX(Int32 fp, IntPtr obj, out Int32 pRetVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetCY(Int32 fp, IntPtr obj, Int32 newVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetCY(Int32 fp, IntPtr obj, out Int32 pRetVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetInterfaceITHBObject(Int32 fp, IntPtr obj, out IntPtr pRetVal);

     /// <summary>
     /// Empty when loading succeeded; otherwise it holds the static constructor's error text, which
     /// both instance constructors throw.
     /// </summary>
     private static string staticerror = "";
     /// <summary>
     /// Native handle owned by this wrapper, IntPtr.Zero once disposed.
     /// </summary>
     private IntPtr obj = IntPtr.Zero;
     
     /// <summary>
     /// Called by the CX, CY and InterfaceITHBObject getters before they delegate.
     /// </summary>
     private static void VerifyDllInitialized() {
       if(!IsDllInitialized) {
         throw new Exception("Dll not successfully loaded!");
       }
     }
     
     private static bool IsDllInitialized {
       get { return bIsDllInitialized_; }
     }
     
     private bool IsObjectCreated {
       get { return obj != IntPtr.Zero; }
     }
     
     /// <summary>
     /// Lets GetError avoid the native error call when the handle is zero.
     /// </summary>
     private bool IsStatusOk {
       // Object must be successfully created, before you can call anything.
       get { return IsDllInitialized && IsObjectCreated; }
     }
     
     /// <summary>
     /// Constant false, so the event exports are never resolved.
     /// </summary>
     private static bool HasEvents
     {
       get { return false; }
     }
     
     /// <summary>
     /// Failures inside the try block are recorded in staticerror instead of escaping type
     /// initialization.
     /// </summary>
     static IXNEBEXSize() {
         try {
             hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSI_);
             if(hmod_ == 0) {
               throw new IXNEBEXSizeException("Dll '" + strDll_TUTILSI_ + "' not found!");
             }

             // The version is read from the path of the module actually loaded.
             string strDllpath = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
       
             string strVersion = "5.0.3.";
       
             FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDllpath);
             if(fvi == null) {
               throw new Exception("Can't retrieve fileversion of dll '" + strDllpath + "'!");
             }

             // Only the prefix in strVersion has to match, so any later build number passes.
             if(!fvi.FileVersion.StartsWith(strVersion)) {
               throw new Exception("Require version '" + strVersion + "' of dll '" + strDllpath + "'!");
             }
             
             // A missing export throws here, skipping the rest and leaving bIsDllInitialized_
             // false.
             fpCreateCTHBSize = GetProc("TUTILSI_CreateCTHBSize");
             fpFreeCTHBSize = GetProc("TUTILSI_FreeCTHBSize");
             fpGetError = GetProc("TUTILSI_GetError");
             fpSetError = GetProc("TUTILSI_SetError");
             if(HasEvents) {
               fpAddIXNEBEXSizeEvents = GetProc("TUTILSI_AddIXNEBEXSizeEvents");
               fpRemoveIXNEBEXSizeEvents = GetProc("TUTILSI_RemoveIXNEBEXSizeEvents");
             }
             bIsDllInitialized_ = true;
          
         } catch(Exception e) {
           // we can't define a static constructor and throwing an exeption... 
           // but we still let the world know that an error ocurred during the constructor!
           staticerror = e.Message;
         }
     }
     
     /// <summary>
     /// Looks up an export and throws with the Win32 error code on a zero address, so no caller
     /// caches 0; a failed lazy lookup is retried on the next call.
     /// </summary>
     private static int GetProc(string entrypoint) {
       int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
       if(proc == 0) {
         throw new IXNEBEXSizeException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSI_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
       }
       return proc;
     }
     
     /// <summary>
     /// Frees the module and resets hmod_, so repeated calls are harmless; cached addresses and
     /// bIsDllInitialized_ are left unchanged.
     /// </summary>
     public static void FreeStaticResources() {
       if(hmod_ != 0) {
         // This is not good programming style, but helps to reduce needed ressources if you are using
         // LorraVex in e.g. an Internet Explorer Plugin.
         CTHBCSUtils.FreeLibrary(hmod_);
         hmod_ = 0;
       }
     }

     #endregion
     
     //! CTHBSize
        public IXNEBEXSize() {
          // No instance is built when the static load failed.
          if(staticerror != "") {
              throw new Exception(staticerror);
            }
  
          // The new native object belongs to this instance and is freed by Dispose.
          obj = CreateCTHBSize(fpCreateCTHBSize);
          this.InitInt();
        }
         
        /// <summary>
        /// Wraps a handle created elsewhere; Dispose frees it, so this wrapper takes ownership.
        /// </summary>
        public IXNEBEXSize(IntPtr obj) {
          if(staticerror != "") {
              throw new Exception(staticerror);
            }
  
          this.obj = obj;
          this.InitInt();
        }         

        #region not private
        private void InitInt() {
        }

        //The IDispose interface to be called by the user for deleting this object
        public void Dispose() {
          // free native resources if there are any.
          if ( obj != IntPtr.Zero ) { 
            // After freeing, the handle is zeroed so that Dispose can be called twice and GetError
            // reports the disposed state.
            FreeCTHBSize(fpFreeCTHBSize,obj);
            obj = IntPtr.Zero;
          }
        }
        #endregion

        #region independant construction
        #endregion
        #region internal functions
        /// <summary>
        /// A zero code returns quietly. A failure HRESULT such as E_FAIL makes
        /// Marshal.ThrowExceptionForHR throw; a positive code such as 1 falls through to the size
        /// exception carrying the native error text.
        /// </summary>
        public void SC(Int32 hr) {
          if(hr!=0) {
              Marshal.ThrowExceptionForHR(hr);
              throw new IXNEBEXSizeException(this.GetError());
          }
        }
        /// <summary>
        /// Reads up to 1024 bytes of native error text while the handle is valid; after Dispose it
        /// returns a fixed message instead.
        /// </summary>
        public string GetError() {
           if(IsStatusOk) {
             byte[] error = new byte[1024];
             GetError(fpGetError,obj,error);
             string err = System.Text.Encoding.Default.GetString(error);
             return err;
           } else {
             return "Error occured after disposing!";
           }
        }
        /// <summary>
        /// Raw native handle for code that passes it to other native calls; zero after Dispose.
        /// </summary>
        public IntPtr GetPtr()
        {
          return obj;
        }

        #region IEnumParameter conversion functions
        #endregion
        #endregion
        #region Property List of IXNEBEXSize 
        /// <summary>
        /// Full name of the managed assembly, not the native library version.
        /// </summary>
        [Description("returns the full qualified assembly name")] 
        public string AssemblyVersion{
          get { 
            return this.GetType().Assembly.FullName;
          }
        }
        
         /// <summary>
         /// Resolves TUTILSI_SetCX on the first call, then writes the width and checks the result
         /// with SC.
         /// </summary>
         public void SetCX(Int32 newVal) {
           if(fpSetCX == 0) {
             fpSetCX = GetProc("TUTILSI_SetCX");
           }
           SC(SetCX(fpSetCX,obj,newVal));
           }

         /// <summary>
         /// The getter checks the library state before reading; the setter calls SetCX directly.
         /// </summary>
         [Description("cx width of the size ")] 
         public Int32 CX{
           get { 
             VerifyDllInitialized();
             return this.GetCX();
             }
           set { this.SetCX(value); }
         }
         /// <summary>
         /// The native call writes the width into pRetVal, which is returned only if SC accepted
         /// the result code.
         /// </summary>
         public Int32 GetCX() {
           if(fpGetCX == 0) {
             fpGetCX = GetProc("TUTILSI_GetCX");
           }
           Int32 pRetVal;
           SC(GetCX(fpGetCX,obj,out pRetVal));
           return pRetVal;
         }

         /// <summary>
         /// Mirrors SetCX for the height.
         /// </summary>
         public void SetCY(Int32 newVal) {
           if(fpSetCY == 0) {
             fpSetCY = GetProc("TUTILSI_SetCY");
           }
           SC(SetCY(fpSetCY,obj,newVal));
           }

         [Description("cy height of the size ")] 
         public Int32 CY{
           get { 
             VerifyDllInitialized();
             return this.GetCY();
             }
           set { this.SetCY(value); }
         }
         /// <summary>
         /// Mirrors GetCX; a non-zero result code throws before pRetVal is returned.
         /// </summary>
         public Int32 GetCY() {
           if(fpGetCY == 0) {
             fpGetCY = GetProc("TUTILSI_GetCY");
           }
           Int32 pRetVal;
           SC(GetCY(fpGetCY,obj,out pRetVal));
           return pRetVal;
         }
         
         /// <summary>
         /// Resolves the export lazily and converts the returned interface pointer through
         /// CTHBCSUtils.
         /// </summary>
         public IXNEBEXObject GetInterfaceITHBObject() {
           if(fpGetInterfaceITHBObject == 0) {
             fpGetInterfaceITHBObject = GetProc("TUTILSI_GetInterfaceITHBObject");
           }
           IntPtr pRetVal;
           SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,obj,out pRetVal));
           IXNEBEXObject ITHBObject = CTHBCSUtils.TOITHBObject(pRetVal);
           return ITHBObject;
         }

         /// <summary>
         /// Checks the library state, then delegates to GetInterfaceITHBObject.
         /// </summary>
         [Description("Interface properties give you access to other implemented interfaces ")] 
         public IXNEBEXObject InterfaceITHBObject{
           get { 
             VerifyDllInitialized();
             return this.GetInterfaceITHBObject();}
         }

        #endregion

     } 
}

/*
 * Wraps a native progress-bar object that lives in a dynamically loaded helper library, and
 * forwards each call to it through one shared dispatcher export. The static constructor loads the
 * library once per process, checks its file version and resolves the create, free and error
 * functions. Any failure there is stored as text and rethrown by every instance constructor. Each
 * instance owns one native handle, created or adopted in a constructor and released by Dispose.
 * The other native functions are looked up on first use and cached in static fields, and every
 * native result code passes through SC, which turns non-zero codes into exceptions.
 */
namespace IXNEBEX {
   using System;
   using System.Diagnostics;
   using System.ComponentModel;
   using System.Runtime.InteropServices;
   using System.Runtime.InteropServices.ComTypes;

   //ATTENTION
   // If you change something here don't forget to do the SAME in IXNEBEXProgressBar.vb!
   //
   public class IXNEBEXProgressBarException : Exception {
     /// <summary>
     /// Carries only a message; it is thrown for a missing library or export, and for non-zero
     /// native result codes that Marshal.ThrowExceptionForHR does not throw for.
     /// </summary>
     public IXNEBEXProgressBarException(string description) : base(description) {}
   }
     
   //! CTHBProgressBar
   public class IXNEBEXProgressBar: IDisposable {
     
     #region Dll init
     /// <summary>
     /// File name handed to LoadLibrary; the same name appears in each GetProc error message.
     /// </summary>
     static string strDll_TUTILSPB_ = "TUtiAP50.dll";
     /// <summary>
     /// Module handle from LoadLibrary, 0 until loaded and again after FreeStaticResources; every
     /// GetProc lookup runs against it.
     /// </summary>
     static int hmod_ = 0;
     /// <summary>
     /// Set to true only as the last step of a static constructor run that threw nothing, so a
     /// failed version check or lookup leaves it false.
     /// </summary>
     static bool bIsDllInitialized_ = false;
     
     /// <summary>
     /// Native function addresses, where 0 means not yet resolved. The static constructor fills the
     /// first four; the others are resolved by the method that needs them on its first call and are
     /// then shared by all instances.
     /// </summary>
     private static int fpCreateCTHBProgressBar = 0;
     private static int fpFreeCTHBProgressBar = 0;
     private static int fpGetError = 0;
     private static int fpSetError = 0;
     private static int fpAddIXNEBEXProgressBarEvents = 0;
     private static int fpRemoveIXNEBEXProgressBarEvents = 0;
     private static int fpGetInterfaceITHBControl = 0;
     private static int fpGetInterfaceITHBObject = 0;
     private static int fpSetMax = 0;
     private static int fpSetMin = 0;
     private static int fpSetPicProgress = 0;
     private static int fpGetPicProgress = 0;
     private static int fpSetPosition = 0;
     private static int fpSetProgressColor = 0;
     
     /// <summary>
     /// Every import below binds the same dispatcher export of TDllAP10 and differs only in its
     /// parameter list; the first argument is always a function address obtained from GetProc, and
     /// the remaining arguments follow it.
     /// </summary>
     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern IntPtr CreateCTHBProgressBar(Int32 fp);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern Int32 FreeCTHBProgressBar(Int32 fp, IntPtr obj);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     public static extern Int32 GetError(Int32 fp, IntPtr obj, byte[] lpszError);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetInterfaceITHBControl(Int32 fp, IntPtr obj, out IntPtr pRetVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetInterfaceITHBObject(Int32 fp, IntPtr obj, out IntPtr pRetVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetMax(Int32 fp, IntPtr obj, double dMax);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetMin(Int32 fp, IntPtr obj, double dMin);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetPicProgress(Int32 fp, IntPtr obj, IntPtr spie);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 GetPicProgress(Int32 fp, IntPtr obj, out IntPtr pRetVal);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetPosition(Int32 fp, IntPtr obj, double dPos);

     [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
     private static extern Int32 SetProgressColor(Int32 fp, IntPtr obj, Int32 cr);

     /// <summary>
     /// Message of the exception caught in the static constructor; an empty string means loading
     /// succeeded, and both instance constructors check it before touching the library.
     /// </summary>
     private static string staticerror = "";
     /// <summary>
     /// Native handle owned by this wrapper; IntPtr.Zero before creation and after Dispose.
     /// </summary>
     private IntPtr obj = IntPtr.Zero;
     
     /// <summary>
     /// Used by the property getters; the explicit Set and Get methods do not call it.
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
     /// Lets GetError avoid passing a zero handle to the native error function once the object has
     /// been disposed or was never created.
     /// </summary>
     private bool IsStatusOk {
       // Object must be successfully created, before you can call anything.
       get { return IsDllInitialized && IsObjectCreated; }
     }
     
     /// <summary>
     /// Fixed to false, so the static constructor never looks up the event functions and their
     /// address fields stay 0.
     /// </summary>
     private static bool HasEvents
     {
       get { return false; }
     }
     
     /// <summary>
     /// Every step runs inside one try block whose catch records the message, so a failure surfaces
     /// later from the instance constructors rather than from type initialization.
     /// </summary>
     static IXNEBEXProgressBar() {
         try {
             hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSPB_);
             if(hmod_ == 0) {
               throw new IXNEBEXProgressBarException("Dll '" + strDll_TUTILSPB_ + "' not found!");
             }

             // Reads the path of the module that was actually loaded, so the version check applies
             // to that file.
             string strDllpath = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
       
             // Required prefix of the file version; because StartsWith is used, any trailing build
             // number after the last dot is accepted.
             string strVersion = "5.0.3.";
       
             FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDllpath);
             if(fvi == null) {
               throw new Exception("Can't retrieve fileversion of dll '" + strDllpath + "'!");
             }

             if(!fvi.FileVersion.StartsWith(strVersion)) {
               throw new Exception("Require version '" + strVersion + "' of dll '" + strDllpath + "'!");
             }
             
             // A missing export throws from GetProc and stops the remaining lookups, leaving
             // bIsDllInitialized_ false and the message in staticerror.
             fpCreateCTHBProgressBar = GetProc("TUTILSPB_CreateCTHBProgressBar");
             fpFreeCTHBProgressBar = GetProc("TUTILSPB_FreeCTHBProgressBar");
             fpGetError = GetProc("TUTILSPB_GetError");
             fpSetError = GetProc("TUTILSPB_SetError");
             if(HasEvents) {
               fpAddIXNEBEXProgressBarEvents = GetProc("TUTILSPB_AddIXNEBEXProgressBarEvents");
               fpRemoveIXNEBEXProgressBarEvents = GetProc("TUTILSPB_RemoveIXNEBEXProgressBarEvents");
             }
             bIsDllInitialized_ = true;
          
         } catch(Exception e) {
           // we can't define a static constructor and throwing an exeption... 
           // but we still let the world know that an error ocurred during the constructor!
           staticerror = e.Message;
         }
     }
     
     /// <summary>
     /// Resolves an export of the loaded module. A zero address throws with the Win32 error code,
     /// so callers never cache 0 and the next call tries the lookup again.
     /// </summary>
     private static int GetProc(string entrypoint) {
       int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
       if(proc == 0) {
         throw new IXNEBEXProgressBarException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSPB_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
       }
       return proc;
     }
     
     /// <summary>
     /// Releases the module handle and resets hmod_, so a second call does nothing; the cached
     /// function addresses and bIsDllInitialized_ keep their values.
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
     
     //! CTHBProgressBar
        public IXNEBEXProgressBar() {
          // Rethrows the static constructor's failure, so no instance is created when the library
          // didn't load.
          if(staticerror != "") {
              throw new Exception(staticerror);
            }
  
          // Creates a new native object, which this instance owns and frees in Dispose.
          obj = CreateCTHBProgressBar(fpCreateCTHBProgressBar);
          this.InitInt();
        }
         
        /// <summary>
        /// Adopts an existing native handle without creating one; Dispose still frees it, so
        /// ownership passes to this wrapper.
        /// </summary>
        public IXNEBEXProgressBar(IntPtr obj) {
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
            // Zeroing the handle makes a second Dispose a no-op and makes GetError report the
            // disposed state.
            FreeCTHBProgressBar(fpFreeCTHBProgressBar,obj);
            obj = IntPtr.Zero;
          }
        }
        #endregion

        #region independant construction
        #endregion
        #region internal functions
        /// <summary>
        /// Checks a native result code. Marshal.ThrowExceptionForHR throws only for failure codes:
        /// E_FAIL (0x80004005) becomes a COM exception. A positive non-zero code such as 1 returns
        /// from it, and the next line then throws with the native error text.
        /// </summary>
        public void SC(Int32 hr) {
          if(hr!=0) {
              Marshal.ThrowExceptionForHR(hr);
              throw new IXNEBEXProgressBarException(this.GetError());
          }
        }
        public string GetError() {
           if(IsStatusOk) {
             // Fixed 1024-byte buffer filled by the native side and decoded with Encoding.Default.
             byte[] error = new byte[1024];
             GetError(fpGetError,obj,error);
             string err = System.Text.Encoding.Default.GetString(error);
             return err;
           } else {
             return "Error occured after disposing!";
           }
        }
        /// <summary>
        /// Exposes the raw handle for other code that takes native pointers; it is IntPtr.Zero
        /// after Dispose.
        /// </summary>
        public IntPtr GetPtr()
        {
          return obj;
        }

        #region IEnumParameter conversion functions
        #endregion
        #endregion
        #region Property List of IXNEBEXProgressBar PropertyDoc
        /// <summary>
        /// Reports the managed wrapper's assembly name, not the native library's file version.
        /// </summary>
        [Description("returns the full qualified assembly name")] 
        public string AssemblyVersion{
          get { 
            return this.GetType().Assembly.FullName;
          }
        }
        
         /// <summary>
         /// Resolves the export on the first call, asks the native object for its control interface
         /// pointer, and converts that pointer through CTHBCSUtils.
         /// </summary>
         public IXNEBEXControl GetInterfaceITHBControl() {
           if(fpGetInterfaceITHBControl == 0) {
             fpGetInterfaceITHBControl = GetProc("TUTILSPB_GetInterfaceITHBControl");
           }
           IntPtr pRetVal;
           SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl,obj,out pRetVal));
             IXNEBEXControl ITHBControl = CTHBCSUtils.TOITHBControl(pRetVal);
           return ITHBControl;
         }
         
         public IXNEBEXObject GetInterfaceITHBObject() {
           if(fpGetInterfaceITHBObject == 0) {
             fpGetInterfaceITHBObject = GetProc("TUTILSPB_GetInterfaceITHBObject");
           }
           IntPtr pRetVal;
           SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,obj,out pRetVal));
           IXNEBEXObject ITHBObject = CTHBCSUtils.TOITHBObject(pRetVal);
           return ITHBObject;
         }
         
         /// <summary>
         /// Same pattern as every setter here: lazy lookup, native call, then the result code is
         /// checked by SC.
         /// </summary>
         public void SetMax(double dMax) {
           if(fpSetMax == 0) {
             fpSetMax = GetProc("TUTILSPB_SetMax");
           }
           SC(SetMax(fpSetMax,obj,dMax));
         }
         
         public void SetMin(double dMin) {
           if(fpSetMin == 0) {
             fpSetMin = GetProc("TUTILSPB_SetMin");
           }
           SC(SetMin(fpSetMin,obj,dMin));
         }
         
         /// <summary>
         /// The image wrapper is converted to a native pointer by CTHBCSUtils before the call.
         /// </summary>
         public void SetPicProgress(IXNEBEXImageStandard spie) {
           if(fpSetPicProgress == 0) {
             fpSetPicProgress = GetProc("TUTILSPB_SetPicProgress");
           }
           SC(SetPicProgress(fpSetPicProgress,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
         }

         [Description("optionally you can assign a progress image. Just a certain amount of this image will be drawn.  The current progress position defines how much of the image will be drawn ")] 
         public IXNEBEXImageStandard PicProgress{
           // Checks the loaded state before delegating to GetPicProgress; the setter goes straight
           // to SetPicProgress.
           get { 
             VerifyDllInitialized();
             return this.GetPicProgress();
             }
           set { this.SetPicProgress(value); }
         }
         public IXNEBEXImageStandard GetPicProgress() {
           if(fpGetPicProgress == 0) {
             fpGetPicProgress = GetProc("TUTILSPB_GetPicProgress");
           }
           IntPtr pRetVal;
           SC(GetPicProgress(fpGetPicProgress,obj,out pRetVal));
           IXNEBEXImageStandard ITHBImageStandard = CTHBCSUtils.TOITHBImageStandard(pRetVal);
           return ITHBImageStandard;
         }
         
         public void SetPosition(double dPos) {
           if(fpSetPosition == 0) {
             fpSetPosition = GetProc("TUTILSPB_SetPosition");
           }
           SC(SetPosition(fpSetPosition,obj,dPos));
           }

         /// <summary>
         /// Set-only wrapper around SetMax; this class offers no way to read the value back.
         /// </summary>
         public double Max{
           set { this.SetMax(value); }
         }

         public double Min{
           set { this.SetMin(value); }
         }

         /// <summary>
         /// Set-only wrapper around SetPosition.
         /// </summary>
         public double Position{
           set { this.SetPosition(value); }
         }

         /// <summary>
         /// Checks the loaded state, then delegates to GetInterfaceITHBControl.
         /// </summary>
         [Description("Interface properties give you access to other implemented interfaces ")] 
         public IXNEBEXControl InterfaceITHBControl{
           get { 
             VerifyDllInitialized();
             return this.GetInterfaceITHBControl();}
         }

         [Description("Interface properties give you access to other implemented interfaces ")] 
         public IXNEBEXObject InterfaceITHBObject{
           get { 
             VerifyDllInitialized();
             return this.GetInterfaceITHBObject();}
         }

         /// <summary>
         /// The color value is passed to the native call as an Int32, unchanged.
         /// </summary>
         public void SetProgressColor(Int32 cr) {
           if(fpSetProgressColor == 0) {
             fpSetProgressColor = GetProc("TUTILSPB_SetProgressColor");
           }
           SC(SetProgressColor(fpSetProgressColor,obj,cr));
           }

         /// <summary>
         /// Set-only wrapper around SetProgressColor.
         /// </summary>
         public Int32 ProgressColor{
           set { this.SetProgressColor(value); }
         }
        #endregion

     } 
}

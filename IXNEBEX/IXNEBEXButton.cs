using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;

namespace IXNEBEX
{
    /// <summary>
    /// provides class IXNEBEXButton
    /// </summary>
    public class IXNEBEXButton : IDisposable
    {
      /// <summary>
      /// Native dll holding the button. The static constructor loads it once, and all instances
      /// share it.
      /// </summary>
      private static string strDll_TUTILSBUT_ = @"TUtiAP50.dll";
      private static int hmod_ = 0;
      private static bool bIsDllInitialized_ = false;
      /// <summary>
      /// Procedure addresses; zero means not yet looked up.
      /// </summary>
      private static int fpCreateCTHBButton = 0; //function pointers
      private static int fpFreeCTHBButton = 0; //function pointers
      private static int fpGetError = 0; //function pointers
      private static int fpSetError = 0; //function pointers
      private static int fpAddIXNEBEXButtonEvents = 0;  //function pointers
      private static int fpRemoveIXNEBEXButtonEvents = 0;  //function pointers
      /// <summary>
      /// From here on, addresses are looked up on first use in the matching method, not in the
      /// static constructor.
      /// </summary>
      private static int fpGetInterfaceITHBControl = 0; //function pointers
      private static int fpGetInterfaceITHBObject = 0; //function pointers
      private static int fpGetKeepAspect = 0; //function pointers
      private static int fpSetKeepAspect = 0; //function pointers
      private static int fpSetPicDisabled = 0; //function pointers
      private static int fpGetPicDisabled = 0; //function pointers
      private static int fpSetPicOver = 0; //function pointers
      private static int fpGetPicOver = 0; //function pointers
      private static int fpSetPicPressed = 0; //function pointers
      private static int fpGetPicPressed = 0; //function pointers
      private static int fpSetPicStandard = 0; //function pointers
      private static int fpGetPicStandard = 0; //function pointers
      private static int fpGetPositionPic = 0; //function pointers
      private static int fpSetPositionPic = 0; //function pointers
      private static int fpGetStretchPic = 0; //function pointers
      private static int fpSetStretchPic = 0; //function pointers
      private static int fpSetToggleButton = 0; //function pointers
      private static int fpGetToggleButton = 0; //function pointers
      private static int fpIsPressed = 0; //function pointers
      /// <summary>
      /// Load error message from the static constructor, empty when the load worked. Both
      /// constructors rethrow it.
      /// </summary>
      private static string staticerror = "";
      /// <summary>Creates a new CTHBButton Object</summary>
      /// <param name="fp">Internal use only</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern IntPtr CreateCTHBButton(int fp);


      /// <summary>Internal use only</summary>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern int FreeCTHBButton(int fp, IntPtr obj);


      /// <summary>Returns a pending error</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="lpszError">Error as string</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);


      /// <summary>Get a pointer on the interface ITHBControl</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Internal use only</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetInterfaceITHBControl(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Get a pointer on the interface ITHBObject</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Internal use only</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Returns the property KeepAspect</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">the button keeps its proportion when drawing it</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetKeepAspect(int fp, IntPtr obj, out bool pRetVal);


      /// <summary>Sets the property KeepAspect</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="newVal">the button keeps its proportion when drawing it</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetKeepAspect(int fp, IntPtr obj, bool newVal);


      /// <summary>Assign the disabled state picture for the button face</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="spie">Stores the picture of the disabled state in the button</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetPicDisabled(int fp, IntPtr obj, IntPtr spie);


      /// <summary>Returns the property PicDisabled</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Assign the disabled state picture for the button face</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetPicDisabled(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Assign the mouse over state picture for the button face</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="spie">Stores the picture of the mouse over state in the button</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetPicOver(int fp, IntPtr obj, IntPtr spie);


      /// <summary>Returns the property PicOver</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Assign the mouse over state picture for the button face</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetPicOver(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Assign the pressed state picture for the button face</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="spie">Stores the picture of the pressed state in the button</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetPicPressed(int fp, IntPtr obj, IntPtr spie);


      /// <summary>Returns the property PicPressed</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Assign the pressed state picture for the button face</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetPicPressed(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Assign the default picture for the button face</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="spie">Stores the picture for the button face</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetPicStandard(int fp, IntPtr obj, IntPtr spie);


      /// <summary>Returns the property PicStandard</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Assign the default picture for the button face</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetPicStandard(int fp, IntPtr obj, out IntPtr pRetVal);


      /// <summary>Returns the property PositionPic</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">returns or sets the position of the button picture</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetPositionPic(int fp, IntPtr obj, out ixnebexPosition pRetVal);


      /// <summary>Sets the property PositionPic</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="newVal">returns or sets the position of the button picture</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetPositionPic(int fp, IntPtr obj, ixnebexPosition newVal);


      /// <summary>Returns the property StretchPic</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">returns or sets the stretchmode of the button picture</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetStretchPic(int fp, IntPtr obj, out ixnebexStretch pRetVal);


      /// <summary>Sets the property StretchPic</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="newVal">returns or sets the stretchmode of the button picture</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetStretchPic(int fp, IntPtr obj, ixnebexStretch newVal);


      /// <summary>Sets the property ToggleButton</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="bToggleButton">Is this a toggle button</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int SetToggleButton(int fp, IntPtr obj, bool bToggleButton);


      /// <summary>Returns the property ToggleButton</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Is this a toggle button</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int GetToggleButton(int fp, IntPtr obj, out bool pRetVal);


      /// <summary>Internal use only</summary>
      /// <param name="fp">Internal use only</param>
      /// <param name="obj">Internal use only</param>
      /// <param name="pRetVal">Queries for state of button pressed</param>
      [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
      private static extern int IsPressed(int fp, IntPtr obj, out bool pRetVal);
      /// <summary>Throws an error, if dll is not initialized</summary>
      private static void VerifyDllInitialized()
      {
        // Used by the property getters so a failed load is reported before any native call.
        if (!IsDllInitialized) throw new Exception("Dll not successfully loaded!");//VerifyDllInitialized
      }//VerifyDllInitialized
       //class property
      private static bool IsDllInitialized
      {
        // Stays false if any step of the static constructor failed.
        get { return bIsDllInitialized_; }
      }//IsDllInitialized

       //instance property
      private bool IsObjectCreated
      {
        // Zero before creation and after Dispose.
        get { return obj != IntPtr.Zero; }
      }//IsObjectCreated

       //instance property
      private bool IsStatusOk
      {
        // True only while the dll is loaded and this instance holds a native object.
        get { return IsDllInitialized && IsObjectCreated; }
      }//IsStatusOk

      /// <summary>
      /// Always false, so the event entry points are never looked up and need not exist.
      /// </summary>
      private static bool HasEvents { get { return false; } }

      /// <summary>static constructor calls initialization of static IXNEBEXButton</summary>
      static IXNEBEXButton()
      {
        // Errors are kept in staticerror instead of thrown. An exception escaping a static
        // constructor would make every later use of the type fail with
        // TypeInitializationException.
        try
        {
          hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSBUT_);
          if (hmod_ == 0)
          {
            throw new IXNEBEXButtonException("Dll '" + strDll_TUTILSBUT_ + "' not found!");
          }//if
          // The version is checked on the file of the module actually loaded, found through its
          // handle.
          string dllName = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
          // Only file versions starting with this prefix are accepted; any other version stops
          // initialization.
          string version = "5.0.3.";
          FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(dllName);
          if (fvi == null)
          {
            throw new Exception("Can't retrieve fileversion of dll '" + dllName + "'!");
          }
          if (!fvi.FileVersion.StartsWith(version))
          {
            throw new Exception("Require version '" + version + "' of dll '" + dllName + "'!");
          }
          // These four entry points are needed up front. A missing one leaves the dll marked
          // uninitialized.
          fpCreateCTHBButton = GetProc("TUTILSBUT_CreateCTHBButton");
          fpFreeCTHBButton = GetProc("TUTILSBUT_FreeCTHBButton");
          fpGetError = GetProc("TUTILSBUT_GetError");
          fpSetError = GetProc("TUTILSBUT_SetError");
          if (HasEvents)
          {
            fpAddIXNEBEXButtonEvents = GetProc("TUTILSBUT_AddIXNEBEXButtonEvents");
            fpRemoveIXNEBEXButtonEvents = GetProc("TUTILSBUT_RemoveIXNEBEXButtonEvents");
          }//if
          // Set last, so it is true only when every required entry point was found.
          bIsDllInitialized_ = true;
        }
        catch (Exception ex)
        {
          staticerror = ex.Message;
        }
      }//CTHBButton

      /// <summary>returns a procedure pointer to a given method of the dll</summary>
      /// <param name="entrypoint">name of method to get</param>
      private static int GetProc(string entrypoint)
      {
        // Looks the entry point up in the already loaded module, so hmod_ must be set.
        int iretval = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
        if (iretval == 0)
        {
          throw new IXNEBEXButtonException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSBUT_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
        }
        return iretval;
      }//GetProc

      /// <summary>Frees the static resources of CTHBButton</summary>
      public static void FreeStaticResources()
      {
        // Unloads the module shared by all instances. Call it only after every instance is
        // disposed.
        if (hmod_ != 0)
        {
          CTHBCSUtils.FreeLibrary(hmod_);
          // Reset so a second call does nothing.
          hmod_ = 0;
        }//if
      }//FreeStaticResources

      private System.IntPtr obj = System.IntPtr.Zero;//private field and pointer to obj

      /// <summary>Constructor: Creates a new CTHBButton Object</summary>
      public IXNEBEXButton()
      {
        // A failed dll load surfaces here as an exception with the stored message.
        if (staticerror != "") throw new Exception(staticerror);//constructor
        // Creates a native object owned by this instance and freed by Dispose.
        obj = CreateCTHBButton(fpCreateCTHBButton);
        InitInt();
      }//CTHBButton

      /// <summary>Constructor: Converts an obj to IXNEBEXButton</summary>
      /// <param name="obj">Pointer to native object IXNEBEXButton</param>
      public IXNEBEXButton(System.IntPtr obj)
      {
        if (staticerror != "") throw new Exception(staticerror);//constructor
        // The wrapper takes ownership: Dispose frees the pointer, so it must be handed to only one
        // wrapper.
        this.obj = obj;
        InitInt();
      }//CTHBButton
       //Init-code from container
      private void InitInt()
      {
      }//InitInt

      /// <summary>Releases the pointer to native object CTHBButton</summary>
      public void Dispose()
      {
        if (obj != System.IntPtr.Zero)
        {
          FreeCTHBButton(fpFreeCTHBButton, obj);
          // Cleared so Dispose can be called more than once.
          obj = IntPtr.Zero;
        }//if
      }//Dispose

      /// <summary>Internal use only</summary>
      /// <param name="hr"></param>
      public void SC(int hr)
      {
        if (hr != 0)
        {
          // ThrowExceptionForHR throws only for failure codes (negative values). For a nonzero
          // success code the call returns, and the exception carrying the native error text is
          // thrown instead.
          Marshal.ThrowExceptionForHR(hr);
          throw new IXNEBEXButtonException(GetError());//SC
        }//if
      }//SC

      /// <summary>Returns a pending error</summary>
      /// <returns>returns a pending error</returns>
      public string GetError()
      {
        if (IsStatusOk)//check if error present
        {
          // A fixed 1024-byte buffer that the native side fills with its error text. It is decoded
          // with the system ANSI code page.
          byte[] lpszError = new byte[1024];
          GetError(fpGetError, obj, lpszError);
          string errtext = System.Text.Encoding.Default.GetString(lpszError);
          return errtext;
        } else
        {
          // Also returned when the dll never loaded, not only after Dispose.
          return "Error occured after disposing!";
        }//if
      }//GetError

      /// <summary>Get a pointer on CTHBButton</summary>
      /// <returns>returns a pointer on CTHBButton</returns>
      public System.IntPtr GetPtr()
      {
        // The pointer stays owned by this instance and must not be used after Dispose.
        return obj;
      }//GetPtr
       //version-property
      [Description("returns the full qualified assembly name")]
      public string AssemblyVersion
      {
        get
        {
          // Full name of this managed assembly, not the version of the native dll.
          return this.GetType().Assembly.FullName;
        }//get
      }//AssemblyVersion
       //passthrough
      /// <summary>Returns the property InterfaceITHBControl</summary>
      /// <returns>Interface properties give you access to other implemented interfaces</returns>
      public IXNEBEXControl GetInterfaceITHBControl()
      {
        // Looked up on the first call and cached. A missing entry point throws
        // IXNEBEXButtonException only when the method is first used.
        if (fpGetInterfaceITHBControl == 0) fpGetInterfaceITHBControl = GetProc("TUTILSBUT_GetInterfaceITHBControl");
        IntPtr pRetVal;
        // Any nonzero result goes through SC and ends in an exception.
        SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl, obj, out pRetVal));
        // The raw interface pointer is handed to CTHBCSUtils for wrapping.
        return CTHBCSUtils.TOITHBControl(pRetVal);
      }//InterfaceITHBControl
       //passthrough
      /// <summary>Returns the property InterfaceITHBObject</summary>
      /// <returns>Interface properties give you access to other implemented interfaces</returns>
      public IXNEBEXObject GetInterfaceITHBObject()
      {
        // The cached address is static, so all instances share it after the first lookup.
        if (fpGetInterfaceITHBObject == 0) fpGetInterfaceITHBObject = GetProc("TUTILSBUT_GetInterfaceITHBObject");
        IntPtr pRetVal;
        SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));
        return CTHBCSUtils.TOITHBObject(pRetVal);
      }//InterfaceITHBObject
       //passthrough
      /// <summary>Returns the property KeepAspect</summary>
      /// <returns>the button keeps its proportion when drawing it </returns>
      public bool GetKeepAspect()
      {
        if (fpGetKeepAspect == 0) fpGetKeepAspect = GetProc("TUTILSBUT_GetKeepAspect");
        // bool in these imports is marshalled as a 4-byte Win32 BOOL by default.
        bool v;
        SC(GetKeepAspect(fpGetKeepAspect, obj, out v));
        return v;
      }//KeepAspect
       //passthrough
      /// <summary>Sets the property KeepAspect</summary>
      /// <param name="newVal">the button keeps its proportion when drawing it </param>
      public void SetKeepAspect(bool newVal)
      {
        if (fpSetKeepAspect == 0) fpSetKeepAspect = GetProc("TUTILSBUT_SetKeepAspect");
        SC(SetKeepAspect(fpSetKeepAspect, obj, newVal));
      }//KeepAspect
       //passthrough
      /// <summary>Assign the disabled state picture for the button face</summary>
      /// <param name="spie">Stores the picture of the disabled state in the button</param>
      public void SetPicDisabled(IXNEBEXImageStandard spie)
      {
        if (fpSetPicDisabled == 0) fpSetPicDisabled = GetProc("TUTILSBUT_SetPicDisabled");
        // The picture goes to the native side as a pointer obtained from CTHBCSUtils.
        SC(SetPicDisabled(fpSetPicDisabled, obj, CTHBCSUtils.TOITHBImageStandardSp(spie)));
      }//PicDisabled
       //passthrough
      /// <summary>Returns the property PicDisabled</summary>
      /// <returns>Assign the disabled state picture for the button face</returns>
      public IXNEBEXImageStandard GetPicDisabled()
      {
        if (fpGetPicDisabled == 0) fpGetPicDisabled = GetProc("TUTILSBUT_GetPicDisabled");
        IntPtr pRetVal;
        SC(GetPicDisabled(fpGetPicDisabled, obj, out pRetVal));
        return CTHBCSUtils.TOITHBImageStandard(pRetVal);
      }//PicDisabled
       //passthrough
      /// <summary>Assign the mouse over state picture for the button face</summary>
      /// <param name="spie">Stores the picture of the mouse over state in the button</param>
      public void SetPicOver(IXNEBEXImageStandard spie)
      {
        if (fpSetPicOver == 0) fpSetPicOver = GetProc("TUTILSBUT_SetPicOver");
        SC(SetPicOver(fpSetPicOver, obj, CTHBCSUtils.TOITHBImageStandardSp(spie)));
      }//PicOver
       //passthrough
      /// <summary>Returns the property PicOver</summary>
      /// <returns>Assign the mouse over state picture for the button face</returns>
      public IXNEBEXImageStandard GetPicOver()
      {
        if (fpGetPicOver == 0) fpGetPicOver = GetProc("TUTILSBUT_GetPicOver");
        IntPtr pRetVal;
        SC(GetPicOver(fpGetPicOver, obj, out pRetVal));
        return CTHBCSUtils.TOITHBImageStandard(pRetVal);
      }//PicOver
       //passthrough
      /// <summary>Assign the pressed state picture for the button face</summary>
      /// <param name="spie">Stores the picture of the pressed state in the button</param>
      public void SetPicPressed(IXNEBEXImageStandard spie)
      {
        if (fpSetPicPressed == 0) fpSetPicPressed = GetProc("TUTILSBUT_SetPicPressed");
        SC(SetPicPressed(fpSetPicPressed, obj, CTHBCSUtils.TOITHBImageStandardSp(spie)));
      }//PicPressed
       //passthrough
      /// <summary>Returns the property PicPressed</summary>
      /// <returns>Assign the pressed state picture for the button face</returns>
      public IXNEBEXImageStandard GetPicPressed()
      {
        if (fpGetPicPressed == 0) fpGetPicPressed = GetProc("TUTILSBUT_GetPicPressed");
        IntPtr pRetVal;
        SC(GetPicPressed(fpGetPicPressed, obj, out pRetVal));
        return CTHBCSUtils.TOITHBImageStandard(pRetVal);
      }//PicPressed
       //passthrough
      /// <summary>Assign the default picture for the button face</summary>
      /// <param name="spie">Stores the picture for the button face</param>
      public void SetPicStandard(IXNEBEXImageStandard spie)
      {
        if (fpSetPicStandard == 0) fpSetPicStandard = GetProc("TUTILSBUT_SetPicStandard");
        SC(SetPicStandard(fpSetPicStandard, obj, CTHBCSUtils.TOITHBImageStandardSp(spie)));
      }//PicStandard
       //passthrough
      /// <summary>Returns the property PicStandard</summary>
      /// <returns>Assign the default picture for the button face</returns>
      public IXNEBEXImageStandard GetPicStandard()
      {
        if (fpGetPicStandard == 0) fpGetPicStandard = GetProc("TUTILSBUT_GetPicStandard");
        IntPtr pRetVal;
        SC(GetPicStandard(fpGetPicStandard, obj, out pRetVal));
        return CTHBCSUtils.TOITHBImageStandard(pRetVal);
      }//PicStandard
       //passthrough
      /// <summary>Returns the property PositionPic</summary>
      /// <returns>returns or sets the position of the button picture</returns>
      public ixnebexPosition GetPositionPic()
      {
        if (fpGetPositionPic == 0) fpGetPositionPic = GetProc("TUTILSBUT_GetPositionPic");
        // The enum crosses to the native side as its underlying integer value.
        ixnebexPosition pRetVal;
        SC(GetPositionPic(fpGetPositionPic, obj, out pRetVal));
        return pRetVal;
      }//PositionPic
       //passthrough
      /// <summary>Sets the property PositionPic</summary>
      /// <param name="newVal">returns or sets the position of the button picture</param>
      public void SetPositionPic(ixnebexPosition newVal)
      {
        if (fpSetPositionPic == 0) fpSetPositionPic = GetProc("TUTILSBUT_SetPositionPic");
        SC(SetPositionPic(fpSetPositionPic, obj, newVal));
      }//PositionPic
       //passthrough
      /// <summary>Returns the property StretchPic</summary>
      /// <returns>returns or sets the stretchmode of the button picture</returns>
      public ixnebexStretch GetStretchPic()
      {
        if (fpGetStretchPic == 0) fpGetStretchPic = GetProc("TUTILSBUT_GetStretchPic");
        ixnebexStretch pRetVal;
        SC(GetStretchPic(fpGetStretchPic, obj, out pRetVal));
        return pRetVal;
      }//StretchPic
       //passthrough
      /// <summary>Sets the property StretchPic</summary>
      /// <param name="newVal">returns or sets the stretchmode of the button picture</param>
      public void SetStretchPic(ixnebexStretch newVal)
      {
        if (fpSetStretchPic == 0) fpSetStretchPic = GetProc("TUTILSBUT_SetStretchPic");
        SC(SetStretchPic(fpSetStretchPic, obj, newVal));
      }//StretchPic
       //passthrough
      /// <summary>Sets the property ToggleButton</summary>
      /// <param name="bToggleButton">Is this a toggle button</param>
      public void SetToggleButton(bool bToggleButton)
      {
        if (fpSetToggleButton == 0) fpSetToggleButton = GetProc("TUTILSBUT_SetToggleButton");
        SC(SetToggleButton(fpSetToggleButton, obj, bToggleButton));
      }//ToggleButton
       //passthrough
      /// <summary>Returns the property ToggleButton</summary>
      /// <returns>Is this a toggle button</returns>
      public bool GetToggleButton()
      {
        if (fpGetToggleButton == 0) fpGetToggleButton = GetProc("TUTILSBUT_GetToggleButton");
        bool v;
        SC(GetToggleButton(fpGetToggleButton, obj, out v));
        return v;
      }//ToggleButton
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for KeepAspect
      /// </summary>
      [Description("the button keeps its proportion when drawing it ")]
      public bool KeepAspect
      {
        get
        {
          // Getters check the dll state first; setters go straight to the native call.
          VerifyDllInitialized();
          return this.GetKeepAspect();
        }//get
        set
        {
          this.SetKeepAspect(value);
        }//set
      }//KeepAspect
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for PicDisabled
      /// </summary>
      [Description("Assign the disabled state picture for the button face ")]
      public IXNEBEXImageStandard PicDisabled
      {
        get
        {
          VerifyDllInitialized();
          return this.GetPicDisabled();
        }//get
        set
        {
          this.SetPicDisabled(value);
        }//set
      }//PicDisabled
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for PicOver
      /// </summary>
      [Description("Assign the mouse over state picture for the button face ")]
      public IXNEBEXImageStandard PicOver
      {
        get
        {
          VerifyDllInitialized();
          return this.GetPicOver();
        }//get
        set
        {
          this.SetPicOver(value);
        }//set
      }//PicOver
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for PicPressed
      /// </summary>
      [Description("Assign the pressed state picture for the button face ")]
      public IXNEBEXImageStandard PicPressed
      {
        get
        {
          VerifyDllInitialized();
          return this.GetPicPressed();
        }//get
        set
        {
          this.SetPicPressed(value);
        }//set
      }//PicPressed
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for PicStandard
      /// </summary>
      [Description("Assign the default picture for the button face ")]
      public IXNEBEXImageStandard PicStandard
      {
        get
        {
          VerifyDllInitialized();
          return this.GetPicStandard();
        }//get
        set
        {
          this.SetPicStandard(value);
        }//set
      }//PicStandard
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for PositionPic
      /// </summary>
      [Description("returns or sets the position of the button picture ")]
      public ixnebexPosition PositionPic
      {
        get
        {
          VerifyDllInitialized();
          return this.GetPositionPic();
        }//get
        set
        {
          this.SetPositionPic(value);
        }//set
      }//PositionPic
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for StretchPic
      /// </summary>
      [Description("returns or sets the stretchmode of the button picture ")]
      public ixnebexStretch StretchPic
      {
        get
        {
          VerifyDllInitialized();
          return this.GetStretchPic();
        }//get
        set
        {
          this.SetStretchPic(value);
        }//set
      }//StretchPic
       //readwrite, nonindexed property
      /// <summary>
      /// setter/getter for ToggleButton
      /// </summary>
      [Description("Is this a toggle button ")]
      public bool ToggleButton
      {
        get
        {
          VerifyDllInitialized();
          return this.GetToggleButton();
        }//get
        set
        {
          this.SetToggleButton(value);
        }//set
      }//ToggleButton
       //readonly, nonindexed property
      /// <summary>
      /// getter for InterfaceITHBControl
      /// </summary>
      [Description("Interface properties give you access to other implemented interfaces ")]
      public IXNEBEXControl InterfaceITHBControl
      {
        get
        {
          VerifyDllInitialized();
          return this.GetInterfaceITHBControl();
        }//get
      }//InterfaceITHBControl
       //readonly, nonindexed property
      /// <summary>
      /// getter for InterfaceITHBObject
      /// </summary>
      [Description("Interface properties give you access to other implemented interfaces ")]
      public IXNEBEXObject InterfaceITHBObject
      {
        get
        {
          VerifyDllInitialized();
          return this.GetInterfaceITHBObject();
        }//get
      }//InterfaceITHBObject
       //passthrough
      /// <summary>Internal use only</summary>
      /// <returns>Queries for state of button pressed</returns>
      public bool IsPressed()
      {
        // Resolved lazily like the others; the state is read from the native object on each call.
        if (fpIsPressed == 0) fpIsPressed = GetProc("TUTILSBUT_IsPressed");
        bool v;
        SC(IsPressed(fpIsPressed, obj, out v));
        return v;
      }//Pressed
    }//CTHBButton
}//namespace IXNEBEX

/*
 * Wraps a native page-navigation object from TVieAP50.dll, so managed code can read the page count
 * and current page, toggle the navigation buttons and move between pages. The static constructor
 * loads the library once, checks its file version and resolves the create, free and error entry
 * points. Any failure is kept as a message that every constructor rethrows. Each instance holds
 * one native handle, created or adopted in a constructor and released by Dispose. Every native
 * call goes through SC, which turns a nonzero return code into an exception carrying the library's
 * error text.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace IXNEBEX
{
  public class IXNEBEXViewPageNavigation : IDisposable
  {
//==> Memebers for Using of the DLL library
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] public static  extern IntPtr CreateCTHBViewPageNavigation(int fp);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] public static  extern int FreeCTHBViewPageNavigation(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] public static  extern int GetError(int fp, IntPtr obj, byte[] lpszError);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int GetCurrentPage(int fp, IntPtr obj, out int pRetVal);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int SetEnabled(int fp, IntPtr obj, bool newVal);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int GetEnabled(int fp, IntPtr obj, out bool pRetVal);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int GetPages(int fp, IntPtr obj, out int pRetVal);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int FirstPage(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int GotoPage(int fp, IntPtr obj, int nPage);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int LastPage(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int NextPage(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int PreviousPage(int fp, IntPtr obj);
    [DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] private static  extern  int Reinit(int fp, IntPtr obj);

    //==> <Static members>
    static string strDll_TVIEWPN_ = "TVieAP50.dll";
    /// <summary>
    /// Module handle from LoadLibrary; 0 means the library is not loaded or was released by
    /// FreeStaticResources.
    /// </summary>
    static int hmod_ = 0;
    static bool bIsDllInitialized_ = false;
    static int fpCreateCTHBViewPageNavigation = 0;
    static int fpFreeCTHBViewPageNavigation = 0;
    static int fpGetError = 0;
    static int fpSetError =0;
    static int fpAddIXNEBEXViewPageNavigationEvents = 0;
    static int fpRemoveIXNEBEXViewPageNavigationEvents = 0;
    /// <summary>
    /// These entry points stay 0 until the matching public method first runs and resolves them; the
    /// cached value is then shared by all instances.
    /// </summary>
    static int fpGetCurrentPage = 0;
    static int fpSetEnabled = 0;
    static int fpGetEnabled = 0;
    static int fpGetPages = 0;
    static int fpFirstPage = 0;
    static int fpGotoPage = 0;
    static int fpLastPage = 0;
    static int fpNextPage = 0;
    static int fpPreviousPage = 0;
    static int fpReinit = 0;
    /// <summary>
    /// Empty when the static constructor succeeded; otherwise it holds the message of the exception
    /// that stopped it.
    /// </summary>
    static string staticerror = "";
    //==> </Static members>


    static void VerifyDllInitialized()
    {
      if (!IsDllInitialized)
      {
        throw (new Exception("Dll not successfully loaded!")); 
      }
    }

    //==
    static bool IsDllInitialized
    {
      get
      {
        return bIsDllInitialized_;
      }
    }

    bool IsObjectCreated
    {
      get
      {
        return obj != IntPtr.Zero;
      }
    }

    bool IsStatusOk
    {
      get
      {
        return IsDllInitialized && IsObjectCreated;
      }
    }

    /// <summary>
    /// Always false, so the static constructor never resolves the event entry points.
    /// </summary>
    static bool HasEvents
    {
      get
      {
        return false;
      }

    }

    //==>  <Static region>
    static IXNEBEXViewPageNavigation()
    {
      try
      {
        //Load first time and to get library entry addresses 
        hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWPN_);
        if (hmod_ == 0)
        {
          throw (new IXNEBEXViewPageNavigationException("Dll '" + strDll_TVIEWPN_ + "' not found!"));
        }

        //Check dll version
        string sFileName = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
        // The trailing dot makes this a match on the first three version parts. A file version
        // whose third part is 30 fails, because "5.0.30" does not start with "5.0.3.".
        string sExpVersion = "5.0.3.";
        FileVersionInfo fv= FileVersionInfo.GetVersionInfo(sFileName);
        if (fv == null)
        {
          throw (new Exception("Can't retrieve fileversion of dll '" + sFileName + "'!"));
        }
        if (!fv.FileVersion.StartsWith(sExpVersion))
        {
          throw (new Exception("Require version '" + sExpVersion + "' of dll '" + sFileName + "'!"));
        }
        
        //Load function pointers:
        fpCreateCTHBViewPageNavigation = GetProc("TVIEWPN_CreateCTHBViewPageNavigation");
        fpFreeCTHBViewPageNavigation = GetProc("TVIEWPN_FreeCTHBViewPageNavigation");
        fpGetError = GetProc("TVIEWPN_GetError");
        fpSetError = GetProc("TVIEWPN_SetError");
        if (HasEvents)
        {
          fpAddIXNEBEXViewPageNavigationEvents = GetProc("TVIEWPN_AddIXNEBEXViewPageNavigationEvents");
          fpRemoveIXNEBEXViewPageNavigationEvents = GetProc("TVIEWPN_RemoveIXNEBEXViewPageNavigationEvents");
        }

        // Reached only when loading, the version check and all required lookups have succeeded.
        bIsDllInitialized_ = true;
       
      }
      catch (Exception ex)
      {
          // The exception is stored here instead of escaping, so the type still loads. The
          // instance constructors then report the stored message.
          staticerror = ex.Message;
      }
      
    }
    //==
    static int GetProc(string entrypoint)
    {
      // hmod_ must already be loaded. On a zero result the thrown message includes the last Win32
      // error code.
      int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
      if (fp == 0)
      {
        throw (new IXNEBEXViewPageNavigationException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWPN_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString()));
      }
      return fp;
    }
    //==
    public static void FreeStaticResources()
    {
      // Unloading affects every instance. The guard and the reset make repeated calls do nothing.
      if (hmod_ != 0)
      {
        CTHBCSUtils.FreeLibrary(hmod_);
        hmod_ = 0;
      }
    }
    //==>  </Static region>



//==> <Interface IDisposable>
    IntPtr obj = System.IntPtr.Zero;
    public IXNEBEXViewPageNavigation()
    {
      // Raises the static initialization failure as a plain Exception before any native code is
      // touched.
      if (staticerror != "")
      {
        throw (new Exception(staticerror));
      }

      obj = CreateCTHBViewPageNavigation(fpCreateCTHBViewPageNavigation);
      InitInt();
    }
    //==
    public IXNEBEXViewPageNavigation(IntPtr obj)
    {
      if (staticerror != "")
      {
        throw (new Exception(staticerror));
      }

      // The adopted handle is freed by Dispose just like a created one, so the caller hands
      // ownership of it to this wrapper.
      this.obj = obj;
      InitInt();
    }
    //==
    void InitInt()
    {
    }
    //==
    public void Dispose()
    {
      
      // Zeroing the handle after freeing makes a second Dispose do nothing. It also makes
      // IsStatusOk false, so GetError then returns the disposed message.
      if (obj != IntPtr.Zero)
      {
        FreeCTHBViewPageNavigation(fpFreeCTHBViewPageNavigation, obj);
        obj = IntPtr.Zero;
      }
    }
    //==> </Interface IDisposable>

    //==> <Common functions>
    // Description: Function to check Variant return codes. Raises in case of an error
    //              an exception
    // Parameters:  hr - Return code of a DLL function
    public void SC(int hr)
    {
      if (hr != 0)
      {
        // ThrowExceptionForHR throws only for failure HRESULTs, which are negative values. For a
        // positive nonzero code it returns, and the library's own error text is thrown instead.
        Marshal.ThrowExceptionForHR(hr); //If exists raise automatically exception associated with SystemErrorCodes
        throw (new IXNEBEX.IXNEBEXViewPageNavigationException(GetError()));
      }
    }
    //==
    // Description: Function to get the TDll Error Message
    public string GetError()
    {
      if (IsStatusOk)
      {
        // The native side writes its message into this 1024-byte buffer, which is decoded with the
        // system default code page.
        byte[] strtmp = new byte[1024];
        GetError(fpGetError, obj, strtmp);

        string returnValue = System.Text.Encoding.Default.GetString(strtmp);
        return returnValue;
      }
      // Also returned when the DLL failed to initialize, because IsStatusOk needs both a loaded
      // DLL and a native object.
      return "Error occured after disposing!";
    }
    //==
    // Description: Function pointer management 
    public IntPtr GetPtr()
    {
      return obj;
    }
    //==
    //==> </Common functions>

    //==> <Properties>
    [Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
      get
      {
        return GetType().Assembly.FullName;
      }
    }//==
    //==> </Properties>


    //==> <Methods and Properties>
    public int GetCurrentPage()
    {
      // A failed lookup throws and leaves the field at 0, so the next call tries the lookup again.
      if (fpGetCurrentPage == 0)
      {
        fpGetCurrentPage = GetProc("TVIEWPN_GetCurrentPage");
      }
      int pRetVal;
      // If the native call reports an error, SC throws before pRetVal is returned.
      SC(GetCurrentPage(fpGetCurrentPage, obj,out pRetVal));
      return pRetVal;
    }//==
    public void SetEnabled(bool newVal)
    {
      if (fpSetEnabled == 0)
      {
        fpSetEnabled = GetProc("TVIEWPN_SetEnabled");
      }
      SC(SetEnabled(fpSetEnabled, obj,newVal));
    }//==
    public bool GetEnabled()
    {
      if (fpGetEnabled == 0)
      {
        fpGetEnabled = GetProc("TVIEWPN_GetEnabled");
      }
      bool pRetVal;
      SC(GetEnabled(fpGetEnabled, obj,out pRetVal));
      return pRetVal;
    }//==
    public int GetPages()
    {
      if (fpGetPages == 0)
      {
        fpGetPages = GetProc("TVIEWPN_GetPages");
      }
      int pRetVal;
      SC(GetPages(fpGetPages, obj,out pRetVal));
      return pRetVal;
    }//==

    //--->Property
    [Description("returns or sets if page navigation buttons are visible. This is the same property as IXNEBEXView.UserInterfasce.PageNavigation ")]
    public bool Enabled
    {
      get
      {
        // Fails early with a generic message when the static constructor did not complete.
        VerifyDllInitialized();
        return GetEnabled();
      }
      set
      {
        // Goes straight to SetEnabled, which resolves its entry point on first use and passes the
        // return code to SC.
        SetEnabled(value);
      }
    }

    //--->Property
    [Description("returns the current page ranging from 1 to Pages ")]
    public int CurrentPage
    {
      get
      {
        VerifyDllInitialized();
        return GetCurrentPage();
      }
    }

    //--->Property
    [Description("returns the number of pages ")]
    public int Pages
    {
      get
      {
        VerifyDllInitialized();
        return GetPages();
      }
    }

    //--->Method
    public void FirstPage()
    {
      // Each navigation method below follows the same steps. It resolves and caches its entry
      // point on the first call, passes the handle to it and lets SC raise any nonzero return
      // code.
      if (fpFirstPage == 0)
      {
        fpFirstPage = GetProc("TVIEWPN_FirstPage");
      }
      SC(FirstPage(fpFirstPage, obj));
    }
    //--->Method
    public void GotoPage(int nPage)
    {
      if (fpGotoPage == 0)
      {
        fpGotoPage = GetProc("TVIEWPN_GotoPage");
      }
      // nPage is passed to the native function unchanged, and any nonzero code it returns is
      // raised by SC.
      SC(GotoPage(fpGotoPage, obj,nPage));
    }
    //--->Method
    public void LastPage()
    {
      if (fpLastPage == 0)
      {
        fpLastPage = GetProc("TVIEWPN_LastPage");
      }
      SC(LastPage(fpLastPage, obj));
    }
    //--->Method
    public void NextPage()
    {
      if (fpNextPage == 0)
      {
        fpNextPage = GetProc("TVIEWPN_NextPage");
      }
      SC(NextPage(fpNextPage, obj));
    }
    //--->Method
    public void PreviousPage()
    {
      if (fpPreviousPage == 0)
      {
        fpPreviousPage = GetProc("TVIEWPN_PreviousPage");
      }
      SC(PreviousPage(fpPreviousPage, obj));
    }
    //--->Method
    public void Reinit()
    {
      if (fpReinit == 0)
      {
        fpReinit = GetProc("TVIEWPN_Reinit");
      }
      SC(Reinit(fpReinit, obj));
    }

    //==> </Methods and Properties>

  }//==class IXNEBEXViewPageNavigation
}//==namespace

namespace IXNEBEX
{
  //==>IXNEBEXViewGeometryStylesException
    public class IXNEBEXViewGeometryStylesException : Exception
    {
      /// <summary>
      /// Carries only the message passed to it, with no error code or inner exception.
      /// </summary>
      public IXNEBEXViewGeometryStylesException(string description)
          : base(description)
      {
      }
    }
      
}

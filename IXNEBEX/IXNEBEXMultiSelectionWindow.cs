/*
 * Wraps a native multi-selection window object from a native DLL in a disposable .NET class. The
 * static constructor loads the DLL once, checks its file version prefix and resolves the create,
 * free and error entry points. A failure there is stored in staticerror rather than thrown, and
 * each instance constructor rethrows it. Every native call goes through one dispatcher export in
 * TDllAP10, with the resolved function address as its first argument and the object handle held in
 * obj as its second. The remaining entry points are resolved on first use and cached in static
 * fields, and SC turns each non-zero return code into an exception.
 */
#pragma warning disable 1591,465

using System;

namespace IXNEBEX
{
  // We use a normal .NET exception class here:
  public class IXNEBEXMultiSelectionWindowException : System.Exception
  {
    /// <summary>
    /// Thrown when the DLL or an entry point is missing, and by SC for non-zero codes that
    /// Marshal.ThrowExceptionForHR lets through; the description becomes the exception message.
    /// </summary>
    public IXNEBEXMultiSelectionWindowException( string description ) : base( description )
    {
    }
  }
    
  /// <summary>
  /// This class is the C# wrapper for a Dll providing a "Multi button window for use with the user configurable buttons".
  /// </summary>
  public class IXNEBEXMultiSelectionWindow : IDisposable
  {

    #region static methods

    // static variables:
    static string strDll_TVIEWMSW_ = "TVieAP50.dll";
    /// <summary>
    /// Module handle shared by every instance because it is static; 0 means the DLL is not loaded
    /// or has been freed, and GetProc resolves every address against it.
    /// </summary>
    static int hmod_ = 0;
    /// <summary>
    /// Set only as the last step of the static constructor, so true means the load, the version
    /// check and all four eager lookups succeeded.
    /// </summary>
    static bool bIsDllInitialized_ = false;
    // all function entry points (for faster DLL function execution):
    static int fpCreateCTHBMultiSelectionWindow = 0;
      /// <summary>
      /// Each address is held as an int and 0 means not yet resolved; the create, free and error
      /// addresses are looked up eagerly, the others on the first call of their wrapper method.
      /// </summary>
      static int fpFreeCTHBMultiSelectionWindow = 0;
      static int fpGetError = 0;
      static int fpSetError = 0;
      /// <summary>
      /// HasEvents is constant false, so these two stay 0.
      /// </summary>
      static int fpAddIXNEBEXMultiSelectionWindowEvents = 0;
      static int fpRemoveIXNEBEXMultiSelectionWindowEvents = 0;
      static int fpSetBackgroundColor = 0;
      static int fpGetBackgroundColor = 0;
      static int fpSetButtonSpacing = 0;
      static int fpGetButtonSpacing = 0;
      static int fpSetButtonWidth = 0;
      static int fpGetButtonWidth = 0;
      static int fpSetColumns = 0;
      static int fpGetColumns = 0;
      static int fpSetEnabled = 0;
      static int fpGetEnabled = 0;
      static int fpSetGeometryList = 0;
      static int fpGetIsVisible = 0;
      static int fpHide = 0;
      static int fpShow = 0;
      static int fpShowAtPosition = 0;

    // Static constructor loading the Dll and its entry points:
    static IXNEBEXMultiSelectionWindow()
    {
      // Any exception is caught below and kept as text, so type initialization itself does not
      // fail and the error surfaces when an instance is constructed.
      try
      {
        // Try to load the dll
        hmod_ = CTHBCSUtils.LoadLibrary( strDll_TVIEWMSW_ );
        // LoadLibrary returns 0 on failure.
        if ( hmod_ == 0 )
        {
          throw new IXNEBEXMultiSelectionWindowException( "Dll '" + strDll_TVIEWMSW_ + "' not found!" );
        }
        // Reads the path of the module actually loaded, so the version check inspects the file the
        // loader picked.
        string dll_file_path = CTHBCSUtils.GetModuleFileName( new IntPtr( hmod_ ) );
        string dll_version_check = "5.0.3.";
        System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(dll_file_path);
        if(info == null){
          throw new Exception( "Can't retrieve fileversion of dll '" + dll_file_path + "'!");
        }
        if(!info.FileVersion.StartsWith(dll_version_check)){
          // wrong dll version found!
          // we can't continue here!
          throw new Exception( "Require version '" + dll_version_check + "' of dll '" + dll_file_path + "'!");
        }

        // Initializing function entry-points:
        fpCreateCTHBMultiSelectionWindow = GetProc( "TVIEWMSW_CreateCTHBMultiSelectionWindow" );
        // A missing export makes GetProc throw, which skips the rest and leaves bIsDllInitialized_
        // false.
        fpFreeCTHBMultiSelectionWindow = GetProc( "TVIEWMSW_FreeCTHBMultiSelectionWindow" );
        fpGetError = GetProc( "TVIEWMSW_GetError" );
        fpSetError = GetProc( "TVIEWMSW_SetError" );
        if( HasEvents )
        {
          fpAddIXNEBEXMultiSelectionWindowEvents = GetProc( "TVIEWMSW_AddIXNEBEXMultiSelectionWindowEvents" );
          fpRemoveIXNEBEXMultiSelectionWindowEvents = GetProc( "TVIEWMSW_RemoveIXNEBEXMultiSelectionWindowEvents" );
        }
        bIsDllInitialized_ = true;
      }
      catch( Exception e )
      {
        // Dll entrypoint not found!
        staticerror = e.Message;
        // Leaves bIsDllInitialized_ false; hmod_ stays non-zero if the failure came after the
        // load.
        return;
      }
    }

    /// <summary>
    /// Both externs bind to the same dispatcher export and differ only in signature; fp carries the
    /// address resolved by GetProc.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern IntPtr CreateCTHBMultiSelectionWindow( int fp);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int FreeCTHBMultiSelectionWindow( int fp, IntPtr obj);

    // function to ask for error strings:
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

    // Verify if object could be initialized correctly:
    static void VerifyDllInitialized()
    {
      // Checks only the static load state, not whether obj exists; the property getters call it
      // before their native call.
      if( ! IsDllInitialized )
        throw( new Exception( "Dll not successfully loaded!" ) );
    }    // Return if Dll could be correctly initialized:
    static bool IsDllInitialized
    {
      get
      {
        return bIsDllInitialized_;
      }
    }
    // Return if dll is initialized and object is created successfully:
    bool IsStatusOk
    {
      get
      {
        // False after Dispose, since obj is then zero, even though the DLL is still loaded.
        return IsDllInitialized && IsObjectCreated;
      }
    }

    static bool HasEvents
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Affects every instance because hmod_ is static; zeroing it makes a second call a no-op.
    /// </summary>
    public static void FreeStaticResources()
    {
      // Free the Dll!
      if (hmod_ != 0) {
        CTHBCSUtils.FreeLibrary(hmod_);
        hmod_ = 0;
      }
    }

    static int GetProc( string entrypoint )
    {
      // A zero address means the export was not found; the Win32 error number is appended to the
      // message.
      int proc = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
      if (proc == 0)  {
        throw( new IXNEBEXMultiSelectionWindowException( "Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWMSW_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString() ) );
      }
      return proc;
    }
    static string staticerror = string.Empty;
    #endregion

    #region instance_methods

    IntPtr obj = IntPtr.Zero; // Hold embedded object handle!

    // CONSTRUCTOR for NORMALLY CREATED OBJECT ("Usage 3"):
    public IXNEBEXMultiSelectionWindow()
    {
      // Rethrows the stored static failure as a plain Exception with the same message, so a failed
      // load is reported on each construction attempt.
      if (staticerror != string.Empty) { throw new Exception(staticerror); }
      // The handle returned by the create function is stored as is; IsObjectCreated reports
      // whether it is non-zero.
      obj = CreateCTHBMultiSelectionWindow( fpCreateCTHBMultiSelectionWindow );
      InitInt();
    }

    // CONSTRUCTOR to attach to already existing object:
    public IXNEBEXMultiSelectionWindow(IntPtr obj)
    {
      if (staticerror != string.Empty) { throw new Exception(staticerror); }
      // The wrapper adopts the given handle, and its Dispose frees it, so only one wrapper per
      // handle may be disposed.
      this.obj = obj;
      InitInt();
     }

    // initialize object - method for internal use only:
    void InitInt()
    {
    }

    // Destructor (here for ANSI C++ behaviour and easy to reach it for destruction instead of .NET GC)
    public void Dispose()
    {
      // Guards against freeing twice; after zeroing, further Dispose calls do nothing and GetError
      // reports the disposed state.
      if( obj != IntPtr.Zero )
      {
        FreeCTHBMultiSelectionWindow( fpFreeCTHBMultiSelectionWindow, obj);
        obj = IntPtr.Zero;
      }
    }

    // helper function to convert a resulting value of type integer (long) into 
		// an exception in case the value is not zero (indicating error as HRESULT):
    public /*internal */ void SC(int hr)
    {
      // Zero is the only success value; any other code throws from one of the two statements
      // below.
      if( hr != 0 ) // failed!
			{
        // Throws only for negative failure codes; for example hr = 1 returns here and falls
        // through to the next statement, which throws with the native error text.
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr);
        // We've an additional exception class for this kind of exception!
        throw( new IXNEBEXMultiSelectionWindowException( GetError() ) );
      }
    }
    // Routine to fetch the last error string occured in the embedded object:
    public string GetError()
    {
      if( IsStatusOk )
      {
	      // Fixed 1024-byte buffer for the native function to write the text into; its return code
	      // is ignored so that a failing GetError cannot recurse into SC.
	      byte[] DescriptionBuffer = new byte[ 1024 ];
        // using Dll internal functions here - no Sc inside SC: !!!!
        GetError( fpGetError, obj, DescriptionBuffer);
        // Decodes the whole buffer with the system default ANSI code page, matching the
        // CharSet.Ansi declarations.
        string Description = System.Text.Encoding.Default.GetString( DescriptionBuffer );
        return( Description );
      }
      // Reached when the DLL did not initialize or obj is zero, for example after Dispose.
      return( "Error occured after disposing!" );
		}
    // Verify if object could be initialized correctly:
    bool IsObjectCreated
    {
      get
      {
        return obj != IntPtr.Zero;
      }
    }
    /// <summary>
    /// Returns the raw handle without giving up ownership; Dispose on this wrapper still frees it.
    /// </summary>
    public IntPtr GetPtr()
    {
      return( obj );
    }

    [System.ComponentModel.Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
      get
      {
        return GetType().Assembly.FullName;
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Private externs bound to the dispatcher; each int result is the code passed to SC, and
    /// values come back through out parameters.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetBackgroundColor( int fp, IntPtr obj, int val);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetBackgroundColor( int fp, IntPtr obj, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetButtonSpacing( int fp, IntPtr obj, int val);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetButtonSpacing( int fp, IntPtr obj, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetButtonWidth( int fp, IntPtr obj, int val);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetButtonWidth( int fp, IntPtr obj, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetColumns( int fp, IntPtr obj, int val);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetColumns( int fp, IntPtr obj, out int pRetVal);
    /// <summary>
    /// By default bool marshals here as a 4-byte Win32 BOOL, in both the setter and the
    /// out-parameter getters.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetEnabled( int fp, IntPtr obj, bool newVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetEnabled( int fp, IntPtr obj, out bool pRetVal);
    /// <summary>
    /// The geometry list crosses as a raw pointer produced by the helper in SetGeometryList.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetGeometryList( int fp, IntPtr obj, IntPtr spGeometryList);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetIsVisible( int fp, IntPtr obj, out bool pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int Hide( int fp, IntPtr obj);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int Show( int fp, IntPtr obj, out bool pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int ShowAtPosition( int fp, IntPtr obj, int xPos, int yPos, out bool pRetVal);
    #endregion

    #region methods_C#
    /// <summary>
    /// All wrapper methods below share one pattern: resolve the address on first use, call through
    /// the dispatcher, then pass the code to SC.
    /// </summary>
    public void SetBackgroundColor( int val)
    {
      // If GetProc throws, the field stays 0 and the next call tries again; once resolved, the
      // address is reused by every instance.
      if( fpSetBackgroundColor == 0 ) 
      { 
        fpSetBackgroundColor = GetProc( "TVIEWMSW_SetBackgroundColor" ); 
      }
      SC( SetBackgroundColor( fpSetBackgroundColor, obj, val)); // System dll interface function
    }
    public int GetBackgroundColor()
    {
      if( fpGetBackgroundColor == 0 ) 
      { 
        fpGetBackgroundColor = GetProc( "TVIEWMSW_GetBackgroundColor" ); 
      }
      // Filled through the out parameter; if SC throws, the value is never returned.
      int RetVal;
      SC( GetBackgroundColor( fpGetBackgroundColor, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetButtonSpacing( int val)
    {
      if( fpSetButtonSpacing == 0 ) 
      { 
        fpSetButtonSpacing = GetProc( "TVIEWMSW_SetButtonSpacing" ); 
      }
      SC( SetButtonSpacing( fpSetButtonSpacing, obj, val)); // System dll interface function
    }
    public int GetButtonSpacing()
    {
      if( fpGetButtonSpacing == 0 ) 
      { 
        fpGetButtonSpacing = GetProc( "TVIEWMSW_GetButtonSpacing" ); 
      }
      int RetVal;
      SC( GetButtonSpacing( fpGetButtonSpacing, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetButtonWidth( int val)
    {
      if( fpSetButtonWidth == 0 ) 
      { 
        fpSetButtonWidth = GetProc( "TVIEWMSW_SetButtonWidth" ); 
      }
      SC( SetButtonWidth( fpSetButtonWidth, obj, val)); // System dll interface function
    }
    public int GetButtonWidth()
    {
      if( fpGetButtonWidth == 0 ) 
      { 
        fpGetButtonWidth = GetProc( "TVIEWMSW_GetButtonWidth" ); 
      }
      int RetVal;
      SC( GetButtonWidth( fpGetButtonWidth, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetColumns( int val)
    {
      if( fpSetColumns == 0 ) 
      { 
        fpSetColumns = GetProc( "TVIEWMSW_SetColumns" ); 
      }
      SC( SetColumns( fpSetColumns, obj, val)); // System dll interface function
    }
    public int GetColumns()
    {
      if( fpGetColumns == 0 ) 
      { 
        fpGetColumns = GetProc( "TVIEWMSW_GetColumns" ); 
      }
      int RetVal;
      SC( GetColumns( fpGetColumns, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetEnabled( bool newVal)
    {
      if( fpSetEnabled == 0 ) 
      { 
        fpSetEnabled = GetProc( "TVIEWMSW_SetEnabled" ); 
      }
      SC( SetEnabled( fpSetEnabled, obj, newVal)); // System dll interface function
    }
    public bool GetEnabled()
    {
      if( fpGetEnabled == 0 ) 
      { 
        fpGetEnabled = GetProc( "TVIEWMSW_GetEnabled" ); 
      }
      bool RetVal;
      SC( GetEnabled( fpGetEnabled, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetGeometryList( IXNEBEXGeometryList spGeometryList)
    {
      if( fpSetGeometryList == 0 ) 
      { 
        fpSetGeometryList = GetProc( "TVIEWMSW_SetGeometryList" ); 
      }
      // The managed geometry list is converted to a native pointer by the helper before the call.
      SC( SetGeometryList( fpSetGeometryList, obj, CTHBCSUtils.TOITHBGeometryListSp( spGeometryList))); // System dll interface function
    }
    public bool GetIsVisible()
    {
      if( fpGetIsVisible == 0 ) 
      { 
        fpGetIsVisible = GetProc( "TVIEWMSW_GetIsVisible" ); 
      }
      bool RetVal;
      SC( GetIsVisible( fpGetIsVisible, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    #endregion

    #region properties
    /// <summary>
    /// Each getter checks the static DLL state before calling its Get method; each setter goes
    /// straight to its Set method, which fails through GetProc or SC.
    /// </summary>
    [System.ComponentModel.Description("Backgroundcolor of the window ")]
    public int BackgroundColor
    {
      set
      {
        SetBackgroundColor( value );
      }
      get
      {
        VerifyDllInitialized();
        return( GetBackgroundColor( ));
      }
    }
    [System.ComponentModel.Description("space between buttons ")]
    public int ButtonSpacing
    {
      set
      {
        SetButtonSpacing( value );
      }
      get
      {
        VerifyDllInitialized();
        return( GetButtonSpacing( ));
      }
    }
    [System.ComponentModel.Description("defines the width of a button ")]
    public int ButtonWidth
    {
      set
      {
        SetButtonWidth( value );
      }
      get
      {
        VerifyDllInitialized();
        return( GetButtonWidth( ));
      }
    }
    [System.ComponentModel.Description("Number of button columns ")]
    public int Columns
    {
      set
      {
        SetColumns( value );
      }
      get
      {
        VerifyDllInitialized();
        return( GetColumns( ));
      }
    }
    [System.ComponentModel.Description("returns or sets if the multiselectionwindow is enabled ")]
    public bool Enabled
    {
      set
      {
        SetEnabled( value );
      }
      get
      {
        VerifyDllInitialized();
        return( GetEnabled( ));
      }
    }
    [System.ComponentModel.Description("Is the multiselectionwindow visible ")]
    public bool IsVisible
    {
      get
      {
        VerifyDllInitialized();
        return( GetIsVisible( ));
      }
    }
    /// <summary>
    /// Write-only: the native side offers a setter only, so there is no getter here.
    /// </summary>
    public IXNEBEXGeometryList GeometryList
    {
      set
      {
        SetGeometryList( value );
      }
    }
    #endregion

    #region methods
    // method Hide without parameter list!
    public void Hide()
    {
      if( fpHide == 0 ) 
      { 
        fpHide = GetProc( "TVIEWMSW_Hide" ); 
      }
      // Hide has no result value; only the status code is checked.
      SC( Hide( fpHide, obj)); // System dll interface function
    }
    // method Show without parameter list!
    public bool Show()
    {
      if( fpShow == 0 ) 
      { 
        fpShow = GetProc( "TVIEWMSW_Show" ); 
      }
      bool RetVal;
      // The native bool comes back through the out parameter and is returned unchanged.
      SC( Show( fpShow, obj, out RetVal)); // System dll interface function
      return RetVal;
    }
    // method ShowAtPosition with position parameters:
    public bool ShowAtPosition(int xPos, int yPos)
    {
      if( fpShowAtPosition == 0 ) 
      { 
        fpShowAtPosition = GetProc( "TVIEWMSW_ShowAtPosition" ); 
      }
      bool RetVal;
      // Coordinates are passed to the native function unchanged; the result comes back like
      // Show's.
      SC( ShowAtPosition( fpShowAtPosition, obj, xPos, yPos, out RetVal)); // System dll interface function
      return RetVal;
    }
    #endregion

    #region events
    #endregion
  }
}
#pragma warning restore 1591,465

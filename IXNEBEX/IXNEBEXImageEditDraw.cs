#pragma warning disable 1591,465

using System;

namespace IXNEBEX
{
  // We use a normal .NET exception class here:
  public class IXNEBEXImageEditDrawException : System.Exception
  {
    public IXNEBEXImageEditDrawException( string description ) : base( description )
    {
    }
  }
    
  /// <summary>
  /// This class is the C# wrapper for a Dll providing pixel access and simple drawing on an image.
  /// </summary>
  public class IXNEBEXImageEditDraw : IDisposable
  {

    #region static methods

    // static variables:
    static string strDll_TIMEDRAW_ = "TImEAP50.dll";
    static int hmod_ = 0;
    static bool bIsDllInitialized_ = false;
    // all function entry points (for faster DLL function execution):
    static int fpCreateCTHBImageEditDraw = 0;
      static int fpFreeCTHBImageEditDraw = 0;
      static int fpGetError = 0;
      static int fpSetError = 0;
      static int fpAddIXNEBEXImageEditDrawEvents = 0;
      static int fpRemoveIXNEBEXImageEditDrawEvents = 0;
      static int fpSetPixel8Bit = 0;
      static int fpGetPixel8Bit = 0;
      static int fpSetPixel8Bit2 = 0;
      static int fpGetPixel8Bit2 = 0;
      static int fpSetPixelRGB = 0;
      static int fpGetPixelRGB = 0;
      static int fpSetPixelRGB2 = 0;
      static int fpGetPixelRGB2 = 0;
      static int fpDrawLine = 0;
      static int fpDrawRectangle = 0;

    // Static constructor loading the Dll and its entry points:
    static IXNEBEXImageEditDraw()
    {
      // Any failure below is caught and kept in staticerror instead of failing type
      // initialization; each constructor rethrows it, so no instance exists without a loaded Dll.
      try
      {
        // Try to load the dll
        hmod_ = CTHBCSUtils.LoadLibrary( strDll_TIMEDRAW_ );
        if ( hmod_ == 0 )
        {
          throw new IXNEBEXImageEditDrawException( "Dll '" + strDll_TIMEDRAW_ + "' not found!" );
        }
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
        fpCreateCTHBImageEditDraw = GetProc( "TIMEDRAW_CreateCTHBImageEditDraw" );
        fpFreeCTHBImageEditDraw = GetProc( "TIMEDRAW_FreeCTHBImageEditDraw" );
        fpGetError = GetProc( "TIMEDRAW_GetError" );
        fpSetError = GetProc( "TIMEDRAW_SetError" );
        // HasEvents always returns false, so the event entry points are never resolved and stay
        // zero.
        if( HasEvents )
        {
          fpAddIXNEBEXImageEditDrawEvents = GetProc( "TIMEDRAW_AddIXNEBEXImageEditDrawEvents" );
          fpRemoveIXNEBEXImageEditDrawEvents = GetProc( "TIMEDRAW_RemoveIXNEBEXImageEditDrawEvents" );
        }
        // Reached only when every entry point above resolved; otherwise the flag stays false and
        // GetError never calls into the Dll.
        bIsDllInitialized_ = true;
      }
      catch( Exception e )
      {
        // Dll entrypoint not found!
        staticerror = e.Message;
        return;
      }
    }

    /// <summary>
    /// All externs bind to the same export of TDllAP10, which receives the resolved entry point as
    /// fp and passes on the remaining arguments. Each declaration's argument list must match the
    /// function behind its fp.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern IntPtr CreateCTHBImageEditDraw( int fp);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int FreeCTHBImageEditDraw( int fp, IntPtr obj);

    // function to ask for error strings:
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

    // Verify if object could be initialized correctly:
    static void VerifyDllInitialized()
    {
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
    /// Cached entry points stay set after the module is unloaded, so no instance may call into the
    /// Dll afterwards. Zeroing hmod_ makes a second call a no-op.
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
      // A zero result throws the Draw exception. In the static constructor that is caught; in the
      // lazy methods below it reaches the caller.
      int proc = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
      if (proc == 0)  {
        throw( new IXNEBEXImageEditDrawException( "Function '" + entrypoint + "' not found in Dll '" + strDll_TIMEDRAW_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString() ) );
      }
      return proc;
    }
    static string staticerror = string.Empty;
    #endregion

    #region instance_methods

    IntPtr obj = IntPtr.Zero; // Hold embedded object handle!

    // CONSTRUCTOR for NORMALLY CREATED OBJECT ("Usage 3"):
    public IXNEBEXImageEditDraw()
    {
      if (staticerror != string.Empty) { throw new Exception(staticerror); }
      // The handle returned by the native create call is owned by this wrapper and freed in
      // Dispose.
      obj = CreateCTHBImageEditDraw( fpCreateCTHBImageEditDraw );
      InitInt();
    }

    // CONSTRUCTOR to attach to already existing object:
    public IXNEBEXImageEditDraw(IntPtr obj)
    {
      if (staticerror != string.Empty) { throw new Exception(staticerror); }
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
      if( obj != IntPtr.Zero )
      {
        FreeCTHBImageEditDraw( fpFreeCTHBImageEditDraw, obj);
        // Zeroing makes a second Dispose a no-op; the native object is released only here.
        obj = IntPtr.Zero;
      }
    }

    // helper function to convert a resulting value of type integer (long) into 
		// an exception in case the value is not zero (indicating error as HRESULT):
    public /*internal */ void SC(int hr)
    {
      if( hr != 0 ) // failed!
			{
        // Throws only for failure codes (negative values). A nonzero success code such as 1
        // returns from this call and reaches the Draw exception below.
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr);
        // We've an additional exception class for this kind of exception!
        throw( new IXNEBEXImageEditDrawException( GetError() ) );
      }
    }
    // Routine to fetch the last error string occured in the embedded object:
    public string GetError()
    {
      // Without a loaded Dll, or after Dispose, the native call is skipped and fixed text is
      // returned.
      if( IsStatusOk )
      {
	      // The native side must write at most 1024 bytes. Nothing trims at the first zero byte,
	      // so trailing zeros stay in the string.
	      byte[] DescriptionBuffer = new byte[ 1024 ];
        // using Dll internal functions here - no Sc inside SC: !!!!
        GetError( fpGetError, obj, DescriptionBuffer);
        string Description = System.Text.Encoding.Default.GetString( DescriptionBuffer );
        return( Description );
      }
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
    public IntPtr GetPtr()
    {
      return( obj );
    }

    [System.ComponentModel.Description("returns the full qualified assembly name")]
    public string AssemblyVersion
    {
      get
      {
        // Names this wrapper assembly; it says nothing about the loaded Dll's file version.
        return GetType().Assembly.FullName;
      }
    }
    #endregion

    #region methods
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetPixel8Bit( int fp, IntPtr obj, int nPosX, int nPosY, int nCol);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetPixel8Bit( int fp, IntPtr obj, int nPosX, int nPosY, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetPixel8Bit2( int fp, IntPtr obj, ref int pnPtrMem, int nCol);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetPixel8Bit2( int fp, IntPtr obj, ref int pnPtrMem, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetPixelRGB( int fp, IntPtr obj, int nPosX, int nPosY, int nCol);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetPixelRGB( int fp, IntPtr obj, int nPosX, int nPosY, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int SetPixelRGB2( int fp, IntPtr obj, ref int pnPtrMem, int nCol);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int GetPixelRGB2( int fp, IntPtr obj, ref int pnPtrMem, out int pRetVal);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int DrawLine( int fp, IntPtr obj, int nStartX, int nStartY, int nEndX, int nEndY, int col);
    [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    static extern int DrawRectangle( int fp, IntPtr obj, int nLeft, int nTop, int nWidth, int nHeight, int col);
    #endregion

    #region methods_C#
    public void SetPixel8Bit( int nPosX, int nPosY, int nCol)
    {
      // Resolved on first call. If the export is missing, GetProc throws and the field stays zero,
      // so only this method fails and the next call tries again.
      if( fpSetPixel8Bit == 0 ) 
      { 
        fpSetPixel8Bit = GetProc( "TIMEDRAW_SetPixel8Bit" ); 
      }
      SC( SetPixel8Bit( fpSetPixel8Bit, obj, nPosX, nPosY, nCol)); // System dll interface function
    }
    public int GetPixel8Bit( int nPosX, int nPosY)
    {
      if( fpGetPixel8Bit == 0 ) 
      { 
        fpGetPixel8Bit = GetProc( "TIMEDRAW_GetPixel8Bit" ); 
      }
      int RetVal;
      SC( GetPixel8Bit( fpGetPixel8Bit, obj, nPosX, nPosY, out RetVal)); // System dll interface function
      return RetVal;
    }
    /// <summary>
    /// pnPtrMem is passed by reference, so the native function receives the address of the caller's
    /// int and may change it.
    /// </summary>
    public void SetPixel8Bit2( ref int pnPtrMem, int nCol)
    {
      if( fpSetPixel8Bit2 == 0 ) 
      { 
        fpSetPixel8Bit2 = GetProc( "TIMEDRAW_SetPixel8Bit2" ); 
      }
      SC( SetPixel8Bit2( fpSetPixel8Bit2, obj, ref pnPtrMem, nCol)); // System dll interface function
    }
    public int GetPixel8Bit2( ref int pnPtrMem)
    {
      if( fpGetPixel8Bit2 == 0 ) 
      { 
        fpGetPixel8Bit2 = GetProc( "TIMEDRAW_GetPixel8Bit2" ); 
      }
      int RetVal;
      SC( GetPixel8Bit2( fpGetPixel8Bit2, obj, ref pnPtrMem, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetPixelRGB( int nPosX, int nPosY, int nCol)
    {
      if( fpSetPixelRGB == 0 ) 
      { 
        fpSetPixelRGB = GetProc( "TIMEDRAW_SetPixelRGB" ); 
      }
      SC( SetPixelRGB( fpSetPixelRGB, obj, nPosX, nPosY, nCol)); // System dll interface function
    }
    public int GetPixelRGB( int nPosX, int nPosY)
    {
      if( fpGetPixelRGB == 0 ) 
      { 
        fpGetPixelRGB = GetProc( "TIMEDRAW_GetPixelRGB" ); 
      }
      int RetVal;
      SC( GetPixelRGB( fpGetPixelRGB, obj, nPosX, nPosY, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void SetPixelRGB2( ref int pnPtrMem, int nCol)
    {
      if( fpSetPixelRGB2 == 0 ) 
      { 
        fpSetPixelRGB2 = GetProc( "TIMEDRAW_SetPixelRGB2" ); 
      }
      SC( SetPixelRGB2( fpSetPixelRGB2, obj, ref pnPtrMem, nCol)); // System dll interface function
    }
    public int GetPixelRGB2( ref int pnPtrMem)
    {
      if( fpGetPixelRGB2 == 0 ) 
      { 
        fpGetPixelRGB2 = GetProc( "TIMEDRAW_GetPixelRGB2" ); 
      }
      int RetVal;
      SC( GetPixelRGB2( fpGetPixelRGB2, obj, ref pnPtrMem, out RetVal)); // System dll interface function
      return RetVal;
    }
    public void DrawLine( int nStartX, int nStartY, int nEndX, int nEndY, int col)
    {
      if( fpDrawLine == 0 ) 
      { 
        fpDrawLine = GetProc( "TIMEDRAW_DrawLine" ); 
      }
      SC( DrawLine( fpDrawLine, obj, nStartX, nStartY, nEndX, nEndY, col)); // System dll interface function
    }
    public void DrawRectangle( int nLeft, int nTop, int nWidth, int nHeight, int col)
    {
      if( fpDrawRectangle == 0 ) 
      { 
        fpDrawRectangle = GetProc( "TIMEDRAW_DrawRectangle" ); 
      }
      SC( DrawRectangle( fpDrawRectangle, obj, nLeft, nTop, nWidth, nHeight, col)); // System dll interface function
    }
    #endregion

    #region properties
    #endregion

    #region events
    #endregion
  }
}
#pragma warning restore 1591,465

/*
 * Wraps a native rectangle object held by a loaded library and exposes its left, top, right and
 * bottom coordinates, width, height and two parameterless operations. The static constructor loads
 * the library, checks its file version and looks up the create, free and error entry points; any
 * failure is stored as a message that every constructor then throws. Each other operation looks up
 * its own address on first use, caches it in a static field and calls through a shared import,
 * passing that address first. Nonzero status codes go through SC, which turns them into
 * exceptions.
 */
namespace IXNEBEX
{
  using System;
  using System.Drawing.Printing;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Text;
  using System.Runtime.InteropServices;

  

/// <summary>
/// One instance owns one native object pointer in obj; the library handle and the looked-up
/// addresses are static and shared by all instances.
/// </summary>
public class IXNEBEXRectf : IDisposable
{




	/*
	*   dll function import
	*/
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
	public static extern IntPtr CreateCTHBRectf( int fp);

	
	/// <summary>
	/// Like every import here, this calls the shared TDLLUTILS_InvokeFunc entry point with the
	/// looked-up address as its first argument; only the remaining parameters differ.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
	public static extern int FreeCTHBRectf(int fp, IntPtr obj);


	/// <summary>
	/// The caller supplies the buffer; GetError below passes a 1024-byte array.
	/// </summary>
	[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
	public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);




  /*
   * dll function import
   */

  static string strDll_TUTILRECTF_ = "TUtiAP50.dll";

  /// <summary>
  /// Library handle from the static constructor; 0 means not loaded or already released by
  /// FreeStaticResources.
  /// </summary>
  static int hmod_ = 0;
  /// <summary>
  /// Set only after loading, the version check and the four required lookups all succeed.
  /// </summary>
  static bool bIsDllInitialized_ = false;
  /// <summary>
  /// Cached addresses: 0 means not yet looked up. These four are filled in the static constructor;
  /// the others are filled lazily by their wrapper methods.
  /// </summary>
  static int fpCreateCTHBRectf = 0;
	static int fpFreeCTHBRectf = 0;
	static int fpGetError = 0;
	static int fpSetError = 0;
	static int fpAddIXNEBEXRectfEvents = 0;
	static int fpRemoveIXNEBEXRectfEvents = 0;
  static int fpSetBottom = 0;
  /// <summary>
  /// Each property address field is followed by the import that calls through it.
  /// </summary>
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int SetBottom(int fp, IntPtr obj, double newVal);


  static int fpGetBottom = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetBottom(int fp, IntPtr obj, out double pRetVal);


  static int fpGetHeight = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetHeight(int fp, IntPtr obj, out double pRetVal);


  static int fpGetInterfaceITHBObject = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);


  static int fpSetLeft = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int SetLeft(int fp, IntPtr obj, double newVal);


  static int fpGetLeft = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetLeft(int fp, IntPtr obj, out double pRetVal);


  static int fpSetRight = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int SetRight(int fp, IntPtr obj, double newVal);


  static int fpGetRight = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetRight(int fp, IntPtr obj, out double pRetVal);


  static int fpSetTop = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int SetTop(int fp, IntPtr obj, double newVal);


  static int fpGetTop = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetTop(int fp, IntPtr obj, out double pRetVal);


  static int fpGetWidth = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int GetWidth(int fp, IntPtr obj, out double pRetVal);


  static int fpFromLowerLeftToUpperRight = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int FromLowerLeftToUpperRight(int fp, IntPtr obj);


  static int fpFromUpperLeftToLowerRight = 0;
  [DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Ansi)]
  private static extern int FromUpperLeftToLowerRight(int fp, IntPtr obj);



  /// <summary>
  /// Property getters call this; the Get and Set methods do not.
  /// </summary>
  private static void VerifyDllInitialized()
  {
    if(!IsDllInitialized)
    {
      throw new System.Exception( "Dll not successfully loaded!" );
    }
  }

  private static bool IsDllInitialized
  {
    get
    {
      return bIsDllInitialized_;
    }
  }
  private bool IsObjectCreated
  {
    get
    {
      // Zero both before creation and after Dispose.
      return obj != System.IntPtr.Zero;
    }
  }
  private bool IsStatusOk
  {
    get
    {
      // GetError needs both, since it calls into the library with obj.
      return IsDllInitialized && IsObjectCreated;
    }
  }


	private static bool HasEvents
	{
		get
		{
      // Always false, so the static constructor never looks up the add and remove event entry
      // points and their fields stay 0.
      return false;
		}
	}








  /// <summary>
  /// Runs once before first use of the type. Any exception is caught and only its message is kept,
  /// so the type still loads; instance constructors rethrow the message later.
  /// </summary>
  static IXNEBEXRectf ()
	{
		try
		{
      hmod_ = CTHBCSUtils.LoadLibrary( strDll_TUTILRECTF_ );

			if( hmod_ == 0 )
			{
				throw new IXNEBEXRectfException( "Dll '"+ strDll_TUTILRECTF_  +"' not found!" );
			}
  
			// The version resource is read from the file the handle was loaded from, which may
			// differ from the bare name passed to LoadLibrary.
			string strLibraryFile = CTHBCSUtils.GetModuleFileName( new System.IntPtr( hmod_ ) );
      string strVersion = "5.0.3.";
   		FileVersionInfo info = FileVersionInfo.GetVersionInfo( strLibraryFile );
			if( info==null )
			{
				throw new System.Exception( "Can't retrieve fileversion of dll '" + strLibraryFile + "'!" );
			}
			// Prefix match: any file version beginning with strVersion passes, including its
			// trailing dot.
			if( ! info.FileVersion.StartsWith( strVersion ) )
			{
				throw new System.Exception( "Require version '" + strVersion + "' of dll '" + strLibraryFile + "'!" );
			}



    	// If any of these lookups throws, the later ones are skipped and bIsDllInitialized_ stays
    	// false.
    	fpCreateCTHBRectf = GetProc( "TUTILRECTF_CreateCTHBRectf" );
    	fpFreeCTHBRectf = GetProc( "TUTILRECTF_FreeCTHBRectf" );
    	fpGetError = GetProc( "TUTILRECTF_GetError" );
    	fpSetError = GetProc( "TUTILRECTF_SetError" );


		  if( HasEvents )
		  {
        fpAddIXNEBEXRectfEvents = GetProc( "TUTILRECTF_AddIXNEBEXRectfEvents" );
        fpRemoveIXNEBEXRectfEvents = GetProc( "TUTILRECTF_RemoveIXNEBEXRectfEvents" );
		  }


      bIsDllInitialized_ = true;
		}

    catch( System.Exception e )
    {
      // Non-empty from here on, so every later constructor call throws this message.
      staticerror = e.Message;
    }


  }

	/// <summary>
	/// Returns a nonzero address or throws; callers cache the result, so each name is looked up
	/// only once while it succeeds.
	/// </summary>
	private static int GetProc(string entrypoint)
	{
		int nRetVal = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		if( nRetVal == 0 )
		{
			throw new IXNEBEXRectfException( "Function '"  + entrypoint  + "' not found in Dll '" + strDll_TUTILRECTF_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString() );
		}
		return nRetVal;
	}


	/// <summary>
	/// Setting hmod_ to 0 makes a second call do nothing.
	/// </summary>
	public static void FreeStaticResources()
	{
		if (hmod_ != 0)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}



  IntPtr  obj = System.IntPtr.Zero;
  /// <summary>
  /// Empty means the static constructor succeeded.
  /// </summary>
  static string staticerror = "";

  public IXNEBEXRectf()
  {
    // Both constructors check this before touching the library, so no instance exists after a
    // failed load.
    if( staticerror != "" )
    {
      throw new System.Exception(staticerror);
    }

    // The new native object is owned by this instance and released by Dispose.
    obj = CreateCTHBRectf(fpCreateCTHBRectf);
    InitInt();
  }

	/// <summary>
	/// Wraps an existing pointer. Dispose frees any non-zero obj, so this instance takes ownership
	/// of the passed pointer.
	/// </summary>
	public IXNEBEXRectf(IntPtr obj)
	{
    if( staticerror != "" )
    {
      throw new System.Exception(staticerror);
    }

		this.obj = obj;
		InitInt();
	}

  void InitInt()
	{
	}

  public void Dispose()
  {
    // Clearing obj after freeing makes repeated Dispose calls do nothing.
    if( obj != System.IntPtr.Zero)
    {
      FreeCTHBRectf( fpFreeCTHBRectf, obj );
      obj = System.IntPtr.Zero;
    }       
  }




  /// <summary>
  /// Zero is success. Marshal.ThrowExceptionForHR throws only for failure codes, which are
  /// negative; positive nonzero codes fall through to the next line. For example, -1 throws from
  /// ThrowExceptionForHR, while 1 throws an IXNEBEXRectfException carrying the library's error
  /// text.
  /// </summary>
  public void SC( int hr )
  {
    if ( hr != 0 )
    {
      System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
      throw new IXNEBEXRectfException( this.GetError() );
    }
  }

  public string GetError()
  {
    if ( IsStatusOk )
		  {
        // The whole 1024-byte buffer is decoded with the system default code page.
        byte[] b = new byte[1024];
        GetError( fpGetError, obj, b );
        string str = Encoding.Default.GetString( b );
        return str;
		  }
		  else
		  {
      // Reached when the DLL did not initialize or after Dispose has zeroed obj.
      return "Error occured after disposing!";
		  }
	}


  /// <summary>
  /// Returns the raw pointer without transferring ownership; Dispose still frees it.
  /// </summary>
  public IntPtr GetPtr()
	{
		return obj;
	}




	[Description( "returns the full qualified assembly name" )]
  public string AssemblyVersion
  {
    get
    {
      return this.GetType().Assembly.FullName;
    }
  }




  /// <summary>
  /// Lazy lookup: the first call on any instance resolves the address; a missing entry point makes
  /// GetProc throw here.
  /// </summary>
  public void SetBottom( double  newVal )
	{
    if( fpSetBottom == 0 )
    {
           fpSetBottom = GetProc( "TUTILRECTF_SetBottom" );
    }
    SC( SetBottom( fpSetBottom, this.obj, newVal ) );
	}


  public double  GetBottom()
	{
    if( fpGetBottom == 0 )
    {
           fpGetBottom = GetProc( "TUTILRECTF_GetBottom" );
    }
    // Filled by the native call; it is only returned after SC has accepted the status.
    double pRetVal;
    SC( GetBottom( fpGetBottom, this.obj, out pRetVal ) );
    return pRetVal;
	}


  public double  GetHeight()
	{
    if( fpGetHeight == 0 )
    {
           fpGetHeight = GetProc( "TUTILRECTF_GetHeight" );
    }
    double pRetVal;
    SC( GetHeight( fpGetHeight, this.obj, out pRetVal ) );
    return pRetVal;
	}


  public IXNEBEXObject  GetInterfaceITHBObject()
	{
    if( fpGetInterfaceITHBObject == 0 )
    {
           fpGetInterfaceITHBObject = GetProc( "TUTILRECTF_GetInterfaceITHBObject" );
    }
    IntPtr pRetVal;
    SC( GetInterfaceITHBObject( fpGetInterfaceITHBObject, this.obj, out pRetVal ) );
    // The returned native pointer is passed to CTHBCSUtils.TOITHBObject to build the managed
    // wrapper.
    IXNEBEXObject __retval = CTHBCSUtils.TOITHBObject(pRetVal);
    return __retval;
	}


  public void SetLeft( double  newVal )
	{
    if( fpSetLeft == 0 )
    {
           fpSetLeft = GetProc( "TUTILRECTF_SetLeft" );
    }
    SC( SetLeft( fpSetLeft, this.obj, newVal ) );
	}


  public double  GetLeft()
	{
    if( fpGetLeft == 0 )
    {
           fpGetLeft = GetProc( "TUTILRECTF_GetLeft" );
    }
    double pRetVal;
    SC( GetLeft( fpGetLeft, this.obj, out pRetVal ) );
    return pRetVal;
	}


  public void SetRight( double  newVal )
	{
    if( fpSetRight == 0 )
    {
           fpSetRight = GetProc( "TUTILRECTF_SetRight" );
    }
    SC( SetRight( fpSetRight, this.obj, newVal ) );
	}


  public double  GetRight()
	{
    if( fpGetRight == 0 )
    {
           fpGetRight = GetProc( "TUTILRECTF_GetRight" );
    }
    double pRetVal;
    SC( GetRight( fpGetRight, this.obj, out pRetVal ) );
    return pRetVal;
	}


  public void SetTop( double  newVal )
	{
    if( fpSetTop == 0 )
    {
           fpSetTop = GetProc( "TUTILRECTF_SetTop" );
    }
    SC( SetTop( fpSetTop, this.obj, newVal ) );
	}


  public double  GetTop()
	{
    if( fpGetTop == 0 )
    {
           fpGetTop = GetProc( "TUTILRECTF_GetTop" );
    }
    double pRetVal;
    SC( GetTop( fpGetTop, this.obj, out pRetVal ) );
    return pRetVal;
	}


  public double  GetWidth()
	{
    if( fpGetWidth == 0 )
    {
           fpGetWidth = GetProc( "TUTILRECTF_GetWidth" );
    }
    double pRetVal;
    SC( GetWidth( fpGetWidth, this.obj, out pRetVal ) );
    return pRetVal;
	}


  /// <summary>
  /// The getter checks initialization first; the setter goes straight to SetBottom. The Left, Right
  /// and Top properties below follow the same pattern.
  /// </summary>
  [Description( "bottom coordinate of the rectangle " )]
  public  double  Bottom
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetBottom();
      return pRetVal;
    }
    set
    {
      this.SetBottom( value );
    }
   }


  [Description( "left coordinate of the rectangle " )]
  public  double  Left
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetLeft();
      return pRetVal;
    }
    set
    {
      this.SetLeft( value );
    }
   }


  [Description( "right coordinate of the rectangle " )]
  public  double  Right
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetRight();
      return pRetVal;
    }
    set
    {
      this.SetRight( value );
    }
   }


  [Description( "top coordinate of the rectangle " )]
  public  double  Top
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetTop();
      return pRetVal;
    }
    set
    {
      this.SetTop( value );
    }
   }


  /// <summary>
  /// Read-only: there is no matching set method.
  /// </summary>
  [Description( "returns the height of the rectangle " )]
  public  double  Height
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetHeight();
      return pRetVal;
    }
  }


  /// <summary>
  /// Read-only; each read performs a new native call and builds a new wrapper.
  /// </summary>
  [Description( "Interface properties give you access to other implemented interfaces " )]
  public  IXNEBEXObject  InterfaceITHBObject
  {
    get
    {
      VerifyDllInitialized();
      IXNEBEXObject  pRetVal;
      pRetVal =  this.GetInterfaceITHBObject();
      return pRetVal;
    }
  }


  /// <summary>
  /// Read-only; the value comes from the library on every read, not from Left and Right.
  /// </summary>
  [Description( "returns the width of the rectangle " )]
  public  double  Width
  {
    get
    {
      VerifyDllInitialized();
      double  pRetVal;
      pRetVal =  this.GetWidth();
      return pRetVal;
    }
  }


  /// <summary>
  /// Takes no arguments and returns only a status, which SC checks; the rectangle is changed on the
  /// native side.
  /// </summary>
  public  void  FromLowerLeftToUpperRight()
	{
    if( fpFromLowerLeftToUpperRight == 0 )
    {
           fpFromLowerLeftToUpperRight = GetProc( "TUTILRECTF_FromLowerLeftToUpperRight" );
    }
    SC( FromLowerLeftToUpperRight( fpFromLowerLeftToUpperRight, this.obj ) );
	}


  /// <summary>
  /// Same lookup-and-call pattern as FromLowerLeftToUpperRight, using its own cached address.
  /// </summary>
  public  void  FromUpperLeftToLowerRight()
	{
    if( fpFromUpperLeftToLowerRight == 0 )
    {
           fpFromUpperLeftToLowerRight = GetProc( "TUTILRECTF_FromUpperLeftToLowerRight" );
    }
    SC( FromUpperLeftToLowerRight( fpFromUpperLeftToLowerRight, this.obj ) );
	}



}

}

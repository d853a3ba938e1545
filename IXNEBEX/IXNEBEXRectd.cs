/*
 * Wraps a native rectangle that has double-precision Left, Top, Right and Bottom coordinates and
 * is held as an opaque pointer in obj. The static constructor loads TUtiAP50.dll once per process,
 * checks its file version and resolves the create, free and error functions; any failure is stored
 * in staticerror, and both constructors rethrow it. Other native functions are resolved on first
 * use and cached in static fields. Each call's status code goes to SC, which turns nonzero codes
 * into exceptions, and Dispose releases the native object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IXNEBEX
{
	/// <summary>Class <see cref="IXNEBEX.IXNEBEXRectd"/></summary>
	public class IXNEBEXRectd : System.IDisposable
	{
		#region DLL/class initialization
		/// <summary>
		/// DLL file name passed to LoadLibrary; GetProc's error messages also quote it.
		/// </summary>
		private static string strDll_TUTILSRECD_ = "TUtiAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; zero means the DLL is not loaded, or was unloaded by
		/// FreeStaticResources.
		/// </summary>
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Function addresses start at zero, meaning unresolved; the static constructor fills the
		/// first four, and each other one is filled by the method that first needs it.
		/// </summary>
		private static int fpCreateCTHBRectd = 0;
		private static int fpFreeCTHBRectd = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		/// <summary>
		/// Resolved only when HasEvents is true, and HasEvents returns false, so these stay zero.
		/// </summary>
		private static int fpAddIXNEBEXRectdEvents = 0;
		private static int fpRemoveIXNEBEXRectdEvents = 0;
		private static int fpSetBottom = 0;
		private static int fpGetBottom = 0;
		private static int fpGetHeight = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpSetLeft = 0;
		private static int fpGetLeft = 0;
		private static int fpSetRight = 0;
		private static int fpGetRight = 0;
		private static int fpSetTop = 0;
		private static int fpGetTop = 0;
		private static int fpGetWidth = 0;
		private static int fpFromLowerLeftToUpperRight = 0;
		private static int fpFromUpperLeftToLowerRight = 0;

		private static void VerifyDllInitialized()
		{
			if ( !IsDllInitialized )
				throw new System.Exception( "Dll not successfully loaded!" );
		}

		private static bool IsDllInitialized { get { return bIsDllInitialized_; } }
		private bool IsObjectCreated { get { return obj != System.IntPtr.Zero; } }
		/// <summary>
		/// GetError checks this before calling native code, so it does not pass a released or
		/// never-created pointer.
		/// </summary>
		private bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; } }
		private static bool HasEvents { get { return false; } }

#region imported methods
      /// <summary>
      /// Every import binds the same export, TDLLUTILS_InvokeFunc in TDllAP10; they differ only in
      /// the function address fp passed first and in the arguments that follow it.
      /// </summary>
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern IntPtr CreateCTHBRectd( int fp );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern int FreeCTHBRectd( int fp, IntPtr obj );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern int GetError( int fp, IntPtr obj, byte[] lpszError );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int SetBottom( int fp, IntPtr obj, double newVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetBottom( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetHeight( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetInterfaceITHBObject( int fp, IntPtr obj, out IntPtr pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int SetLeft( int fp, IntPtr obj, double newVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetLeft( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int SetRight( int fp, IntPtr obj, double newVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetRight( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int SetTop( int fp, IntPtr obj, double newVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetTop( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetWidth( int fp, IntPtr obj, out double pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int FromLowerLeftToUpperRight( int fp, IntPtr obj );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int FromUpperLeftToLowerRight( int fp, IntPtr obj );
#endregion imported methods

		/// <summary>
		/// Runs once, before first use of the type; each step throws on failure, which skips the
		/// rest of the try block.
		/// </summary>
		static IXNEBEXRectd()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary( strDll_TUTILSRECD_ );
				if  ( hmod_ == 0 )
					throw new IXNEBEXRectdException( "Dll '" + strDll_TUTILSRECD_ + "' not found!" );
				string strDll = CTHBCSUtils.GetModuleFileName( new IntPtr ( hmod_ ) );
				string strVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo objDll = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDll );
				if ( objDll == null )
					throw new System.Exception( "Can't retrieve fileversion of dll '" + strDll + "'!" );
				if ( !objDll.FileVersion.StartsWith ( strVersion ) )
					throw new System.Exception( "Require version '" + strVersion + "' of dll '" + strDll + "'!" );

				fpCreateCTHBRectd = GetProc( "TUTILSRECD_CreateCTHBRectd" );
				fpFreeCTHBRectd = GetProc( "TUTILSRECD_FreeCTHBRectd" );
				fpGetError = GetProc( "TUTILSRECD_GetError" );
				fpSetError = GetProc( "TUTILSRECD_SetError" );
				// HasEvents is false, so this block is skipped.
				if ( HasEvents )
				{
					fpAddIXNEBEXRectdEvents = GetProc( "TUTILSRECD_AddIXNEBEXRectdEvents" );
					fpRemoveIXNEBEXRectdEvents = GetProc( "TUTILSRECD_RemoveIXNEBEXRectdEvents" );
				}

				// Set only after the version check and all four lookups have succeeded;
				// VerifyDllInitialized depends on it.
				bIsDllInitialized_ = true;
			}
			catch( System.Exception e )
			{
				// Errors are kept as a message instead of escaping the type initializer, where
				// they would surface as a TypeInitializationException; the constructors throw this
				// message instead.
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// Looks up an exported function in the loaded module by name and returns its address, or
		/// throws if it is not found.
		/// </summary>
		private static int GetProc( string entrypoint )
		{
			int fp = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
			// The Win32 error number is added to the message to help explain why the lookup
			// failed.
			if ( fp == 0 )
				throw new IXNEBEXRectdException ( "Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSRECD_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString() );
			return fp;
		}

		/// <summary>Clean up static resources.</summary>
		/// <remarks>This method MUST be called by process end!</remarks>
		public static void FreeStaticResources()
		{
			// The zero check and reset make a second call do nothing instead of freeing the module
			// twice.
			if ( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_ );
				hmod_ = 0;
			}
		}

		#endregion DLL/class initialization
		/// <summary>
		/// Empty means static initialization succeeded; static field initializers run before the
		/// static constructor body, so the catch block's assignment is not overwritten.
		/// </summary>
		private static string staticerror = "";
		private IntPtr obj = System.IntPtr.Zero;

		/// <summary>Initialize an instance of the <see cref="IXNEBEX.IXNEBEXRectd"/> class.</summary>
		public IXNEBEXRectd()
		{
			// Stops construction when the DLL failed to load, before any native call is made.
			if ( staticerror != "" )
				throw new System.Exception( staticerror );
			// A zero pointer here leaves IsObjectCreated false, so GetError returns its fixed
			// message instead of calling native code.
			obj = CreateCTHBRectd ( fpCreateCTHBRectd );
			InitInt();
		}

		/// <summary>
		/// Initialize an instance of the <see cref="IXNEBEX.IXNEBEXRectd"/> class from a native pointer.
		/// </summary>
		public IXNEBEXRectd( IntPtr obj )
		{
			if ( staticerror != "" )
				throw new System.Exception( staticerror );
			// The wrapper adopts the given pointer as is, and Dispose frees it like one it created
			// itself, so the caller hands over ownership.
			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{
		}

		/// <summary>Releases a <see cref="IXNEBEX.IXNEBEXRectd"/>.</summary>
		public void Dispose()
		{
			// Frees once and zeroes obj, so calling Dispose again does nothing.
			if ( obj != System.IntPtr.Zero )
			{
				FreeCTHBRectd( fpFreeCTHBRectd, obj );
				obj = System.IntPtr.Zero;
			}
		}

		/// <summary>Throw an exception when dll call failed.</summary>
		public void SC( int hr )
		{
			// Zero means success. Marshal.ThrowExceptionForHR throws only for failure codes
			// (negative values); a positive nonzero code such as 1 falls through to the next line
			// and raises IXNEBEXRectdException with the native error text.
			if ( hr != 0 )
			{
				Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXRectdException ( this.GetError() );
			}
		}

		/// <summary>Returns the error description of the native object.</summary>
		public string GetError()
		{
			if ( IsStatusOk )
			{
				// The native function writes into this 1024-byte buffer.
				byte[] b = new byte[1024];

				GetError( fpGetError, obj, b );
				// The text ends at the first zero byte: for bytes "abc" followed by zero, n is 3
				// and the result is "abc". If no zero byte is found, the whole buffer is decoded
				// with the system's default ANSI code page.
				int n = System.Array.IndexOf( b, (byte)0 );
				string s = System.Text.Encoding.Default.GetString( b, 0, n < 0 ? b.Length : n );
				return s;
			}
			else
				return "Error occured after disposing!";
		}
		/// <summary>Returns the pointer to the underlying implementation object.</summary>
		/// <returns>The pointer to the underlying implementation object.</returns>
		public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>returns the full qualified assembly name</summary>
		[global::System.ComponentModel.Description("returns the full qualified assembly name") ]
		public string AssemblyVersion { get { return GetType().Assembly.FullName; } }

		/// <summary>set the bottom coordinate of the rectangle </summary>
		public void SetBottom( double newVal )
		{
			// The same pattern appears in every native-backed method: resolve the address on first
			// call, cache it in the static field, invoke, then check the status with SC.
			if ( fpSetBottom == 0 )
				fpSetBottom = GetProc( "TUTILSRECD_SetBottom" );
			SC( SetBottom( fpSetBottom, obj, newVal ) );
		}

		/// <summary>get the bottom coordinate of the rectangle </summary>
		public double GetBottom()
		{
			if ( fpGetBottom == 0 )
				fpGetBottom = GetProc( "TUTILSRECD_GetBottom" );
			double dRetVal;
			SC( GetBottom( fpGetBottom, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>bottom coordinate of the rectangle </summary>
		[global::System.ComponentModel.Description("bottom coordinate of the rectangle ") ]
		public double Bottom
		{
		     // Getters run VerifyDllInitialized first; setters call the Set method directly.
		     get { VerifyDllInitialized(); return this.GetBottom(); }
		      set { this.SetBottom(value); }
		}

		/// <summary>returns the height of the rectangle </summary>
		public double GetHeight()
		{
			if ( fpGetHeight == 0 )
				fpGetHeight = GetProc( "TUTILSRECD_GetHeight" );
			double dRetVal;
			SC( GetHeight( fpGetHeight, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>Interface properties give you access to other implemented interfaces </summary>
		[global::System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ") ]
		public IXNEBEXObject InterfaceITHBObject 
		{
		     get { VerifyDllInitialized(); return this.GetInterfaceITHBObject(); }
		} 

		/// <summary>returns the height of the rectangle </summary>
		[global::System.ComponentModel.Description("returns the height of the rectangle ") ]
		public double Height
		{
		     // Height has no setter; its value comes from the native object.
		     get { VerifyDllInitialized(); return this.GetHeight(); }
		}

		/// <summary>get the interface object from this object </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if ( fpGetInterfaceITHBObject == 0 )
				fpGetInterfaceITHBObject = GetProc( "TUTILSRECD_GetInterfaceITHBObject" );
			IntPtr pRetVal;
			SC( GetInterfaceITHBObject( fpGetInterfaceITHBObject, obj, out pRetVal ) );
			// Converts the returned native pointer into an IXNEBEXObject through
			// CTHBCSUtils.TOITHBObject.
			IXNEBEXObject objRet = CTHBCSUtils.TOITHBObject ( pRetVal );
			return objRet;
		}

		/// <summary>set the left coordinate of the rectangle </summary>
		public void SetLeft( double newVal )
		{
			if ( fpSetLeft == 0 )
				fpSetLeft = GetProc( "TUTILSRECD_SetLeft" );
			SC( SetLeft( fpSetLeft, obj, newVal ) );
		}

		/// <summary>get the left coordinate of the rectangle </summary>
		public double GetLeft()
		{
			if ( fpGetLeft == 0 )
				fpGetLeft = GetProc( "TUTILSRECD_GetLeft" );
			double dRetVal;
			SC( GetLeft( fpGetLeft, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>left coordinate of the rectangle </summary>
		[global::System.ComponentModel.Description("left coordinate of the rectangle ") ]
		public double Left
		{
		     get { VerifyDllInitialized(); return this.GetLeft(); }
		      set { this.SetLeft(value); }
		}

		/// <summary>set the right coordinate of the rectangle </summary>
		public void SetRight( double newVal )
		{
			if ( fpSetRight == 0 )
				fpSetRight = GetProc( "TUTILSRECD_SetRight" );
			SC( SetRight( fpSetRight, obj, newVal ) );
		}

		/// <summary>get the right coordinate of the rectangle </summary>
		public double GetRight()
		{
			if ( fpGetRight == 0 )
				fpGetRight = GetProc( "TUTILSRECD_GetRight" );
			double dRetVal;
			SC( GetRight( fpGetRight, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>right coordinate of the rectangle </summary>
		[global::System.ComponentModel.Description("right coordinate of the rectangle ") ]
		public double Right
		{
		     get { VerifyDllInitialized(); return this.GetRight(); }
		      set { this.SetRight(value); }
		}

		/// <summary>set the top coordinate of the rectangle </summary>
		public void SetTop( double newVal )
		{
			if ( fpSetTop == 0 )
				fpSetTop = GetProc( "TUTILSRECD_SetTop" );
			SC( SetTop( fpSetTop, obj, newVal ) );
		}

		/// <summary>get the top coordinate of the rectangle </summary>
		public double GetTop()
		{
			if ( fpGetTop == 0 )
				fpGetTop = GetProc( "TUTILSRECD_GetTop" );
			double dRetVal;
			SC( GetTop( fpGetTop, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>top coordinate of the rectangle </summary>
		[global::System.ComponentModel.Description("top coordinate of the rectangle ") ]
		public double Top
		{
		     get { VerifyDllInitialized(); return this.GetTop(); }
		      set { this.SetTop(value); }
		}

		/// <summary>returns the width of the rectangle </summary>
		public double GetWidth()
		{
			if ( fpGetWidth == 0 )
				fpGetWidth = GetProc( "TUTILSRECD_GetWidth" );
			double dRetVal;
			SC( GetWidth( fpGetWidth, obj, out dRetVal ) );
			return dRetVal;
		}

		/// <summary>returns the width of the rectangle </summary>
		[global::System.ComponentModel.Description("returns the width of the rectangle ") ]
		public double Width
		{
		     get { VerifyDllInitialized(); return this.GetWidth(); }
		}

		/// <summary>converts the rectangle from lower left to upper right logic</summary>
		public void FromLowerLeftToUpperRight()
		{
			// Changes the native rectangle in place; only the status code comes back, and SC
			// checks it.
			if ( fpFromLowerLeftToUpperRight == 0 )
				fpFromLowerLeftToUpperRight = GetProc( "TUTILSRECD_FromLowerLeftToUpperRight" );
			SC( FromLowerLeftToUpperRight( fpFromLowerLeftToUpperRight, obj ) );
		}

		/// <summary>converts the rectangle from upper left to lower right logic</summary>
		public void FromUpperLeftToLowerRight()
		{
			// Counterpart of FromLowerLeftToUpperRight and likewise works in place on the native
			// object.
			if ( fpFromUpperLeftToLowerRight == 0 )
				fpFromUpperLeftToLowerRight = GetProc( "TUTILSRECD_FromUpperLeftToLowerRight" );
			SC( FromUpperLeftToLowerRight( fpFromUpperLeftToLowerRight, obj ) );
		}

	} // end class
} // end namespace IXNEBEX

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IXNEBEX
{
	/// <summary>Exception class for errors within <see cref="IXNEBEX.IXNEBEXImageJob"/> and its interfaces.</summary>
	public class IXNEBEXImageJobException : System.Exception
	{
		/// <summary>Initialize an instance with error description The error description can also be retrieved 
		/// by <see cref="IXNEBEX.IXNEBEXImageJob.GetError"/></summary>
		/// <param name="description">error message</param>
		public IXNEBEXImageJobException( string description ) : base( description )
		{
		}
	} // end class IXNEBEXImageJobException

	/// <summary>Class <see cref="IXNEBEX.IXNEBEXImageJob"/></summary>
	public class IXNEBEXImageJob : System.IDisposable
	{
		#region DLL/class initialization
		private static string strDll_TVIEWIMGJOB_ = "TVieAP50.dll";
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		private static int fpCreateCTHBImageJob = 0;
		private static int fpFreeCTHBImageJob = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXImageJobEvents = 0;
		private static int fpRemoveIXNEBEXImageJobEvents = 0;
		private static int fpGetImageFormat = 0;
		private static int fpGetInterfaceITHBJob = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpGetNextData = 0;

		private static void VerifyDllInitialized()
		{
			if ( !IsDllInitialized )
				throw new System.Exception( "Dll not successfully loaded!" );
		}

		private static bool IsDllInitialized { get { return bIsDllInitialized_; } }
		private bool IsObjectCreated { get { return obj != System.IntPtr.Zero; } }
		private bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; } }
		private static bool HasEvents { get { return false; } }

#region imported methods
      /// <summary>
      /// All imports share the single entry point TDLLUTILS_InvokeFunc and differ only in their
      /// managed signature. The first argument is always a function address taken from GetProc or
      /// the static constructor.
      /// </summary>
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern IntPtr CreateCTHBImageJob( int fp );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern int FreeCTHBImageJob( int fp, IntPtr obj );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] public static extern int GetError( int fp, IntPtr obj, byte[] lpszError );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetImageFormat( int fp, IntPtr obj, out ixnebexImgFormat pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetInterfaceITHBJob( int fp, IntPtr obj, out IntPtr pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetInterfaceITHBObject( int fp, IntPtr obj, out IntPtr pRetVal );
      [DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )] private static extern int GetNextData( int fp, IntPtr obj, out IntPtr pRetVal );
#endregion imported methods

		/// <summary>
		/// Any failure is caught and stored in staticerror instead of escaping the type
		/// initializer, so each constructor can rethrow the message. bIsDllInitialized_ becomes
		/// true only after every step below has succeeded.
		/// </summary>
		static IXNEBEXImageJob()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary( strDll_TVIEWIMGJOB_ );
				if  ( hmod_ == 0 )
					throw new IXNEBEXImageJobException( "Dll '" + strDll_TVIEWIMGJOB_ + "' not found!" );
				string strDll = CTHBCSUtils.GetModuleFileName( new IntPtr ( hmod_ ) );
				string strVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo objDll = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDll );
				if ( objDll == null )
					throw new System.Exception( "Can't retrieve fileversion of dll '" + strDll + "'!" );
				if ( !objDll.FileVersion.StartsWith ( strVersion ) )
					throw new System.Exception( "Require version '" + strVersion + "' of dll '" + strDll + "'!" );

				// These four addresses are resolved eagerly, so a missing one fails
				// initialization. Every other address is resolved on first use.
				fpCreateCTHBImageJob = GetProc( "TVIEWIMGJOB_CreateCTHBImageJob" );
				fpFreeCTHBImageJob = GetProc( "TVIEWIMGJOB_FreeCTHBImageJob" );
				fpGetError = GetProc( "TVIEWIMGJOB_GetError" );
				fpSetError = GetProc( "TVIEWIMGJOB_SetError" );
				// HasEvents is constantly false, so the event addresses stay 0 and are never
				// looked up.
				if ( HasEvents )
				{
					fpAddIXNEBEXImageJobEvents = GetProc( "TVIEWIMGJOB_AddIXNEBEXImageJobEvents" );
					fpRemoveIXNEBEXImageJobEvents = GetProc( "TVIEWIMGJOB_RemoveIXNEBEXImageJobEvents" );
				}

				bIsDllInitialized_ = true;
			}
			catch( System.Exception e )
			{
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// A zero address means the export was not found. The exception carries the last Win32
		/// error number.
		/// </summary>
		private static int GetProc( string entrypoint )
		{
			int fp = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
			if ( fp == 0 )
				throw new IXNEBEXImageJobException ( "Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWIMGJOB_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString() );
			return fp;
		}

		/// <summary>Clean up static resources.</summary>
		/// <remarks>This method MUST be called by process end!</remarks>
		public static void FreeStaticResources()
		{
			// Resetting hmod_ to 0 makes a second call a no-op. The cached fp fields keep their
			// values.
			if ( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_ );
				hmod_ = 0;
			}
		}

		#endregion DLL/class initialization
		/// <summary>
		/// Static field initializers run before the static constructor body, so this empty value is
		/// set first and a message written by the catch block is kept.
		/// </summary>
		private static string staticerror = "";
		private IntPtr obj = System.IntPtr.Zero;

		/// <summary>Initialize an instance of the <see cref="IXNEBEX.IXNEBEXImageJob"/> class.</summary>
		public IXNEBEXImageJob()
		{
			// An empty string means initialization succeeded. Otherwise the stored load failure is
			// rethrown on every construction.
			if ( staticerror != "" )
				throw new System.Exception( staticerror );
			obj = CreateCTHBImageJob ( fpCreateCTHBImageJob );
			InitInt();
		}

		/// <summary>
		/// Initialize an instance of the <see cref="IXNEBEX.IXNEBEXImageJob"/> class from a native pointer.
		/// </summary>
		public IXNEBEXImageJob( IntPtr obj )
		{
			if ( staticerror != "" )
				throw new System.Exception( staticerror );
			// The wrapper takes over the pointer and Dispose frees it like a created one, so one
			// pointer must not be wrapped by two instances.
			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{
		}

		/// <summary>Releases a <see cref="IXNEBEX.IXNEBEXImageJob"/>.</summary>
		public void Dispose()
		{
			// Zeroing obj makes repeated Dispose calls harmless and switches GetError to its
			// disposed message. This class releases the native object only here.
			if ( obj != System.IntPtr.Zero )
			{
				FreeCTHBImageJob( fpFreeCTHBImageJob, obj );
				obj = System.IntPtr.Zero;
			}
		}

		/// <summary>Throw an exception when dll call failed.</summary>
		public void SC( int hr )
		{
			if ( hr != 0 )
			{
				// ThrowExceptionForHR throws only for negative failure codes and returns for
				// positive ones, which then fall through to the exception with the native text.
				// For example 0x80004005 becomes a COMException, while 1 becomes an
				// IXNEBEXImageJobException.
				Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXImageJobException ( this.GetError() );
			}
		}

		/// <summary>Returns the error description of the native object.</summary>
		public string GetError()
		{
			if ( IsStatusOk )
			{
				// The native side writes zero-terminated ANSI text into this 1024-byte buffer. The
				// native call's return value is not checked.
				byte[] b = new byte[1024];

				GetError( fpGetError, obj, b );
				// Text ends at the first zero byte. With none, all 1024 bytes are decoded using
				// the system default code page.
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

		/// <summary>returns the imageformat of the image job </summary>
		public ixnebexImgFormat GetImageFormat()
		{
			// The address is resolved on the first call and cached statically for all instances. A
			// missing export surfaces here as an IXNEBEXImageJobException.
			if ( fpGetImageFormat == 0 )
				fpGetImageFormat = GetProc( "TVIEWIMGJOB_GetImageFormat" );
			ixnebexImgFormat enRetVal;
			SC( GetImageFormat( fpGetImageFormat, obj, out enRetVal ) );
			return enRetVal;
		}

		/// <summary>return the job interface </summary>
		public IXNEBEXJob GetInterfaceITHBJob()
		{
			if ( fpGetInterfaceITHBJob == 0 )
				fpGetInterfaceITHBJob = GetProc( "TVIEWIMGJOB_GetInterfaceITHBJob" );
			IntPtr pRetVal;
			SC( GetInterfaceITHBJob( fpGetInterfaceITHBJob, obj, out pRetVal ) );
			IXNEBEXJob objRet = CTHBCSUtils.TOITHBJob ( pRetVal );
			return objRet;
		}

		/// <summary>get the interface object from this object </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if ( fpGetInterfaceITHBObject == 0 )
				fpGetInterfaceITHBObject = GetProc( "TVIEWIMGJOB_GetInterfaceITHBObject" );
			IntPtr pRetVal;
			SC( GetInterfaceITHBObject( fpGetInterfaceITHBObject, obj, out pRetVal ) );
			IXNEBEXObject objRet = CTHBCSUtils.TOITHBObject ( pRetVal );
			return objRet;
		}

		/// <summary>returns the next imagedata. Detach the memory object and apply it to the destination image </summary>
		public IXNEBEXImageEdit GetNextData()
		{
			if ( fpGetNextData == 0 )
				fpGetNextData = GetProc( "TVIEWIMGJOB_GetNextData" );
			IntPtr pRetVal;
			SC( GetNextData( fpGetNextData, obj, out pRetVal ) );
			IXNEBEXImageEdit objRet = CTHBCSUtils.TOITHBImageEdit ( pRetVal );
			return objRet;
		}

		/// <summary>returns the imageformat of the image job </summary>
		[global::System.ComponentModel.Description("returns the imageformat of the image job ") ]
		public ixnebexImgFormat ImageFormat
		{
		     // The properties check VerifyDllInitialized. The Get methods they call do not.
		     get { VerifyDllInitialized(); return this.GetImageFormat(); }
		}

		/// <summary>Interface properties give you access to other implemented interfaces </summary>
		[global::System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ") ]
		public IXNEBEXJob InterfaceITHBJob 
		{
		     get { VerifyDllInitialized(); return this.GetInterfaceITHBJob(); }
		} 

		/// <summary>Interface properties give you access to other implemented interfaces </summary>
		[global::System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ") ]
		public IXNEBEXObject InterfaceITHBObject 
		{
		     get { VerifyDllInitialized(); return this.GetInterfaceITHBObject(); }
		} 

		/// <summary>returns the next imagedata. Detach the memory object and apply it to the destination image </summary>
		[global::System.ComponentModel.Description("returns the next imagedata. Detach the memory object and apply it to the destination image ") ]
		public IXNEBEXImageEdit NextData
		{
		     // Every read makes its own native GetNextData call, so reading twice returns two
		     // separate wrappers.
		     get { VerifyDllInitialized(); return this.GetNextData(); }
		}

	} // end class
} // end namespace IXNEBEX

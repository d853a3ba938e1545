/*
 * Wraps one native grab-handle object from an unmanaged library, exposing switches for moving,
 * rotating and scaling, line width, style, and the active mode, layer and object. The static
 * constructor loads the library, checks its file version and resolves the create, free and error
 * entry points, storing any failure as text that each instance constructor rethrows. Every native
 * call goes through one exported dispatcher that takes a function address first. Each method
 * resolves its own address on first use and caches it in a static field shared by all instances.
 * Status codes pass through SC, and Dispose frees the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace IXNEBEX { 
	/// <summary>
	/// Class IXNEBEXViewGrabHandles 
	/// This class is intended to provide grab handles functionality to the designer
	/// In fact it coordinates resizing and moving features to documents. 
	/// </summary>
	public class IXNEBEXViewGrabHandles : IDisposable {

		/// <summary>
		/// Library loaded once per process by the static constructor, and named in GetProc's error
		/// text.
		/// </summary>
		private static string       strDll_TVIEWGRAB_ = "TVieAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; zero means not loaded, or already released by
		/// FreeStaticResources.
		/// </summary>
		private static int          hmod_ = 0;
		/// <summary>
		/// Set true only as the last step of the static constructor, after the version check and
		/// the four eager lookups have all succeeded.
		/// </summary>
		private static bool         bIsDllInitialized_ = false;
		
		/// <summary>
		/// Function addresses, zero until resolved: the first four are looked up in the static
		/// constructor, the rest lazily by the method that needs them.
		/// </summary>
		private static int fpCreateCTHBViewGrabHandles       = 0;
		private static int fpFreeCTHBViewGrabHandles         = 0;
		private static int fpGetError                        = 0;
		private static int fpSetError                        = 0;
		/// <summary>
		/// Resolved only when HasEvents is true, so these two stay zero.
		/// </summary>
		private static int fpAddIXNEBEXViewGrabHandlesEvents     = 0;
		private static int fpRemoveIXNEBEXViewGrabHandlesEvents  = 0;
		private static int fpSetEnabled                      = 0;
		private static int fpGetEnabled                      = 0;
		private static int fpGetGrabHandleMode               = 0;
		private static int fpGetInterfaceITHBLayer           = 0;
		private static int fpGetInterfaceITHBObject          = 0;
		private static int fpSetLineWidth                    = 0;
		private static int fpGetLineWidth                    = 0;
		private static int fpSetMovingEnabled                = 0;
		private static int fpGetMovingEnabled                = 0;
		private static int fpSetRotatingEnabled              = 0;
		private static int fpGetRotatingEnabled              = 0;
		private static int fpSetScalingEnabled               = 0;
		private static int fpGetScalingEnabled               = 0;
		private static int fpSetStyle                        = 0;
		private static int fpGetStyle                        = 0;
		private static int fpRecreateGrabHandles             = 0;
		/// <summary>
		/// Message of whatever the static constructor caught; empty means loading succeeded,
		/// otherwise both constructors throw it.
		/// </summary>
		private static string staticerror = "";
		
		/// <summary>
		/// Every extern below binds to the same exported dispatcher; the first argument is an
		/// address from GetProc, and the remaining parameters vary per declaration to match the
		/// target function.
		/// </summary>
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		public static extern IntPtr CreateCTHBViewGrabHandles( int fp );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		public static extern int FreeCTHBViewGrabHandles( int fp, IntPtr obj );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		public static extern int GetError( int fp, IntPtr obj, byte[] lpszError );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetEnabled( int fp, IntPtr obj, bool newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetEnabled( int fp, IntPtr obj, out bool pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetGrabHandleMode( int fp, IntPtr obj, out ixnebexGrabHandleMode pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetInterfaceITHBLayer( int fp, IntPtr obj, out IntPtr pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetInterfaceITHBObject( int fp, IntPtr obj, out IntPtr pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetLineWidth( int fp, IntPtr obj, int newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetLineWidth( int fp, IntPtr obj, out int pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetMovingEnabled( int fp, IntPtr obj, bool newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetMovingEnabled( int fp, IntPtr obj, out bool pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetRotatingEnabled( int fp, IntPtr obj, bool newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetRotatingEnabled( int fp, IntPtr obj, out bool pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetScalingEnabled( int fp, IntPtr obj, bool newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetScalingEnabled( int fp, IntPtr obj, out bool pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int SetStyle( int fp, IntPtr obj, IntPtr newVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int GetStyle( int fp, IntPtr obj, out IntPtr pRetVal );
		[ DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi) ]
		private static extern int RecreateGrabHandles( int fp, IntPtr obj );
	
		/// <summary>
		/// Native object this wrapper works on; zero after Dispose, which IsObjectCreated and
		/// GetError test.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Creates a new native object through the eagerly resolved create function; Dispose later
		/// frees it.
		/// </summary>
		public IXNEBEXViewGrabHandles() {
			// Checking the stored static failure first keeps the create call from going to an
			// unresolved address when loading failed.
			if ( staticerror != "" ) {
				throw new Exception( staticerror );
			}
			
			obj = CreateCTHBViewGrabHandles( fpCreateCTHBViewGrabHandles );
			
			InitInt();
		}
		
		/// <summary>
		/// Wraps an existing native pointer; Dispose frees it just like one created by the other
		/// constructor.
		/// </summary>
		public IXNEBEXViewGrabHandles( IntPtr obj ) {
			if ( staticerror != "" ) {
				throw new Exception( staticerror );
			}
			this.obj = obj;
			InitInt();
		}
		
		private void InitInt() {
		}
		
		private static void VerifyDllInitialized() {
			if ( !IsDllInitialized ) {
				throw new Exception("Dll not successfully loaded!");
			}
		}
		
		private static bool IsDllInitialized {
			get { return bIsDllInitialized_; }
		}
		
		private bool IsObjectCreated {
			get { return ( obj != IntPtr.Zero ); }
		}
		
		/// <summary>
		/// True only while the library is loaded and this instance still holds a native object;
		/// GetError checks it before any native call.
		/// </summary>
		private bool IsStatusOk {
			get { return IsDllInitialized && IsObjectCreated; }
		}
		
		/// <summary>
		/// Runs once before first use of the type. Exceptions are caught and kept in staticerror
		/// instead of escaping, since an escaping exception would surface as
		/// TypeInitializationException and leave the type unusable.
		/// </summary>
		static IXNEBEXViewGrabHandles() {
			try {
				hmod_ = CTHBCSUtils.LoadLibrary( strDll_TVIEWGRAB_ );
				if ( hmod_ == 0 ) {
					throw new IXNEBEXViewGrabHandlesException( "Dll '" + strDll_TVIEWGRAB_ + "' not found!" );
				}
				
				// The full path of the module actually loaded is needed for the version check,
				// because the bare name may be resolved from the search path.
				string strDllPath = CTHBCSUtils.GetModuleFileName( new IntPtr( hmod_ ) );
				
				string strDllMajorMinorVersionPrefix = "5.0.3.";
				FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo( strDllPath );
				if ( fileVersionInfo == null ) {
					throw new Exception("Can't retrieve fileversion of dll '" + strDllPath + "'!" );
				} else if ( !fileVersionInfo.FileVersion.StartsWith( strDllMajorMinorVersionPrefix ) ) {
					throw new Exception("Require version '" + strDllMajorMinorVersionPrefix + "' of dll '" + strDllPath + "'!" );
				} 
				
				// Construction, Dispose and GetError need these four, so they are resolved up
				// front; a missing one throws from GetProc and leaves bIsDllInitialized_ false.
				fpCreateCTHBViewGrabHandles         = GetProc("TVIEWGRAB_CreateCTHBViewGrabHandles");
				fpFreeCTHBViewGrabHandles           = GetProc("TVIEWGRAB_FreeCTHBViewGrabHandles");
				fpGetError                          = GetProc("TVIEWGRAB_GetError");
				fpSetError                          = GetProc("TVIEWGRAB_SetError");
				if ( HasEvents ) {
					fpAddIXNEBEXViewGrabHandlesEvents       = GetProc("TVIEWGRAB_AddIXNEBEXViewGrabHandlesEvents");
					fpRemoveIXNEBEXViewGrabHandlesEvents    = GetProc("TVIEWGRAB_RemoveIXNEBEXViewGrabHandlesEvents");
				}
				
				bIsDllInitialized_ = true;
			} catch( Exception x ) {
				// Only the message is kept; the exception type and stack trace are dropped.
				staticerror = x.Message;
			}
		}
		
		/// <summary>
		/// Looks up an export by name in the loaded module and throws the wrapper's exception,
		/// including the Win32 error number, when the address is zero.
		/// </summary>
		private static int GetProc( string entrypoint ) {
			int proc = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
			if ( proc == 0 ) {
				throw new IXNEBEXViewGrabHandlesException( "Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWGRAB_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString() );
			}
			return proc;
		}

		/// <summary>
		/// Unloads the library loaded by the static constructor; zeroing hmod_ makes a second call
		/// do nothing.
		/// </summary>
		public static void FreeStaticResources() {
			if ( hmod_ != 0 ) {
				CTHBCSUtils.FreeLibrary( hmod_ );
				hmod_ = 0;
			}
		}

		/// <summary>
		/// Zeroing obj makes repeated calls harmless; afterward GetError returns its fixed message
		/// without calling native code.
		/// </summary>
		public void Dispose() {
			if ( obj != IntPtr.Zero ) {
				FreeCTHBViewGrabHandles( fpFreeCTHBViewGrabHandles, obj );
				obj = System.IntPtr.Zero;
			}
		}
		
		// Throws exception if hr indicates failure 
		public void SC( int hr ) {
			// Zero means success. Marshal.ThrowExceptionForHR throws only for failure codes, which
			// are negative; a positive nonzero status such as 1 returns from it, and the next line
			// then throws with the native error text.
			if ( hr != 0 ) {
				Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXViewGrabHandlesException( GetError() );
			}
		}

		public string GetError(){
			if ( IsStatusOk ) {
				// The whole 1024-byte buffer is decoded with the system ANSI code page, so bytes
				// after the native text remain in the string, typically as NUL characters.
				byte[] error = new byte[1024];
				GetError( fpGetError, obj, error );
				string result = System.Text.Encoding.Default.GetString( error );
				return result;
			}
			// Reached after Dispose or when loading failed, so no native call is made on a zero
			// object.
			return "Error occured after disposing!";
		}

		/// <summary>
		/// Returns the raw pointer without handing over ownership; Dispose still frees the object
		/// behind it.
		/// </summary>
		public IntPtr GetPtr() {
			return obj;
		}
		
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion {
			get { return this.GetType().Assembly.FullName; }
		}
		
		#region Properties
		/// <summary>
		/// Each getter confirms that loading succeeded before its native call; the setters go
		/// straight to the Set methods.
		/// </summary>
		[System.ComponentModel.Description("Enables or disables grab handles ")]
		public bool Enabled {
			get { VerifyDllInitialized(); return GetEnabled() ; }
			set {	SetEnabled( value ); }
		}

		[System.ComponentModel.Description("Grab lines width in pixels ")]
		public int LineWidth {
			get { VerifyDllInitialized(); return GetLineWidth() ; }
			set {	SetLineWidth( value ); }
		}

		[System.ComponentModel.Description("Enables or disables move functionality ")]
		public bool MovingEnabled {
			get { VerifyDllInitialized(); return GetMovingEnabled() ; }
			set {	SetMovingEnabled( value ); }
		}

		[System.ComponentModel.Description("Enables or disables rotate functionality ")]
		public bool RotatingEnabled {
			get { VerifyDllInitialized(); return GetRotatingEnabled() ; }
			set {	SetRotatingEnabled( value ); }
		}

		[System.ComponentModel.Description("Enables or disables scale functionality ")]
		public bool ScalingEnabled {
			get { VerifyDllInitialized(); return GetScalingEnabled() ; }
			set {	SetScalingEnabled( value ); }
		}

		[System.ComponentModel.Description("Style for grab handles We add the style to the Style engine so we are no longer responsible for it ")]
		public IXNEBEXGeometryStyle Style {
			get { VerifyDllInitialized(); return GetStyle() ; }
			set {	SetStyle( value ); }
		}

		[System.ComponentModel.Description("The currently active mode of the grab handles ")]
		public ixnebexGrabHandleMode GrabHandleMode {
			// Read-only: this wrapper offers no way to set the mode.
			get { VerifyDllInitialized(); return GetGrabHandleMode() ; }
		}

		[System.ComponentModel.Description("")]
		public IXNEBEXLayer InterfaceITHBLayer {
			// The returned pointer becomes a managed layer through CTHBCSUtils.TOITHBLayer.
			get { VerifyDllInitialized(); return GetInterfaceITHBLayer() ; }
		}

		[System.ComponentModel.Description("")]
		public IXNEBEXObject InterfaceITHBObject {
			get { VerifyDllInitialized(); return GetInterfaceITHBObject() ; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// The pattern repeats in each method below: resolve the export on first call and cache it
		/// in the shared static field, then pass obj and route the status through SC. A missing
		/// export throws from GetProc on every attempt, because the field stays zero.
		/// </summary>
		public void SetEnabled( bool newVal ){
			if ( fpSetEnabled == 0 ) {
				fpSetEnabled = GetProc( "TVIEWGRAB_SetEnabled" );
			}
			SC( SetEnabled( fpSetEnabled, obj, newVal ) );
		}

		public bool GetEnabled(){
			if ( fpGetEnabled == 0 ) {
				fpGetEnabled = GetProc( "TVIEWGRAB_GetEnabled" );
			}
			// Filled by the native call; SC throws before it is returned if the status is nonzero.
			bool pRetVal;
			SC( GetEnabled( fpGetEnabled, obj, out pRetVal ) );
			return pRetVal;
		}

		public ixnebexGrabHandleMode GetGrabHandleMode(){
			if ( fpGetGrabHandleMode == 0 ) {
				fpGetGrabHandleMode = GetProc( "TVIEWGRAB_GetGrabHandleMode" );
			}
			ixnebexGrabHandleMode pRetVal;
			SC( GetGrabHandleMode( fpGetGrabHandleMode, obj, out pRetVal ) );
			return pRetVal;
		}

		public IXNEBEXLayer GetInterfaceITHBLayer(){
			if ( fpGetInterfaceITHBLayer == 0 ) {
				fpGetInterfaceITHBLayer = GetProc( "TVIEWGRAB_GetInterfaceITHBLayer" );
			}
			 IntPtr pRetValptr;
			SC( GetInterfaceITHBLayer( fpGetInterfaceITHBLayer, obj, out pRetValptr ) );
			IXNEBEXLayer result = CTHBCSUtils.TOITHBLayer( pRetValptr );
			return result;
		}

		public IXNEBEXObject GetInterfaceITHBObject(){
			if ( fpGetInterfaceITHBObject == 0 ) {
				fpGetInterfaceITHBObject = GetProc( "TVIEWGRAB_GetInterfaceITHBObject" );
			}
			 IntPtr pRetValptr;
			SC( GetInterfaceITHBObject( fpGetInterfaceITHBObject, obj, out pRetValptr ) );
			// The returned pointer becomes a managed object through CTHBCSUtils.TOITHBObject.
			IXNEBEXObject result = CTHBCSUtils.TOITHBObject( pRetValptr );
			return result;
		}

		public void SetLineWidth( int newVal ){
			if ( fpSetLineWidth == 0 ) {
				fpSetLineWidth = GetProc( "TVIEWGRAB_SetLineWidth" );
			}
			SC( SetLineWidth( fpSetLineWidth, obj, newVal ) );
		}

		public int GetLineWidth(){
			if ( fpGetLineWidth == 0 ) {
				fpGetLineWidth = GetProc( "TVIEWGRAB_GetLineWidth" );
			}
			int pRetVal;
			SC( GetLineWidth( fpGetLineWidth, obj, out pRetVal ) );
			return pRetVal;
		}

		public void SetMovingEnabled( bool newVal ){
			if ( fpSetMovingEnabled == 0 ) {
				fpSetMovingEnabled = GetProc( "TVIEWGRAB_SetMovingEnabled" );
			}
			SC( SetMovingEnabled( fpSetMovingEnabled, obj, newVal ) );
		}

		public bool GetMovingEnabled(){
			if ( fpGetMovingEnabled == 0 ) {
				fpGetMovingEnabled = GetProc( "TVIEWGRAB_GetMovingEnabled" );
			}
			bool pRetVal;
			SC( GetMovingEnabled( fpGetMovingEnabled, obj, out pRetVal ) );
			return pRetVal;
		}

		public void SetRotatingEnabled( bool newVal ){
			if ( fpSetRotatingEnabled == 0 ) {
				fpSetRotatingEnabled = GetProc( "TVIEWGRAB_SetRotatingEnabled" );
			}
			SC( SetRotatingEnabled( fpSetRotatingEnabled, obj, newVal ) );
		}

		public bool GetRotatingEnabled(){
			if ( fpGetRotatingEnabled == 0 ) {
				fpGetRotatingEnabled = GetProc( "TVIEWGRAB_GetRotatingEnabled" );
			}
			bool pRetVal;
			SC( GetRotatingEnabled( fpGetRotatingEnabled, obj, out pRetVal ) );
			return pRetVal;
		}

		public void SetScalingEnabled( bool newVal ){
			if ( fpSetScalingEnabled == 0 ) {
				fpSetScalingEnabled = GetProc( "TVIEWGRAB_SetScalingEnabled" );
			}
			SC( SetScalingEnabled( fpSetScalingEnabled, obj, newVal ) );
		}

		public bool GetScalingEnabled(){
			if ( fpGetScalingEnabled == 0 ) {
				fpGetScalingEnabled = GetProc( "TVIEWGRAB_GetScalingEnabled" );
			}
			bool pRetVal;
			SC( GetScalingEnabled( fpGetScalingEnabled, obj, out pRetVal ) );
			return pRetVal;
		}

		public void SetStyle( IXNEBEXGeometryStyle newVal ){
			if ( fpSetStyle == 0 ) {
				fpSetStyle = GetProc( "TVIEWGRAB_SetStyle" );
			}
			// The managed style is converted to a raw pointer before the call.
			SC( SetStyle( fpSetStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp( newVal ) ) );
		}

		public IXNEBEXGeometryStyle GetStyle(){
			if ( fpGetStyle == 0 ) {
				fpGetStyle = GetProc( "TVIEWGRAB_GetStyle" );
			}
			 IntPtr pRetValptr;
			SC( GetStyle( fpGetStyle, obj, out pRetValptr ) );
			// Wraps the returned pointer as a managed style through CTHBCSUtils.
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle( pRetValptr );
			return result;
		}

		/// <summary>
		/// Takes no value and only asks native code to rebuild the handles, with the same lazy
		/// lookup and status check.
		/// </summary>
		public void RecreateGrabHandles(){
			if ( fpRecreateGrabHandles == 0 ) {
				fpRecreateGrabHandles = GetProc( "TVIEWGRAB_RecreateGrabHandles" );
			}
			SC( RecreateGrabHandles( fpRecreateGrabHandles, obj ) );
		}
		#endregion Methods
		
		#region Events (not supported in NC-Plot 5)
		
		/// <summary>
		/// Fixed to false, so the static constructor never resolves the event entry points.
		/// </summary>
		private static bool HasEvents {
			get { return false; }
		}
		
		#endregion

	}
}

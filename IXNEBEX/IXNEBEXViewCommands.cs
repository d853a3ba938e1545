/*
 * Wraps one native view-command object whose functions come from a library loaded at run time, and
 * exposes its settings as Get/Set method pairs and properties. The static constructor loads the
 * library once, checks its file version and resolves the create, free, error and set-error entry
 * points. Any failure there is kept as a message that every constructor then rethrows. Each other
 * native function is resolved on its first call and cached in a static field, then called through
 * the shared TDllAP10 entry point with that address and the instance's native pointer. Every
 * result code passes through SC, which turns a nonzero code into an exception.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Thrown by GetProc when an export is missing, by the static constructor when the library is
	/// absent, and by SC when a nonzero code is not a failure HRESULT.
	/// </summary>
	public class IXNEBEXViewCommandsException : System.Exception
	{
		public IXNEBEXViewCommandsException(string description) : base(description)
		{}
	}

	/// <summary>
	/// Each instance holds one native object pointer, while the module handle and all function
	/// addresses are static and shared by every instance.
	/// </summary>
	public class IXNEBEXViewCommands : IDisposable 
	{
		/// <summary>
		/// File name given to LoadLibrary, also quoted in the lookup error messages.
		/// </summary>
		private static string strDll_TVIEWCMDS_ = "TVieAP50.dll";	
		/// <summary>
		/// Module handle from LoadLibrary; 0 means not loaded or already released by
		/// FreeStaticResources, and GetProc then fails every lookup.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Native object pointer; it is IntPtr.Zero after Dispose, which IsObjectCreated and
		/// GetError test.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every extern binds to the same exported function and differs only in the arguments after
		/// fp, the address from GetProc; the argument list declared here is what gets marshalled,
		/// so it has to agree with the function at that address.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBViewCommands(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBViewCommands(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetActiveCommand(int fp, IntPtr obj, out ixnebexCommand pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetAutoRestart(int fp, IntPtr obj, bool newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetAutoRestart(int fp, IntPtr obj, out bool pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetHitToleranceInScreenPixels(int fp, IntPtr obj, int newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetHitToleranceInScreenPixels(int fp, IntPtr obj, out int pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetLastPanAngle(int fp, IntPtr obj, double newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetLastPanAngle(int fp, IntPtr obj, out double pRetVal);

		/// <summary>
		/// The style crosses the boundary as a raw pointer produced and read by CTHBCSUtils
		/// conversions.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetPanArrowStyle(int fp, IntPtr obj, IntPtr newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetPanArrowStyle(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetPanInProgress(int fp, IntPtr obj, bool newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetPanInProgress(int fp, IntPtr obj, out bool pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetPanWithPreview(int fp, IntPtr obj, bool newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetPanWithPreview(int fp, IntPtr obj, out bool pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetStyle(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Start(int fp, IntPtr obj, ixnebexCommand Command);

		#region Initialized Dll
		/// <summary>
		/// Addresses start at 0; the create, free, error and set-error ones are filled in the
		/// static constructor, the rest on the first call of their wrapper, where 0 means not
		/// looked up yet.
		/// </summary>
		private static int fpCreateCTHBViewCommands = 0;
		private static int fpFreeCTHBViewCommands = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		/// <summary>
		/// Resolved only when HasEvents is true, which it is not here.
		/// </summary>
		private static int fpAddIXNEBEXViewCommandsEvents = 0;
		private static int fpRemoveIXNEBEXViewCommandsEvents = 0;
		private static int fpGetActiveCommand = 0;
		private static int fpSetAutoRestart = 0;
		private static int fpGetAutoRestart = 0;
		private static int fpSetHitToleranceInScreenPixels = 0;
		private static int fpGetHitToleranceInScreenPixels = 0;
		private static int fpSetLastPanAngle = 0;
		private static int fpGetLastPanAngle = 0;
		private static int fpSetPanArrowStyle = 0;
		private static int fpGetPanArrowStyle = 0;
		private static int fpSetPanInProgress = 0;
		private static int fpGetPanInProgress = 0;
		private static int fpSetPanWithPreview = 0;
		private static int fpGetPanWithPreview = 0;
		private static int fpGetStyle = 0;
		private static int fpStart = 0;
		/// <summary>
		/// Becomes true only after the load, the version check and all four lookups succeed.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Guards the property getters; the setters and the Get/Set methods do not call it.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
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
				return(obj != IntPtr.Zero);
			}
		}
		/// <summary>
		/// True only while the library is marked loaded and this instance still holds a native
		/// pointer.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		/// <summary>
		/// Message of the static constructor's failure; a non-empty value makes both constructors
		/// throw before touching native code.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Constant false, so the static constructor skips the event entry points.
		/// </summary>
		private static bool HasEvents
		{
			get	{	return false; }
		}
		/// <summary>
		/// A zero address throws with the Win32 error code, so a missing function surfaces on the
		/// first call that needs it, not at load time.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXViewCommandsException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWCMDS_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		/// <summary>
		/// Runs once before the type is first used; the catch keeps any exception from escaping and
		/// stores only its message.
		/// </summary>
		static IXNEBEXViewCommands()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWCMDS_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXViewCommandsException("Dll '" + strDll_TVIEWCMDS_ + "' not found!");
				}
				
				// check version
				string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strRequiredVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDllFileName );
				if (info == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strDllFileName + "'!");
				}
				else if (!info.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strDllFileName + "'!");
				}
				
				
				// A missing export here skips the remaining lookups and leaves bIsDllInitialized_
				// false.
				fpCreateCTHBViewCommands = GetProc("TVIEWCMDS_CreateCTHBViewCommands");
				fpFreeCTHBViewCommands = GetProc("TVIEWCMDS_FreeCTHBViewCommands");
				fpGetError = GetProc("TVIEWCMDS_GetError");
				fpSetError = GetProc("TVIEWCMDS_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXViewCommandsEvents = GetProc("TVIEWCMDS_AddIXNEBEXViewCommandsEvents");
					fpRemoveIXNEBEXViewCommandsEvents = GetProc("TVIEWCMDS_RemoveIXNEBEXViewCommandsEvents");
				}
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				// Only the message is kept, and constructors rethrow it as a plain Exception, so
				// callers do not see the original exception type.
				staticerror = e.Message;
			}
		}
		/// <summary>
		/// Releases the shared module handle; the cached addresses in the static fields keep their
		/// values, and Dispose and every wrapper call go through them, so those calls depend on the
		/// module still being loaded.
		/// </summary>
		public static void FreeStaticResources()
		{
			if ( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_ );
			}

			hmod_ = 0;
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object not created yet
		/// </summary>
		public IXNEBEXViewCommands()
		{
			// Throws before any native call when the static constructor recorded an error.
			if(staticerror != "") throw new Exception(staticerror);
			// Instance will be created on the fly
			obj = CreateCTHBViewCommands(fpCreateCTHBViewCommands);

			InitInt();
		}

		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXViewCommands(IntPtr obj)
		{
			if(staticerror != "") throw new Exception(staticerror);
			// Adopts an existing pointer; Dispose frees it exactly as it frees one this class
			// created.
			this.obj = obj;

			InitInt();
		}

		/// <summary>
		/// ctor code, common to both ctors 
		/// </summary>
		private void InitInt()
		{
		}
		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			// Clearing obj makes a second Dispose do nothing and routes later GetError calls to
			// the fixed message.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBViewCommands(fpFreeCTHBViewCommands, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion


		#region private conversion functions to織rom织nd織o COM织數s
		/// <summary>
		/// Does the error checking
		/// </summary>
		/// <param name="hr">HResult value</param>
		public void SC( int hr )
		{
			// ThrowExceptionForHR throws only for failure codes (negative values); a nonzero
			// success code such as 1 falls through to the exception carrying the native error
			// text.
			if( hr != 0 )
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXViewCommandsException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			// Without a live object no native call is made and the fixed text is returned instead.
			if(IsStatusOk == true)
			{
				// The native side writes into this 1024-byte buffer, and the whole buffer is
				// decoded with Encoding.Default.
				byte[] lpszError=new byte[1024];
				GetError(fpGetError, obj, lpszError);
				string lpszReturn = System.Text.Encoding.Default.GetString(lpszError);
				return lpszReturn;
			}
			else
			{
				return ("Error occured after disposing!");
			}
		}

		/// <summary>
		/// Returns the COM object hosted by this object
		/// </summary>
		/// <returns>pointer to COM object</returns>
		public System.IntPtr GetPtr()
		{
			// Returns the raw pointer, IntPtr.Zero after Dispose; this wrapper still frees it on
			// Dispose.
			return obj;
		}

		/// <summary>
		/// Gets AssemblyVersion.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				// Full name of the assembly holding the runtime type, not the native library's
				// version.
				return this.GetType().Assembly.FullName;
			}
		}

		#endregion
	
		#region Internal functions

		/// <summary>
		/// Pattern shared by every wrapper below: resolve and cache the address on first call, call
		/// with obj, let SC throw on a nonzero code, then return the out value.
		/// </summary>
		public ixnebexCommand GetActiveCommand()
		{
			if(fpGetActiveCommand == 0) { fpGetActiveCommand = GetProc("TVIEWCMDS_GetActiveCommand"); }

 			ixnebexCommand pRetVal;
			SC(GetActiveCommand(fpGetActiveCommand, obj, out pRetVal));
			ixnebexCommand result = pRetVal;

			return result;

		}

		public void SetAutoRestart(bool newVal)
		{
			if(fpSetAutoRestart == 0) { fpSetAutoRestart = GetProc("TVIEWCMDS_SetAutoRestart"); }
			SC(SetAutoRestart(fpSetAutoRestart, obj, newVal));
		}

		public bool GetAutoRestart()
		{
			if(fpGetAutoRestart == 0) { fpGetAutoRestart = GetProc("TVIEWCMDS_GetAutoRestart"); }

 			bool pRetVal=false;
			SC(GetAutoRestart(fpGetAutoRestart, obj, out pRetVal));
			bool result = pRetVal;

			return result;

		}

		public void SetHitToleranceInScreenPixels(int newVal)
		{
			if(fpSetHitToleranceInScreenPixels == 0) { fpSetHitToleranceInScreenPixels = GetProc("TVIEWCMDS_SetHitToleranceInScreenPixels"); }
			SC(SetHitToleranceInScreenPixels(fpSetHitToleranceInScreenPixels, obj, newVal));
		}

		public int GetHitToleranceInScreenPixels()
		{
			if(fpGetHitToleranceInScreenPixels == 0) { fpGetHitToleranceInScreenPixels = GetProc("TVIEWCMDS_GetHitToleranceInScreenPixels"); }

 			int pRetVal=0;
			SC(GetHitToleranceInScreenPixels(fpGetHitToleranceInScreenPixels, obj, out pRetVal));
			int result = pRetVal;

			return result;

		}

		/// <summary>
		/// The angle is passed through unchanged with no range check on this side.
		/// </summary>
		public void SetLastPanAngle(double newVal)
		{
			if(fpSetLastPanAngle == 0) { fpSetLastPanAngle = GetProc("TVIEWCMDS_SetLastPanAngle"); }
			SC(SetLastPanAngle(fpSetLastPanAngle, obj, newVal));
		}

		public double GetLastPanAngle()
		{
			if(fpGetLastPanAngle == 0) { fpGetLastPanAngle = GetProc("TVIEWCMDS_GetLastPanAngle"); }

 			double pRetVal=0;
			SC(GetLastPanAngle(fpGetLastPanAngle, obj, out pRetVal));
			double result = pRetVal;

			return result;

		}

		public void SetPanArrowStyle(IXNEBEXGeometryStyle newVal)
		{
			if(fpSetPanArrowStyle == 0) { fpSetPanArrowStyle = GetProc("TVIEWCMDS_SetPanArrowStyle"); }
			// The managed style is converted to a native pointer before the call.
			SC(SetPanArrowStyle(fpSetPanArrowStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetPanArrowStyle()
		{
			if(fpGetPanArrowStyle == 0) { fpGetPanArrowStyle = GetProc("TVIEWCMDS_GetPanArrowStyle"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetPanArrowStyle(fpGetPanArrowStyle, obj, out pRetVal));
			// Converts the returned native pointer into a managed style object.
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

			return result;

		}

		public void SetPanInProgress(bool newVal)
		{
			if(fpSetPanInProgress == 0) { fpSetPanInProgress = GetProc("TVIEWCMDS_SetPanInProgress"); }
			SC(SetPanInProgress(fpSetPanInProgress, obj, newVal));
		}

		public bool GetPanInProgress()
		{
			if(fpGetPanInProgress == 0) { fpGetPanInProgress = GetProc("TVIEWCMDS_GetPanInProgress"); }

 			bool pRetVal=false;
			SC(GetPanInProgress(fpGetPanInProgress, obj, out pRetVal));
			bool result = pRetVal;

			return result;

		}

		public void SetPanWithPreview(bool newVal)
		{
			if(fpSetPanWithPreview == 0) { fpSetPanWithPreview = GetProc("TVIEWCMDS_SetPanWithPreview"); }
			SC(SetPanWithPreview(fpSetPanWithPreview, obj, newVal));
		}

		public bool GetPanWithPreview()
		{
			if(fpGetPanWithPreview == 0) { fpGetPanWithPreview = GetProc("TVIEWCMDS_GetPanWithPreview"); }

 			bool pRetVal=false;
			SC(GetPanWithPreview(fpGetPanWithPreview, obj, out pRetVal));
			bool result = pRetVal;

			return result;

		}

		public IXNEBEXGeometryStyle GetStyle()
		{
			if(fpGetStyle == 0) { fpGetStyle = GetProc("TVIEWCMDS_GetStyle"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetStyle(fpGetStyle, obj, out pRetVal));
			// Same conversion as GetPanArrowStyle; there is no setter wrapper, so Style is
			// read-only.
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

			return result;

		}

		#endregion

		#region Properties
		/// <summary>Gets or sets AutoRestart.
		/// </summary>	
		[Description("After drawing a geometry object you can immediately draw next geometry object without starting the command again. So set this property to true to ensurethat the  command stays active. This means after")]
		public bool AutoRestart
		{
			// Checks the load flag before the native call, while the setter below goes straight to
			// SetAutoRestart.
			get
			{
				VerifyDllInitialized();
				return GetAutoRestart();
			}

			set
			{
				SetAutoRestart(value);
			}
		}
		/// <summary>Gets or sets HitToleranceInScreenPixels.
		/// </summary>	
		[Description("Hit tolerance in screen pixels that we use for various click operations ")]
		public int HitToleranceInScreenPixels
		{
			get
			{
				VerifyDllInitialized();
				return GetHitToleranceInScreenPixels();
			}

			set
			{
				// No validation; the value goes straight to the native setter.
				SetHitToleranceInScreenPixels(value);
			}
		}
		/// <summary>Gets or sets LastPanAngle.
		/// </summary>	
		[Description("stores the direction of the last pan operation. We can use this for preloading geotiles. ")]
		public double LastPanAngle
		{
			get
			{
				VerifyDllInitialized();
				return GetLastPanAngle();
			}

			set
			{
				SetLastPanAngle(value);
			}
		}
		/// <summary>Gets or sets PanArrowStyle.
		/// </summary>	
		[Description("Returns the style for the dynamic panning arrow that you see if ScrollWithPreview is turned off ")]
		public IXNEBEXGeometryStyle PanArrowStyle
		{
			get
			{
				VerifyDllInitialized();
				return GetPanArrowStyle();
			}

			set
			{
				SetPanArrowStyle(value);
			}
		}
		/// <summary>Gets or sets PanInProgress.
		/// </summary>	
		[Description("tell IXNEBEXView that we are panning, we use this for ShowWhilePanning ")]
		public bool PanInProgress
		{
			get
			{
				VerifyDllInitialized();
				return GetPanInProgress();
			}

			set
			{
				SetPanInProgress(value);
			}
		}
		/// <summary>Gets or sets PanWithPreview.
		/// </summary>	
		[Description("returns or sets if the pan process should always  display the result while the user pans around ")]
		public bool PanWithPreview
		{
			get
			{
				VerifyDllInitialized();
				return GetPanWithPreview();
			}

			set
			{
				SetPanWithPreview(value);
			}
		}

		/// <summary>Gets or sets ActiveCommand.
		/// Readonly ActiveCommand property
		/// </summary>	
		[Description("property ActiveCommand: returns the active command if there is one. ")]
		public ixnebexCommand ActiveCommand
		{
			// Get-only, like the native entry point; the command is changed through Start.
			get
			{
				VerifyDllInitialized();
				return GetActiveCommand();
			}
		}	
		/// <summary>Gets or sets Style.
		/// Readonly Style property
		/// </summary>	
		[Description("style applied when drawing with commands ")]
		public IXNEBEXGeometryStyle Style
		{
			get
			{
				VerifyDllInitialized();
				return GetStyle();
			}
		}	
		#endregion
		#region Methods
		/// <summary>
		/// Hands the command value to the native object; ActiveCommand afterwards reads back
		/// whatever the native side reports.
		/// </summary>
		public void Start(ixnebexCommand Command)
		{
			if(fpStart == 0) { fpStart = GetProc("TVIEWCMDS_Start"); }
			SC(Start(fpStart, obj, Command));
		}

		#endregion
	}
}

/*
 * Wraps a native popup-menu object that lives in a separately loaded library, and turns its
 * integer status codes into .NET exceptions. The static constructor loads the library, checks its
 * file version and resolves the create, free and error entry points. Each instance holds one
 * native pointer, passes it to every wrapped call and releases it in Dispose. Other entry points
 * are resolved by name on first use. Any nonzero status goes through SC, which raises an exception
 * that carries the native error text.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace IXNEBEX
{
	public class IXNEBEXViewPopupMenuException : System.Exception
	{
        public IXNEBEXViewPopupMenuException(string description) : base(description)
        {
		}
	}

	/// <summary>
	/// Each instance wraps one native object in obj; the module handle and the resolved function
	/// addresses are static and shared by all instances.
	/// </summary>
	public class IXNEBEXViewPopupMenu : IDisposable
	{

		// Definitions
		private static String strDll_TVIEWPOP_="TVieAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; 0 means not loaded or already freed by
		/// FreeStaticResources.
		/// </summary>
		private static int hmod_=0;
		/// <summary>
		/// Set only when loading, the version check and all required lookups succeed; the property
		/// getters test it through VerifyDllInitialized.
		/// </summary>
		private static bool bIsDllInitialized_=false;
		private static bool IsDllInitialized { get { return bIsDllInitialized_; } }


		private static int fpCreateCTHBViewPopupMenu = 0;
		/// <summary>
		/// Every extern here binds to the same exported dispatcher and passes the resolved address
		/// of the real function as its first argument, so that address must be non-zero before the
		/// call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern IntPtr CreateCTHBViewPopupMenu(int fp); 
		private static int fpFreeCTHBViewPopupMenu = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBViewPopupMenu(int fp, IntPtr obj); 
		private static int fpGetError = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, Byte[] lpszError); 


		private static int fpSetError = 0;
		// Definitions
		private static int fpAddIXNEBEXViewPopupMenuEvents = 0;
		private static int fpRemoveIXNEBEXViewPopupMenuEvents = 0;
		/// <summary>
		/// Addresses from here on start at 0 and are resolved lazily by the matching public method
		/// on its first call.
		/// </summary>
		private static int fpSetDirty = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetDirty(int fp, IntPtr obj, bool newVal); 
		private static int fpSetEnabled = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetEnabled(int fp, IntPtr obj, bool newVal); 
		private static int fpGetEnabled = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetEnabled(int fp, IntPtr obj, out bool pRetVal); 
		private static int fpSetGradientBackground = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetGradientBackground(int fp, IntPtr obj, bool newVal); 
		private static int fpGetGradientBackground = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetGradientBackground(int fp, IntPtr obj, out bool pRetVal); 
		private static int fpSetNewStyle = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetNewStyle(int fp, IntPtr obj, bool newVal); 
		private static int fpGetNewStyle = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetNewStyle(int fp, IntPtr obj, out bool pRetVal); 
		private static int fpAddCustomMenu = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int AddCustomMenu(int fp, IntPtr obj, string strSubName, string strName, int nActionId); 
		private static int fpAddMenu = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int AddMenu(int fp, IntPtr obj, string strSubName, ixnebexViewMenuEntry menu); 
		private static int fpAddSeparator = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int AddSeparator(int fp, IntPtr obj, string strSubName); 
		private static int fpAddSubMenu = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int AddSubMenu(int fp, IntPtr obj, string strSubName, string strName, int nActionId); 
		private static int fpClear = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Clear(int fp, IntPtr obj); 
		private static int fpExecute = 0;
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Execute(int fp, IntPtr obj, int x, int y); 


		/// <summary>
		/// Used by the property getters so that a failed static load gives a clear message instead
		/// of a call through a zero address.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IXNEBEXViewPopupMenu.IsDllInitialized)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}

		private bool IsObjectCreated{ get {return obj!=IntPtr.Zero;}}
		/// <summary>
		/// GetError checks this so that it never passes a freed or never-created pointer to native
		/// code.
		/// </summary>
		private bool IsStatusOk { get { return (IsDllInitialized && IsObjectCreated); } }
		private static bool HasEvents { get { return false; } } 
		// Init static things
		private static string staticerror="";
		/// <summary>
		/// Failures are caught and kept in staticerror rather than rethrown, because an exception
		/// escaping a static constructor would make the whole type unusable; the instance
		/// constructors throw that message instead.
		/// </summary>
		static IXNEBEXViewPopupMenu()
		{
			try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TVIEWPOP_);
				if(hmod_==0)
				{
					throw new IXNEBEXViewPopupMenuException("Dll '"+strDll_TVIEWPOP_+"' not found!");
				}
				// Check correct version of dll
				System.String strDllName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				// The file version must begin with this prefix, so any build within that version
				// series is accepted and any other series fails the load.
				String strRequiredVersion="5.0.3.";
				System.Diagnostics.FileVersionInfo fileVersionInfo=System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllName);
				if(fileVersionInfo==null) throw new System.Exception("Can't retrieve fileversion of dll '"+strDllName+"'!");
				if(!fileVersionInfo.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '"+strRequiredVersion+"' of dll '"+strDllName+"'!");
				}
				// These four lookups are required: if any name is missing, GetProc throws and
				// bIsDllInitialized_ stays false.
				fpCreateCTHBViewPopupMenu=GetProc("TVIEWPOP_CreateCTHBViewPopupMenu");
				fpFreeCTHBViewPopupMenu=GetProc("TVIEWPOP_FreeCTHBViewPopupMenu");
				fpGetError=GetProc("TVIEWPOP_GetError");
				fpSetError=GetProc("TVIEWPOP_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXViewPopupMenuEvents=GetProc("TVIEWPOP_AddIXNEBEXViewPopupMenuEvents");
					fpRemoveIXNEBEXViewPopupMenuEvents=GetProc("TVIEWPOP_RemoveIXNEBEXViewPopupMenuEvents");
				}
				bIsDllInitialized_=true;
			}
			catch (System.Exception e)
			{
				staticerror=e.Message;
			}
		}
		/// <summary>
		/// Returns the address of an export in the loaded module, or throws with the Win32 error
		/// code when the lookup returns 0.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
			if(fp==0)
			{
				throw new IXNEBEXViewPopupMenuException("Function '"+entrypoint+"' not found in Dll '"+strDll_TVIEWPOP_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());
			}
			return fp;
		}
		private IntPtr obj=IntPtr.Zero;
		/// <summary>
		/// Creates a fresh native object; it throws at once if static initialisation recorded an
		/// error.
		/// </summary>
		public IXNEBEXViewPopupMenu()
		{
			if(staticerror!="")
			{
				throw new System.Exception(staticerror);
			}
		// Create Object
		obj=CreateCTHBViewPopupMenu(fpCreateCTHBViewPopupMenu);
		InitInt();
		}
		/// <summary>
		/// Wraps an existing native pointer. Dispose frees it just as it would a pointer this class
		/// created, so the wrapper takes over ownership.
		/// </summary>
		public IXNEBEXViewPopupMenu(IntPtr obj)
		{
			// Init Object
		if(staticerror!="")
			{
				throw new System.Exception(staticerror);
			}
			this.obj=obj;
		InitInt();
		}
		private void InitInt()
		{
		}
		/// <summary>
		/// Unloads the shared module and zeroes the handle, so a second call does nothing. Any
		/// instances still alive would call into an unloaded library, so call this only after all
		/// instances are disposed.
		/// </summary>
		public static void FreeStaticResources()
		{
			if(hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
	/// <summary>
	/// Frees the native object once; obj is reset to zero, so repeated Dispose calls are no-ops.
	/// </summary>
	public void Dispose()
	{
		if(this.obj!=IntPtr.Zero)
		{
			FreeCTHBViewPopupMenu(fpFreeCTHBViewPopupMenu, obj);
			obj=IntPtr.Zero;
		}
	}
	/// <summary>
	/// Converts a native status into an exception: zero is success and returns normally.
	/// </summary>
	public void SC(int hr)
	{
		// Check safecall error
		if(hr != 0)
		{
			// ThrowExceptionForHR throws only for failure HRESULTs (high bit set, that is,
			// negative values). A positive nonzero code falls through to the next line, which
			// throws with the native error text.
			Marshal.ThrowExceptionForHR(hr);  // Just for generating exception
			throw new IXNEBEXViewPopupMenuException(this.GetError());
		}
	}
	public string GetError()
	{
		if(IsStatusOk)
		{
			// Fixed 1024-byte buffer that the native side fills; the bytes are decoded with the
			// system's default ANSI code page.
			Byte[] errorText= new Byte[1024];
			GetError(fpGetError, obj, errorText);
			string strRetVal = System.Text.Encoding.Default.GetString(errorText);;
			return strRetVal;
		}
		// Returned instead of calling native code when the DLL never loaded or the object has been
		// disposed.
		return "Error occured after disposing!";
	}
	/// <summary>
	/// Exposes the raw native pointer; it is still owned by this instance and becomes invalid after
	/// Dispose.
	/// </summary>
	public IntPtr GetPtr()
	{
		return obj;
	}
	[Description("returns the full qualified assembly name")]
	public string AssemblyVersion
	{ 
		get 
		{ 
			return this.GetType().Assembly.FullName; 
		} 
	}

	/// <summary>
	/// Each wrapper follows the same pattern: resolve the address on the first call (GetProc throws
	/// if the export is missing), call through the dispatcher with obj, and pass the status to SC.
	/// </summary>
	public void SetDirty(bool newVal) {if(fpSetDirty==0) fpSetDirty=GetProc("TVIEWPOP_SetDirty");
		SC(SetDirty(fpSetDirty,obj,newVal)); 
	} 
	public void SetEnabled(bool newVal) {if(fpSetEnabled==0) fpSetEnabled=GetProc("TVIEWPOP_SetEnabled");
		SC(SetEnabled(fpSetEnabled,obj,newVal)); 
	} 
	/// <summary>
	/// pRetVal is meaningful only when the status is zero, because SC throws on any other value
	/// before it is returned.
	/// </summary>
	public bool GetEnabled() {if(fpGetEnabled==0) fpGetEnabled=GetProc("TVIEWPOP_GetEnabled");
		bool pRetVal;
		SC(GetEnabled(fpGetEnabled,obj,out pRetVal));
		return pRetVal; 
	} 
	public void SetGradientBackground(bool newVal) {if(fpSetGradientBackground==0) fpSetGradientBackground=GetProc("TVIEWPOP_SetGradientBackground");
		SC(SetGradientBackground(fpSetGradientBackground,obj,newVal)); 
	} 
	public bool GetGradientBackground() {if(fpGetGradientBackground==0) fpGetGradientBackground=GetProc("TVIEWPOP_GetGradientBackground");
		bool pRetVal;
		SC(GetGradientBackground(fpGetGradientBackground,obj,out pRetVal));
		return pRetVal; 
	} 
	public void SetNewStyle(bool newVal) {if(fpSetNewStyle==0) fpSetNewStyle=GetProc("TVIEWPOP_SetNewStyle");
		SC(SetNewStyle(fpSetNewStyle,obj,newVal)); 
	} 
	public bool GetNewStyle() {if(fpGetNewStyle==0) fpGetNewStyle=GetProc("TVIEWPOP_GetNewStyle");
		bool pRetVal;
		SC(GetNewStyle(fpGetNewStyle,obj,out pRetVal));
		return pRetVal; 
	} 
	/// <summary>
	/// The getters below check the DLL state first; the setters call straight through to the
	/// wrappers, which rely on lazy lookup and SC for errors.
	/// </summary>
	[Description("returns or sets if the user interface is enabled ")] 
	public bool Enabled
	{
		get
		{
			VerifyDllInitialized();
			return GetEnabled();
		}
		set
		{
			SetEnabled(value);
		}
	}
	[Description("enables the gradient background drawing in the popup menu ")] 
	public bool GradientBackground
	{
		get
		{
			VerifyDllInitialized();
			return GetGradientBackground();
		}
		set
		{
			SetGradientBackground(value);
		}
	}
	[Description("enables the VisualStudio.NET menu style ")] 
	public bool NewStyle
	{
		get
		{
			VerifyDllInitialized();
			return GetNewStyle();
		}
		set
		{
			SetNewStyle(value);
		}
	}
	/// <summary>
	/// Write-only: a getter cannot be added without a native getter to call.
	/// </summary>
	public bool Dirty
	{
		set
		{
			SetDirty(value);
		}
	}
	/// <summary>
	/// strSubName and strName are marshalled as ANSI strings, so characters outside the current
	/// code page may not survive the call.
	/// </summary>
	public void AddCustomMenu(string strSubName, string strName, int nActionId) {if(fpAddCustomMenu==0) fpAddCustomMenu=GetProc("TVIEWPOP_AddCustomMenu");
		SC(AddCustomMenu(fpAddCustomMenu,obj,strSubName,strName,nActionId)); 
	} 
	public void AddMenu(string strSubName, ixnebexViewMenuEntry menu) {if(fpAddMenu==0) fpAddMenu=GetProc("TVIEWPOP_AddMenu");
		SC(AddMenu(fpAddMenu,obj,strSubName,menu)); 
	} 
	/// <summary>
	/// Adds a separator to the menu named by strSubName.
	/// </summary>
	public void AddSeparator(string strSubName) {if(fpAddSeparator==0) fpAddSeparator=GetProc("TVIEWPOP_AddSeparator");
		SC(AddSeparator(fpAddSeparator,obj,strSubName)); 
	} 
	public void AddSubMenu(string strSubName, string strName, int nActionId) {if(fpAddSubMenu==0) fpAddSubMenu=GetProc("TVIEWPOP_AddSubMenu");
		SC(AddSubMenu(fpAddSubMenu,obj,strSubName,strName,nActionId)); 
	} 
	/// <summary>
	/// Clears the entries held by the native menu; the wrapper itself keeps no copy of them.
	/// </summary>
	public void Clear() {if(fpClear==0) fpClear=GetProc("TVIEWPOP_Clear");
		SC(Clear(fpClear,obj)); 
	} 
	/// <summary>
	/// x and y are passed through unchanged; the native function decides what coordinate space they
	/// use.
	/// </summary>
	public void Execute(int x, int y) {if(fpExecute==0) fpExecute=GetProc("TVIEWPOP_Execute");
		SC(Execute(fpExecute,obj,x,y)); 
	} 
}
}

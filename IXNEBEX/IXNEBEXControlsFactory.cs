/*
 * Wraps a native controls-factory object so managed code can create buttons, labels, panels,
 * pictures, progress bars, scrollbars and button lists through it. A static constructor loads the
 * native library once, checks its file version and resolves the core entry points; instance
 * constructors then refuse to run if that setup recorded an error. Each instance holds one native
 * object pointer and gives it a new image factory right away. Creation methods resolve their entry
 * point on first use and cache it in a static field shared by all instances. Each call goes
 * through one dispatcher export, its result code passes through SC, and the returned pointer is
 * wrapped in a managed control type.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Reflection;
	using System.Security.Permissions;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Carries only a message string and adds no data of its own.
	/// </summary>
	public class IXNEBEXControlException:System.Exception
	{
		public IXNEBEXControlException(string description):base(description)
		{
		}
	}

	/// <summary>
	/// IXNEBEXControlsFactory implementation
	/// </summary>
	public class IXNEBEXControlsFactory:IDisposable
	{
		// Dll filename and handle
		private static string strDll_TCONTFACT_ = "TUtiAP50.dll";
		/// <summary>
		/// Module handle of the loaded library; zero means it is not loaded. The static constructor
		/// sets it and FreeStaticResources clears it.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Set to true only after the load, the version check and the core entry-point lookups have
		/// all succeeded.
		/// </summary>
		private static bool bIsDllInitialized_ = false;


		// Functions
		private static int fpCreateCTHBControlsFactory = 0;
		private static int fpFreeCTHBControlsFactory = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		
		/// <summary>
		/// These two stay zero because HasEvents is false, so the static constructor never resolves
		/// them.
		/// </summary>
		private static int fpAddIXNEBEXControlsFactoryEvents = 0;
		private static int fpRemoveIXNEBEXControlsFactoryEvents = 0;
		/// <summary>
		/// Resolved by the matching method on its first call and then cached for every instance;
		/// zero means not yet resolved.
		/// </summary>
		private static int fpGetIXNEBEXImageFactory = 0;
		private static int fpSetIXNEBEXImageFactory = 0;
		private static int fpCreateIXNEBEXButton = 0;
		private static int fpCreateIXNEBEXButtonList = 0;
		private static int fpCreateIXNEBEXLabel = 0;
		private static int fpCreateIXNEBEXPanel = 0;
		private static int fpCreateIXNEBEXPicture = 0;
		private static int fpCreateIXNEBEXProgressBar = 0;
		private static int fpCreateIXNEBEXScrollbar = 0;
		private static int fpCreateIXNEBEXSystemButton = 0;

		/// <summary>
		/// Empty means static setup succeeded; otherwise it holds the setup failure message, which
		/// both instance constructors throw.
		/// </summary>
		private static string staticerror = "";
		


		// Exports
		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		public static extern IntPtr CreateCTHBControlsFactory(int fp);

		/// <summary>
		/// Every declaration here binds the same exported entry point with a different signature.
		/// The first argument is an address from GetProc, so each call is routed through that one
		/// export to the function resolved at that address.
		/// </summary>
		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBControlsFactory(int fp,IntPtr obj);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		public static extern int GetError(int fp,IntPtr obj,byte[] lpszError);



		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int GetIXNEBEXImageFactory(int fp,IntPtr obj,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int SetIXNEBEXImageFactory(int fp,IntPtr obj,IntPtr newVal);
		
		/// <summary>
		/// rc is the unmanaged rectangle built by IXNEBEXRectToCRect, and bool uses the default
		/// P/Invoke marshalling as a 4-byte Win32 BOOL.
		/// </summary>
		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXButton(int fp,IntPtr obj,IntPtr spParent,string strName,int hWndParent,IntPtr rc,int nCommandId,bool bToggleButton,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXButtonList(int fp,IntPtr obj,int hWndParent,out IntPtr pRetVal);
		
		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXLabel(int fp,IntPtr obj,IntPtr spParent,string strName,IntPtr rc,int nCommandId,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXPanel(int fp,IntPtr obj,IntPtr spParent,string strName,IntPtr rc,int nCommandId,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXPicture(int fp,IntPtr obj,IntPtr spParent,string strName,int hWndParent,IntPtr rc,int nCommandId,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXProgressBar(int fp,IntPtr obj,IntPtr spParent,string strName,IntPtr rc,int nCommandId,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXScrollbar(int fp,IntPtr obj,IntPtr spParent,string strName,int hWndParent,IntPtr rc,int nCommandId,out IntPtr pRetVal);

		[ DllImportAttribute("TDllAP10",CharSet=CharSet.Ansi,EntryPoint="TDLLUTILS_InvokeFunc") ]
		private static extern int CreateIXNEBEXSystemButton(int fp,IntPtr obj,IntPtr spParent,string strName,int hWndParent,IntPtr rc,int nCommandId,bool bToggleButton,out IntPtr pRetVal);
		

		// Lazy init of dll and functions
		private static void VerifyDllInitialized()
		{
			// Only the IXNEBEXImageFactory getter calls this check; the other methods rely on the
			// constructor guard instead.
			if(!IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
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
				return obj != IntPtr.Zero;
			}
		}
		private bool IsStatusOk
		{
			get
			{
				// Both must hold before the native error text is read, so GetError still returns a
				// message after Dispose has cleared obj.
				return IsDllInitialized && IsObjectCreated;
			}
		}
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Runs once per process. A failure at any step skips the remaining lookups, leaves
		/// bIsDllInitialized_ false and keeps the message in staticerror instead of throwing from
		/// the type initializer.
		/// </summary>
		static IXNEBEXControlsFactory()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TCONTFACT_);

				if(hmod_ == 0)
					throw new IXNEBEXControlsFactoryException("Dll '"+strDll_TCONTFACT_+"' not found!");

				// Dll version check
				{
					// The version check reads the path of the module that was actually loaded, not
					// the bare file name used to load it.
					string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
					string strExpectVersion = "5.0.3.";

					System.Diagnostics.FileVersionInfo verinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllFileName);
					if(verinfo==null)
						throw new Exception("Can't retrieve fileversion of dll '"+strDllFileName+"'!");
					else if(!verinfo.FileVersion.StartsWith(strExpectVersion))
						throw new Exception("Require version '"+strExpectVersion+"' of dll '"+strDllFileName+"'!");
				}

				fpCreateCTHBControlsFactory = GetProc("TCONTFACT_CreateCTHBControlsFactory");
				fpFreeCTHBControlsFactory = GetProc("TCONTFACT_FreeCTHBControlsFactory");
				fpGetError = GetProc("TCONTFACT_GetError");
				fpSetError = GetProc("TCONTFACT_SetError");


				if(HasEvents)
				{
					fpAddIXNEBEXControlsFactoryEvents = GetProc("TCONTFACT_AddIXNEBEXControlsFactoryEvents");
					fpRemoveIXNEBEXControlsFactoryEvents = GetProc("TCONTFACT_RemoveIXNEBEXControlsFactoryEvents");
				}


				// Reached only when no step above threw.
				bIsDllInitialized_ = true;
			}
			catch(Exception exc)
			{
				staticerror = exc.Message;
			}
		}

		private static int GetProc(string entrypoint)
		{
			// Returns a raw address as int; zero means the export is missing, and the error
			// message then includes the last Win32 error code.
			int pAddress = CTHBCSUtils.GetProcAddress(hmod_,entrypoint);

			if(pAddress == 0)
				throw new IXNEBEXControlsFactoryException("Function '"+entrypoint+"' not found in Dll '"+strDll_TCONTFACT_+"'! Errornumber: "+Marshal.GetLastWin32Error());

			return pAddress;
		}
		
		public static void FreeStaticResources()
		{
			// Clearing the handle makes a second call do nothing.
			if(hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		
		// Members
		private IntPtr obj = IntPtr.Zero;
		
		public IXNEBEXControlsFactory()
		{
			// Creation is refused while the static setup error is set.
			if(staticerror != "")
				throw new Exception(staticerror);

			obj = CreateCTHBControlsFactory(fpCreateCTHBControlsFactory);

			// Every new instance, whether it creates its native object or wraps one, is given a
			// fresh image factory.
			InitInt();
		}

		public IXNEBEXControlsFactory(IntPtr obj)
		{
			if(staticerror != "")
				throw new Exception(staticerror);

			// The wrapper takes ownership, because Dispose frees whatever pointer obj holds.
			this.obj = obj;

			InitInt();
		}

		void InitInt()
		{
			{
				// The set goes through SC, so a failing native call makes the constructor throw.
				SetIXNEBEXImageFactory(new IXNEBEXImageFactory());
			}
		}
					
		public void Dispose()
		{
			// Zeroing obj after the free makes repeated Dispose calls harmless and makes
			// IsStatusOk false afterwards.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBControlsFactory(fpFreeCTHBControlsFactory,obj);
				obj = IntPtr.Zero;
			}
		}

		public void SC(int hr)
		{
			if(hr != 0)
			{
				// ThrowExceptionForHR throws only for failure HRESULTs (negative values). A
				// nonzero positive code falls through and is reported with the native error text
				// instead.
				Marshal.ThrowExceptionForHR(hr);

				
				string strError = GetError();

				throw new IXNEBEXControlsFactoryException(strError);
			}
		}
		
		public string GetError()
		{
			if(IsStatusOk)
			{
				// The native side writes its message into this fixed 1024-byte buffer.
				byte[] lpszError = new byte[1024];

                GetError(fpGetError, obj, lpszError);
			
				// The buffer is decoded as a whole with the system's default ANSI code page.
				string str = System.Text.Encoding.Default.GetString(lpszError);

				return str;
			}
			else
				return "Error occured after disposing!";
		}

		public IntPtr GetPtr()
		{
			// Returns the pointer without giving up ownership, so it becomes invalid once this
			// instance is disposed.
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{ 
			get
			{   
			    // GetType() reports the assembly of the runtime type, which is a derived class's
			    // assembly when the object is subclassed.
			    return GetType().Assembly.FullName;
			}			
		}
		
		
		public IXNEBEXImageFactory GetIXNEBEXImageFactory()
		{
			if(fpGetIXNEBEXImageFactory==0)
				fpGetIXNEBEXImageFactory = GetProc("TCONTFACT_GetIXNEBEXImageFactory");

			IntPtr intptr_pRetVal;
			SC(GetIXNEBEXImageFactory(fpGetIXNEBEXImageFactory,obj,out intptr_pRetVal));

			// The raw interface pointer returned by the native call is wrapped in its managed type
			// only after SC has confirmed success.
			IXNEBEXImageFactory static_cast_pRetVal = CTHBCSUtils.TOITHBImageFactory(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		public void SetIXNEBEXImageFactory(IXNEBEXImageFactory newVal)
		{
			if(fpSetIXNEBEXImageFactory==0)
				fpSetIXNEBEXImageFactory = GetProc("TCONTFACT_SetIXNEBEXImageFactory");


			// The managed factory is converted to its native pointer before the call.
			SC(SetIXNEBEXImageFactory(fpSetIXNEBEXImageFactory,obj,CTHBCSUtils.TOITHBImageFactorySp(newVal)));
		}
		
		[Description("")]
		public IXNEBEXImageFactory IXNEBEXImageFactory
		{
			get
			{
				// Only the getter checks initialization first; the setter calls the native
				// function directly.
				VerifyDllInitialized();
				return GetIXNEBEXImageFactory();
			}
			set
			{
				SetIXNEBEXImageFactory(value);
			}
		}
		
		
		/// <summary>
		/// Converts the parent control and the rectangle to native form, creates the button, checks
		/// the result through SC and wraps the returned pointer; bToggleButton is passed through
		/// unchanged.
		/// </summary>
		public IXNEBEXButton CreateIXNEBEXButton(
			IXNEBEXControl spParent,
			string strName,
			int hWndParent,
			IXNEBEXRect rc,
			int nCommandId,
			bool bToggleButton)
		{
			if(fpCreateIXNEBEXButton==0)
				fpCreateIXNEBEXButton = GetProc("TCONTFACT_CreateIXNEBEXButton");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXButton(fpCreateIXNEBEXButton,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,hWndParent,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,bToggleButton,out intptr_pRetVal));

			IXNEBEXButton static_cast_pRetVal = CTHBCSUtils.TOITHBButton(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Takes only a parent window handle, with no parent control, name, rectangle or command
		/// id.
		/// </summary>
		public IXNEBEXButtonList CreateIXNEBEXButtonList(int hWndParent)
		{
			if(fpCreateIXNEBEXButtonList==0)
				fpCreateIXNEBEXButtonList = GetProc("TCONTFACT_CreateIXNEBEXButtonList");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXButtonList(fpCreateIXNEBEXButtonList,obj,hWndParent,out intptr_pRetVal));

			IXNEBEXButtonList static_cast_pRetVal = CTHBCSUtils.TOITHBButtonList(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Unlike the button, picture and scrollbar methods, this one passes no parent window
		/// handle, only the parent control.
		/// </summary>
		public IXNEBEXLabel CreateIXNEBEXLabel(
			IXNEBEXControl spParent,
			string strName,
			IXNEBEXRect rc,
			int nCommandId)
		{
			if(fpCreateIXNEBEXLabel==0)
				fpCreateIXNEBEXLabel = GetProc("TCONTFACT_CreateIXNEBEXLabel");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXLabel(fpCreateIXNEBEXLabel,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,out intptr_pRetVal));

			IXNEBEXLabel static_cast_pRetVal = CTHBCSUtils.TOITHBLabel(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Follows the same pattern as CreateIXNEBEXLabel: parent control, name, rectangle and
		/// command id, with no window handle.
		/// </summary>
		public IXNEBEXPanel CreateIXNEBEXPanel(
			IXNEBEXControl spParent,
			string strName,
			IXNEBEXRect rc,
			int nCommandId)
		{
			if(fpCreateIXNEBEXPanel==0)
				fpCreateIXNEBEXPanel = GetProc("TCONTFACT_CreateIXNEBEXPanel");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXPanel(fpCreateIXNEBEXPanel,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,out intptr_pRetVal));

			IXNEBEXPanel static_cast_pRetVal = CTHBCSUtils.TOITHBPanel(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Passes both the parent control and a parent window handle to the native call.
		/// </summary>
		public IXNEBEXPicture CreateIXNEBEXPicture(
			IXNEBEXControl spParent,
			string strName,
			int hWndParent,
			IXNEBEXRect rc,
			int nCommandId)
		{
			if(fpCreateIXNEBEXPicture==0)
				fpCreateIXNEBEXPicture = GetProc("TCONTFACT_CreateIXNEBEXPicture");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXPicture(fpCreateIXNEBEXPicture,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,hWndParent,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,out intptr_pRetVal));

			IXNEBEXPicture static_cast_pRetVal = CTHBCSUtils.TOITHBPicture(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Takes the same arguments as the label and panel methods, so it has no window handle.
		/// </summary>
		public IXNEBEXProgressBar CreateIXNEBEXProgressBar(
			IXNEBEXControl spParent,
			string strName,
			IXNEBEXRect rc,
			int nCommandId)
		{
			if(fpCreateIXNEBEXProgressBar==0)
				fpCreateIXNEBEXProgressBar = GetProc("TCONTFACT_CreateIXNEBEXProgressBar");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXProgressBar(fpCreateIXNEBEXProgressBar,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,out intptr_pRetVal));

			IXNEBEXProgressBar static_cast_pRetVal = CTHBCSUtils.TOITHBProgressBar(intptr_pRetVal);

			return static_cast_pRetVal;
		}

		/// <summary>
		/// Takes the same arguments as CreateIXNEBEXPicture; only the entry point and the wrapper
		/// type differ.
		/// </summary>
		public IXNEBEXScrollbar CreateIXNEBEXScrollbar(
			IXNEBEXControl spParent,
			string strName,
			int hWndParent,
			IXNEBEXRect rc,
			int nCommandId)
		{
			if(fpCreateIXNEBEXScrollbar==0)
				fpCreateIXNEBEXScrollbar = GetProc("TCONTFACT_CreateIXNEBEXScrollbar");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXScrollbar(fpCreateIXNEBEXScrollbar,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,hWndParent,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,out intptr_pRetVal));

			IXNEBEXScrollbar static_cast_pRetVal = CTHBCSUtils.TOITHBScrollbar(intptr_pRetVal);

			return static_cast_pRetVal;
		}
		
		/// <summary>
		/// Takes the same arguments as CreateIXNEBEXButton, including the toggle flag, and calls
		/// its own entry point with its own wrapper.
		/// </summary>
		public IXNEBEXSystemButton CreateIXNEBEXSystemButton(
			IXNEBEXControl spParent,
			string strName,
			int hWndParent,
			IXNEBEXRect rc,
			int nCommandId,
			bool bToggleButton)
		{
			if(fpCreateIXNEBEXSystemButton==0)
				fpCreateIXNEBEXSystemButton = GetProc("TCONTFACT_CreateIXNEBEXSystemButton");


			IntPtr intptr_pRetVal;
			SC(CreateIXNEBEXSystemButton(fpCreateIXNEBEXSystemButton,obj,CTHBCSUtils.TOITHBControlSp(spParent),strName,hWndParent,CTHBCSUtils.IXNEBEXRectToCRect(rc),nCommandId,bToggleButton,out intptr_pRetVal));

			IXNEBEXSystemButton static_cast_pRetVal = CTHBCSUtils.TOITHBSystemButton(intptr_pRetVal);

			return static_cast_pRetVal;
		}
	}        
}

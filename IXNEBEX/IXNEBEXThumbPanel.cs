namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Thrown by GetProc when an entry point is missing, and by SC when a native call returns a
	/// nonzero code that ThrowExceptionForHR lets through.
	/// </summary>
	public class IXNEBEXThumbPanelException : System.Exception
	{
		public IXNEBEXThumbPanelException(string description) : base(description)
		{}
	}

	/// <summary>
	/// In the ThumbPanel control lib (and wrapper class) a thumb panel is a panel
	/// that contains all controls belonging together for one image:
	/// View, view border, scroll bars, stautus bar
	/// </summary>
public class IXNEBEXThumbPanel : IDisposable 
	{
		/// <summary>
		/// Loaded once per process by the static constructor. Every entry point below is looked up
		/// in this module.
		/// </summary>
		private static string strDll_TTHUPAN_ = "TThuAP50.dll";	
		private static int hmod_ = 0;
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every extern here binds to the same export in TDllAP10 and differs only in signature.
		/// The first argument is the address GetProc returned for the wanted function.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBThumbPanel(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBThumbPanel(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetControl(int fp, IntPtr obj, string strControlName, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetHWndParent(int fp, IntPtr obj, int hWnd);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetMainPanel(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetStatusBarControl(int fp, IntPtr obj, string strControlName, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Draw(int fp, IntPtr obj, int nCol, int nRow, int hdc, IntPtr rc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Fill(int fp, IntPtr obj, int nCol, int nRow, int nThumbIndex, IntPtr spThumb);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int RecreateAllThumbPanels(int fp, IntPtr obj, int hWndMain, IntPtr rc, int nCols, int nRows, bool bShowScrollbars, bool bShowStatusbar);

		#region Initialized Dll
		/// <summary>
		/// Cached entry point addresses, where zero means not looked up yet. The static constructor
		/// fills only Create, Free, GetError and SetError; the rest are filled on first use and
		/// shared by all instances.
		/// </summary>
		private static int fpCreateCTHBThumbPanel = 0;
		private static int fpFreeCTHBThumbPanel = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXThumbPanelEvents = 0;
		private static int fpRemoveIXNEBEXThumbPanelEvents = 0;
		private static int fpGetControl = 0;
		private static int fpSetHWndParent = 0;
		private static int fpGetMainPanel = 0;
		private static int fpGetStatusBarControl = 0;
		private static int fpDraw = 0;
		private static int fpFill = 0;
		private static int fpRecreateAllThumbPanels = 0;
		private static bool bIsDllInitialized_ = false;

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
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		/// <summary>
		/// Empty means the static constructor succeeded. Otherwise it holds that failure message,
		/// and both constructors rethrow it.
		/// </summary>
		private static string staticerror = "";

		private static bool HasEvents
		{
			// Always false, so the event entry points are never looked up and their fields stay
			// zero.
			get	{	return false; }
		}
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			// A missing export fails here with an exception, so zero is never cached as a usable
			// address.
			if(fp == 0) 
			{ 
				throw new IXNEBEXThumbPanelException("Function '" + entrypoint + "' not found in Dll '" + strDll_TTHUPAN_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		/// <summary>
		/// Exceptions are caught instead of escaping. An escaping one would surface as
		/// TypeInitializationException and leave the type unusable for the rest of the process.
		/// Only the message is kept.
		/// </summary>
		static IXNEBEXThumbPanel()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TTHUPAN_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXThumbPanelException("Dll '" + strDll_TTHUPAN_ + "' not found!");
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
				
				
				// Resolved eagerly because the constructor, Dispose and SC depend on them. If one
				// is missing, the rest of initialization is skipped.
				fpCreateCTHBThumbPanel = GetProc("TTHUPAN_CreateCTHBThumbPanel");
				fpFreeCTHBThumbPanel = GetProc("TTHUPAN_FreeCTHBThumbPanel");
				fpGetError = GetProc("TTHUPAN_GetError");
				fpSetError = GetProc("TTHUPAN_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXThumbPanelEvents = GetProc("TTHUPAN_AddIXNEBEXThumbPanelEvents");
					fpRemoveIXNEBEXThumbPanelEvents = GetProc("TTHUPAN_RemoveIXNEBEXThumbPanelEvents");
				}
				// Set last, so any failure above leaves the DLL marked as not initialized.
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				staticerror = e.Message;
			}
		}
		public static void FreeStaticResources()
		{
			if ( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_ );
			}

			// Reset even when nothing was loaded, so a second call unloads nothing.
			hmod_ = 0;
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object not created yet
		/// </summary>
		public IXNEBEXThumbPanel()
		{
			// Stops construction before any native call when the static constructor failed.
			if(staticerror != "") throw new Exception(staticerror);
			// Instance will be created on the fly
			obj = CreateCTHBThumbPanel(fpCreateCTHBThumbPanel);

			InitInt();
		}

		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXThumbPanel(IntPtr obj)
		{
			if(staticerror != "") throw new Exception(staticerror);
			// The wrapper now owns the passed pointer, and Dispose frees it just like one created
			// by the other constructor.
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
			if(obj != IntPtr.Zero)
			{
				// obj is zeroed after the free, which makes a repeated Dispose a no-op.
				FreeCTHBThumbPanel(fpFreeCTHBThumbPanel, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion


		#region private conversion functions to織rom織nd織o COM織數s
		/// <summary>
		/// Does the error checking
		/// </summary>
		/// <param name="hr">HResult value</param>
		public void SC( int hr )
		{
			// Zero is success. Any other value, including positive ones, is treated as an error.
			if( hr != 0 )
			{
				// ThrowExceptionForHR throws only for failure codes (negative values). A positive
				// code such as 1 returns here and is reported on the next line with the native
				// error text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXThumbPanelException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			// Without a loaded DLL or a live object there is nothing native to ask, so a fixed
			// message is returned instead.
			if(IsStatusOk == true)
			{
				// Fixed 1024-byte buffer that the native side writes the error text into.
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
			// Ownership is not transferred. Dispose still frees this pointer, and afterwards it
			// reads as zero.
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
				return this.GetType().Assembly.FullName;
			}
		}

		#endregion
	
		#region Internal functions

		public IXNEBEXControl GetControl(string strControlName)
		{
			// The entry point is resolved on first call and cached statically. Later calls and
			// other instances reuse it.
			if(fpGetControl == 0) { fpGetControl = GetProc("TTHUPAN_GetControl"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetControl(fpGetControl, obj, strControlName, out pRetVal));
			IXNEBEXControl result = CTHBCSUtils.TOITHBControl(pRetVal);

			return result;

		}

		public void SetHWndParent(int hWnd)
		{
			if(fpSetHWndParent == 0) { fpSetHWndParent = GetProc("TTHUPAN_SetHWndParent"); }
			SC(SetHWndParent(fpSetHWndParent, obj, hWnd));
		}

		public IXNEBEXPanel GetMainPanel()
		{
			if(fpGetMainPanel == 0) { fpGetMainPanel = GetProc("TTHUPAN_GetMainPanel"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetMainPanel(fpGetMainPanel, obj, out pRetVal));
			IXNEBEXPanel result = CTHBCSUtils.TOITHBPanel(pRetVal);

			return result;

		}

		public IXNEBEXControl GetStatusBarControl(string strControlName)
		{
			if(fpGetStatusBarControl == 0) { fpGetStatusBarControl = GetProc("TTHUPAN_GetStatusBarControl"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetStatusBarControl(fpGetStatusBarControl, obj, strControlName, out pRetVal));
			IXNEBEXControl result = CTHBCSUtils.TOITHBControl(pRetVal);

			return result;

		}

		#endregion

		#region Properties
		/// <summary>Gets MainPanel.
		/// Readonly MainPanel property
		/// </summary>	
		[Description("Returns the main panel that contains all other controls ")]
		public IXNEBEXPanel MainPanel
		{
			get
			{
				// Throws when the static constructor failed, before the entry point is looked up.
				VerifyDllInitialized();
				return GetMainPanel();
			}
		}	
		/// <summary>Sets HWndParent.
		/// </summary>	
		public int HWndParent
		{
			set
			{
				SetHWndParent(value);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// draws the panel at the given position
		/// </summary>
		/// <param name="nCol">column</param>
		/// <param name="nRow">row</param>
		/// <param name="hdc">the device context that we draw into</param>
		/// <param name="rc">the rectangle that we draw into</param>
		public void Draw(int nCol, int nRow, int hdc, IXNEBEXRect rc)
		{
			if(fpDraw == 0) { fpDraw = GetProc("TTHUPAN_Draw"); }
			SC(Draw(fpDraw, obj, nCol, nRow, hdc, CTHBCSUtils.IXNEBEXRectToCRect(rc)));
		}

		/// <summary>
		/// updates the panel at the given position for new image or new overlays
		/// </summary>
		/// <param name="nCol">column</param>
		/// <param name="nRow">row</param>
		/// <param name="nThumbIndex">image index</param>
		/// <param name="spThumb">overlay list</param>
		public void Fill(int nCol, int nRow, int nThumbIndex, IXNEBEXThumb spThumb)
		{
			if(fpFill == 0) { fpFill = GetProc("TTHUPAN_Fill"); }
			SC(Fill(fpFill, obj, nCol, nRow, nThumbIndex, CTHBCSUtils.TOITHBThumbSp(spThumb)));
		}

		/// <summary>
		/// recreates all panels at the given position (without they are initialized again)
		/// </summary>
		/// <param name="hWndMain">parent window handle</param>
		/// <param name="rc">size and position of the first panel</param>
		/// <param name="nCols">overall amount of columns</param>
		/// <param name="nRows">overall amount of rows</param>
		/// <param name="bShowScrollbars">set to true if scroll bars are visible</param>
		/// <param name="bShowStatusbar">set to true if status bar is visible</param>
		public void RecreateAllThumbPanels(int hWndMain, IXNEBEXRect rc, int nCols, int nRows, bool bShowScrollbars, bool bShowStatusbar)
		{
			if(fpRecreateAllThumbPanels == 0) { fpRecreateAllThumbPanels = GetProc("TTHUPAN_RecreateAllThumbPanels"); }
			SC(RecreateAllThumbPanels(fpRecreateAllThumbPanels, obj, hWndMain, CTHBCSUtils.IXNEBEXRectToCRect(rc), nCols, nRows, bShowScrollbars, bShowStatusbar));
		}

		#endregion
	}
}

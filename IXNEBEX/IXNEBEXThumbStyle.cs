/*
 * Wraps a native thumbnail-style object that lives in TThuAP50.dll and exposes its settings as
 * .NET methods and properties. The static constructor loads the DLL once, checks its file version
 * and resolves the create, free and error entry points; any failure is kept in staticerror, and
 * both instance constructors rethrow it. Each Get/Set method resolves its own entry point on first
 * use and caches it in a static field. The call then goes through TDllAP10's TDLLUTILS_InvokeFunc,
 * and its result code is passed to SC, which turns any nonzero code into an exception. Dispose
 * frees the native object and zeroes the handle.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using IXNEBEX;

namespace IXNEBEX
{
	/// <summary>
	/// One instance owns one native object handle in obj; all instances share the static module
	/// handle and the cached function addresses.
	/// </summary>
	public class IXNEBEXThumbStyle : IDisposable
	{
		/// <summary>
		/// Loaded by file name in the static constructor, so normal DLL search rules decide which
		/// copy is found.
		/// </summary>
		private static String   strDll_TTHUSTY_ = "TThuAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; 0 means it is not loaded, or that FreeStaticResources
		/// has already released it.
		/// </summary>
		static private int   hmod_  = 0;
		/// <summary>
		/// Set to true only after loading, the version check and resolving the four core entry
		/// points have all succeeded.
		/// </summary>
		static private bool   bIsDllInitialized_  = false;
		
		
		/// <summary>
		/// Function addresses for the core entry points, filled eagerly by the static constructor;
		/// 0 means not resolved.
		/// </summary>
		static private int   fpCreateCTHBThumbStyle = 0;
		static private int   fpFreeCTHBThumbStyle = 0;
		static private int   fpGetError = 0;
		static private int   fpSetError = 0;
		
		/// <summary>
		/// Resolved only when HasEvents is true, and HasEvents returns false, so these two stay 0.
		/// </summary>
		static private int   fpAddIXNEBEXThumbStyleEvents = 0;
		static private int   fpRemoveIXNEBEXThumbStyleEvents = 0;
		/// <summary>
		/// Per-property function addresses, all starting at 0 and resolved lazily by the matching
		/// Get/Set method on its first call.
		/// </summary>
		static private int   fpGetBackgroundPanel = 0;
		static private int   fpGetBorderSides = 0;
		static private int   fpSetBorderSides = 0;
		static private int   fpGetCaption = 0;
		static private int   fpSetHeight = 0;
		static private int   fpGetHeight = 0;
		static private int   fpGetName = 0;
		static private int   fpGetPanel = 0;
		static private int   fpGetPanelHeight = 0;
		static private int   fpGetPanelWidth = 0;
		static private int   fpSetSelectedColor = 0;
		static private int   fpGetSelectedColor = 0;
		static private int   fpSetShowCaption = 0;
		static private int   fpGetShowCaption = 0;
		static private int   fpGetShowName = 0;
		static private int   fpSetShowName = 0;
		static private int   fpSetShowSize = 0;
		static private int   fpGetShowSize = 0;
		static private int   fpGetShowToolTip = 0;
		static private int   fpSetShowToolTip = 0;
		static private int   fpGetSize = 0;
		static private int   fpGetStatusBar = 0;
		static private int   fpSetWidth = 0;
		static private int   fpGetWidth = 0;
		
		/// <summary>
		/// Message of the exception caught in the static constructor; an empty string means
		/// initialization raised nothing.
		/// </summary>
		static private String   staticerror = "";
		
		//null fuer native C++ Klasse ungueltig
		private IntPtr obj = System.IntPtr.Zero;
		
		/// <summary>
		/// Reports the full name of the assembly that contains this class, taken from
		/// GetType().Assembly.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public String AssemblyVersion
		{
			get
			{
				return  this.GetType().Assembly.FullName;
			}
		}
		
		/// <summary>
		/// Throws a plain Exception when static initialization failed; the property getters call
		/// this before touching the native side.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (IsDllInitialized == false)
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
		
		/// <summary>
		/// True while the instance holds a native handle, which means from construction until
		/// Dispose.
		/// </summary>
		private bool IsObjectCreated
		{
			get
			{
				return obj != System.IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Both conditions are needed before GetError may call into the native object; otherwise
		/// GetError returns a fixed message instead.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		
		/// <summary>
		/// Fixed to false, so the static constructor skips resolving the event entry points.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Every extern below binds the same export, TDLLUTILS_InvokeFunc in TDllAP10. They differ
		/// only in the arguments passed after fp, the address of the TThuAP50 function to call,
		/// which comes from the static fields above.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBThumbStyle(int fp);
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBThumbStyle(int fp,System.IntPtr obj);
		
		/// <summary>
		/// Fills the caller's byte buffer with the native error text as ANSI bytes; the buffer size
		/// is set by the managed GetError.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp,System.IntPtr obj, byte[] lpszError);
		
		
		/// <summary>
		/// Getters that return objects receive a raw native pointer through the out parameter; the
		/// public wrappers convert it with CTHBCSUtils.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetBackgroundPanel(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		/// <summary>
		/// The enum is marshalled as its underlying integer value in both directions.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetBorderSides(int fp,System.IntPtr obj, out ixnebexThumbBorderSides pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetBorderSides(int fp,System.IntPtr obj, ixnebexThumbBorderSides newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetCaption(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetHeight(int fp,System.IntPtr obj, int newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetHeight(int fp,System.IntPtr obj, out int pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetName(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetPanel(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetPanelHeight(int fp,System.IntPtr obj, out int pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetPanelWidth(int fp,System.IntPtr obj, out int pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetSelectedColor(int fp,System.IntPtr obj, int newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetSelectedColor(int fp,System.IntPtr obj, out int pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetShowCaption(int fp,System.IntPtr obj, bool newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetShowCaption(int fp,System.IntPtr obj, out bool pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetShowName(int fp,System.IntPtr obj, out bool pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetShowName(int fp,System.IntPtr obj, bool newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetShowSize(int fp,System.IntPtr obj, bool newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetShowSize(int fp,System.IntPtr obj, out bool pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetShowToolTip(int fp,System.IntPtr obj, out bool pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetShowToolTip(int fp,System.IntPtr obj, bool newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetSize(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetStatusBar(int fp,System.IntPtr obj, out IntPtr pRetVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetWidth(int fp,System.IntPtr obj, int newVal);
		
		
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetWidth(int fp,System.IntPtr obj, out int pRetVal);
		
		
		
		
		
		/// <summary>
		/// Runs once per AppDomain before the first use of the class. Exceptions are caught here
		/// rather than escaping as a TypeInitializationException, so the class stays usable and
		/// each constructor reports the stored message.
		/// </summary>
		static IXNEBEXThumbStyle()
		{
			try
			{
				// A zero handle means LoadLibrary found no loadable DLL.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TTHUSTY_);
				if(0 == hmod_)
				{
					throw new IXNEBEXThumbStyleException("Dll '" + strDll_TTHUSTY_ + "' not found!");
				}
				
				// Takes the full path of the module that was actually loaded, so the version check
				// reads that same file.
				String strDll = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				String strControl = "5.0.3.";
				System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDll);
				if (fi == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + strDll + "'!");
				}
				// The prefix includes the trailing dot, so a file version whose third part only
				// begins with 3 does not match.
				if(fi.FileVersion.StartsWith(strControl) == false)
				{
					throw new Exception("Require version '" + strControl + "' of dll '" + strDll + "'!");
				
				}
				// GetProc throws if an export is missing, which leaves bIsDllInitialized_ false
				// and puts the message into staticerror.
				fpCreateCTHBThumbStyle = GetProc ("TTHUSTY_CreateCTHBThumbStyle");
				fpFreeCTHBThumbStyle = GetProc ("TTHUSTY_FreeCTHBThumbStyle");
				fpGetError = GetProc ("TTHUSTY_GetError");
				fpSetError = GetProc ("TTHUSTY_SetError");
				
				if (HasEvents)
				{
					fpAddIXNEBEXThumbStyleEvents = GetProc ("TTHUSTY_AddIXNEBEXThumbStyleEvents");
					fpRemoveIXNEBEXThumbStyleEvents = GetProc ("TTHUSTY_RemoveIXNEBEXThumbStyleEvents");
				}
				
				// Reached only when every step above succeeded.
				bIsDllInitialized_ = true;
			}
			catch (Exception ex)
			{
				// The message is kept and reported later by the instance constructors.
				staticerror = ex.Message;
			}
		}
		
		/// <summary>
		/// Looks up an export in the loaded module. A missing export raises
		/// IXNEBEXThumbStyleException, naming the entry point, the DLL and the last Win32 error
		/// code, so a nonzero return is always a usable address.
		/// </summary>
		static int GetProc (String entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress (hmod_, entrypoint);
			if (fp == 0)
			{
				throw new IXNEBEXThumbStyleException("Function '" + entrypoint + "' not found in Dll '" + strDll_TTHUSTY_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
			}
			else
			{
				return fp;
			}
		}
		
		/// <summary>
		/// Releases the module handle and sets it to 0, so a second call does nothing; the cached
		/// function addresses and the initialized flag are left as they are.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (0 != hmod_)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		
		
		/// <summary>
		/// Creates a new native object that this instance owns and frees in Dispose.
		/// </summary>
		public  IXNEBEXThumbStyle ()
		{
			if (staticerror != "")
			{
				throw new Exception (staticerror);
			}
			// The returned pointer is stored without a check; a zero result leaves IsObjectCreated
			// false.
			obj = CreateCTHBThumbStyle (fpCreateCTHBThumbStyle);
			InitInt ();
		}

		/// <summary>
		/// Wraps an existing native pointer. Dispose frees whatever obj holds, so this wrapper
		/// takes over freeing that object.
		/// </summary>
		public IXNEBEXThumbStyle (IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception (staticerror);
			}
			this.obj = obj;
			InitInt ();
		}
		
		/// <summary>
		/// Called last by both constructors and currently has an empty body.
		/// </summary>
		private void InitInt ()
		{
		}
		
		/// <summary>
		/// Frees the native object at most once: obj is set to zero afterwards, so repeated calls
		/// skip the free.
		/// </summary>
		public void Dispose ()
		{
			if (obj != System.IntPtr.Zero)
			{
				int hr;
				hr = FreeCTHBThumbStyle (fpFreeCTHBThumbStyle, obj);
				// After this, IsStatusOk is false and GetError returns its fixed post-dispose
				// message.
				obj = System.IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Checks a result code: 0 means success and returns at once.
		/// </summary>
		public void SC (int hr)
		{
			if (hr != 0)
			{
				// Throws the matching .NET exception only for failure codes, which are negative. A
				// positive nonzero code returns here and falls through to the next line.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR (hr);
				// Reached for positive nonzero codes, and raises the native object's own error
				// text.
				throw new IXNEBEXThumbStyleException (GetError ());
			}
		}
		
		/// <summary>
		/// Reads the last error message from the native object, or returns fixed text when the DLL
		/// is not initialized or the object is gone.
		/// </summary>
		public String GetError()
		{
			if (IsStatusOk)
			{
				// Fixed 1024-byte buffer that the native side writes into; the result of the call
				// itself is not checked.
				byte[] sPI_pszError_ = new byte[1024];
				GetError (fpGetError, obj, sPI_pszError_);
				
				String lpszError_;
				// Decodes the entire buffer with the system ANSI code page, so any unused zero
				// bytes after the message become '\0' characters in the returned string.
				lpszError_ =  System.Text.Encoding.Default.GetString(sPI_pszError_);
				
				return lpszError_;
			}
			else
			{
				return "Error occured after disposing!";
			}
		}
		
		/// <summary>
		/// Exposes the raw native handle, which is zero after Dispose; the caller must not free it,
		/// because Dispose does.
		/// </summary>
		public IntPtr GetPtr ()
		{
			return obj;
		}
		
		/// <summary>
		/// Shows the pattern every accessor follows: resolve and cache the entry point, call
		/// through InvokeFunc, check the result with SC, then convert or return the out value.
		/// </summary>
		public IXNEBEXPanel GetBackgroundPanel ()
		{
			if (fpGetBackgroundPanel == 0)
			{
				fpGetBackgroundPanel = GetProc ("TTHUSTY_GetBackgroundPanel");
			}

			IntPtr pRetVal;
			// If SC throws, the out pointer is never converted.
			SC(GetBackgroundPanel (fpGetBackgroundPanel, obj,out pRetVal));
			// Converts the native pointer into a managed panel wrapper.
			IXNEBEXPanel retVal = CTHBCSUtils.TOITHBPanel(pRetVal);
			return retVal;
		}
		
		
		/// <summary>
		/// Returns the enum value written by the native side unchanged.
		/// </summary>
		public ixnebexThumbBorderSides GetBorderSides ()
		{
			if (fpGetBorderSides == 0)
			{
				fpGetBorderSides = GetProc ("TTHUSTY_GetBorderSides");
			}

			ixnebexThumbBorderSides pRetVal;
			SC(GetBorderSides (fpGetBorderSides, obj,out pRetVal));
			return pRetVal;
		}
		
		public void SetBorderSides (ixnebexThumbBorderSides newVal)
		{
			if (fpSetBorderSides == 0)
			{
				fpSetBorderSides = GetProc ("TTHUSTY_SetBorderSides");
			}

			SC(SetBorderSides (fpSetBorderSides, obj, newVal));
		}
		
		/// <summary>
		/// Returns the native caption element as an IXNEBEXLabel wrapper built by
		/// CTHBCSUtils.TOITHBLabel.
		/// </summary>
		public IXNEBEXLabel GetCaption ()
		{
			if (fpGetCaption == 0)
			{
				fpGetCaption = GetProc ("TTHUSTY_GetCaption");
			}

			IntPtr pRetVal;
			SC(GetCaption (fpGetCaption, obj,out pRetVal));
			IXNEBEXLabel retVal = CTHBCSUtils.TOITHBLabel(pRetVal);
			return retVal;
		}
		
		/// <summary>
		/// Passes the value to the native side unchanged; this code does not check its range.
		/// </summary>
		public void SetHeight (int newVal)
		{
			if (fpSetHeight == 0)
			{
				fpSetHeight = GetProc ("TTHUSTY_SetHeight");
			}

			SC(SetHeight (fpSetHeight, obj, newVal));
		}
		
		
		public int GetHeight ()
		{
			if (fpGetHeight == 0)
			{
				fpGetHeight = GetProc ("TTHUSTY_GetHeight");
			}

			int pRetVal;
			SC(GetHeight (fpGetHeight, obj,out pRetVal));
			return pRetVal;
		}
		
		public IXNEBEXLabel GetName ()
		{
			if (fpGetName == 0)
			{
				fpGetName = GetProc ("TTHUSTY_GetName");
			}

			IntPtr pRetVal;
			SC(GetName (fpGetName, obj,out pRetVal));
			IXNEBEXLabel retVal = CTHBCSUtils.TOITHBLabel(pRetVal);
			return retVal;
		}
		
		public IXNEBEXPanel GetPanel ()
		{
			if (fpGetPanel == 0)
			{
				fpGetPanel = GetProc ("TTHUSTY_GetPanel");
			}

			IntPtr pRetVal;
			SC(GetPanel (fpGetPanel, obj,out pRetVal));
			IXNEBEXPanel retVal = CTHBCSUtils.TOITHBPanel(pRetVal);
			return retVal;
		}
		
		public int GetPanelHeight ()
		{
			if (fpGetPanelHeight == 0)
			{
				fpGetPanelHeight = GetProc ("TTHUSTY_GetPanelHeight");
			}

			int pRetVal;
			SC(GetPanelHeight (fpGetPanelHeight, obj,out pRetVal));
			return pRetVal;
		}
		
		public int GetPanelWidth ()
		{
			if (fpGetPanelWidth == 0)
			{
				fpGetPanelWidth = GetProc ("TTHUSTY_GetPanelWidth");
			}

			int pRetVal;
			SC(GetPanelWidth (fpGetPanelWidth, obj,out pRetVal));
			return pRetVal;
		}
		
		/// <summary>
		/// The color is passed as a raw int with no conversion to or from System.Drawing.Color.
		/// </summary>
		public void SetSelectedColor (int newVal)
		{
			if (fpSetSelectedColor == 0)
			{
				fpSetSelectedColor = GetProc ("TTHUSTY_SetSelectedColor");
			}

			SC(SetSelectedColor (fpSetSelectedColor, obj, newVal));
		}
		
		
		public int GetSelectedColor ()
		{
			if (fpGetSelectedColor == 0)
			{
				fpGetSelectedColor = GetProc ("TTHUSTY_GetSelectedColor");
			}

			int pRetVal;
			SC(GetSelectedColor (fpGetSelectedColor, obj,out pRetVal));
			return pRetVal;
		}
		
		/// <summary>
		/// The bool goes through default interop marshalling for the same InvokeFunc export as the
		/// other setters.
		/// </summary>
		public void SetShowCaption (bool newVal)
		{
			if (fpSetShowCaption == 0)
			{
				fpSetShowCaption = GetProc ("TTHUSTY_SetShowCaption");
			}

			SC(SetShowCaption (fpSetShowCaption, obj, newVal));
		}
		
		
		public bool GetShowCaption ()
		{
			if (fpGetShowCaption == 0)
			{
				fpGetShowCaption = GetProc ("TTHUSTY_GetShowCaption");
			}

			bool pRetVal;
			SC(GetShowCaption (fpGetShowCaption, obj,out pRetVal));
			return pRetVal;
		}
		
		public bool GetShowName ()
		{
			if (fpGetShowName == 0)
			{
				fpGetShowName = GetProc ("TTHUSTY_GetShowName");
			}

			bool pRetVal;
			SC(GetShowName (fpGetShowName, obj,out pRetVal));
			return pRetVal;
		}
		
		public void SetShowName (bool newVal)
		{
			if (fpSetShowName == 0)
			{
				fpSetShowName = GetProc ("TTHUSTY_SetShowName");
			}

			SC(SetShowName (fpSetShowName, obj, newVal));
		}
		
		public void SetShowSize (bool newVal)
		{
			if (fpSetShowSize == 0)
			{
				fpSetShowSize = GetProc ("TTHUSTY_SetShowSize");
			}

			SC(SetShowSize (fpSetShowSize, obj, newVal));
		}
		
		
		public bool GetShowSize ()
		{
			if (fpGetShowSize == 0)
			{
				fpGetShowSize = GetProc ("TTHUSTY_GetShowSize");
			}

			bool pRetVal;
			SC(GetShowSize (fpGetShowSize, obj,out pRetVal));
			return pRetVal;
		}
		
		public bool GetShowToolTip ()
		{
			if (fpGetShowToolTip == 0)
			{
				fpGetShowToolTip = GetProc ("TTHUSTY_GetShowToolTip");
			}

			bool pRetVal;
			SC(GetShowToolTip (fpGetShowToolTip, obj,out pRetVal));
			return pRetVal;
		}
		
		public void SetShowToolTip (bool newVal)
		{
			if (fpSetShowToolTip == 0)
			{
				fpSetShowToolTip = GetProc ("TTHUSTY_SetShowToolTip");
			}

			SC(SetShowToolTip (fpSetShowToolTip, obj, newVal));
		}
		
		/// <summary>
		/// Name, Size and StatusBar follow the same label pattern; each resolves its own export on
		/// first use.
		/// </summary>
		public IXNEBEXLabel GetSize ()
		{
			if (fpGetSize == 0)
			{
				fpGetSize = GetProc ("TTHUSTY_GetSize");
			}

			IntPtr pRetVal;
			SC(GetSize (fpGetSize, obj,out pRetVal));
			IXNEBEXLabel retVal = CTHBCSUtils.TOITHBLabel(pRetVal);
			return retVal;
		}
		
		public IXNEBEXLabel GetStatusBar ()
		{
			if (fpGetStatusBar == 0)
			{
				fpGetStatusBar = GetProc ("TTHUSTY_GetStatusBar");
			}

			IntPtr pRetVal;
			SC(GetStatusBar (fpGetStatusBar, obj,out pRetVal));
			IXNEBEXLabel retVal = CTHBCSUtils.TOITHBLabel(pRetVal);
			return retVal;
		}
		
		public void SetWidth (int newVal)
		{
			if (fpSetWidth == 0)
			{
				fpSetWidth = GetProc ("TTHUSTY_SetWidth");
			}

			SC(SetWidth (fpSetWidth, obj, newVal));
		}
		
		
		public int GetWidth ()
		{
			if (fpGetWidth == 0)
			{
				fpGetWidth = GetProc ("TTHUSTY_GetWidth");
			}

			int pRetVal;
			SC(GetWidth (fpGetWidth, obj,out pRetVal));
			return pRetVal;
		}
		

		
		/// <summary>
		/// The properties below wrap the Get/Set methods. Every getter first calls
		/// VerifyDllInitialized, so a failed static load gives a plain "Dll not successfully
		/// loaded!" exception before any native call.
		/// </summary>
		[Description("Template element that affects the style of the background panel  that fills the background behind all thumbs ")]
		public IXNEBEX.IXNEBEXPanel BackgroundPanel
		{
			get
			{
				VerifyDllInitialized();
				return GetBackgroundPanel();
			}
		}
		
		[Description("")]
		public ixnebexThumbBorderSides BorderSides
		{
			
			// The setter calls SetBorderSides directly, and failures there surface through GetProc
			// or SC.
			set	
			{
				SetBorderSides(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetBorderSides();
			}
		}
		
		[Description("Template element that affects the style of the 'Caption' label of one thumbnail ")]
		public IXNEBEX.IXNEBEXLabel Caption
		{
			get
			{
				VerifyDllInitialized();
				return GetCaption();
			}
		}

		[Description("")]
		public int Height
		{
			
			set	
			{
				SetHeight(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetHeight();
			}
		}
		
		[Description("Template element that affects the style of the 'Name' label of one thumbnail ")]
		public IXNEBEX.IXNEBEXLabel Name
		{
			get
			{
				VerifyDllInitialized();
				return GetName();
			}
		}
		
		[Description("Template element that affects the style of the panel of one thumbnail ")]
		public IXNEBEX.IXNEBEXPanel Panel
		{
			get
			{
				VerifyDllInitialized();
				return GetPanel();
			}
		}
		
		/// <summary>
		/// Read-only; the value comes straight from the native GetPanelHeight.
		/// </summary>
		[Description("")]
		public int PanelHeight
		{
			get
			{
				VerifyDllInitialized();
				return GetPanelHeight();
			}
		}
		
		/// <summary>
		/// Read-only, with no setter; the value is computed on the native side.
		/// </summary>
		[Description("Returns the width of one thumbnail panel This includes the thumbnail image itself  plus the border and textfields around it ")]
		public int PanelWidth
		{
			get
			{
				VerifyDllInitialized();
				return GetPanelWidth();
			}
		}
		
		/// <summary>
		/// Round-trips the raw int through SetSelectedColor and GetSelectedColor.
		/// </summary>
		[Description("returns or sets the highlightcolor for selected thumbs ")]
		public int SelectedColor
		{
			
			set	
			{
				SetSelectedColor(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetSelectedColor();
			}
		}
		
		[Description("display the 'Caption' label ")]
		public bool ShowCaption
		{
			
			set	
			{
				SetShowCaption(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetShowCaption();
			}
		}
		
		[Description("display the 'Name' label ")]
		public bool ShowName
		{
			
			set	
			{
				SetShowName(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetShowName();
			}
		}

		[Description("display the 'Size' label ")]
		public bool ShowSize
		{
			
			set	
			{
				SetShowSize(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetShowSize();
			}
		}
		
		[Description("should tooltips be displayed ")]
		public bool ShowToolTip
		{
			
			set	
			{
				SetShowToolTip(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetShowToolTip();
			}
		}
		
		[Description("Template element that affects the style of the 'Size' label of one thumbnail ")]
		public IXNEBEX.IXNEBEXLabel Size
		{
			get
			{
				VerifyDllInitialized();
				return GetSize();
			}
		}
		
		[Description("Template element that affects the style of the StatusBar  ")]
		public IXNEBEX.IXNEBEXLabel StatusBar
		{
			get
			{
				VerifyDllInitialized();
				return GetStatusBar();
			}
		}

		[Description("")]
		public int Width
		{
			
			set	
			{
				SetWidth(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetWidth();
			}
		}



	}


	/// <summary>
	/// Exception type that carries only a description string, passed on to the base Exception
	/// message.
	/// </summary>
	public class IXNEBEXRectdException : Exception
	{
		public IXNEBEXRectdException(string description) :base (description)
		{
		}
	}

}

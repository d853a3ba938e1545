/*
 * Wraps a native label object, held as the handle obj, whose library TUtiAP50.dll is loaded once
 * by the static constructor. Native calls go through the shared TDLLUTILS_InvokeFunc export of
 * TDllAP10, with the target entry-point address as the first argument. A failure during loading,
 * the "5.0.3." version prefix check or the eager lookups is stored in staticerror and thrown by
 * both instance constructors. The Position and Stretch accessors and the interface getters each
 * resolve their entry point on first use, and SC converts their result codes. The interface
 * getters turn returned native pointers into managed IXNEBEXControl or IXNEBEXObject wrappers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices; // For DllImport
using System.Diagnostics;
using System.Windows.Forms;

namespace IXNEBEX
{
	public class IXNEBEXLabel : System.IDisposable
	{
		private static string strDll_TUTILSLBL_ = "TUtiAP50.dll";
		/// <summary>
		/// Module handle for TUtiAP50.dll; 0 until loaded and again after FreeStaticResources.
		/// </summary>
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Eagerly resolved entry points; if the create address is missing, the static constructor
		/// fails before instances can be built.
		/// </summary>
		private static int fpCreateCTHBLabel = 0;
		private static int fpFreeCTHBLabel = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;

		// Events:
		private static int fpAddIXNEBEXLabelEvents = 0;
		private static int fpRemoveIXNEBEXLabelEvents = 0;

		// Methods:
		private static int fpGetInterfaceITHBControl = 0;
		/// <summary>
		/// These addresses stay 0 until first use, and are then cached once for all labels.
		/// </summary>
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpSetPosition = 0;
		private static int fpGetPosition = 0;
		private static int fpSetStretch = 0;
		private static int fpGetStretch = 0;


		#region Dll Imports

		// The CharSet determines how Strings and Chars are marshalled to ANSI or UNICODE
		// CharSet.Ansi marshals Strings and Chars to 8-bit characters

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern IntPtr CreateCTHBLabel(int fp);
	
		/// <summary>
		/// Like every import here, this binds to the one native dispatcher, and fp picks the
		/// function to run.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int FreeCTHBLabel(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
			public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetInterfaceITHBControl (int fp, IntPtr obj ,out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetInterfaceITHBObject (int fp, IntPtr obj ,out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int SetPosition (int fp, IntPtr obj ,ixnebexPosition newVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetPosition (int fp, IntPtr obj ,out ixnebexPosition pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int SetStretch (int fp, IntPtr obj ,ixnebexStretch newVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetStretch (int fp, IntPtr obj ,out ixnebexStretch pRetVal);

		#endregion

		
		/// <summary>
		/// Only the property getters call this check.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (false == IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}

		private static bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}

		private bool IsObjectCreated
		{
			get { return (obj != IntPtr.Zero); }
		}

		/// <summary>
		/// False after Dispose, which makes GetError skip the native call.
		/// </summary>
		private bool IsStatusOk
		{
			get { return IsDllInitialized && IsObjectCreated; }
		}

		/// <summary>
		/// Always false, so the event entry points are never looked up.
		/// </summary>
		private static bool HasEvents
		{
			get { return false; }
		}

/// <summary>
/// A non-empty value holds the static constructor's failure and blocks every construction.
/// </summary>
private static string staticerror = "";

/// <summary>
/// The flag assignment comes last, so any throw from loading, the version check or GetProc leaves
/// the label library marked uninitialized.
/// </summary>
static IXNEBEXLabel()
{
try
{
	hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSLBL_);
	if (0 == hmod_)
	{
		throw new IXNEBEXLabelException("Dll '" + strDll_TUTILSLBL_ + "' not found!");
	}

	string strDllFullName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
	string strVersion = "5.0.3.";
	FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDllFullName);

	if (null == fvi)
	{
		throw new Exception("Can't retrieve fileversion of dll '" + strDllFullName + "'!");
	}

	if (false == fvi.FileVersion.StartsWith(strVersion))
	{
		throw new Exception("Require version '" + strVersion + "' of dll '" + strDllFullName + "'!");
	}

	fpCreateCTHBLabel = GetProc( "TUTILSLBL_CreateCTHBLabel" );
	fpFreeCTHBLabel = GetProc( "TUTILSLBL_FreeCTHBLabel" );
	fpGetError = GetProc( "TUTILSLBL_GetError" );
	fpSetError = GetProc( "TUTILSLBL_SetError" );
	
	if (HasEvents)
	{
		fpAddIXNEBEXLabelEvents = GetProc( "TUTILSLBL_AddIXNEBEXLabelEvents" );
		fpRemoveIXNEBEXLabelEvents = GetProc( "TUTILSLBL_RemoveIXNEBEXLabelEvents" );
	}


	bIsDllInitialized_ = true;
}
catch(Exception e)
{
	// Only the message text is kept; the construction attempt rethrows it as a plain Exception.
	staticerror = e.Message;
}

}

		/// <summary>
		/// Returns the export address from hmod_, or throws with the name and the last Win32 error
		/// number when the address is 0.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int rc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (0 == rc)
			{
				throw new IXNEBEXLabelException(
					"Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSLBL_ +
					"'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return rc;
		}

		/// <summary>
		/// Repeated calls are harmless because hmod_ is reset to 0 after the library is freed.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (0 != hmod_)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}

		private IntPtr obj = IntPtr.Zero;

		public IXNEBEXLabel()
		{
		if (staticerror != "") 
		{
			throw new Exception(staticerror);
		}

			obj = CreateCTHBLabel(fpCreateCTHBLabel);

			InitInt();
		}

		/// <summary>
		/// Adopts a native handle from elsewhere; Dispose frees it, so the caller must not free it
		/// separately.
		/// </summary>
		public IXNEBEXLabel(IntPtr obj)
		{
		if (staticerror != "") 
		{
			throw new Exception(staticerror);
		}

			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{
		}


		/// <summary>
		/// The handle is released once and then zeroed, so calling Dispose twice is allowed.
		/// </summary>
		public void Dispose()
		{
			if (obj != IntPtr.Zero)
			{
				FreeCTHBLabel(fpFreeCTHBLabel, obj);
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Negative codes throw through ThrowExceptionForHR; positive non-zero codes fall through
		/// to an IXNEBEXLabelException that carries GetError's text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr !=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXLabelException( this.GetError() );
			}
		}

		public string GetError()
		{
			if ( ! IsStatusOk)
			{
				return "Error occured after disposing!";
			}

			// The whole 1024-byte buffer is decoded with Encoding.Default.
			byte[] lpszError = new byte[1024];
			GetError(fpGetError, obj, lpszError);
			string strError = System.Text.Encoding.Default.GetString(lpszError);
			return strError;
		}

		public IntPtr GetPtr()
		{
			return obj;
		}

	[Description("returns the full qualified assembly name")]
    public string AssemblyVersion 
       {
          get{ return this.GetType().Assembly.FullName; }
        } 

		#region Methods
		public IXNEBEXControl GetInterfaceITHBControl()
		{
			if ( 0 == fpGetInterfaceITHBControl ) 
			{
				fpGetInterfaceITHBControl = GetProc( "TUTILSLBL_GetInterfaceITHBControl" );
			}
		
			IntPtr intptr_pRetVal;
		

			
			// The native call writes an interface pointer through the out parameter, and it is
			// used only if SC does not throw.
			SC( GetInterfaceITHBControl( fpGetInterfaceITHBControl, obj,  out intptr_pRetVal ) );
		

			// CTHBCSUtils.TOITHBControl wraps the raw pointer in the managed IXNEBEXControl type.
			IXNEBEXControl retVal = CTHBCSUtils.TOITHBControl( intptr_pRetVal );
		

		
			return retVal;
		}
	
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if ( 0 == fpGetInterfaceITHBObject ) 
			{
				fpGetInterfaceITHBObject = GetProc( "TUTILSLBL_GetInterfaceITHBObject" );
			}
		
			IntPtr intptr_pRetVal;
		

			
			SC( GetInterfaceITHBObject( fpGetInterfaceITHBObject, obj,  out intptr_pRetVal ) );
		

			// The same conversion pattern, using TOITHBObject for the IXNEBEXObject interface.
			IXNEBEXObject retVal = CTHBCSUtils.TOITHBObject( intptr_pRetVal );
		

		
			return retVal;
		}
	
		public void SetPosition(ixnebexPosition newVal)
		{
			if ( 0 == fpSetPosition ) 
			{
				fpSetPosition = GetProc( "TUTILSLBL_SetPosition" );
			}
		

						
			// The enum value is passed to native code as it is; any check on the value's range
			// happens on the native side.
			SC( SetPosition( fpSetPosition, obj, newVal) );
		

		}
	
		public ixnebexPosition GetPosition()
		{
			if ( 0 == fpGetPosition ) 
			{
				fpGetPosition = GetProc( "TUTILSLBL_GetPosition" );
			}
		
			ixnebexPosition retVal;
		

			
			// The out enum receives whatever the native call writes, and is returned only when the
			// result code is zero.
			SC( GetPosition( fpGetPosition, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public void SetStretch(ixnebexStretch newVal)
		{
			if ( 0 == fpSetStretch ) 
			{
				fpSetStretch = GetProc( "TUTILSLBL_SetStretch" );
			}
		

						
			SC( SetStretch( fpSetStretch, obj, newVal) );
		

		}
	
		public ixnebexStretch GetStretch()
		{
			if ( 0 == fpGetStretch ) 
			{
				fpGetStretch = GetProc( "TUTILSLBL_GetStretch" );
			}
		
			ixnebexStretch retVal;
		

			
			SC( GetStretch( fpGetStretch, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		#endregion
	

		#region Properties

	/// <summary>
	/// The getter verifies the library state first, while the setter calls SetPosition directly;
	/// Stretch follows the same pattern.
	/// </summary>
	[Description("")]
		public ixnebexPosition Position
		{
			get 
			{
				VerifyDllInitialized();
				return GetPosition();
			}
			set 
			{
				SetPosition(value);
			}
		} 
	
	[Description("")]
		public ixnebexStretch Stretch
		{
			get 
			{
				VerifyDllInitialized();
				return GetStretch();
			}
			set 
			{
				SetStretch(value);
			}
		} 

		
		#endregion

		#region Properties_Interfaces

	/// <summary>
	/// Each read performs a new native query and conversion, so it returns a new wrapper object
	/// every time.
	/// </summary>
	[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXControl InterfaceITHBControl 
		{ 

			get 
			{
				VerifyDllInitialized();
				return GetInterfaceITHBControl(); 
			}
			
		} 
	[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject 
		{ 

			get 
			{
				VerifyDllInitialized();
				return GetInterfaceITHBObject(); 
			}
			
		} 


		#endregion

	}

}

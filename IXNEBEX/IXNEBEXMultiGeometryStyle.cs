/*
 * Wraps a native multi geometry style object, held as a raw pointer, and exposes its list of
 * styles (count, indexed read, add, clear, copy) and two other interfaces. The static constructor
 * loads TVecAP50.dll once before the type is first used, requires a file version starting with
 * 5.0.3., and resolves the create, free and error entry points. A failure there is kept as a
 * message, which each constructor then throws. Member calls look up their native address on first
 * use and cache it in static fields shared by all instances. Each status code goes through SC,
 * which turns a nonzero value into an exception, and Dispose frees the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace IXNEBEX
{
	public class IXNEBEXMultiGeometryStyleException : System.Exception
	{ 
		public IXNEBEXMultiGeometryStyleException(string description): base(description)
		{ 
		} 
	} 

	public class IXNEBEXMultiGeometryStyle : System.IDisposable
	{

		/// <summary>
		/// Every import below binds to the same export, TDLLUTILS_InvokeFunc in TDllAP10. Only the
		/// leading fp argument, an address returned by GetProc, tells which native function is
		/// reached, so each call must be given the address resolved for its own entry point.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern System.IntPtr CreateCTHBMultiGeometryStyle(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int FreeCTHBMultiGeometryStyle(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int GetError(int fp, System.IntPtr obj, [MarshalAs(UnmanagedType.LPArray)] byte[]lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetInterfaceITHBGeometryStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetSize(int fp, System.IntPtr obj, out int pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetStyle(int fp, System.IntPtr obj, int nIndex, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int AddStyle(int fp, System.IntPtr obj, System.IntPtr spStyle);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int Clear(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int CopyMultiStyle(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		/// <summary>
		/// The module handle and entry addresses are stored as int. A value of 0 in any fp field
		/// means not yet resolved, and the member methods test for it before calling GetProc.
		/// </summary>
		private static string strDll_TVECMULSTY_ = "TVecAP50.dll"; 
		private static int hmod_ = 0; 
		/// <summary>
		/// Set only at the very end of the static constructor, after the load, the version check
		/// and all four mandatory lookups have succeeded.
		/// </summary>
		private static bool bIsDllInitialized_ = false; 
		private static int fpCreateCTHBMultiGeometryStyle = 0;
		private static int fpFreeCTHBMultiGeometryStyle = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXMultiGeometryStyleEvents = 0;
		private static int fpRemoveIXNEBEXMultiGeometryStyleEvents = 0;
		private static int fpGetInterfaceITHBGeometryStyle = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpGetSize = 0;
		private static int fpGetStyle = 0;
		private static int fpAddStyle = 0;
		private static int fpClear = 0;
		private static int fpCopyMultiStyle = 0;
		/// <summary>
		/// An empty string means static setup succeeded. Otherwise it holds the message of the
		/// exception caught in the static constructor, which each constructor rethrows as a plain
		/// System.Exception.
		/// </summary>
		private static string staticerror = "";

		private static void VerifyDllInitialized() { if (!IsDllInitialized) throw new System.Exception("Dll not successfully loaded!"); } private static bool IsDllInitialized 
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
				return this.obj != System.IntPtr.Zero;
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
		/// Always false, so the static constructor never looks up the two event entry points and
		/// their fields stay 0.
		/// </summary>
		private static bool HasEvents
		{ 
			get 
			{
				return false;
			}
		} 

		/// <summary>
		/// Any step that throws skips the remaining steps, leaves bIsDllInitialized_ false and
		/// records the message. The exception is caught here and not rethrown.
		/// </summary>
		static IXNEBEXMultiGeometryStyle()
		{ 
			try 
			{ 
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECMULSTY_); 
				if (hmod_ == 0) 
				{ 
					throw new IXNEBEXMultiGeometryStyleException("Dll '" + strDll_TVECMULSTY_ +"' not found!");
				} 
				string tmpLib = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_)); 
				string compareTo = "5.0.3."; 
				FileVersionInfo info = FileVersionInfo.GetVersionInfo (tmpLib);
				if (info == null)
					throw new System.Exception("Can't retrieve fileversion of dll '" + tmpLib + "'!"); 
				if (!(info.FileVersion.StartsWith(compareTo)))
					throw new System.Exception ("Require version '" + compareTo + "' of dll '" + tmpLib + "'!");
				// Only these four entries are resolved here; every member function is resolved on
				// its first call.
				fpCreateCTHBMultiGeometryStyle = GetProc("TVECMULSTY_CreateCTHBMultiGeometryStyle");
				fpFreeCTHBMultiGeometryStyle = GetProc("TVECMULSTY_FreeCTHBMultiGeometryStyle");
				fpGetError = GetProc("TVECMULSTY_GetError");
				fpSetError = GetProc("TVECMULSTY_SetError");
				if (HasEvents) 
				{
					fpAddIXNEBEXMultiGeometryStyleEvents = GetProc("TVECMULSTY_AddIXNEBEXMultiGeometryStyleEvents");
					fpRemoveIXNEBEXMultiGeometryStyleEvents = GetProc("TVECMULSTY_RemoveIXNEBEXMultiGeometryStyleEvents");
				}
				bIsDllInitialized_ = true; 
			} 
			catch (System.Exception ex) 
			{ 
				staticerror = ex.Message;
			} 
		} 


		/// <summary>
		/// Looks up an export by name in the loaded module. When the address comes back 0 it throws
		/// this class's exception, naming the entry point and the Win32 last-error value.
		/// </summary>
		private static int GetProc(string entrypoint)
		{ 
			int tmpEntrypoint; 
			tmpEntrypoint = CTHBCSUtils.GetProcAddress(hmod_, entrypoint); 
			if(tmpEntrypoint == 0)
			{ 
				throw new IXNEBEXMultiGeometryStyleException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECMULSTY_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			} 
			return tmpEntrypoint; 
		} 

		/// <summary>
		/// Unloads the module and zeroes the handle, but leaves the cached addresses and existing
		/// instances as they are. Call it only after all instances are disposed and no further
		/// member calls will be made.
		/// </summary>
		public static void FreeStaticResources()
		{ 
			if(hmod_ != 0) 
			{ 
				CTHBCSUtils.FreeLibrary(hmod_); 
				hmod_ = 0; 
			} 
		} 
		
		/// <summary>
		/// Native object owned by this wrapper. IntPtr.Zero means none was created or it has
		/// already been freed.
		/// </summary>
		private System.IntPtr obj = System.IntPtr.Zero;

		/// <summary>
		/// Throws the recorded setup error, if any, before touching the DLL. A zero pointer from
		/// the native create call is stored as is and shows up as IsObjectCreated being false.
		/// </summary>
		public IXNEBEXMultiGeometryStyle()
		{ 
			if (staticerror != "") 
				throw new System.Exception(staticerror); 
			this.obj = CreateCTHBMultiGeometryStyle(fpCreateCTHBMultiGeometryStyle);
			this.InitInt();
		} 

		/// <summary>
		/// Wraps an existing native pointer without creating a new object. Dispose will free it, so
		/// the caller hands over ownership.
		/// </summary>
		public IXNEBEXMultiGeometryStyle(System.IntPtr obj)
		{ 
			if (staticerror != "") 
				throw new System.Exception(staticerror); 
			this.obj = obj;
			this.InitInt();
		} 

		private void InitInt()
		{ 
		} 

		/// <summary>
		/// Zeroing the pointer after freeing makes a second call do nothing. No finalizer is
		/// declared, so the native object is released only here.
		/// </summary>
		public void Dispose()
		{ 
			if (this.obj != System.IntPtr.Zero) 
			{ 
				FreeCTHBMultiGeometryStyle(fpFreeCTHBMultiGeometryStyle, this.obj); 
				this.obj = System.IntPtr.Zero; 
			} 
		} 

		/// <summary>
		/// A status of 0 means success. For a negative status, Marshal.ThrowExceptionForHR throws a
		/// matching exception. For a positive status such as 1 it returns, and the next line throws
		/// this class's exception with the native error text instead.
		/// </summary>
		public void SC(int hr)
		{ 
			if (hr != 0)
			{ 
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXMultiGeometryStyleException(this.GetError());
			} 
		} 

		/// <summary>
		/// Reads the native error text into a 1024 byte buffer and decodes the whole buffer with
		/// Encoding.Default, so any bytes after the text stay in the string as NUL characters. The
		/// fixed message is returned whenever the DLL failed to load or obj is zero, not only after
		/// disposal.
		/// </summary>
		public string GetError() 
		{ 
			if (this.IsStatusOk)
			{ 
				byte[] lpszError; 
				lpszError = new byte[1024]; 
				GetError(fpGetError, this.obj, lpszError); 
				string strError; 
				strError = System.Text.Encoding.Default.GetString(lpszError); 
				return strError;
			} 
			return "Error occured after disposing!";
		} 

		public System.IntPtr GetPtr()
		{ 
			return this.obj;
		} 

		[Description("returns the full qualified assembly name")]
		public String AssemblyVersion 
		{ 
			get 
			{ 

				return this.GetType().Assembly.FullName;
			} 
		} 

		/// <summary>
		/// The entry is resolved on the first call and cached for all instances. A nonzero status
		/// throws through SC before the returned pointer is converted.
		/// </summary>
		public IXNEBEXGeometryStyle GetInterfaceITHBGeometryStyle()
		{ 
			if (fpGetInterfaceITHBGeometryStyle == 0) 
			{ 
				fpGetInterfaceITHBGeometryStyle = GetProc("TVECMULSTY_GetInterfaceITHBGeometryStyle");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetInterfaceITHBGeometryStyle(fpGetInterfaceITHBGeometryStyle, this.obj, out pRetVal)); 
			
			IXNEBEXGeometryStyle tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBGeometryStyle(pRetVal); 
			return tmpObj;
		} 

		public IXNEBEXObject GetInterfaceITHBObject()
		{ 
			if (fpGetInterfaceITHBObject == 0) 
			{ 
				fpGetInterfaceITHBObject = GetProc("TVECMULSTY_GetInterfaceITHBObject");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, this.obj, out pRetVal)); 
			
			IXNEBEXObject tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBObject(pRetVal); 
			return tmpObj;
		} 

		public int GetSize()
		{ 
			if (fpGetSize == 0) 
			{ 
				fpGetSize = GetProc("TVECMULSTY_GetSize");
			} 
			
			int pRetVal; 
			SC(GetSize(fpGetSize, this.obj, out pRetVal)); 
			
			return pRetVal;
		} 

		/// <summary>
		/// nIndex is passed on without a check. If the native side rejects it, the nonzero status
		/// is thrown by SC.
		/// </summary>
		public IXNEBEXGeometryStyle GetStyle(int nIndex)
		{ 
			if (fpGetStyle == 0) 
			{ 
				fpGetStyle = GetProc("TVECMULSTY_GetStyle");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetStyle(fpGetStyle, this.obj, nIndex, out pRetVal)); 
			
			IXNEBEXGeometryStyle tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBGeometryStyle(pRetVal); 
			return tmpObj;
		} 
	

		/// <summary>
		/// The interface properties and Size check DLL initialization first and throw a generic
		/// exception if static setup failed. The Get methods they call do not make that check.
		/// </summary>
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXGeometryStyle InterfaceITHBGeometryStyle 
		{ 
			get 
			{ 
				VerifyDllInitialized();

				return this.GetInterfaceITHBGeometryStyle();
			} 
		} 

		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject 
		{ 
			get 
			{ 
				VerifyDllInitialized();

				return this.GetInterfaceITHBObject();
			} 
		} 

		[Description("returns the number of styles stored in this multistyle ")]
		public int Size 
		{ 
			get 
			{ 
				VerifyDllInitialized();

				return this.GetSize();
			} 
		} 

		/// <summary>
		/// The managed style is turned into a native pointer by CTHBCSUtils before it is handed to
		/// the native list.
		/// </summary>
		public void AddStyle(IXNEBEXGeometryStyle spStyle)
		{ 
			if (fpAddStyle == 0) 
			{ 
				fpAddStyle = GetProc("TVECMULSTY_AddStyle");
			} 
			
			SC(AddStyle(fpAddStyle, this.obj, CTHBCSUtils.TOITHBGeometryStyleSp(spStyle)));
		} 

		public void Clear()
		{ 
			if (fpClear == 0) 
			{ 
				fpClear = GetProc("TVECMULSTY_Clear");
			} 
			
			SC(Clear(fpClear, this.obj));
		} 

		/// <summary>
		/// The native copy call returns a new pointer, which CTHBCSUtils wraps in the returned
		/// object.
		/// </summary>
		public IXNEBEXMultiGeometryStyle CopyMultiStyle()
		{ 
			if (fpCopyMultiStyle == 0) 
			{ 
				fpCopyMultiStyle = GetProc("TVECMULSTY_CopyMultiStyle");
			} 
			
			System.IntPtr pRetVal; 
			SC(CopyMultiStyle(fpCopyMultiStyle, this.obj, out pRetVal)); 
			
			IXNEBEXMultiGeometryStyle tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBMultiGeometryStyle(pRetVal); 
			return tmpObj;
		} 
	} 
} 

/*
 * Wraps a native picture object that holds an image and also exposes control and object
 * interfaces. The static constructor loads TUtiAP50.dll, demands a file version beginning with
 * 5.0.3., and resolves the create, free and error entry points. If that fails, the message is kept
 * in staticerror and thrown by every constructor. The image accessors and interface getters
 * resolve their native entry on first use, pass the object pointer through the shared
 * TDLLUTILS_InvokeFunc dispatcher, and turn nonzero status codes into exceptions through SC.
 * Dispose releases the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace IXNEBEX
{
	public class IXNEBEXPictureException : System.Exception
	{ 
		public IXNEBEXPictureException(string description): base(description)
		{ 
		} 
	} 

	public class IXNEBEXPicture : System.IDisposable
	{

		/// <summary>
		/// All imports share one export. The fp argument is the resolved address that selects the
		/// native routine, so it must match the entry point of the method making the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern System.IntPtr CreateCTHBPicture(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int FreeCTHBPicture(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int GetError(int fp, System.IntPtr obj, [MarshalAs(UnmanagedType.LPArray)] byte[]lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int SetImage(int fp, System.IntPtr obj, System.IntPtr spie);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetImage(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetInterfaceITHBControl(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int GetInterfaceITHBObject(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		/// <summary>
		/// Entry addresses and the module handle are ints in which 0 means unresolved. They are
		/// static, so every picture instance shares them.
		/// </summary>
		private static string strDll_TUTILSPIC_ = "TUtiAP50.dll"; 
		private static int hmod_ = 0; 
		private static bool bIsDllInitialized_ = false; 
		private static int fpCreateCTHBPicture = 0;
		private static int fpFreeCTHBPicture = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXPictureEvents = 0;
		private static int fpRemoveIXNEBEXPictureEvents = 0;
		private static int fpSetImage = 0;
		private static int fpGetImage = 0;
		private static int fpGetInterfaceITHBControl = 0;
		private static int fpGetInterfaceITHBObject = 0;
		/// <summary>
		/// Stays empty when setup succeeds; otherwise both constructors throw its text.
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
		
		private static bool HasEvents
		{ 
			get 
			{
				return false;
			}
		} 

		/// <summary>
		/// Errors are caught and stored rather than propagated, so a missing or wrong-version DLL
		/// surfaces only when a constructor runs.
		/// </summary>
		static IXNEBEXPicture()
		{ 
			try 
			{ 
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSPIC_); 
				if (hmod_ == 0) 
				{ 
					throw new IXNEBEXPictureException("Dll '" + strDll_TUTILSPIC_ +"' not found!");
				} 
				string tmpLib = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_)); 
				string compareTo = "5.0.3."; 
				FileVersionInfo info = FileVersionInfo.GetVersionInfo (tmpLib);
				if (info == null)
					throw new System.Exception("Can't retrieve fileversion of dll '" + tmpLib + "'!"); 
				if (!(info.FileVersion.StartsWith(compareTo)))
					throw new System.Exception ("Require version '" + compareTo + "' of dll '" + tmpLib + "'!");
				fpCreateCTHBPicture = GetProc("TUTILSPIC_CreateCTHBPicture");
				fpFreeCTHBPicture = GetProc("TUTILSPIC_FreeCTHBPicture");
				fpGetError = GetProc("TUTILSPIC_GetError");
				fpSetError = GetProc("TUTILSPIC_SetError");
				if (HasEvents) 
				{
					fpAddIXNEBEXPictureEvents = GetProc("TUTILSPIC_AddIXNEBEXPictureEvents");
					fpRemoveIXNEBEXPictureEvents = GetProc("TUTILSPIC_RemoveIXNEBEXPictureEvents");
				}
				bIsDllInitialized_ = true; 
			} 
			catch (System.Exception ex) 
			{ 
				staticerror = ex.Message;
			} 
		} 


		/// <summary>
		/// Returns a nonzero export address. On a zero address it throws, reporting the entry name
		/// and the last Win32 error number.
		/// </summary>
		private static int GetProc(string entrypoint)
		{ 
			int tmpEntrypoint; 
			tmpEntrypoint = CTHBCSUtils.GetProcAddress(hmod_, entrypoint); 
			if(tmpEntrypoint == 0)
			{ 
				throw new IXNEBEXPictureException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSPIC_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			} 
			return tmpEntrypoint; 
		} 

		/// <summary>
		/// Unloads the module without clearing cached addresses, so it belongs after the last
		/// picture has been disposed.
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
		/// IntPtr.Zero marks no native object, and GetError then falls back to its fixed text.
		/// </summary>
		private System.IntPtr obj = System.IntPtr.Zero;

		public IXNEBEXPicture()
		{ 
			if (staticerror != "") 
				throw new System.Exception(staticerror); 
			this.obj = CreateCTHBPicture(fpCreateCTHBPicture);
			this.InitInt();
		} 

		/// <summary>
		/// Takes over an existing native picture; the later Dispose frees that same pointer.
		/// </summary>
		public IXNEBEXPicture(System.IntPtr obj)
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
		/// The pointer is cleared after freeing, so repeated calls are harmless. Without a call to
		/// Dispose the native object is not released, since there is no finalizer.
		/// </summary>
		public void Dispose()
		{ 
			if (this.obj != System.IntPtr.Zero) 
			{ 
				FreeCTHBPicture(fpFreeCTHBPicture, this.obj); 
				this.obj = System.IntPtr.Zero; 
			} 
		} 

		/// <summary>
		/// Marshal.ThrowExceptionForHR throws only for negative codes. A positive nonzero code, for
		/// example 1, falls through to the explicit throw carrying the native error text.
		/// </summary>
		public void SC(int hr)
		{ 
			if (hr != 0)
			{ 
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXPictureException(this.GetError());
			} 
		} 

		/// <summary>
		/// The whole 1024 byte buffer is decoded, so the result can end in NUL characters. Without
		/// a loaded DLL or a live pointer it returns the fixed text.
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
		/// CTHBCSUtils converts the managed image to a native pointer, which is passed with this
		/// object's pointer.
		/// </summary>
		public void SetImage(IXNEBEXImageStandard spie)
		{ 
			if (fpSetImage == 0) 
			{ 
				fpSetImage = GetProc("TUTILSPIC_SetImage");
			} 
			
			SC(SetImage(fpSetImage, this.obj, CTHBCSUtils.TOITHBImageStandardSp(spie)));
		} 

		/// <summary>
		/// Lazily resolves the getter, then wraps the returned native pointer through CTHBCSUtils.
		/// </summary>
		public IXNEBEXImageStandard GetImage()
		{ 
			if (fpGetImage == 0) 
			{ 
				fpGetImage = GetProc("TUTILSPIC_GetImage");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetImage(fpGetImage, this.obj, out pRetVal)); 
			
			IXNEBEXImageStandard tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBImageStandard(pRetVal); 
			return tmpObj;
		} 

		/// <summary>
		/// Same lazy resolve, call and wrap sequence as GetImage, but for the control interface.
		/// </summary>
		public IXNEBEXControl GetInterfaceITHBControl()
		{ 
			if (fpGetInterfaceITHBControl == 0) 
			{ 
				fpGetInterfaceITHBControl = GetProc("TUTILSPIC_GetInterfaceITHBControl");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl, this.obj, out pRetVal)); 
			
			IXNEBEXControl tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBControl(pRetVal); 
			return tmpObj;
		} 

		public IXNEBEXObject GetInterfaceITHBObject()
		{ 
			if (fpGetInterfaceITHBObject == 0) 
			{ 
				fpGetInterfaceITHBObject = GetProc("TUTILSPIC_GetInterfaceITHBObject");
			} 
			
			System.IntPtr pRetVal; 
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, this.obj, out pRetVal)); 
			
			IXNEBEXObject tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBObject(pRetVal); 
			return tmpObj;
		} 
	

		/// <summary>
		/// The getter checks DLL initialization before reading.
		/// </summary>
		[Description("")]
		public IXNEBEXImageStandard Image 
		{ 
			get 
			{ 
				VerifyDllInitialized();

				return this.GetImage();
			} 
			
			// Unlike the getter, the setter skips VerifyDllInitialized and goes straight to
			// SetImage.
			set 
			{ 
				this.SetImage(value);
			} 
		} 

		/// <summary>
		/// These properties throw a generic exception when static setup failed, then delegate to
		/// their Get method.
		/// </summary>
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXControl InterfaceITHBControl 
		{ 
			get 
			{ 
				VerifyDllInitialized();

				return this.GetInterfaceITHBControl();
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
	} 
} 

/*
 * Wraps a native factory object whose only member call creates a layers object. The static
 * constructor loads TImEAP50.dll, checks that its file version starts with 5.0.3., and resolves
 * the create, free and error entries, storing any failure message in staticerror for the
 * constructors to throw. CreateTHBPSDLayers resolves its entry on first use, calls it through the
 * shared TDLLUTILS_InvokeFunc dispatcher with the factory pointer, checks the status with SC, and
 * wraps the returned pointer. Dispose frees the factory.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace IXNEBEX
{
	public class THBPSDLayersFactory : System.IDisposable
	{

		/// <summary>
		/// One shared dispatcher export. The leading fp address decides which native function runs.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern System.IntPtr CreateCTHBPSDLayersFactory(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int FreeCTHBPSDLayersFactory(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] public static extern int GetError(int fp, System.IntPtr obj, [MarshalAs(UnmanagedType.LPArray)] byte[]lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)] private static extern int CreateTHBPSDLayers(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		/// <summary>
		/// 0 in the handle or in an fp field means not loaded or not resolved; these values are
		/// shared by all instances.
		/// </summary>
		private static string strDll_TPSDFACT_ = "TImEAP50.dll"; 
		private static int hmod_ = 0; 
		private static bool bIsDllInitialized_ = false; 
		private static int fpCreateCTHBPSDLayersFactory = 0;
		private static int fpFreeCTHBPSDLayersFactory = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddTHBPSDLayersFactoryEvents = 0;
		private static int fpRemoveTHBPSDLayersFactoryEvents = 0;
		private static int fpCreateTHBPSDLayers = 0;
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
		/// A failure at any step leaves bIsDllInitialized_ false and saves the message instead of
		/// throwing.
		/// </summary>
		static THBPSDLayersFactory()
		{ 
			try 
			{ 
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TPSDFACT_); 
				if (hmod_ == 0) 
				{ 
					throw new THBPSDLayersFactoryException("Dll '" + strDll_TPSDFACT_ +"' not found!");
				} 
				string tmpLib = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_)); 
				string compareTo = "5.0.3."; 
				FileVersionInfo info = FileVersionInfo.GetVersionInfo (tmpLib);
				if (info == null)
					throw new System.Exception("Can't retrieve fileversion of dll '" + tmpLib + "'!"); 
				if (!(info.FileVersion.StartsWith(compareTo)))
					throw new System.Exception ("Require version '" + compareTo + "' of dll '" + tmpLib + "'!");
				fpCreateCTHBPSDLayersFactory = GetProc("TPSDFACT_CreateCTHBPSDLayersFactory");
				fpFreeCTHBPSDLayersFactory = GetProc("TPSDFACT_FreeCTHBPSDLayersFactory");
				fpGetError = GetProc("TPSDFACT_GetError");
				fpSetError = GetProc("TPSDFACT_SetError");
				if (HasEvents) 
				{
					fpAddTHBPSDLayersFactoryEvents = GetProc("TPSDFACT_AddTHBPSDLayersFactoryEvents");
					fpRemoveTHBPSDLayersFactoryEvents = GetProc("TPSDFACT_RemoveTHBPSDLayersFactoryEvents");
				}
				bIsDllInitialized_ = true; 
			} 
			catch (System.Exception ex) 
			{ 
				staticerror = ex.Message;
			} 
		} 


		/// <summary>
		/// Throws the layers factory exception when the export is missing, adding the Win32
		/// last-error number.
		/// </summary>
		private static int GetProc(string entrypoint)
		{ 
			int tmpEntrypoint; 
			tmpEntrypoint = CTHBCSUtils.GetProcAddress(hmod_, entrypoint); 
			if(tmpEntrypoint == 0)
			{ 
				throw new THBPSDLayersFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TPSDFACT_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			} 
			return tmpEntrypoint; 
		} 

		public static void FreeStaticResources()
		{ 
			if(hmod_ != 0) 
			{ 
				CTHBCSUtils.FreeLibrary(hmod_); 
				hmod_ = 0; 
			} 
		} 
		
		/// <summary>
		/// Owned native factory pointer; zero after Dispose or when the native create call returned
		/// none.
		/// </summary>
		private System.IntPtr obj = System.IntPtr.Zero;

		public THBPSDLayersFactory()
		{ 
			if (staticerror != "") 
				throw new System.Exception(staticerror); 
			this.obj = CreateCTHBPSDLayersFactory(fpCreateCTHBPSDLayersFactory);
			this.InitInt();
		} 

		/// <summary>
		/// Adopts an existing pointer, which Dispose will later free.
		/// </summary>
		public THBPSDLayersFactory(System.IntPtr obj)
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
		/// Clearing obj after the free makes repeated calls no-ops. This is the only place the
		/// factory is released.
		/// </summary>
		public void Dispose()
		{ 
			if (this.obj != System.IntPtr.Zero) 
			{ 
				FreeCTHBPSDLayersFactory(fpFreeCTHBPSDLayersFactory, this.obj); 
				this.obj = System.IntPtr.Zero; 
			} 
		} 

		/// <summary>
		/// Negative codes are thrown by ThrowExceptionForHR. Positive nonzero codes reach the
		/// explicit throw with the native error text.
		/// </summary>
		public void SC(int hr)
		{ 
			if (hr != 0)
			{ 
				Marshal.ThrowExceptionForHR(hr);
				throw new THBPSDLayersFactoryException(this.GetError());
			} 
		} 

		/// <summary>
		/// Decodes the full 1024 byte buffer, so trailing NUL characters can remain. It falls back
		/// to fixed text when the DLL is not loaded or obj is zero.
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
		/// Each call asks the native factory for a new layers object and wraps the returned pointer
		/// through CTHBCSUtils. A nonzero status throws before the wrapping.
		/// </summary>
		public THBPSDLayers CreateTHBPSDLayers()
		{ 
			if (fpCreateTHBPSDLayers == 0) 
			{ 
				fpCreateTHBPSDLayers = GetProc("TPSDFACT_CreateTHBPSDLayers");
			} 
			
			System.IntPtr pRetVal; 
			SC(CreateTHBPSDLayers(fpCreateTHBPSDLayers, this.obj, out pRetVal)); 
			
			THBPSDLayers tmpObj; 
			tmpObj = CTHBCSUtils.TOITHBPSDLayers(pRetVal); 
			return tmpObj;
		} 
	} 
} 

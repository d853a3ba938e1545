/*
 * Wraps one native dynamic-drawing object with the same pattern as the background wrapper. A
 * static constructor loads a separate native library once, checks its file version prefix and
 * resolves the create, free and error entries. Any failure message is stored there for the
 * instance constructors to rethrow. Instances own one native pointer that Dispose releases.
 * Accessors and methods resolve their entry on first use, call through the shared dispatch import
 * and route the result code through SC. LockDrawingSurface and UnlockDrawingSurface are separate
 * calls with no state kept here.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Runtime.InteropServices;
using System.Text; 
using System.Reflection; 

namespace IXNEBEX
{
	/// <summary>
	/// Manages the dynamic drawing of the view control.
	/// </summary>
	public class IXNEBEXViewDynamicDrawing : IDisposable
	{
		/// <summary>
		/// Library name used for loading, GetProc lookups and error texts.
		/// </summary>
		private static string strDll_TVIEWDYNDRA_="TVieAP50.dll";
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;
		private static int fpCreateCTHBViewDynamicDrawing=0;
		private static int fpFreeCTHBViewDynamicDrawing=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddIXNEBEXViewDynamicDrawingEvents=0;
		private static int fpRemoveIXNEBEXViewDynamicDrawingEvents=0;
		/// <summary>
		/// Zero until the matching wrapper first resolves it; a failed lookup leaves it zero so the
		/// next call retries.
		/// </summary>
		private static int fpSetCancelDrawing=0;
		private static int fpGetCancelDrawing=0;
		private static int fpSetEnabled=0;
		private static int fpGetEnabled=0;
		private static int fpGetInProgress=0;
		private static int fpLockDrawingSurface=0;
		private static int fpUnlockDrawingSurface=0;
		private static int fpWaitTillReady=0;

		private static void VerifyDllInitialized()
		{
			if (! IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
		}
		
		#region Dll imports

		/// <summary>
		/// As in the background wrapper, all imports share one dispatch entry, and the fp argument
		/// selects the native function.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern IntPtr CreateCTHBViewDynamicDrawing(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int FreeCTHBViewDynamicDrawing(int fp, IntPtr obj);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetCancelDrawing(int fp, IntPtr obj, bool newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetCancelDrawing(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetEnabled(int fp, IntPtr obj, bool newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetEnabled(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetInProgress(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int LockDrawingSurface(int fp, IntPtr obj );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int UnlockDrawingSurface(int fp, IntPtr obj );
		
		/// <summary>
		/// bCancel is passed straight through as the native function's only value argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int WaitTillReady(int fp, IntPtr obj, bool bCancel );
		


		#endregion

		#region status related
		
		private static bool IsDllInitialized
		{
			get {return bIsDllInitialized_;}
		}
		private bool IsObjectCreated
		{
			get {return (obj != IntPtr.Zero);}
		}
		private bool IsStatusOk
		{
			get {return (IsDllInitialized && IsObjectCreated);}
		}
		#endregion

		private static bool HasEvents
		{
			get {return false;}
		}

		/// <summary>
		/// Order matters: handle, version check, the four eager lookups, then the flag. Any
		/// exception stops the sequence, leaves bIsDllInitialized_ false and puts the message in
		/// staticerror.
		/// </summary>
		static IXNEBEXViewDynamicDrawing()
		{
			try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TVIEWDYNDRA_);
				if (hmod_==0)
					throw new IXNEBEXViewDynamicDrawingException("Dll '" + strDll_TVIEWDYNDRA_ + "' not found!");

				string strDllFullName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				const string strVERSION = "5.0.3.";
				System.Diagnostics.FileVersionInfo f = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllFullName); 
				if (f==null)
					throw new Exception("Can't retrieve fileversion of dll '" + strDllFullName + "'!" );
				if (!f.FileVersion.StartsWith(strVERSION))
					throw new Exception("Require version '" + strVERSION + "' of dll '" + strDllFullName + "'!" );

								
				fpCreateCTHBViewDynamicDrawing = GetProc("TVIEWDYNDRA_CreateCTHBViewDynamicDrawing");
				fpFreeCTHBViewDynamicDrawing = GetProc("TVIEWDYNDRA_FreeCTHBViewDynamicDrawing");
				fpGetError = GetProc("TVIEWDYNDRA_GetError");
				fpSetError = GetProc("TVIEWDYNDRA_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXViewDynamicDrawingEvents = GetProc("TVIEWDYNDRA_AddIXNEBEXViewDynamicDrawingEvents");
					fpRemoveIXNEBEXViewDynamicDrawingEvents = GetProc("TVIEWDYNDRA_RemoveIXNEBEXViewDynamicDrawingEvents");
				}
				bIsDllInitialized_=true;
			}
			catch(Exception e)
			{
				staticerror=e.Message;
			}
		}
		/// <summary>
		/// Initialized before the static constructor body runs, so a stored failure message
		/// survives; empty means success.
		/// </summary>
		private static string staticerror="";
		
		/// <summary>
		/// Throws on a zero address with the module name and the last Win32 error number in the
		/// message; otherwise returns the address for the caller to cache.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int proc=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
			if (proc==0)
				throw new IXNEBEXViewDynamicDrawingException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWDYNDRA_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
		
			return proc;
		}
		/// <summary>
		/// Releases the module once; the cached addresses keep their old values afterwards.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		private IntPtr obj=IntPtr.Zero;
		public IXNEBEXViewDynamicDrawing()
		{
			if (staticerror!="")
				throw new Exception(staticerror);

			obj=CreateCTHBViewDynamicDrawing(fpCreateCTHBViewDynamicDrawing);
			InitInt();
		}
		/// <summary>
		/// Adopts the given pointer, and Dispose will free it.
		/// </summary>
		public IXNEBEXViewDynamicDrawing(IntPtr obj)
		{
			if (staticerror!="")
				throw new Exception(staticerror);

			this.obj=obj;
			InitInt();
		}
		private void InitInt()
		{
		}

		/// <summary>
		/// The pointer is cleared after the single free call, so later calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (obj!= IntPtr.Zero)
			{
				FreeCTHBViewDynamicDrawing(fpFreeCTHBViewDynamicDrawing, obj);
				obj=IntPtr.Zero;
			}
		} //Dispose()

		#region SC
		/// <summary>
		/// Zero returns normally. A negative code throws through Marshal.ThrowExceptionForHR, and a
		/// positive nonzero code reaches the next line and throws this file's exception with the
		/// native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr!=0) 
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXViewDynamicDrawingException(GetError());
			}
		}
		/// <summary>
		/// With the library loaded and a live object, the native text is read into a 1024-byte
		/// buffer and decoded whole, trailing NULs included; otherwise a fixed message is returned.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				byte[] pchErrortext;
				pchErrortext = new byte[1024];
				GetError(fpGetError, obj,pchErrortext);
				string strError = System.Text.Encoding.Default.GetString(pchErrortext);
				return strError;
			}
			else
				return "Error occured after disposing!";
		}
		#endregion

		public IntPtr GetPtr()
		{
			return obj;
		}
		
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get 
			{
				Type type = this.GetType();
				return type.Assembly.FullName;
			}
		}

		#region function wrappers
		/// <summary>
		/// Writes the native flag through the lazily resolved entry; GetCancelDrawing reads it back
		/// the same way.
		/// </summary>
		public void SetCancelDrawing(bool newVal )
		{
			if (fpSetCancelDrawing==0)
				fpSetCancelDrawing = GetProc("TVIEWDYNDRA_SetCancelDrawing");

			SC(SetCancelDrawing(fpSetCancelDrawing, obj,newVal));
		}
		public bool GetCancelDrawing()
		{
			if (fpGetCancelDrawing==0)
				fpGetCancelDrawing = GetProc("TVIEWDYNDRA_GetCancelDrawing");

			bool pRetVal;
			SC(GetCancelDrawing(fpGetCancelDrawing, obj,out pRetVal));
			return pRetVal;
		}
		public void SetEnabled(bool newVal )
		{
			if (fpSetEnabled==0)
				fpSetEnabled = GetProc("TVIEWDYNDRA_SetEnabled");

			SC(SetEnabled(fpSetEnabled, obj,newVal));
		}
		public bool GetEnabled()
		{
			if (fpGetEnabled==0)
				fpGetEnabled = GetProc("TVIEWDYNDRA_GetEnabled");

			bool pRetVal;
			SC(GetEnabled(fpGetEnabled, obj,out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// There is no setter entry for this value, so it can only be read.
		/// </summary>
		public bool GetInProgress()
		{
			if (fpGetInProgress==0)
				fpGetInProgress = GetProc("TVIEWDYNDRA_GetInProgress");

			bool pRetVal;
			SC(GetInProgress(fpGetInProgress, obj,out pRetVal));
			return pRetVal;
		}
		#endregion
		#region property wrappers

		/// <summary>
		/// Getters verify library initialization first; setters go straight to the wrapper.
		/// </summary>
		[System.ComponentModel.Description("cancel the current drawing operation ")]
		public bool CancelDrawing
		{
			get
			{
				IXNEBEXViewDynamicDrawing.VerifyDllInitialized();
				return GetCancelDrawing();
			}
			set
			{
				SetCancelDrawing( value);
			}
		}

		[System.ComponentModel.Description("returns or sets if dynamic drawing is enabled ")]
		public bool Enabled
		{
			get
			{
				IXNEBEXViewDynamicDrawing.VerifyDllInitialized();
				return GetEnabled();
			}
			set
			{
				SetEnabled( value);
			}
		}

		/// <summary>
		/// Read-only, backed by GetInProgress.
		/// </summary>
		[System.ComponentModel.Description("is there a pending drawing operation ")]
		public bool InProgress
		{
			get
			{
				IXNEBEXViewDynamicDrawing.VerifyDllInitialized();
				return GetInProgress();
			}
		}
		#endregion
		/// <summary>
		/// Makes one native call after resolving its entry on first use. No lock count is kept
		/// here, so each Lock needs a matching Unlock from the caller.
		/// </summary>
		public void LockDrawingSurface()
		{
			if (fpLockDrawingSurface==0)
				fpLockDrawingSurface = GetProc("TVIEWDYNDRA_LockDrawingSurface");

			SC(LockDrawingSurface(fpLockDrawingSurface, obj));
		}
		public void UnlockDrawingSurface()
		{
			if (fpUnlockDrawingSurface==0)
				fpUnlockDrawingSurface = GetProc("TVIEWDYNDRA_UnlockDrawingSurface");

			SC(UnlockDrawingSurface(fpUnlockDrawingSurface, obj));
		}
		/// <summary>
		/// Returns when the native wait function returns; a nonzero result code throws through SC.
		/// </summary>
		public void WaitTillReady(bool bCancel )
		{
			if (fpWaitTillReady==0)
				fpWaitTillReady = GetProc("TVIEWDYNDRA_WaitTillReady");

			SC(WaitTillReady(fpWaitTillReady, obj,bCancel));
		}
	}//class
}// ns

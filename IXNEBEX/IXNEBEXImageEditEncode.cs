/*
 * Wraps a native encoder object, given as a raw pointer, so it can be freed through IDisposable
 * and its errors read as text. A static constructor loads TImEAP50.dll once, checks its file
 * version and resolves the free and error functions. Any failure there is stored in staticerror
 * and rethrown by each later constructor call. Callers pass native return codes to SC, which
 * throws with the native error text, and call Dispose to release the object.
 */
using System;
namespace IXNEBEX
{
	// Automatic free
	public class IXNEBEXImageEditEncode : System.IDisposable
	{
		static string strDll_TIMEENC_ = "TImEAP50.dll";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		static int fpFreeCTHBImageEditEncode = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static string staticerror = "";
		/// <summary>
		/// Both externs bind the same TDllAP10 entry point, TDLLUTILS_InvokeFunc, under different
		/// signatures; the first argument is always an address resolved by GetProc.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageEditEncode(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, Byte[] lpszError);
		static bool IsDllInitialized
		{
			get
			{
				return bIsDllInitialized_;
			}
		}
		bool IsObjectCreated
		{
			get
			{
				return obj != System.IntPtr.Zero;
			}
		}
		bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		/// <summary>
		/// Exceptions are caught here instead of escaping, so a missing DLL does not become a
		/// TypeInitializationException; construction fails later instead.
		/// </summary>
		static IXNEBEXImageEditEncode()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMEENC_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageEditEncodeException("Dll '" + strDll_TIMEENC_ + "' not found!");
				}
				string fname = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string sVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(fname);
				if (fvi == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
				}
				if (fvi.FileVersion.StartsWith(sVersion) == false)
				{
					throw new Exception("Require version '" + sVersion + "' of dll '" + fname + "'!");
				}

				fpFreeCTHBImageEditEncode = GetProc("TIMEENC_FreeCTHBImageEditEncode");
				fpGetError = GetProc("TIMEENC_GetError");
				fpSetError = GetProc("TIMEENC_SetError");
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				staticerror = cs_exception.Message;
			}
		}
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageEditEncodeException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMEENC_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		System.IntPtr obj = System.IntPtr.Zero;
		public IXNEBEXImageEditEncode(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
		}
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXImageEditEncode.FreeCTHBImageEditEncode(fpFreeCTHBImageEditEncode, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// ThrowExceptionForHR throws only for failure codes (negative values); a positive nonzero
		/// code falls through to the wrapper's own exception carrying GetError text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditEncodeException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageEditEncode.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			return "Error occured after disposing!";
		}
		public System.IntPtr GetPtr()
		{
			return obj;
		}
	};
}

/*
 * Wraps a native image-edit-color object handle from a dynamically loaded library and frees it on
 * Dispose. The static constructor loads the library once, checks its file version and resolves
 * function addresses. Any failure there is stored as a message, and each later construction
 * rethrows it. Both imports bind to one dispatcher entry point and pass a resolved function
 * address as their first argument.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXImageEditColorException : Exception
	{
		public IXNEBEXImageEditColorException(string description) :
			base(description)
		{
		}
	};
	// Automatic free
	public class IXNEBEXImageEditColor : System.IDisposable
	{
		static string strDll_TIMECOL_ = "TImEAP50.dll";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		static int fpFreeCTHBImageEditColor = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static string staticerror = "";
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageEditColor(int fp, System.IntPtr obj);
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
		/// Runs once per process, before the first instance is created or any static member is
		/// used.
		/// </summary>
		static IXNEBEXImageEditColor()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMECOL_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageEditColorException("Dll '" + strDll_TIMECOL_ + "' not found!");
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

				fpFreeCTHBImageEditColor = GetProc("TIMECOL_FreeCTHBImageEditColor");
				fpGetError = GetProc("TIMECOL_GetError");
				fpSetError = GetProc("TIMECOL_SetError");
				// Set last, so if any lookup above throws, IsStatusOk stays false.
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				// Stored instead of thrown; the instance constructor turns it into a plain
				// Exception.
				staticerror = cs_exception.Message;
			}
		}
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageEditColorException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMECOL_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		System.IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// Takes ownership of the handle, which Dispose later frees through the library.
		/// </summary>
		public IXNEBEXImageEditColor(System.IntPtr obj)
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
				IXNEBEXImageEditColor.FreeCTHBImageEditColor(fpFreeCTHBImageEditColor, obj);
				// Zeroing makes a repeated Dispose do nothing and makes GetError return the
				// disposed message.
				obj = System.IntPtr.Zero;
			}
		}
		public void SC(int hr)
		{
			if (hr != 0)
			{
				// Throws only for negative (failure) HRESULTs; positive nonzero codes fall through
				// to the library's own error text.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditColorException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageEditColor.GetError(fpGetError, obj, bLastErr);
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

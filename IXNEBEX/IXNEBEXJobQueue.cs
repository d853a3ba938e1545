/*
 * Manages the lifetime of a native job-queue pointer from TVieAP50.dll. A static constructor loads
 * the library once, requires a file version starting with "5.0.3.", and resolves the free and
 * error exports into shared addresses. If any step fails, it saves the message for the constructor
 * to throw. An instance wraps an existing pointer and frees it once in Dispose, and SC converts a
 * nonzero native result into an exception that carries the native error text.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXJobQueueException : Exception
	{
		public IXNEBEXJobQueueException(string description) :
			base(description)
		{
		}
	};
	// Automatic free
	public class IXNEBEXJobQueue : System.IDisposable
	{
		static string strDll_TVIEWJOBQ_ = "TVieAP50.dll";
		/// <summary>
		/// Set from LoadLibrary and used by every GetProc lookup.
		/// </summary>
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Addresses filled in once by the static constructor; all instances use the same values.
		/// </summary>
		static int fpFreeCTHBJobQueue = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		/// <summary>
		/// An empty value means the load succeeded; otherwise it holds the reason every
		/// construction fails.
		/// </summary>
		static string staticerror = "";
		/// <summary>
		/// Each extern calls the single TDllAP10 dispatcher, passing the routine address first.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBJobQueue(int fp, System.IntPtr obj);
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
		/// Exceptions from loading, the version check or the lookups are caught and stored, so type
		/// initialization itself never fails.
		/// </summary>
		static IXNEBEXJobQueue()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWJOBQ_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXJobQueueException("Dll '" + strDll_TVIEWJOBQ_ + "' not found!");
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

				fpFreeCTHBJobQueue = GetProc("TVIEWJOBQ_FreeCTHBJobQueue");
				fpGetError = GetProc("TVIEWJOBQ_GetError");
				// The flag is only set once this last lookup has returned without throwing.
				fpSetError = GetProc("TVIEWJOBQ_SetError");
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
				throw new IXNEBEXJobQueueException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWJOBQ_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		System.IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// Dispose will free this pointer, so the caller hands over ownership.
		/// </summary>
		public IXNEBEXJobQueue(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
		}
		/// <summary>
		/// After the free the pointer is zeroed; a second call therefore skips the native free.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXJobQueue.FreeCTHBJobQueue(fpFreeCTHBJobQueue, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Only failure HRESULTs (negative) are thrown by Marshal.ThrowExceptionForHR; other
		/// nonzero values produce IXNEBEXJobQueueException with GetError's text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXJobQueueException(GetError());
			}
		}
		/// <summary>
		/// The native error is read only while the DLL is loaded and the pointer is set; the
		/// 1024-byte buffer is decoded as default ANSI.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXJobQueue.GetError(fpGetError, obj, bLastErr);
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

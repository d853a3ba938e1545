/*
 * Lets .NET code own a standard image factory pointer from TImEAP50.dll and release it
 * deterministically. On first use, the static constructor loads the DLL, requires a file version
 * starting with "5.0.3.", and resolves the free and error exports. It catches every failure into
 * staticerror, which each constructor rethrows. An instance adopts an existing native pointer and
 * frees it once on Dispose. Nonzero native results can be turned into exceptions through SC and
 * GetError.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXImageStandardFactoryException : Exception
	{
		public IXNEBEXImageStandardFactoryException(string description) :
			base(description)
		{
		}
	};
	// Automatic free
	public class IXNEBEXImageStandardFactory : System.IDisposable
	{
		static string strDll_TIMESTDFACT_ = "TImEAP50.dll";
		/// <summary>
		/// Handle of the loaded module; GetProc resolves exports from it.
		/// </summary>
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Shared export addresses; 0 means not resolved or loading failed.
		/// </summary>
		static int fpFreeCTHBImageStandardFactory = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static string staticerror = "";
		/// <summary>
		/// Both externs route through one TDllAP10 dispatcher export, with the target routine's
		/// address given as fp.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageStandardFactory(int fp, System.IntPtr obj);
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
		/// Failures are stored rather than thrown, so the type stays usable and each construction
		/// reports the stored reason.
		/// </summary>
		static IXNEBEXImageStandardFactory()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMESTDFACT_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageStandardFactoryException("Dll '" + strDll_TIMESTDFACT_ + "' not found!");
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

				fpFreeCTHBImageStandardFactory = GetProc("TIMESTDFACT_FreeCTHBImageStandardFactory");
				fpGetError = GetProc("TIMESTDFACT_GetError");
				fpSetError = GetProc("TIMESTDFACT_SetError");
				// Set last, so it is true only when the module loaded, the version matched and
				// every lookup succeeded.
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
				throw new IXNEBEXImageStandardFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMESTDFACT_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		System.IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// Ownership passes to this wrapper; the pointer is released by Dispose and must not be
		/// freed by the caller.
		/// </summary>
		public IXNEBEXImageStandardFactory(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
		}
		/// <summary>
		/// Only a non-null pointer is freed, and it is cleared afterwards, so repeated calls free
		/// nothing more.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXImageStandardFactory.FreeCTHBImageStandardFactory(fpFreeCTHBImageStandardFactory, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Negative codes are thrown by the runtime as mapped exceptions; positive nonzero codes
		/// reach IXNEBEXImageStandardFactoryException with the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageStandardFactoryException(GetError());
			}
		}
		/// <summary>
		/// Asks the native side for its error text only while loaded and not disposed, reading up
		/// to 1024 bytes decoded as default ANSI.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageStandardFactory.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			return "Error occured after disposing!";
		}
		/// <summary>
		/// The returned pointer remains owned by this wrapper.
		/// </summary>
		public System.IntPtr GetPtr()
		{
			return obj;
		}
	};
}

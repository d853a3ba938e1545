/*
 * Wraps one native geo-vector factory object in a disposable managed class. The static constructor
 * loads the native module, checks its file version prefix and resolves the create, free and error
 * entry points once for the type. Any failure there is kept as a message that each constructor
 * rethrows. An instance holds its native pointer until Dispose frees it. CreateIXNEBEXGeoVector
 * resolves its own entry point on first use, forwards four factory wrappers as native pointers,
 * checks the status through SC and wraps the returned pointer.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXGeoVectorFactoryException : Exception
	{
		public IXNEBEXGeoVectorFactoryException(string description) :
			base(description)
		{
		}
	};
	// Automatic free
	public class IXNEBEXGeoVectorFactory : System.IDisposable
	{
		static string strDll_TGEOVECFAC_ = "";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Resolved native function addresses. Zero means not yet resolved, which is exactly what
		/// the lazy lookups in the public methods test for.
		/// </summary>
		static int fpCreateCTHBGeoVectorFactory = 0;
		static int fpFreeCTHBGeoVectorFactory = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXGeoVectorFactoryEvents = 0;
		static int fpRemoveIXNEBEXGeoVectorFactoryEvents = 0;
		static int fpCreateIXNEBEXGeoVector = 0;
		/// <summary>
		/// Empty unless the static constructor failed; it then holds the failure message that both
		/// constructors rethrow.
		/// </summary>
		static string staticerror = "";
		/// <summary>
		/// Every native call here goes through the same exported dispatcher and passes the resolved
		/// function address as its first argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBGeoVectorFactory(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBGeoVectorFactory(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, Byte[] lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int CreateIXNEBEXGeoVector(int fp, System.IntPtr obj, System.IntPtr spIXNEBEXUtilsFactory, System.IntPtr spIXNEBEXImageFactory, System.IntPtr spIXNEBEXVectorFactory, System.IntPtr spIXNEBEXViewFactory, out System.IntPtr pRetVal);
		static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}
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
		static bool HasEvents
		{
			get
			{
				return false;
			}
		}
		static IXNEBEXGeoVectorFactory()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TGEOVECFAC_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXGeoVectorFactoryException("Dll '" + strDll_TGEOVECFAC_ + "' not found!");
				}
				string fname = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string sVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(fname);
				if (fvi == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
				}
				// Only the leading part of the file version is compared, so any module whose
				// version starts with this prefix is accepted.
				if (fvi.FileVersion.StartsWith(sVersion) == false)
				{
					throw new Exception("Require version '" + sVersion + "' of dll '" + fname + "'!");
				}

				fpCreateCTHBGeoVectorFactory = GetProc("TGEOVECFAC_CreateCTHBGeoVectorFactory");
				fpFreeCTHBGeoVectorFactory = GetProc("TGEOVECFAC_FreeCTHBGeoVectorFactory");
				fpGetError = GetProc("TGEOVECFAC_GetError");
				fpSetError = GetProc("TGEOVECFAC_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXGeoVectorFactoryEvents = GetProc("TGEOVECFAC_AddIXNEBEXGeoVectorFactoryEvents");
					fpRemoveIXNEBEXGeoVectorFactoryEvents = GetProc("TGEOVECFAC_RemoveIXNEBEXGeoVectorFactoryEvents");
				}
				// Reached only if loading, the version check and all four lookups succeeded;
				// otherwise the catch leaves this false.
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				// Catching here keeps the type initializer itself from failing. The error surfaces
				// instead from every later constructor call.
				staticerror = cs_exception.Message;
			}
		}
		/// <summary>
		/// Throws rather than returning zero, so a missing export fails at the first call that
		/// needs it.
		/// </summary>
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXGeoVectorFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TGEOVECFAC_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		public static void FreeStaticResources()
		{
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		System.IntPtr obj = System.IntPtr.Zero;
		public IXNEBEXGeoVectorFactory()
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			obj = CreateCTHBGeoVectorFactory(fpCreateCTHBGeoVectorFactory);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native pointer. Dispose frees it exactly like one created here, so the
		/// caller hands over ownership.
		/// </summary>
		public IXNEBEXGeoVectorFactory(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
			InitInt();
		}
		void InitInt()
		{
		}
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXGeoVectorFactory.FreeCTHBGeoVectorFactory(fpFreeCTHBGeoVectorFactory, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// A negative status becomes the matching .NET exception. A positive nonzero code such as 1
		/// passes ThrowExceptionForHR without throwing and becomes an exception carrying the native
		/// error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXGeoVectorFactoryException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				// Fixed 1024-byte buffer for the native side to write into; the whole array is
				// decoded with the system default code page.
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXGeoVectorFactory.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			return "Error occured after disposing!";
		}
		public System.IntPtr GetPtr()
		{
			return obj;
		}
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return GetType().Assembly.FullName;
			}
		}
		public IXNEBEXGeoVector CreateIXNEBEXGeoVector(IXNEBEXUtilsFactory spIXNEBEXUtilsFactory, IXNEBEXImageFactory spIXNEBEXImageFactory, IXNEBEXVectorFactory spIXNEBEXVectorFactory, IXNEBEXViewFactory spIXNEBEXViewFactory)
		{
			// Resolved lazily and cached in a static field, so later calls on any instance skip
			// the lookup.
			if (fpCreateIXNEBEXGeoVector == 0)
			{
				fpCreateIXNEBEXGeoVector = GetProc("TGEOVECFAC_CreateIXNEBEXGeoVector");
			}
			System.IntPtr pRetVal;
			SC(CreateIXNEBEXGeoVector(fpCreateIXNEBEXGeoVector, obj, CTHBCSUtils.TOITHBUtilsFactorySp(spIXNEBEXUtilsFactory), CTHBCSUtils.TOITHBImageFactorySp(spIXNEBEXImageFactory), CTHBCSUtils.TOITHBVectorFactorySp(spIXNEBEXVectorFactory), CTHBCSUtils.TOITHBViewFactorySp(spIXNEBEXViewFactory), out pRetVal));
			return CTHBCSUtils.TOITHBGeoVector(pRetVal);
		}
	};
}

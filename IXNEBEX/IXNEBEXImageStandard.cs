/*
 * Gives .NET callers a standard image object from TImEAP50.dll. They can create one, set its
 * keep-aspect and stretch modes, load a picture file, and reach its view-layer interface. The
 * static constructor loads and version-checks the DLL and resolves only the create, free and error
 * exports. Each property or method export is looked up lazily on first use and cached in a static
 * address shared by all instances. Native calls go through SC, so a nonzero result becomes an
 * exception. The instance owns its native pointer and releases it on Dispose, whether it created
 * that pointer itself or received it.
 */
using System;
using System.ComponentModel;
namespace IXNEBEX
{
	// Automatic free
	public class IXNEBEXImageStandard : System.IDisposable
	{
		static string strDll_TIMESTD_ = "TImEAP50.dll";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Each address starts at 0; the create, free and error ones are set at load time, and the
		/// rest are filled in on first call by the matching method.
		/// </summary>
		static int fpCreateCTHBImageStandard = 0;
		static int fpFreeCTHBImageStandard = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpGetInterfaceITHBViewLayer = 0;
		static int fpSetKeepAspect = 0;
		static int fpGetKeepAspect = 0;
		static int fpSetStretchPic = 0;
		static int fpGetStretchPic = 0;
		static int fpLoadPictureFromFile = 0;
		/// <summary>
		/// Empty on a successful load; otherwise both constructors rethrow this message.
		/// </summary>
		static string staticerror = "";
		/// <summary>
		/// Every extern binds to the same TDllAP10 export; which native routine runs depends on the
		/// address in fp, and string arguments are passed as ANSI.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBImageStandard(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageStandard(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, Byte[] lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int GetInterfaceITHBViewLayer(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		/// <summary>
		/// A .NET bool is marshalled here as a 4-byte Win32 BOOL by default.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int SetKeepAspect(int fp, System.IntPtr obj, bool newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int GetKeepAspect(int fp, System.IntPtr obj, out bool pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int SetStretchPic(int fp, System.IntPtr obj, ixnebexStretch newVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int GetStretchPic(int fp, System.IntPtr obj, out ixnebexStretch pRetVal);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int LoadPictureFromFile(int fp, System.IntPtr obj, string strFile, ixnebexImgFormat ifImgFormat);
		/// <summary>
		/// Used by the property getters; throws when the static constructor failed, before any lazy
		/// lookup runs.
		/// </summary>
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
		/// <summary>
		/// Only the core exports are resolved here; a missing optional export is reported later by
		/// GetProc, when its method is first called.
		/// </summary>
		static IXNEBEXImageStandard()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMESTD_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageStandardException("Dll '" + strDll_TIMESTD_ + "' not found!");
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

				fpCreateCTHBImageStandard = GetProc("TIMESTD_CreateCTHBImageStandard");
				fpFreeCTHBImageStandard = GetProc("TIMESTD_FreeCTHBImageStandard");
				fpGetError = GetProc("TIMESTD_GetError");
				fpSetError = GetProc("TIMESTD_SetError");
				// Reached only after the load, the version check and all four lookups succeed.
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				staticerror = cs_exception.Message;
			}
		}
		/// <summary>
		/// Throws IXNEBEXImageStandardException for a missing export; when called lazily from a
		/// method, that exception reaches the caller directly.
		/// </summary>
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageStandardException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMESTD_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		System.IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// Creates a new native object through the create export; the wrapper owns it and frees it
		/// on Dispose.
		/// </summary>
		public IXNEBEXImageStandard()
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			obj = CreateCTHBImageStandard(fpCreateCTHBImageStandard);
		}
		/// <summary>
		/// Wraps a pointer created elsewhere and takes over freeing it.
		/// </summary>
		public IXNEBEXImageStandard(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			this.obj = obj;
		}
		/// <summary>
		/// Clears the pointer after freeing, so a second Dispose is harmless and later GetError
		/// calls return the disposed message.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXImageStandard.FreeCTHBImageStandard(fpFreeCTHBImageStandard, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// ThrowExceptionForHR raises only for negative hr; a positive nonzero hr such as 1
		/// continues to the IXNEBEXImageStandardException carrying the native text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageStandardException(GetError());
			}
		}
		/// <summary>
		/// The native call fills a 1024-byte buffer, which is decoded with the default ANSI code
		/// page; it is skipped unless the DLL is loaded and the pointer is live.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageStandard.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			return "Error occured after disposing!";
		}
		public System.IntPtr GetPtr()
		{
			return obj;
		}
		/// <summary>
		/// Resolves its export on first use, checks the result through SC, and only then converts
		/// the returned pointer with CTHBCSUtils.TOITHBViewLayer.
		/// </summary>
		public IXNEBEXViewLayer GetInterfaceITHBViewLayer()
		{
			// Lazy lookup: 0 means not yet resolved, and the cached address serves every later
			// call on any instance.
			if (fpGetInterfaceITHBViewLayer == 0)
			{
				fpGetInterfaceITHBViewLayer = GetProc("TIMESTD_GetInterfaceITHBViewLayer");
			}

			System.IntPtr pRetVal;
			SC(GetInterfaceITHBViewLayer(fpGetInterfaceITHBViewLayer, obj, out pRetVal));
			return CTHBCSUtils.TOITHBViewLayer(pRetVal);
		}
		public void SetKeepAspect(bool newVal)
		{
			if (fpSetKeepAspect == 0)
			{
				fpSetKeepAspect = GetProc("TIMESTD_SetKeepAspect");
			}

			SC(SetKeepAspect(fpSetKeepAspect, obj, newVal));
		}
		public bool GetKeepAspect()
		{
			if (fpGetKeepAspect == 0)
			{
				fpGetKeepAspect = GetProc("TIMESTD_GetKeepAspect");
			}

			bool pRetVal;
			// pRetVal is read only after SC found a zero result.
			SC(GetKeepAspect(fpGetKeepAspect, obj, out pRetVal));
			return pRetVal;
		}
		public void SetStretchPic(ixnebexStretch newVal)
		{
			if (fpSetStretchPic == 0)
			{
				fpSetStretchPic = GetProc("TIMESTD_SetStretchPic");
			}

			SC(SetStretchPic(fpSetStretchPic, obj, newVal));
		}
		public ixnebexStretch GetStretchPic()
		{
			if (fpGetStretchPic == 0)
			{
				fpGetStretchPic = GetProc("TIMESTD_GetStretchPic");
			}

			ixnebexStretch pRetVal;
			SC(GetStretchPic(fpGetStretchPic, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Passes the file name as an ANSI string together with the image format value; a nonzero
		/// native result becomes an exception through SC.
		/// </summary>
		public void LoadPictureFromFile(string strFile, ixnebexImgFormat ifImgFormat)
		{
			if (fpLoadPictureFromFile == 0)
			{
				fpLoadPictureFromFile = GetProc("TIMESTD_LoadPictureFromFile");
			}

			SC(LoadPictureFromFile(fpLoadPictureFromFile, obj, strFile, ifImgFormat));
		}

		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXViewLayer InterfaceITHBViewLayer
		{
			get
			{
				// The getter checks the load state before the lazy lookup; the setter calls
				// SetKeepAspect directly.
				VerifyDllInitialized();
				return this.GetInterfaceITHBViewLayer();
			}
		}
		[Description("Returns or sets if the picture keeps its proportion when drawing it on the screen. See also: IXNEBEXImageStandard::StretchPic ")]
		public bool KeepAspect
		{
			get
			{
				VerifyDllInitialized();
				return this.GetKeepAspect();
			}
			set
			{
				this.SetKeepAspect(value);
			}
		}
		[Description("Returns or sets the stretchmode of the picture when drawing it on the screen. See also: IXNEBEXImageStandard::KeepAspect ")]
		public ixnebexStretch StretchPic
		{
			get
			{
				VerifyDllInitialized();
				// Returns the current stretch mode through the lazily resolved getter.
				return this.GetStretchPic();
			}
			set
			{
				this.SetStretchPic(value);
			}
		}
	}
}

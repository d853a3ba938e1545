/*
 * Wraps one native ICC colour-profile object from a separately loaded DLL. The static constructor
 * loads that DLL once, checks its file version and resolves the create, free and error entry
 * points. Any failure is stored in staticerror, and every instance constructor rethrows it. The
 * Apply, DisplayProfile and SourceProfile properties call Get/Set methods that resolve their entry
 * point on first use and pass it, with the object pointer, through a shared invoker. Each native
 * result code goes through SC.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace IXNEBEX
{
	public class IXNEBEXImageEditICC : System.IDisposable
	{
		private static System.String strDll_TIMEICC_ = "TImEAP50.dll";
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		// fp
		private static int fpCreateCTHBImageEditICC = 0;
		private static int fpFreeCTHBImageEditICC = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXImageEditICCEvents = 0;
		private static int fpRemoveIXNEBEXImageEditICCEvents = 0;
		/// <summary>
		/// These pointers start at zero and are filled by the matching Get/Set method on first use,
		/// then shared by all instances.
		/// </summary>
		private static int fpSetApply = 0;
		private static int fpGetApply = 0;
		private static int fpSetDisplayProfile = 0;
		private static int fpGetDisplayProfile = 0;
		private static int fpSetSourceProfile = 0;
		private static int fpGetSourceProfile = 0;
		#region DLLImport

		/// <summary>
		/// Every extern binds to the same TDLLUTILS_InvokeFunc export, which takes the function
		/// pointer to call as its first argument, so each declaration's remaining parameters must
		/// match the native function that pointer names.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBImageEditICC(int fp);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBImageEditICC(int fp, System.IntPtr obj);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, byte[] lpszError);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetApply(int fp, System.IntPtr obj, bool newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetApply(int fp, System.IntPtr obj, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetDisplayProfile(int fp, System.IntPtr obj, System.String newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetDisplayProfile(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetSourceProfile(int fp, System.IntPtr obj, System.String newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetSourceProfile(int fp, System.IntPtr obj, out System.IntPtr pRetVal);
		#endregion
		private static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}
		private static bool IsDllInitialized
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
				return obj != System.IntPtr.Zero;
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
		/// Always false, so the static constructor never resolves the two event entry points and
		/// their fields stay zero.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}
		static IXNEBEXImageEditICC()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMEICC_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageEditICCException("Dll '" + strDll_TIMEICC_ + "' not found!");
				}

				{
					// check fileversion
					string pathnameDll = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));

					// Only the start of the version is compared, so any build whose FileVersion
					// begins with this prefix is accepted.
					string fileversion = "5.0.3.";
					System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(pathnameDll);
					if (versionInfo == null)
					{
						throw new System.Exception("Can't retrieve fileversion of dll '" + pathnameDll + "'!");
					}
					if (!versionInfo.FileVersion.StartsWith(fileversion))
					{
						throw new System.Exception("Require version '" + fileversion + "' of dll '" + pathnameDll + "'!");
					}
				}

				fpCreateCTHBImageEditICC = GetProc("TIMEICC_CreateCTHBImageEditICC");
				fpFreeCTHBImageEditICC = GetProc("TIMEICC_FreeCTHBImageEditICC");
				fpGetError = GetProc("TIMEICC_GetError");
				fpSetError = GetProc("TIMEICC_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXImageEditICCEvents = GetProc("TIMEICC_AddIXNEBEXImageEditICCEvents");
					fpRemoveIXNEBEXImageEditICCEvents = GetProc("TIMEICC_RemoveIXNEBEXImageEditICCEvents");
				}
				bIsDllInitialized_ = true;
			}
			catch (System.Exception ex)
			{
				// Nothing is rethrown here. The message is kept until an instance is constructed,
				// and bIsDllInitialized_ stays false.
				staticerror = ex.Message;
			}

		}
		private static int GetProc(System.String entrypoint)
		{
			// A zero address means the export is missing, and the message then carries the last
			// Win32 error code.
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageEditICCException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMEICC_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		public static void FreeStaticResources()
		{
			// Setting the handle back to zero makes a repeated call free nothing.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		/// <summary>
		/// Static field initializers run before the static constructor body, so this empty default
		/// is set first and any error that body stores is kept.
		/// </summary>
		private static System.String staticerror = "";
		private System.IntPtr obj = System.IntPtr.Zero;
		public IXNEBEXImageEditICC()
		{
			// Rethrows the load failure captured by the static constructor, so no instance exists
			// when the DLL could not be used.
			if (staticerror != "")
			{
				throw new System.Exception(staticerror);
			}
			obj = CreateCTHBImageEditICC(fpCreateCTHBImageEditICC);
			InitInt();
		}
		/// <summary>
		/// Wraps an existing native object, and Dispose will free it through the DLL's free
		/// function just as for one created here.
		/// </summary>
		public IXNEBEXImageEditICC(System.IntPtr obj)
		{
			if (staticerror != "")
			{
				throw new System.Exception(staticerror);
			}
			this.obj = obj;
			InitInt();
		}
		private void InitInt()
		{
		}
		public void Dispose()
		{
			// Zeroing obj after the free makes a second Dispose do nothing, and IsStatusOk turns
			// false so GetError returns its fixed message.
			if (obj != System.IntPtr.Zero)
			{
				FreeCTHBImageEditICC(fpFreeCTHBImageEditICC, obj);
				obj = System.IntPtr.Zero;
			}
		}
		public void SC(int hr)
		{
			// Marshal.ThrowExceptionForHR throws only for failure codes, which are negative. A
			// non-zero success code such as 1 passes through it and reaches the next line, which
			// throws with the DLL's own error text.
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditICCException(this.GetError());
			}
		}
		public System.String GetError()
		{
			if (IsStatusOk)
			{
				// The whole 1024-byte array is decoded with the default code page, so bytes the
				// DLL leaves unwritten stay zero and appear as NUL characters in the returned
				// string.
				byte[] errArray = new byte[1024];
				GetError(fpGetError, obj, errArray);
				System.String error = System.Text.Encoding.Default.GetString(errArray);
				return error;
			}
			return "Error occured after disposing!";
		}
		public System.IntPtr GetPtr()
		{
			return obj;
		}
		[Description("returns the full qualified assembly name")]
		public System.String AssemblyVersion
		{
			get
			{
				return this.GetType().Assembly.FullName;
			}
		}
		public void SetApply(System.Boolean newVal)
		{
			// The entry point is looked up on the first call and cached in the static field, and
			// GetProc throws if the DLL lacks it.
			if (fpSetApply == 0)
			{
				fpSetApply = GetProc("TIMEICC_SetApply");
			}

			SC(SetApply(fpSetApply, obj, newVal));
		}
		public System.Boolean GetApply()
		{
			if (fpGetApply == 0)
			{
				fpGetApply = GetProc("TIMEICC_GetApply");
			}

			bool pRetVal_;
			SC(GetApply(fpGetApply, obj, out pRetVal_));
			return pRetVal_;
		}
		public void SetDisplayProfile(System.String newVal)
		{
			if (fpSetDisplayProfile == 0)
			{
				fpSetDisplayProfile = GetProc("TIMEICC_SetDisplayProfile");
			}

			SC(SetDisplayProfile(fpSetDisplayProfile, obj, newVal));
		}
		public System.String GetDisplayProfile()
		{
			if (fpGetDisplayProfile == 0)
			{
				fpGetDisplayProfile = GetProc("TIMEICC_GetDisplayProfile");
			}

			System.IntPtr pRetVal;
			SC(GetDisplayProfile(fpGetDisplayProfile, obj, out pRetVal));
			// The native call hands back a pointer to the text, and IXNEBEXDllHelpers.CreateString
			// turns it into the managed string returned here.
			System.String pRetVal_ = IXNEBEXDllHelpers.CreateString(pRetVal);
			return pRetVal_;
		}
		public void SetSourceProfile(System.String newVal)
		{
			if (fpSetSourceProfile == 0)
			{
				fpSetSourceProfile = GetProc("TIMEICC_SetSourceProfile");
			}

			SC(SetSourceProfile(fpSetSourceProfile, obj, newVal));
		}
		public System.String GetSourceProfile()
		{
			if (fpGetSourceProfile == 0)
			{
				fpGetSourceProfile = GetProc("TIMEICC_GetSourceProfile");
			}

			System.IntPtr pRetVal;
			SC(GetSourceProfile(fpGetSourceProfile, obj, out pRetVal));
			System.String pRetVal_ = IXNEBEXDllHelpers.CreateString(pRetVal);
			return pRetVal_;
		}

		[Description("if requested we can transform tiff data to our ICCColorProfileDisplay provided that there is a profile in the tiff " +
			"")]
		public System.Boolean Apply
		{
			get
			{
				// Each getter checks that the DLL loaded before calling into it and throws a plain
				// exception otherwise.
				VerifyDllInitialized();
				return this.GetApply();
			}
			set
			{
				this.SetApply(value);
			}
		}
		[Description("destination color profile. Describes the color schema of the screern. This should be a sRGB profile " +
			"")]
		public System.String DisplayProfile
		{
			get
			{
				VerifyDllInitialized();
				return this.GetDisplayProfile();
			}
			set
			{
				this.SetDisplayProfile(value);
			}
		}
		[Description("source color profile. Describes the color schema of the loaded imagedata. " +
			"")]
		public System.String SourceProfile
		{
			get
			{
				VerifyDllInitialized();
				return this.GetSourceProfile();
			}
			set
			{
				this.SetSourceProfile(value);
			}
		}
	}
}

/*
 * Wraps one native image-edit clipboard object in a disposable class whose two operations copy to
 * and paste from the clipboard. Loading happens once in the static constructor: it loads the
 * module, checks the file version prefix and resolves the create, free and error entry points. A
 * failure is remembered as text and thrown from every constructor instead of from the type
 * initializer. CopyTo and PasteFrom each resolve their own entry point on first use and pass their
 * native status through SC.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXImageEditClipboardException : Exception
	{
		public IXNEBEXImageEditClipboardException(string description) :
			base(description)
		{
		}
	};
	// Automatic free
	public class IXNEBEXImageEditClipboard : System.IDisposable
	{
		/// <summary>
		/// Module loaded by the static constructor and named in its load and lookup errors.
		/// </summary>
		static string strDll_TIMECLPB_ = "TImEAP50.dll";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		static int fpCreateCTHBImageEditClipboard = 0;
		static int fpFreeCTHBImageEditClipboard = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXImageEditClipboardEvents = 0;
		static int fpRemoveIXNEBEXImageEditClipboardEvents = 0;
		static int fpCopyTo = 0;
		static int fpPasteFrom = 0;
		/// <summary>
		/// Non-empty only after a failed static constructor; both constructors throw it so no
		/// instance exists without a loaded module.
		/// </summary>
		static string staticerror = "";
		/// <summary>
		/// All externs share one dispatcher export; the leading int is the function address
		/// resolved by GetProc.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBImageEditClipboard(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageEditClipboard(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, Byte[] lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int CopyTo(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int PasteFrom(int fp, System.IntPtr obj);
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
		static IXNEBEXImageEditClipboard()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TIMECLPB_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageEditClipboardException("Dll '" + strDll_TIMECLPB_ + "' not found!");
				}
				string fname = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string sVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(fname);
				if (fvi == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
				}
				// A prefix match, so any build number after the required prefix passes.
				if (fvi.FileVersion.StartsWith(sVersion) == false)
				{
					throw new Exception("Require version '" + sVersion + "' of dll '" + fname + "'!");
				}

				fpCreateCTHBImageEditClipboard = GetProc("TIMECLPB_CreateCTHBImageEditClipboard");
				fpFreeCTHBImageEditClipboard = GetProc("TIMECLPB_FreeCTHBImageEditClipboard");
				fpGetError = GetProc("TIMECLPB_GetError");
				fpSetError = GetProc("TIMECLPB_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXImageEditClipboardEvents = GetProc("TIMECLPB_AddIXNEBEXImageEditClipboardEvents");
					fpRemoveIXNEBEXImageEditClipboardEvents = GetProc("TIMECLPB_RemoveIXNEBEXImageEditClipboardEvents");
				}
				// Stays false if any earlier step threw, since the catch skips this assignment.
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				// Keeps the type initializer from failing, which would otherwise make the type
				// unusable for the rest of the process.
				staticerror = cs_exception.Message;
			}
		}
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageEditClipboardException("Function '" + entrypoint + "' not found in Dll '" + strDll_TIMECLPB_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		/// <summary>
		/// Unloads the module and zeroes the handle, so a second call does nothing.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		System.IntPtr obj = System.IntPtr.Zero;
		public IXNEBEXImageEditClipboard()
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			obj = CreateCTHBImageEditClipboard(fpCreateCTHBImageEditClipboard);
			InitInt();
		}
		/// <summary>
		/// Takes ownership of the given native pointer: Dispose will free it.
		/// </summary>
		public IXNEBEXImageEditClipboard(System.IntPtr obj)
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
			// The zero check plus the reset after freeing means Dispose frees the native object at
			// most once.
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXImageEditClipboard.FreeCTHBImageEditClipboard(fpFreeCTHBImageEditClipboard, obj);
				obj = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Example: a status of -1 is negative, so ThrowExceptionForHR throws for it; a status of 2
		/// falls through to an exception with the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditClipboardException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageEditClipboard.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			// Returned when the module never loaded or the native object was already disposed.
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
		public void CopyTo()
		{
			// First call resolves and caches the address for every instance; a missing export
			// throws from GetProc here.
			if (fpCopyTo == 0)
			{
				fpCopyTo = GetProc("TIMECLPB_CopyTo");
			}
			SC(CopyTo(fpCopyTo, obj));
		}
		public void PasteFrom()
		{
			if (fpPasteFrom == 0)
			{
				fpPasteFrom = GetProc("TIMECLPB_PasteFrom");
			}
			// Uses the same lazy lookup as CopyTo, with its own cached address.
			SC(PasteFrom(fpPasteFrom, obj));
		}
	};
}

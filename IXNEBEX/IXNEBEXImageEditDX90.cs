/*
 * Wraps one native image-edit object and exposes a set of image operations and effects as instance
 * methods. A static constructor loads the native module once, checks its file version prefix and
 * resolves the create, free and error entry points. Any failure there is stored as a message, and
 * both constructors throw it. Each operation resolves its own entry point by prefixing the
 * module's tag to the method name, caches the address in a static field and hands the native
 * status to SC. That turns any nonzero status into an exception. Dispose frees the native object
 * once.
 */
using System;
namespace IXNEBEX
{
	// Automatic free
	public class IXNEBEXImageEditDX90 : System.IDisposable
	{
		static string strDll_TVIEWTIMEDX90_ = "TVieAP50.dll";
		static int hmod_ = 0;
		static bool bIsDllInitialized_ = false;
		static int fpCreateCTHBImageEditDX90 = 0;
		static int fpFreeCTHBImageEditDX90 = 0;
		static int fpGetError = 0;
		static int fpSetError = 0;
		static int fpAddIXNEBEXImageEditDX90Events = 0;
		static int fpRemoveIXNEBEXImageEditDX90Events = 0;
		/// <summary>
		/// One cached address per operation, zero until that operation is first called on any
		/// instance.
		/// </summary>
		static int fpBrightness = 0;
		static int fpCannyEdgeDetection = 0;
		static int fpEdgeDetection = 0;
		static int fpFill = 0;
		static int fpGaussianBlur = 0;
		static int fpGrayscale = 0;
		static int fpKuwahara = 0;
		static int fpKuwahara5x5 = 0;
		static int fpSepia = 0;
		static int fpShowerDoorEffect = 0;
		static int fpTransitionEffect = 0;
		static int fpTwoPointRipple = 0;
		/// <summary>
		/// Set only by the catch in the static constructor; a non-empty value blocks all
		/// construction.
		/// </summary>
		static string staticerror = "";
		/// <summary>
		/// Every extern targets the same dispatcher export; the first int selects which resolved
		/// native function runs.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.IntPtr CreateCTHBImageEditDX90(int fp);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBImageEditDX90(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, System.IntPtr obj, Byte[] lpszError);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Brightness(int fp, System.IntPtr obj, double dBrightness);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int CannyEdgeDetection(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int EdgeDetection(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Fill(int fp, System.IntPtr obj, int col);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int GaussianBlur(int fp, System.IntPtr obj, int nIterations);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Grayscale(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Kuwahara(int fp, System.IntPtr obj, int nIterations, bool bOutline, double dOutlineThickness);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Kuwahara5x5(int fp, System.IntPtr obj, int nIterations, bool bOutline, double dOutlineThickness);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int Sepia(int fp, System.IntPtr obj);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int ShowerDoorEffect(int fp, System.IntPtr obj);
		/// <summary>
		/// The three image-edit arguments travel as native pointers, converted from wrappers in the
		/// public TransitionEffect.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int TransitionEffect(int fp, System.IntPtr obj, ixnebexTransitionEffect te, double dTime, System.IntPtr spieBackground, System.IntPtr spieTransitionMap, System.IntPtr spieTransitionLUT);
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int TwoPointRipple(int fp, System.IntPtr obj);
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
		/// <summary>
		/// Runs once before first use of the type. It loads the module, verifies the version and
		/// resolves the four always-needed entry points, while operation entry points wait for
		/// their first call.
		/// </summary>
		static IXNEBEXImageEditDX90()
		{
			try
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWTIMEDX90_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXImageEditDX90Exception("Dll '" + strDll_TVIEWTIMEDX90_ + "' not found!");
				}
				string fname = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string sVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(fname);
				if (fvi == null)
				{
					throw new Exception("Can't retrieve fileversion of dll '" + fname + "'!");
				}
				// Prefix comparison: a module whose file version begins with the required prefix
				// passes, anything else throws into the catch below.
				if (fvi.FileVersion.StartsWith(sVersion) == false)
				{
					throw new Exception("Require version '" + sVersion + "' of dll '" + fname + "'!");
				}

				fpCreateCTHBImageEditDX90 = GetProc("TVIEWTIMEDX90_CreateCTHBImageEditDX90");
				fpFreeCTHBImageEditDX90 = GetProc("TVIEWTIMEDX90_FreeCTHBImageEditDX90");
				fpGetError = GetProc("TVIEWTIMEDX90_GetError");
				fpSetError = GetProc("TVIEWTIMEDX90_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXImageEditDX90Events = GetProc("TVIEWTIMEDX90_AddIXNEBEXImageEditDX90Events");
					fpRemoveIXNEBEXImageEditDX90Events = GetProc("TVIEWTIMEDX90_RemoveIXNEBEXImageEditDX90Events");
				}
				// Set only when every step above succeeded.
				bIsDllInitialized_ = true;
			}
			catch (Exception cs_exception)
			{
				// Swallows the failure so the type stays usable for reporting; constructors
				// rethrow the stored message.
				staticerror = cs_exception.Message;
			}
		}
		/// <summary>
		/// Throws when the export is missing, including the last Win32 error number, so a caller
		/// never receives a zero address.
		/// </summary>
		static int GetProc(string entrypoint)
		{
			int proc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (proc == 0)
			{
				throw new IXNEBEXImageEditDX90Exception("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWTIMEDX90_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
			}
			return proc;
		}
		/// <summary>
		/// Unloads the module once; the handle reset makes repeat calls do nothing.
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
		public IXNEBEXImageEditDX90()
		{
			if (staticerror != "")
			{
				throw new Exception(staticerror);
			}
			// The native object is created through the address resolved in the static constructor.
			obj = CreateCTHBImageEditDX90(fpCreateCTHBImageEditDX90);
			InitInt();
		}
		/// <summary>
		/// Adopts a native pointer made elsewhere; this wrapper then frees it on Dispose.
		/// </summary>
		public IXNEBEXImageEditDX90(System.IntPtr obj)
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
		/// <summary>
		/// Frees the native object only if one is held, then clears the pointer so a second call is
		/// a no-op.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				IXNEBEXImageEditDX90.FreeCTHBImageEditDX90(fpFreeCTHBImageEditDX90, obj);
				obj = System.IntPtr.Zero;
			}
		}
		public void SC(int hr)
		{
			if (hr != 0)
			{
				// A failure status (negative) throws the matching .NET exception here; a positive
				// nonzero status does not, and the next line raises one with the native error text
				// instead.
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageEditDX90Exception(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				// A 1024-byte buffer filled natively and decoded in full with the default code
				// page.
				Byte[] bLastErr = new Byte[1024];
				IXNEBEXImageEditDX90.GetError(fpGetError, obj, bLastErr);
				string sLastErr = System.Text.Encoding.Default.GetString(bLastErr);
				return sLastErr;
			}
			// Reached when the module failed to load or obj is zero, for example after Dispose.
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
		/// <summary>
		/// The value is forwarded unchecked; any nonzero status the native call returns is turned
		/// into an exception by SC.
		/// </summary>
		public void Brightness(double dBrightness)
		{
			if (fpBrightness == 0)
			{
				// Example: the first Brightness call looks up "TVIEWTIMEDX90_Brightness" and
				// stores its address, so later calls skip GetProc.
				fpBrightness = GetProc("TVIEWTIMEDX90_Brightness");
			}
			SC(Brightness(fpBrightness, obj, dBrightness));
		}
		public void CannyEdgeDetection()
		{
			if (fpCannyEdgeDetection == 0)
			{
				fpCannyEdgeDetection = GetProc("TVIEWTIMEDX90_CannyEdgeDetection");
			}
			SC(CannyEdgeDetection(fpCannyEdgeDetection, obj));
		}
		public void EdgeDetection()
		{
			if (fpEdgeDetection == 0)
			{
				fpEdgeDetection = GetProc("TVIEWTIMEDX90_EdgeDetection");
			}
			SC(EdgeDetection(fpEdgeDetection, obj));
		}
		/// <summary>
		/// The colour is passed through as the raw int it was given, with no conversion.
		/// </summary>
		public void Fill(int col)
		{
			if (fpFill == 0)
			{
				fpFill = GetProc("TVIEWTIMEDX90_Fill");
			}
			SC(Fill(fpFill, obj, col));
		}
		/// <summary>
		/// The iteration count is forwarded unchecked; the native side decides what zero or
		/// negative counts do.
		/// </summary>
		public void GaussianBlur(int nIterations)
		{
			if (fpGaussianBlur == 0)
			{
				fpGaussianBlur = GetProc("TVIEWTIMEDX90_GaussianBlur");
			}
			SC(GaussianBlur(fpGaussianBlur, obj, nIterations));
		}
		public void Grayscale()
		{
			if (fpGrayscale == 0)
			{
				fpGrayscale = GetProc("TVIEWTIMEDX90_Grayscale");
			}
			SC(Grayscale(fpGrayscale, obj));
		}
		/// <summary>
		/// All three settings go to the native call unchanged, as does the Kuwahara5x5 variant
		/// below.
		/// </summary>
		public void Kuwahara(int nIterations, bool bOutline, double dOutlineThickness)
		{
			if (fpKuwahara == 0)
			{
				fpKuwahara = GetProc("TVIEWTIMEDX90_Kuwahara");
			}
			SC(Kuwahara(fpKuwahara, obj, nIterations, bOutline, dOutlineThickness));
		}
		public void Kuwahara5x5(int nIterations, bool bOutline, double dOutlineThickness)
		{
			if (fpKuwahara5x5 == 0)
			{
				fpKuwahara5x5 = GetProc("TVIEWTIMEDX90_Kuwahara5x5");
			}
			SC(Kuwahara5x5(fpKuwahara5x5, obj, nIterations, bOutline, dOutlineThickness));
		}
		public void Sepia()
		{
			if (fpSepia == 0)
			{
				fpSepia = GetProc("TVIEWTIMEDX90_Sepia");
			}
			SC(Sepia(fpSepia, obj));
		}
		public void ShowerDoorEffect()
		{
			if (fpShowerDoorEffect == 0)
			{
				fpShowerDoorEffect = GetProc("TVIEWTIMEDX90_ShowerDoorEffect");
			}
			SC(ShowerDoorEffect(fpShowerDoorEffect, obj));
		}
		/// <summary>
		/// The three image-edit wrappers are turned into native pointers through CTHBCSUtils before
		/// the call.
		/// </summary>
		public void TransitionEffect(ixnebexTransitionEffect te, double dTime, IXNEBEXImageEditDX spieBackground, IXNEBEXImageEditDX spieTransitionMap, IXNEBEXImageEditDX spieTransitionLUT)
		{
			if (fpTransitionEffect == 0)
			{
				fpTransitionEffect = GetProc("TVIEWTIMEDX90_TransitionEffect");
			}
			SC(TransitionEffect(fpTransitionEffect, obj, te, dTime, CTHBCSUtils.TOITHBImageEditDXSp(spieBackground), CTHBCSUtils.TOITHBImageEditDXSp(spieTransitionMap), CTHBCSUtils.TOITHBImageEditDXSp(spieTransitionLUT)));
		}
		public void TwoPointRipple()
		{
			if (fpTwoPointRipple == 0)
			{
				fpTwoPointRipple = GetProc("TVIEWTIMEDX90_TwoPointRipple");
			}
			SC(TwoPointRipple(fpTwoPointRipple, obj));
		}
	};
}

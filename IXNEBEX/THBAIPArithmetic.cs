/*
 * Wraps a native image-arithmetic library behind a disposable .NET object. The static constructor
 * loads the DLL, checks its file version prefix and resolves the create, free and error entry
 * points. Any failure is stored as a message that both constructors rethrow. Each instance owns
 * one native object handle, made through the create entry point and released by Dispose. The
 * arithmetic methods resolve their own entry points on first use, cache them in static fields,
 * send every native call through one shared exported dispatcher with the entry point address as
 * its first argument, and pass each return code to SC, which turns failures into exceptions.
 */
namespace IXNEBEX
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;

	public class THBAIPArithmetic : IDisposable
	{
		/// <summary>
		/// Name handed to LoadLibrary in the static constructor; the loader's normal search order
		/// decides which file is found.
		/// </summary>
		private static string   strDll_TAIPARI_ = "TImEAP50.dll";
		/// <summary>
		/// Module handle kept as an int; zero means the DLL was never loaded or FreeStaticResources
		/// has released it, and GetProc resolves every entry point against this value.
		/// </summary>
		private static int   hmod_  = 0;
		/// <summary>
		/// Becomes true only after the load, the version check and all four core entry points have
		/// succeeded.
		/// </summary>
		private static bool  bIsDllInitialized_ = false;

		/// <summary>
		/// Entry point addresses stored as ints, where zero means unresolved; the two event fields
		/// stay zero because HasEvents is false.
		/// </summary>
		private static int   fpCreateCTHBAIPArithmetic = 0;
		private static int   fpFreeCTHBAIPArithmetic = 0;
		private static int   fpGetError = 0;
		private static int   fpSetError = 0;
		private static int   fpAddTHBAIPArithmeticEvents = 0;
		private static int   fpRemoveTHBAIPArithmeticEvents = 0;

		/// <summary>
		/// Filled lazily by the public method of the same name on its first call and then reused by
		/// every instance for as long as the process runs.
		/// </summary>
		private static int fpAdd = 0;
		private static int fpAddConstant = 0;
		private static int fpAddIE = 0;
		private static int fpDifference = 0;
		private static int fpDifferenceConstant = 0;
		private static int fpDifferenceConstantIE = 0;
		private static int fpDifferenceIE = 0;
		private static int fpDivide = 0;
		private static int fpDivideConstant = 0;
		private static int fpDivideIE = 0;
		private static int fpMultiply = 0;
		private static int fpMultiplyConstant = 0;
		private static int fpMultiplyIE = 0;
		private static int fpSubtract = 0;
		private static int fpSubtractConstant = 0;
		private static int fpSubtractIE = 0;
/// <summary>
/// Native object owned by this instance; zero before creation and after Dispose.
/// </summary>
private IntPtr	obj = IntPtr.Zero;

		/// <summary>
		/// Every import binds to the same dispatcher export, and its first argument picks the
		/// target function, so only the managed signature differs between these declarations.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
   		public static extern IntPtr CreateCTHBAIPArithmetic(int fp);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
   		public static extern int    FreeCTHBAIPArithmetic(int fp, IntPtr obj);
		
		/// <summary>
		/// Writes the native error text as ANSI bytes into the caller's buffer; GetError supplies
		/// 1024 bytes.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int Add(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int AddConstant(int fp, IntPtr obj, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int AddIE(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int Difference(int fp, IntPtr obj, IntPtr spSrc, IntPtr spSrc2);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int DifferenceConstant(int fp, IntPtr obj, IntPtr spSrc, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int DifferenceConstantIE(int fp, IntPtr obj, IntPtr spSrc, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int DifferenceIE(int fp, IntPtr obj, IntPtr spSrc, IntPtr spSrc2);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int Divide(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int DivideConstant(int fp, IntPtr obj, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int DivideIE(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int Multiply(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int MultiplyConstant(int fp, IntPtr obj, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int MultiplyIE(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int Subtract(int fp, IntPtr obj, IntPtr spSrc);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SubtractConstant(int fp, IntPtr obj, int nConst);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SubtractIE(int fp, IntPtr obj, IntPtr spSrc);

		/// <summary>
		/// Throws a plain Exception whenever the static constructor did not reach the point where
		/// it sets the initialized flag.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if ( !IsDllInitialized )
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}

		private static bool IsDllInitialized {
			get { return bIsDllInitialized_; }
		}

		private bool IsObjectCreated {
			get { return (obj != IntPtr.Zero); }
		}

	/// <summary>
	/// GetError needs both a loaded library and a live native object before it calls into native
	/// code.
	/// </summary>
	private bool IsStatusOk {
		get { return (IsDllInitialized && IsObjectCreated); }
		}

		/// <summary>
		/// Always false, so the static constructor never resolves the event entry points.
		/// </summary>
		private static bool HasEvents {
			get { return false; }
		}

		/// <summary>
		/// Catches every exception, so initializing the type never fails by itself; the message
		/// goes into staticerror, and the next constructor call throws it. Static field
		/// initializers, including staticerror = "", run before this body, so an error stored here
		/// is not overwritten.
		/// </summary>
		static THBAIPArithmetic()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(THBAIPArithmetic.strDll_TAIPARI_);
				if ( hmod_ == 0 )
				{
					throw new THBAIPArithmeticException("Dll '" + THBAIPArithmetic.strDll_TAIPARI_ + "' not found!");
				}

				// check version info
				string strDllFullName = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string strCurrentVersion = "5.0.3.";

				System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllFullName);
				if ( vi == null )
				{
					throw new Exception("Can't retrieve fileversion of dll '" + strDllFullName + "'!");
				}

				if ( !vi.FileVersion.StartsWith(strCurrentVersion) )
				{
					throw new Exception("Require version '" + strCurrentVersion + "' of dll '" + strDllFullName + "'!");
				}

				THBAIPArithmetic.fpCreateCTHBAIPArithmetic = GetProc("TAIPARI_CreateCTHBAIPArithmetic");
				THBAIPArithmetic.fpFreeCTHBAIPArithmetic = GetProc("TAIPARI_FreeCTHBAIPArithmetic");
				THBAIPArithmetic.fpGetError	= GetProc("TAIPARI_GetError");
				THBAIPArithmetic.fpSetError	= GetProc("TAIPARI_SetError");
				if ( THBAIPArithmetic.HasEvents )
				{
					THBAIPArithmetic.fpAddTHBAIPArithmeticEvents = GetProc("TAIPARI_AddTHBAIPArithmeticEvents");
					THBAIPArithmetic.fpRemoveTHBAIPArithmeticEvents	= GetProc("TAIPARI_RemoveTHBAIPArithmeticEvents");
				}
				THBAIPArithmetic.bIsDllInitialized_ = true;
			}
			catch ( Exception ex2 ) 
			{
				THBAIPArithmetic.staticerror = ex2.Message;
			}
		}

		/// <summary>
		/// Throws THBAIPArithmeticException with the Win32 error number when the export is missing;
		/// callers store the result only after it is nonzero.
		/// </summary>
		private  static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(THBAIPArithmetic.hmod_, entrypoint);
			if ( fp == 0 )
			{
				throw new THBAIPArithmeticException("Function '" +
					entrypoint + "' not found in Dll '" +
					THBAIPArithmetic.strDll_TAIPARI_ +
					"'! Errornumber: " + Marshal.GetLastWin32Error());
			}

			return fp;
		}
		
		/// <summary>
		/// Releases the module and resets only the handle; a second call finds zero and does
		/// nothing.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (THBAIPArithmetic.hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(THBAIPArithmetic.hmod_);
				THBAIPArithmetic.hmod_ = 0;
			}
		}

		/// <summary>
		/// Empty means static initialization succeeded; both constructors compare against "".
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Creates a fresh native object through the entry point resolved at type initialization.
		/// </summary>
		public THBAIPArithmetic()
		{
			if (THBAIPArithmetic.staticerror != "") 
			{
				throw new Exception(THBAIPArithmetic.staticerror);
			}

			obj = THBAIPArithmetic.CreateCTHBAIPArithmetic(THBAIPArithmetic.fpCreateCTHBAIPArithmetic);
			InitInt();
		}

		/// <summary>
		/// Adopts an existing native pointer, and Dispose will free it, so ownership of that
		/// pointer passes to this instance.
		/// </summary>
		public THBAIPArithmetic(IntPtr obj)
		{
			if (THBAIPArithmetic.staticerror != "") 
			{
				throw new Exception(THBAIPArithmetic.staticerror);
			}
			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{
		}

		/// <summary>
		/// Frees the native object once and zeroes the handle, so repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if ( obj != IntPtr.Zero )
			{
				THBAIPArithmetic.FreeCTHBAIPArithmetic(THBAIPArithmetic.fpFreeCTHBAIPArithmetic, obj);
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Zero is success. Marshal.ThrowExceptionForHR throws only for failure HRESULTs (negative
		/// values). For a positive code such as 1 it returns without throwing, and the next line
		/// then throws THBAIPArithmeticException carrying the native error text.
		/// </summary>
		public  void SC(int hr)
		{
			if ( hr != 0 )
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new THBAIPArithmeticException(this.GetError());
			}
		}

		/// <summary>
		/// Decodes the whole 1024-byte buffer with Encoding.Default, so unused trailing zero bytes
		/// remain in the string as '\0' characters; once the object is gone it returns fixed text
		/// instead.
		/// </summary>
		public string GetError()
		{
			if ( IsStatusOk )
			{
				byte[] _ba = new byte[1024];
				THBAIPArithmetic.GetError(THBAIPArithmetic.fpGetError, obj, _ba);
				
				string strRet = System.Text.Encoding.Default.GetString(_ba);
				
                return strRet;
			}
			
			return "Error occured after disposing!";
		}

        /// <summary>
        /// Hands out the raw handle without giving up ownership; this instance's Dispose still
        /// frees it.
        /// </summary>
        public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>
		/// Reads the name of the assembly that defines the runtime type through reflection.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get { return GetType().Assembly.FullName; }
		}

		/// <summary>
		/// Shared pattern: resolve and cache the entry point if it is still zero, convert the
		/// managed source to a native pointer through CTHBCSUtils, call the dispatcher on this
		/// object, then check the result with SC.
		/// </summary>
		public void Add(IXNEBEXAdvancedImgProc spSrc)
		{
			if (THBAIPArithmetic.fpAdd == 0) THBAIPArithmetic.fpAdd = GetProc("TAIPARI_Add");
			SC(THBAIPArithmetic.Add(THBAIPArithmetic.fpAdd, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)));
		}

		public void AddConstant(int nConst)
		{
			if (THBAIPArithmetic.fpAddConstant == 0) THBAIPArithmetic.fpAddConstant = GetProc("TAIPARI_AddConstant");
			SC(THBAIPArithmetic.AddConstant(THBAIPArithmetic.fpAddConstant, obj, 
				nConst));
		}

		public void AddIE(IXNEBEXImageEdit spSrc)
		{
			if (THBAIPArithmetic.fpAddIE == 0) THBAIPArithmetic.fpAddIE = GetProc("TAIPARI_AddIE");
			SC(THBAIPArithmetic.AddIE(THBAIPArithmetic.fpAddIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc)));
		}

		/// <summary>
		/// Both sources are converted and passed in argument order, so swapping them changes which
		/// operand the native routine receives first.
		/// </summary>
		public void Difference(IXNEBEXAdvancedImgProc spSrc, IXNEBEXAdvancedImgProc spSrc2)
		{
			if (THBAIPArithmetic.fpDifference == 0) THBAIPArithmetic.fpDifference = GetProc("TAIPARI_Difference");
			SC(THBAIPArithmetic.Difference(THBAIPArithmetic.fpDifference, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc), 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc2)));
		}

		/// <summary>
		/// Takes a source object plus an integer, unlike AddConstant, which takes only the integer.
		/// </summary>
		public void DifferenceConstant(IXNEBEXAdvancedImgProc spSrc, int nConst)
		{
			if (THBAIPArithmetic.fpDifferenceConstant == 0) THBAIPArithmetic.fpDifferenceConstant = GetProc("TAIPARI_DifferenceConstant");
			SC(THBAIPArithmetic.DifferenceConstant(THBAIPArithmetic.fpDifferenceConstant, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc), 
				nConst));
		}

		/// <summary>
		/// Same as DifferenceConstant but converts the source through the image-edit conversion
		/// instead of the advanced-image-processing one.
		/// </summary>
		public void DifferenceConstantIE(IXNEBEXImageEdit spSrc, int nConst)
		{
			if (THBAIPArithmetic.fpDifferenceConstantIE == 0) THBAIPArithmetic.fpDifferenceConstantIE = GetProc("TAIPARI_DifferenceConstantIE");
			SC(THBAIPArithmetic.DifferenceConstantIE(THBAIPArithmetic.fpDifferenceConstantIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc), 
				nConst));
		}

		public void DifferenceIE(IXNEBEXImageEdit spSrc, IXNEBEXImageEdit spSrc2)
		{
			if (THBAIPArithmetic.fpDifferenceIE == 0) THBAIPArithmetic.fpDifferenceIE = GetProc("TAIPARI_DifferenceIE");
			SC(THBAIPArithmetic.DifferenceIE(THBAIPArithmetic.fpDifferenceIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc), 
					CTHBCSUtils.TOITHBImageEditSp(spSrc2)));
		}

		public void Divide(IXNEBEXAdvancedImgProc spSrc)
		{
			if (THBAIPArithmetic.fpDivide == 0) THBAIPArithmetic.fpDivide = GetProc("TAIPARI_Divide");
			SC(THBAIPArithmetic.Divide(THBAIPArithmetic.fpDivide, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)));
		}

		/// <summary>
		/// The integer, zero included, goes to the native routine unchanged; any rejection comes
		/// back as a nonzero code and is raised by SC.
		/// </summary>
		public void DivideConstant(int nConst)
		{
			if (THBAIPArithmetic.fpDivideConstant == 0) THBAIPArithmetic.fpDivideConstant = GetProc("TAIPARI_DivideConstant");
			SC(THBAIPArithmetic.DivideConstant(THBAIPArithmetic.fpDivideConstant, obj, 
				nConst));
		}

		public void DivideIE(IXNEBEXImageEdit spSrc)
		{
			if (THBAIPArithmetic.fpDivideIE == 0) THBAIPArithmetic.fpDivideIE = GetProc("TAIPARI_DivideIE");
			SC(THBAIPArithmetic.DivideIE(THBAIPArithmetic.fpDivideIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc)));
		}

		public void Multiply(IXNEBEXAdvancedImgProc spSrc)
		{
			if (THBAIPArithmetic.fpMultiply == 0) THBAIPArithmetic.fpMultiply = GetProc("TAIPARI_Multiply");
			SC(THBAIPArithmetic.Multiply(THBAIPArithmetic.fpMultiply, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)));
		}

		public void MultiplyConstant(int nConst)
		{
			if (THBAIPArithmetic.fpMultiplyConstant == 0) THBAIPArithmetic.fpMultiplyConstant = GetProc("TAIPARI_MultiplyConstant");
			SC(THBAIPArithmetic.MultiplyConstant(THBAIPArithmetic.fpMultiplyConstant, obj, 
				nConst));
		}

		/// <summary>
		/// Image-edit variant of Multiply, using the image-edit conversion for its source.
		/// </summary>
		public void MultiplyIE(IXNEBEXImageEdit spSrc)
		{
			if (THBAIPArithmetic.fpMultiplyIE == 0) THBAIPArithmetic.fpMultiplyIE = GetProc("TAIPARI_MultiplyIE");
			SC(THBAIPArithmetic.MultiplyIE(THBAIPArithmetic.fpMultiplyIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc)));
		}

		public void Subtract(IXNEBEXAdvancedImgProc spSrc)
		{
			if (THBAIPArithmetic.fpSubtract == 0) THBAIPArithmetic.fpSubtract = GetProc("TAIPARI_Subtract");
			SC(THBAIPArithmetic.Subtract(THBAIPArithmetic.fpSubtract, obj, 
					CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)));
		}

		public void SubtractConstant(int nConst)
		{
			if (THBAIPArithmetic.fpSubtractConstant == 0) THBAIPArithmetic.fpSubtractConstant = GetProc("TAIPARI_SubtractConstant");
			SC(THBAIPArithmetic.SubtractConstant(THBAIPArithmetic.fpSubtractConstant, obj, 
				nConst));
		}

		/// <summary>
		/// Image-edit variant of Subtract; like every method here it caches its entry point in a
		/// static field shared by all instances.
		/// </summary>
		public void SubtractIE(IXNEBEXImageEdit spSrc)
		{
			if (THBAIPArithmetic.fpSubtractIE == 0) THBAIPArithmetic.fpSubtractIE = GetProc("TAIPARI_SubtractIE");
			SC(THBAIPArithmetic.SubtractIE(THBAIPArithmetic.fpSubtractIE, obj, 
					CTHBCSUtils.TOITHBImageEditSp(spSrc)));
		}

	}

/// <summary>
/// Exception that carries only a message string and passes it to the base class.
/// </summary>
public class IXNEBEXVectorFileFormatSettingsException : System.Exception
{
public IXNEBEXVectorFileFormatSettingsException(string description) : base(description)
{
}
}
}

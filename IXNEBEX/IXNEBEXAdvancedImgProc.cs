using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace IXNEBEX
{
	#region IXNEBEXAdvancedImgProc code
	/// <summary>
	/// Wraps one native object, held in obj and owned by this instance until Dispose. Native
	/// functions are looked up by name in TImEAP50.dll and called through TDllAP10. The fp fields
	/// and hmod_ are static and shared by all instances.
	/// </summary>
	public class IXNEBEXAdvancedImgProc : System.IDisposable
	{
		#region DllInvoke 
		
// Methoden für den Dllaufruf
		
#pragma warning disable 1572, 1571, 1573
		
		private static string strDll_TAIP_ = "TImEAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary. 0 means not loaded or already freed by
		/// FreeStaticResources.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// flag which indicates if all functions are successfully from the dll loaded 
		/// </summary>		
		private static bool bIsDllInitialized_ = false;
		
		// the static functionpointers
		private static int fpCreateCTHBAdvancedImgProc = 0;
		private static int fpFreeCTHBAdvancedImgProc = 0;
private static int fpGetError = 0;
private static int fpSetError = 0;
		/// <summary>
		/// These are resolved only when HasEvents is true. HasEvents always returns false, so both
		/// fields stay 0.
		/// </summary>
		private static int fpAddIXNEBEXAdvancedImgProcEvents = 0;
		private static int fpRemoveIXNEBEXAdvancedImgProcEvents = 0;
		/// <summary>
		/// Each field stays 0 until the first call of its wrapper stores the address from GetProc.
		/// 0 is read as "not resolved yet".
		/// </summary>
		private static int fpGetArithmetic = 0;
		private static int fpGetBitsPerPixel = 0;
		private static int fpGetColor = 0;
		private static int fpSetDocumentLocation = 0;
		private static int fpGetFilter = 0;
		private static int fpGetHADVANCEDIMGPROC = 0;
		private static int fpGetHeight = 0;
		private static int fpGetImageMemory = 0;
		private static int fpGetImageProcessing = 0;
		private static int fpGetImageSizeInBytes = 0;
		private static int fpGetInterfaceITHBObject = 0;
		private static int fpSetLicense = 0;
		private static int fpGetLogic = 0;
		private static int fpGetModuleInstance = 0;
		private static int fpSetModuleInstance = 0;
		private static int fpGetProcessorCodeUsed = 0;
		private static int fpGetProcessorDetected = 0;
		private static int fpGetPtrInternal = 0;
		private static int fpGetScaleFactor = 0;
		private static int fpSetScaleFactor = 0;
		private static int fpGetThresholding = 0;
		private static int fpGetTransformation = 0;
		private static int fpGetVersion = 0;
		private static int fpGetWidth = 0;
		private static int fpGetWidthBytes = 0;
		private static int fpAttachNoFree = 0;
		private static int fpAttachNoFreeEx = 0;
		private static int fpClear = 0;
		private static int fpCreate = 0;
		private static int fpReattach = 0;
		/// <summary>
		/// error message of the static initialization, empty if it succeeded
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Every extern below binds to this same export of TDllAP10. The first argument, fp, is an
		/// address that GetProc resolved from TImEAP50.dll, so it must never be 0. The arguments
		/// after it must match the TAIP_ function at that address, because the shared entry point's
		/// signature cannot check them.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern IntPtr CreateCTHBAdvancedImgProc(int fp);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int FreeCTHBAdvancedImgProc(int fp, IntPtr obj);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, Byte[] lpszError);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetArithmetic(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetBitsPerPixel(int fp, IntPtr obj, out ixnebexBitsPerPixel pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetColor(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetDocumentLocation(int fp, IntPtr obj, string newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetFilter(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetHADVANCEDIMGPROC(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetHeight(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetImageMemory(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetImageProcessing(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetImageSizeInBytes(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetLicense(int fp, IntPtr obj, string newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetLogic(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetModuleInstance(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetModuleInstance(int fp, IntPtr obj, int newVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetProcessorCodeUsed(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetProcessorDetected(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetPtrInternal(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetScaleFactor(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int SetScaleFactor(int fp, IntPtr obj, int nNewVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetThresholding(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetTransformation(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetVersion(int fp, IntPtr obj, out IntPtr pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetWidth(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int GetWidthBytes(int fp, IntPtr obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int AttachNoFree(int fp, IntPtr obj, int pBits, int nImageSizeInBytes, int nWidth, int nHeight, ixnebexBitsPerPixel bppImg);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int AttachNoFreeEx(int fp, IntPtr obj, int pBits, int nImageSizeInBytes, int nWidth, int nHeight, int nWidthBytes, ixnebexBitsPerPixel bppImg);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int Clear(int fp, IntPtr obj);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int Create(int fp, IntPtr obj, int nWidth, int nHeight, ixnebexBitsPerPixel bppImg);
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		private static extern int Reattach(int fp, IntPtr obj);

#pragma warning restore 1572, 1571, 1573
		

		/// <summary>
		/// Throws when static loading failed. It is used by the property getters before they call
		/// the native function.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}
		/// <summary>
		/// Flag which indicates if static initialize part in the class succeeded
		/// </summary>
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

		/// <summary>
		/// Both conditions must hold before obj may be passed to the native side. Only GetError
		/// checks this.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		/// <summary>
		/// This is constant false, so the event exports are never looked up. A dll built without
		/// them still loads.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// static part of the class
		/// </summary>
		static IXNEBEXAdvancedImgProc()
		{
			try
			{
				// must dynamically load the dll, otherwise we can't load one of these NET dlls in
				// a singelton environment (like ASPX) because different vendors with the same DLLimport-names
				// would cause a wrong behaviour
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TAIP_);
				// LoadLibrary returns 0 when the dll or one of its dependencies cannot be loaded.
				// The exception thrown here ends up in staticerror.
				if (hmod_ == 0)
				{
					throw new IXNEBEXAdvancedImgProcException("Dll '" + strDll_TAIP_ + "' not found!");
				}
				// check the version of the dynamically loaded dll
				String IXNEBEXDllPath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				String IXNEBEXAssemblyVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo verinfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(IXNEBEXDllPath);
				// Every exception from here on, including one from a missing FileVersion, is
				// caught below and kept in staticerror.
				if (verinfo == null)
					throw new Exception("Can't retrieve fileversion of dll '" + IXNEBEXDllPath + "'!");
				if (!verinfo.FileVersion.StartsWith(IXNEBEXAssemblyVersion))
					throw new Exception("Require version '" + IXNEBEXAssemblyVersion + "' of dll '" + IXNEBEXDllPath + "'!");

				// Only these four exports are resolved here. Every other fp field is resolved on
				// first use, so an export missing from the dll is found only when its wrapper is
				// first called, and GetProc then throws.
				fpCreateCTHBAdvancedImgProc = GetProc("TAIP_CreateCTHBAdvancedImgProc");
				fpFreeCTHBAdvancedImgProc = GetProc("TAIP_FreeCTHBAdvancedImgProc");
				fpGetError = GetProc("TAIP_GetError");
				fpSetError = GetProc("TAIP_SetError");

if (HasEvents)
				{
				fpAddIXNEBEXAdvancedImgProcEvents = GetProc("TAIP_AddIXNEBEXAdvancedImgProcEvents");
				fpRemoveIXNEBEXAdvancedImgProcEvents = GetProc("TAIP_RemoveIXNEBEXAdvancedImgProcEvents");
				
				}

				// This is set only after the library loaded, passed the version check and resolved
				// all four eager exports. Any failure before it leaves the flag false and the
				// message in staticerror.
				bIsDllInitialized_ = true;
			}
			catch(Exception e)
			{
				// don't allow exception to propagate back to the CLR - hide the exception and its message
				staticerror = e.Message;
			}
		}
		/// <summary>
		/// static method just for the static part of the class
		/// </summary>
		/// <param name="entrypoint"></param>
		/// <returns></returns>
		private static int GetProc(string entrypoint)
		{
			// Entry point names carry the TAIP_ prefix. A zero address throws, so callers never
			// store 0 from a failed lookup.
			int ptr = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (ptr == 0)
			{
				throw new IXNEBEXAdvancedImgProcException("Function '" + entrypoint + "' not found in Dll '" + strDll_TAIP_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
			}
			return ptr;
		}
		/// <summary>
		/// static Methode, gibt die dynamisch geladene Dll wieder frei
		/// </summary>
		public static void FreeStaticResources()
		{
			// hmod_ is reset to 0, so calling this twice frees the library only once.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		#endregion
		
		private IntPtr obj = System.IntPtr.Zero;
		/// <summary>
		/// creates a complete new object
		/// </summary>
		public IXNEBEXAdvancedImgProc() 
		{
			// Failures in the static constructor are stored rather than thrown. They surface here,
			// so no instance can be built once loading failed.
			if (staticerror != "")
			{
				throw new System.Exception(staticerror);
			}
			// A zero result leaves IsObjectCreated false. GetError then reports the disposed text
			// instead of reading from the native object.
			obj = CreateCTHBAdvancedImgProc(fpCreateCTHBAdvancedImgProc);
			
			InitInt();
		}
		/// <summary>
		/// creates a wrapper around an existing native object
		/// </summary>
		public IXNEBEXAdvancedImgProc(IntPtr obj) 
		{
			if (staticerror != "")
			{
				throw new System.Exception(staticerror);
			}
			// Ownership of the passed object moves to this instance. Dispose frees it with
			// FreeCTHBAdvancedImgProc, so the caller must not free it again or keep using it after
			// Dispose.
			this.obj = obj;
			InitInt();
		}

		/// <summary>
		/// Eigene Initialisierung in derableten Klassen rufen!
		/// </summary>
		private void InitInt()
		{
		}

		
		#region IDispose Members
		/// <summary>
		/// Releases the object manually instead of waiting for the GC.
		/// </summary>
		public void Dispose()
		{
			if (obj != System.IntPtr.Zero)
			{
				FreeCTHBAdvancedImgProc(fpFreeCTHBAdvancedImgProc, obj);
				// Zeroing obj makes a second Dispose do nothing, and it makes GetError return its
				// fixed disposed text.
				obj = System.IntPtr.Zero;
			}
		}
		#endregion
		/// <summary>
		/// Wirft eine Ausnahme, wenn der Rückgabewert einen Fehler anzeigt.
		/// @param hr Der Rückgabewert der Dll-Funktion
		/// </summary>
		public void SC ( int hr )
		{
			if (hr != 0)
			{
				// Marshal.ThrowExceptionForHR throws only for failure codes, where the high bit is
				// set, such as 0x80004005. A positive nonzero code such as 1 returns from it, and
				// the next line then throws with the text from GetError. So every nonzero code
				// ends in an exception.
				Marshal.ThrowExceptionForHR ( hr );
				throw new IXNEBEXAdvancedImgProcException(GetError());
			}
		}

		
		/// <summary>
		/// Returns Error-Info stored in the VB instance
		/// @return Returned error
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk)
			{
				// The native function must write at most 1024 bytes. The text is decoded with the
				// system ANSI code page, to match CharSet.Ansi, and is cut at the first NUL. If
				// there is no NUL, all 1024 bytes are returned.
				Byte[] buf = new Byte[1024];
				// The return code is ignored here, because this runs inside SC's error path, and a
				// second failure must not replace the first one.
				GetError(fpGetError, obj, buf);
				string str = System.Text.Encoding.Default.GetString(buf);
				int end = str.IndexOf('\0');
				if (end >= 0)
					str = str.Substring(0, end);
				return str;
			}
			// This is reached when obj is zero, either after Dispose or after a zero result from
			// creation, and also when the static load failed.
			return "Error occured after disposing!" ;
		}
				
		/// <summary>
		/// Returns the dll-object in order to give the ability to manipulate it externally. Use this with CAUTION!!!
		/// @return Returned dll-object
		/// </summary>
		public System.IntPtr GetPtr() 
		{
			// The pointer stays owned by this instance. After Dispose it is freed, and this method
			// then returns zero.
			return obj; 
		}

		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				// GetType() gives the runtime type. A subclass in another assembly reports that
				// assembly's name, not this one's.
				return this.GetType().Assembly.FullName;
			}
		}			
		/// <summary>
		/// Arithmetic functions 
		/// Methoden-Wrapper für GetArithmetic 
		/// @return Returned ITHBAIPArithmetic
		/// </summary>
		public THBAIPArithmetic GetArithmetic()
		{
			// The address is looked up once and reused by all instances. A missing export makes
			// GetProc throw before any native call.
			if (fpGetArithmetic == 0)
			{
				fpGetArithmetic = GetProc("TAIP_GetArithmetic");
			}
			
			IntPtr pRetVal;
			// The native result is converted only after SC returned. A failed call never hands
			// pRetVal to the converter.
			SC(GetArithmetic(fpGetArithmetic, obj, out pRetVal));
			THBAIPArithmetic result = CTHBCSUtils.TOITHBAIPArithmetic(pRetVal);

			return result;
		}
		/// <summary>
		/// returns the number of bits per pixel 
		/// Methoden-Wrapper für GetBitsPerPixel 
		/// @return Returned PVB6::ixnebexBitsPerPixel
		/// </summary>
		public ixnebexBitsPerPixel GetBitsPerPixel()
		{
			if (fpGetBitsPerPixel == 0)
			{
				fpGetBitsPerPixel = GetProc("TAIP_GetBitsPerPixel");
			}
			
			ixnebexBitsPerPixel pRetVal;
			SC(GetBitsPerPixel(fpGetBitsPerPixel, obj, out pRetVal));

			return pRetVal;
		}
		/// <summary>
		/// color conversion functions 
		/// Methoden-Wrapper für GetColor 
		/// @return Returned ITHBAIPColorConversion
		/// </summary>
		public THBAIPColorConversion GetColor()
		{
			if (fpGetColor == 0)
			{
				fpGetColor = GetProc("TAIP_GetColor");
			}
			
			IntPtr pRetVal;
			SC(GetColor(fpGetColor, obj, out pRetVal));
			THBAIPColorConversion result = CTHBCSUtils.TOITHBAIPColorConversion(pRetVal);

			return result;
		}
		/// <summary>
		/// Methoden-Wrapper für SetDocumentLocation 
		/// @param newVal Neuer Wert String
		/// </summary>
		public void SetDocumentLocation(string newVal)
		{
			if (fpSetDocumentLocation == 0)
			{
				fpSetDocumentLocation = GetProc("TAIP_SetDocumentLocation");
			}
			
			// The string is marshalled as ANSI because of CharSet.Ansi, so characters outside the
			// system code page are not kept.
			SC(SetDocumentLocation(fpSetDocumentLocation, obj, newVal));
		}
		/// <summary>
		/// filter functions 
		/// Methoden-Wrapper für GetFilter 
		/// @return Returned ITHBAIPFilter
		/// </summary>
		public THBAIPFilter GetFilter()
		{
			if (fpGetFilter == 0)
			{
				fpGetFilter = GetProc("TAIP_GetFilter");
			}
			
			IntPtr pRetVal;
			SC(GetFilter(fpGetFilter, obj, out pRetVal));
			THBAIPFilter result = CTHBCSUtils.TOITHBAIPFilter(pRetVal);

			return result;
		}
		/// <summary>
		/// returns the internal dll object 
		/// Methoden-Wrapper für GetHADVANCEDIMGPROC 
		/// @return Returned System.Int32
		/// </summary>
		public System.Int32 GetHADVANCEDIMGPROC()
		{
			if (fpGetHADVANCEDIMGPROC == 0)
			{
				fpGetHADVANCEDIMGPROC = GetProc("TAIP_GetHADVANCEDIMGPROC");
			}
			
			int pRetVal;
			SC(GetHADVANCEDIMGPROC(fpGetHADVANCEDIMGPROC, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// returns the Height of the image 
		/// Methoden-Wrapper für GetHeight 
		/// @return Returned PVB6::Int32
		/// </summary>
		public System.Int32 GetHeight()
		{
			if (fpGetHeight == 0)
			{
				fpGetHeight = GetProc("TAIP_GetHeight");
			}
			
			int pRetVal;
			SC(GetHeight(fpGetHeight, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// returns a native pointer to the image data 
		/// Methoden-Wrapper für GetImageMemory 
		/// @return Returned System.Int32
		/// </summary>
		public System.Int32 GetImageMemory()
		{
			if (fpGetImageMemory == 0)
			{
				fpGetImageMemory = GetProc("TAIP_GetImageMemory");
			}
			
			int pRetVal;
			SC(GetImageMemory(fpGetImageMemory, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// image processing functions 
		/// Methoden-Wrapper für GetImageProcessing 
		/// @return Returned PVB6.ITHBAIPImageProcessing
		/// </summary>
		public THBAIPImageProcessing GetImageProcessing()
		{
			if (fpGetImageProcessing == 0)
			{
				fpGetImageProcessing = GetProc("TAIP_GetImageProcessing");
			}
			
			IntPtr pRetVal;
			SC(GetImageProcessing(fpGetImageProcessing, obj, out pRetVal));
			THBAIPImageProcessing result = CTHBCSUtils.TOITHBAIPImageProcessing(pRetVal);

			return result;
		}
		/// <summary>
		/// returns the image size in bytes 
		/// Methoden-Wrapper für GetImageSizeInBytes 
		/// @return Returned PVB6::Int32
		/// </summary>
		public System.Int32 GetImageSizeInBytes()
		{
			if (fpGetImageSizeInBytes == 0)
			{
				fpGetImageSizeInBytes = GetProc("TAIP_GetImageSizeInBytes");
			}
			
			int pRetVal;
			SC(GetImageSizeInBytes(fpGetImageSizeInBytes, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Interface properties give you access to other implemented interfaces 
		/// Methoden-Wrapper für GetInterfaceITHBObject 
		/// @return Returned PVB6.IXNEBEXObject
		/// </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if (fpGetInterfaceITHBObject == 0)
			{
				fpGetInterfaceITHBObject = GetProc("TAIP_GetInterfaceITHBObject");
			}
			
			IntPtr pRetVal;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal));
			IXNEBEXObject result = CTHBCSUtils.TOITHBObject(pRetVal);

			return result;
		}
		/// <summary>
		/// Methoden-Wrapper für SetLicense 
		/// @param newVal Neuer Wert String
		/// </summary>
		public void SetLicense(string newVal)
		{
			if (fpSetLicense == 0)
			{
				fpSetLicense = GetProc("TAIP_SetLicense");
			}
			
			// The string is marshalled as ANSI because of CharSet.Ansi, like every string
			// parameter here.
			SC(SetLicense(fpSetLicense, obj, newVal));
		}
		/// <summary>
		/// Logic functions 
		/// Methoden-Wrapper für GetLogic 
		/// @return Returned ITHBAIPLogic
		/// </summary>
		public THBAIPLogic GetLogic()
		{
			if (fpGetLogic == 0)
			{
				fpGetLogic = GetProc("TAIP_GetLogic");
			}
			
			IntPtr pRetVal;
			SC(GetLogic(fpGetLogic, obj, out pRetVal));
			THBAIPLogic result = CTHBCSUtils.TOITHBAIPLogic(pRetVal);

			return result;
		}
		/// <summary>
		/// Modul instance handle 
		/// Methoden-Wrapper für GetModuleInstance 
		/// @return Returned PVB6::Int32
		/// </summary>
		public System.Int32 GetModuleInstance()
		{
			if (fpGetModuleInstance == 0)
			{
				fpGetModuleInstance = GetProc("TAIP_GetModuleInstance");
			}
			
			int pRetVal;
			SC(GetModuleInstance(fpGetModuleInstance, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Methoden-Wrapper für SetModuleInstance 
		/// @param newVal Neuer Wert PVB6.Int32
		/// </summary>
		public void SetModuleInstance(System.Int32 newVal)
		{
			if (fpSetModuleInstance == 0)
			{
				fpSetModuleInstance = GetProc("TAIP_SetModuleInstance");
			}
			
			SC(SetModuleInstance(fpSetModuleInstance, obj, newVal));
		}
		/// <summary>
		/// Source code is optimized for this processor 
		/// Methoden-Wrapper für GetProcessorCodeUsed 
		/// @return Returned System.String
		/// </summary>
		public System.String GetProcessorCodeUsed()
		{
			if (fpGetProcessorCodeUsed == 0)
			{
				fpGetProcessorCodeUsed = GetProc("TAIP_GetProcessorCodeUsed");
			}
			
			IntPtr pRetVal;
			SC(GetProcessorCodeUsed(fpGetProcessorCodeUsed, obj, out pRetVal));

			// The string is built from the native pointer only after SC succeeded.
			string result = IXNEBEXDllHelpers.CreateString(pRetVal);
			return result;
		}
		/// <summary>
		/// Name of the current processor the application is running on 
		/// Methoden-Wrapper für GetProcessorDetected 
		/// @return Returned System.String
		/// </summary>
		public System.String GetProcessorDetected()
		{
			if (fpGetProcessorDetected == 0)
			{
				fpGetProcessorDetected = GetProc("TAIP_GetProcessorDetected");
			}
			
			IntPtr pRetVal;
			SC(GetProcessorDetected(fpGetProcessorDetected, obj, out pRetVal));

			string result = IXNEBEXDllHelpers.CreateString(pRetVal);
			return result;
		}
		/// <summary>
		/// Returns a pointer to the internal cpp object 
		/// Methoden-Wrapper für GetPtrInternal 
		/// @return Returned System.Int32
		/// </summary>
		public System.Int32 GetPtrInternal()
		{
			if (fpGetPtrInternal == 0)
			{
				fpGetPtrInternal = GetProc("TAIP_GetPtrInternal");
			}
			
			int pRetVal;
			SC(GetPtrInternal(fpGetPtrInternal, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Returns or sets the ScaleFactor. Many image processing operations apply this scalefactor to the 
		/// resulting imagedata to scale the pixel values up or down.  
		/// Methoden-Wrapper für GetScaleFactor 
		/// @return PVB6::Int32
		/// </summary>
		public System.Int32 GetScaleFactor()
		{
			if (fpGetScaleFactor == 0)
			{
				fpGetScaleFactor = GetProc("TAIP_GetScaleFactor");
			}
			
			int pRetVal;
			SC(GetScaleFactor(fpGetScaleFactor, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// Methoden-Wrapper für SetScaleFactor 
		/// @param nNewVal Neuer Wert PVB6.Int32
		/// </summary>
		public void SetScaleFactor(System.Int32 nNewVal)
		{
			if (fpSetScaleFactor == 0)
			{
				fpSetScaleFactor = GetProc("TAIP_SetScaleFactor");
			}
			
			SC(SetScaleFactor(fpSetScaleFactor, obj, nNewVal));
		}
		/// <summary>
		/// thresholding functions 
		/// Methoden-Wrapper für GetThresholding 
		/// @return Returned ITHBAIPThresholding
		/// </summary>
		public THBAIPThresholding GetThresholding()
		{
			if (fpGetThresholding == 0)
			{
				fpGetThresholding = GetProc("TAIP_GetThresholding");
			}
			
			IntPtr pRetVal;
			SC(GetThresholding(fpGetThresholding, obj, out pRetVal));
			THBAIPThresholding result = CTHBCSUtils.TOITHBAIPThresholding(pRetVal);

			return result;
		}
		/// <summary>
		/// transformation functions 
		/// Methoden-Wrapper für GetTransformation 
		/// @return Returned ITHBAIPTransformation
		/// </summary>
		public THBAIPTransformation GetTransformation()
		{
			if (fpGetTransformation == 0)
			{
				fpGetTransformation = GetProc("TAIP_GetTransformation");
			}
			
			IntPtr pRetVal;
			SC(GetTransformation(fpGetTransformation, obj, out pRetVal));
			THBAIPTransformation result = CTHBCSUtils.TOITHBAIPTransformation(pRetVal);

			return result;
		}
		/// <summary>
		/// Returns the internal version number. 
		/// Methoden-Wrapper für GetVersion 
		/// @return Returned System.String
		/// </summary>
		public System.String GetVersion()
		{
			if (fpGetVersion == 0)
			{
				fpGetVersion = GetProc("TAIP_GetVersion");
			}
			
			IntPtr pRetVal;
			SC(GetVersion(fpGetVersion, obj, out pRetVal));

			// The version text comes from the native object. It is separate from the file version
			// checked when the dll is loaded.
			string result = IXNEBEXDllHelpers.CreateString(pRetVal);
			return result;
		}
		/// <summary>
		/// returns the width of the image 
		/// Methoden-Wrapper für GetWidth 
		/// @return PVB6::Int32
		/// </summary>
		public System.Int32 GetWidth()
		{
			if (fpGetWidth == 0)
			{
				fpGetWidth = GetProc("TAIP_GetWidth");
			}
			
			int pRetVal;
			SC(GetWidth(fpGetWidth, obj, out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// returns the width of the image in bytes 
		/// Methoden-Wrapper für GetWidthBytes 
		/// @return Returned PVB6::Int32
		/// </summary>
		public System.Int32 GetWidthBytes()
		{
			if (fpGetWidthBytes == 0)
			{
				fpGetWidthBytes = GetProc("TAIP_GetWidthBytes");
			}
			
			int pRetVal;
			SC(GetWidthBytes(fpGetWidthBytes, obj, out pRetVal));
			return pRetVal;
		}

		#region Properties
		/// <summary>
		///	 Modul instance handle
		/// </summary>
		[System.ComponentModel.Description("Modul instance handle ")]
		public System.Int32 ModuleInstance
		{
			get
			{
				// Instances exist only when loading succeeded, because the constructor throws
				// otherwise. This check repeats that guard for the getter.
				VerifyDllInitialized();
				return GetModuleInstance();
			}
			set
			{
				// Setters call the wrapper directly without VerifyDllInitialized. They rely on the
				// constructor's check.
				SetModuleInstance(value);
			}
		}
		/// <summary>
		///	 Returns or sets the ScaleFactor. Many image processing operations apply this scalefactor to the 
		///	resulting imagedata to scale the pixel values up or down. 
		/// </summary>
		[System.ComponentModel.Description("Returns or sets the ScaleFactor. Many image processing operations apply this scalefactor to the resulting imagedata to scale the pixel values up or down. ")]
		public System.Int32 ScaleFactor
		{
			get
			{
				VerifyDllInitialized();
				return GetScaleFactor();
			}
			set
			{
				SetScaleFactor(value);
			}
		}
		/// <summary>
		///	 Arithmetic functions
		/// </summary>
		[System.ComponentModel.Description("Arithmetic functions ")]
		public THBAIPArithmetic Arithmetic
		{
			get
			{
				VerifyDllInitialized();
				return GetArithmetic();
			}
		}
		/// <summary>
		///	 returns the number of bits per pixel
		/// </summary>
		[System.ComponentModel.Description("returns the number of bits per pixel ")]
		public ixnebexBitsPerPixel BitsPerPixel
		{
			get
			{
				VerifyDllInitialized();
				return GetBitsPerPixel();
			}
		}
		/// <summary>
		///	 color conversion functions
		/// </summary>
		[System.ComponentModel.Description("color conversion functions ")]
		public THBAIPColorConversion Color
		{
			get
			{
				VerifyDllInitialized();
				return GetColor();
			}
		}
		/// <summary>
		///	 filter functions
		/// </summary>
		[System.ComponentModel.Description("filter functions ")]
		public THBAIPFilter Filter
		{
			get
			{
				VerifyDllInitialized();
				return GetFilter();
			}
		}
		/// <summary>
		///	 returns the internal dll object
		/// </summary>
		[System.ComponentModel.Description("returns the internal dll object ")]
		public System.Int32 HADVANCEDIMGPROC
		{
			get
			{
				VerifyDllInitialized();
				return GetHADVANCEDIMGPROC();
			}
		}
		/// <summary>
		///	 returns the Height of the image
		/// </summary>
		[System.ComponentModel.Description("returns the Height of the image ")]
		public System.Int32 Height
		{
			get
			{
				VerifyDllInitialized();
				return GetHeight();
			}
		}
		/// <summary>
		///	 returns a native pointer to the image data
		/// </summary>
		[System.ComponentModel.Description("returns a native pointer to the image data ")]
		public System.Int32 ImageMemory
		{
			get
			{
				VerifyDllInitialized();
				return GetImageMemory();
			}
		}
		/// <summary>
		///	 image processing functions
		/// </summary>
		[System.ComponentModel.Description("image processing functions ")]
		public THBAIPImageProcessing ImageProcessing
		{
			get
			{
				VerifyDllInitialized();
				return GetImageProcessing();
			}
		}
		/// <summary>
		///	 returns the image size in bytes
		/// </summary>
		[System.ComponentModel.Description("returns the image size in bytes ")]
		public System.Int32 ImageSizeInBytes
		{
			get
			{
				VerifyDllInitialized();
				return GetImageSizeInBytes();
			}
		}
		/// <summary>
		///	 Interface properties give you access to other implemented interfaces
		/// </summary>
		[System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{
				VerifyDllInitialized();
				return GetInterfaceITHBObject();
			}
		}
		/// <summary>
		///	 Logic functions
		/// </summary>
		[System.ComponentModel.Description("Logic functions ")]
		public THBAIPLogic Logic
		{
			get
			{
				VerifyDllInitialized();
				return GetLogic();
			}
		}
		/// <summary>
		///	 Source code is optimized for this processor
		/// </summary>
		[System.ComponentModel.Description("Source code is optimized for this processor ")]
		public System.String ProcessorCodeUsed
		{
			get
			{
				VerifyDllInitialized();
				return GetProcessorCodeUsed();
			}
		}
		/// <summary>
		///	 Name of the current processor the application is running on
		/// </summary>
		[System.ComponentModel.Description("Name of the current processor the application is running on ")]
		public System.String ProcessorDetected
		{
			get
			{
				VerifyDllInitialized();
				return GetProcessorDetected();
			}
		}
		/// <summary>
		///	 Returns a pointer to the internal cpp object
		/// </summary>
		[System.ComponentModel.Description("Returns a pointer to the internal cpp object ")]
		public System.Int32 PtrInternal
		{
			get
			{
				VerifyDllInitialized();
				return GetPtrInternal();
			}
		}
		/// <summary>
		///	 thresholding functions
		/// </summary>
		[System.ComponentModel.Description("thresholding functions ")]
		public THBAIPThresholding Thresholding
		{
			get
			{
				VerifyDllInitialized();
				return GetThresholding();
			}
		}
		/// <summary>
		///	 transformation functions
		/// </summary>
		[System.ComponentModel.Description("transformation functions ")]
		public THBAIPTransformation Transformation
		{
			get
			{
				VerifyDllInitialized();
				return GetTransformation();
			}
		}
		/// <summary>
		///	 Returns the internal version number.
		/// </summary>
		[System.ComponentModel.Description("Returns the internal version number. ")]
		public System.String Version
		{
			get
			{
				VerifyDllInitialized();
				return GetVersion();
			}
		}
		/// <summary>
		///	 returns the width of the image
		/// </summary>
		[System.ComponentModel.Description("returns the width of the image ")]
		public System.Int32 Width
		{
			get
			{
				VerifyDllInitialized();
				return GetWidth();
			}
		}
		/// <summary>
		///	 returns the width of the image in bytes
		/// </summary>
		[System.ComponentModel.Description("returns the width of the image in bytes ")]
		public System.Int32 WidthBytes
		{
			get
			{
				VerifyDllInitialized();
				return GetWidthBytes();
			}
		}
		/// <summary>
		/// Methods wrapper for SetDocumentLocation 
		/// </summary>	
		public string DocumentLocation
		{
			// Write-only, because only the set function is wrapped.
			set
			{
				SetDocumentLocation(value);
			}
		}
		/// <summary>
		/// Methods wrapper for SetLicense 
		/// </summary>	
		public string License
		{
			// Write-only, because only the set function is wrapped.
			set
			{
				SetLicense(value);
			}
		}
		#endregion

		/// <summary>
		/// Methoden-Wrapper für AttachNoFree 
		/// @param pBits Parameter von Typ PVB6.Int32
		/// @param nImageSizeInBytes Parameter von Typ PVB6.Int32
		/// @param nWidth Parameter von Typ PVB6.Int32
		/// @param nHeight Parameter von Typ PVB6.Int32
		/// @param bppImg Parameter von Typ PVB6.ixnebexBitsPerPixel
		/// </summary>
		public void AttachNoFree(System.Int32 pBits, System.Int32 nImageSizeInBytes, System.Int32 nWidth, System.Int32 nHeight, ixnebexBitsPerPixel bppImg)
		{
			if (fpAttachNoFree == 0)
			{
				fpAttachNoFree = GetProc("TAIP_AttachNoFree");
			}
			
			// No argument is checked here. Sizes and the bits address go to the native function as
			// given, and any failure code it returns becomes an exception through SC.
			SC(AttachNoFree(fpAttachNoFree, obj, pBits, nImageSizeInBytes, nWidth, nHeight, bppImg));
		}
		/// <summary>
		/// Methoden-Wrapper für AttachNoFreeEx 
		/// @param pBits Parameter von Typ PVB6.Int32
		/// @param nImageSizeInBytes Parameter von Typ PVB6.Int32
		/// @param nWidth Parameter von Typ PVB6.Int32
		/// @param nHeight Parameter von Typ PVB6.Int32
		/// @param nWidthBytes Parameter von Typ PVB6.Int32
		/// @param bppImg Parameter von Typ PVB6.ixnebexBitsPerPixel
		/// </summary>
		public void AttachNoFreeEx(System.Int32 pBits, System.Int32 nImageSizeInBytes, System.Int32 nWidth, System.Int32 nHeight, System.Int32 nWidthBytes, ixnebexBitsPerPixel bppImg)
		{
			if (fpAttachNoFreeEx == 0)
			{
				fpAttachNoFreeEx = GetProc("TAIP_AttachNoFreeEx");
			}
			
			// Same as AttachNoFree, but the row length in bytes is passed explicitly as
			// nWidthBytes instead of being left to the native side.
			SC(AttachNoFreeEx(fpAttachNoFreeEx, obj, pBits, nImageSizeInBytes, nWidth, nHeight, nWidthBytes, bppImg));
		}
		/// <summary>
		/// Methoden-Wrapper für Clear 
		/// </summary>
		public void Clear()
		{
			if (fpClear == 0)
			{
				fpClear = GetProc("TAIP_Clear");
			}
			
			SC(Clear(fpClear, obj));
		}
		/// <summary>
		/// Methoden-Wrapper für Create 
		/// @param nWidth Parameter von Typ PVB6.Int32
		/// @param nHeight Parameter von Typ PVB6.Int32
		/// @param bppImg Parameter von Typ PVB6.ixnebexBitsPerPixel
		/// </summary>
		public void Create(System.Int32 nWidth, System.Int32 nHeight, ixnebexBitsPerPixel bppImg)
		{
			if (fpCreate == 0)
			{
				fpCreate = GetProc("TAIP_Create");
			}
			
			// Width, height and bit depth are passed unchecked. A rejected combination comes back
			// as a nonzero code and is thrown by SC.
			SC(Create(fpCreate, obj, nWidth, nHeight, bppImg));
		}
		/// <summary>
		/// Methoden-Wrapper für Reattach 
		/// </summary>
		public void Reattach()
		{
			if (fpReattach == 0)
			{
				fpReattach = GetProc("TAIP_Reattach");
			}
			
			SC(Reattach(fpReattach, obj));
		}
	}
	#endregion

#region classes not exist in c++

	/// <summary>
	/// Exception carrying a description of the error.
	/// </summary>
	public class IXNEBEXViewSelectedException : Exception
	{
		///<summary> 
		/// Initializes a throw-only exception instance 
		///</summary> 	
		/// <param name="description">String describing error</param>
		public IXNEBEXViewSelectedException(string description) : base(description)
		{
		}
	}

#endregion
	
}

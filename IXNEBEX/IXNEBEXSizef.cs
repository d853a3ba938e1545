/*
 * Wraps a native size object with double CX and CY held in TUtiAP50.dll, the same library
 * IXNEBEXPointf loads; each class keeps its own module handle and its own cached function
 * addresses. Static setup loads and version-checks the library and resolves the create, free and
 * error functions, recording any failure for the constructors to rethrow. Accessors resolve their
 * native function on first use, call it through TDLLUTILS_InvokeFunc, and let SC turn a nonzero
 * result into an exception; Dispose releases the native object.
 */
using System; 
using System.Runtime.InteropServices;

namespace IXNEBEX
{
	public class IXNEBEXSizefException:Exception
	{
		public IXNEBEXSizefException(string description):base(description)
		{
		}
	}

	public class IXNEBEXSizef:IDisposable
	{
		/// <summary>
		/// Each extern shares the TDLLUTILS_InvokeFunc export of TDllAP10; fp carries the address
		/// GetProc resolved in TUtiAP50.dll, followed by that function's arguments.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern IntPtr CreateCTHBSizef(int fp);
	
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBSizef(int fp, IntPtr obj);

		/// <summary>
		/// Fills lpszError with the object's last error text; GetError() below supplies a 1024-byte
		/// buffer.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp,IntPtr obj, Byte[] lpszError);

		// Interface ITHBSizef
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetCX(int fp,IntPtr obj, double newVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetCX(int fp,IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetCY(int fp,IntPtr obj, double newVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetCY(int fp,IntPtr obj, out double pRetVal);


		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp,IntPtr obj, out IntPtr pRetVal);


		private static string strDll_TUTILSIZEF_="TUtiAP50.dll";
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;

		/// <summary>
		/// Throws a plain Exception when static setup did not finish; only the CX, CY and
		/// InterfaceITHBObject getters call it.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
		}

		private static int fpCreateCTHBSizef=0;
		private static int fpFreeCTHBSizef=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddIXNEBEXSizefEvents=0;
		private static int fpRemoveIXNEBEXSizefEvents=0;
		private static int fpSetCX=0;
		private static int fpGetCX=0;
		private static int fpSetCY=0;
		private static int fpGetCY=0;
		private static int fpGetInterfaceITHBObject=0;
		private static string staticerror="";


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
				return (obj!=IntPtr.Zero);
			}
		}

		private bool IsStatusOk
		{
			get
			{
				return (IsDllInitialized && IsObjectCreated);
			}
		}

		/// <summary>
		/// Constant false, so the static constructor skips the Add/Remove events lookups and those
		/// two fields stay 0.
		/// </summary>
		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}

		static IXNEBEXSizef() 
		{
			try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TUTILSIZEF_);
				// A zero handle means the library could not be loaded; the throw is caught below
				// and recorded.
				if(hmod_==0)
					throw new IXNEBEXSizefException("Dll '"+strDll_TUTILSIZEF_+"' not found!");

				string strModuleFileName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strVersionToCheck="5.0.3.";
				System.Diagnostics.FileVersionInfo fvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(strModuleFileName);
				if(fvi==null)
					throw new Exception("Can't retrieve fileversion of dll '"+strModuleFileName+"'!");
				if(!fvi.FileVersion.StartsWith(strVersionToCheck))
					throw new Exception("Require version '"+strVersionToCheck+"' of dll '"+strModuleFileName+"'!");

				fpCreateCTHBSizef=GetProc("TUTILSIZEF_CreateCTHBSizef");
				fpFreeCTHBSizef=GetProc("TUTILSIZEF_FreeCTHBSizef");
				fpGetError=GetProc("TUTILSIZEF_GetError");
				fpSetError=GetProc("TUTILSIZEF_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXSizefEvents=GetProc("TUTILSIZEF_AddIXNEBEXSizefEvents");
					fpRemoveIXNEBEXSizefEvents=GetProc("TUTILSIZEF_RemoveIXNEBEXSizefEvents");
				}
				bIsDllInitialized_=true;
			}
			catch(Exception e)
			{
				// Recorded rather than rethrown; the instance constructors throw it, and
				// bIsDllInitialized_ stays false, so GetError falls back to its fixed text.
				staticerror=e.Message; 
			}
		}

		/// <summary>
		/// Throws IXNEBEXSizefException naming the entry point and the last Win32 error whenever
		/// the lookup yields 0.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
			if(fp==0)
			{
				throw new IXNEBEXSizefException("Function '"+entrypoint+"' not found in Dll '"
					+strDll_TUTILSIZEF_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());
			}
			return fp;
		}

		public static void FreeStaticResources()
		{
			if(hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}

		private IntPtr obj=IntPtr.Zero;

		public IXNEBEXSizef()
		{
			if(staticerror!="")
				throw new Exception(staticerror);
			obj=CreateCTHBSizef(fpCreateCTHBSizef);
			InitInt();
		}

		/// <summary>
		/// Adopts a handle created elsewhere; this instance frees it on Dispose.
		/// </summary>
		public IXNEBEXSizef(IntPtr obj)
		{
			if(staticerror!="")
				throw new Exception(staticerror);
			this.obj=obj;
			InitInt();
		}

		void InitInt()
		{
		}

		/// <summary>
		/// Repeated calls do nothing because obj is reset to IntPtr.Zero after the free; afterwards
		/// GetError returns its fixed text.
		/// </summary>
		public void Dispose()
		{
			if(obj!=IntPtr.Zero)
			{
				FreeCTHBSizef(fpFreeCTHBSizef,obj);
				obj=IntPtr.Zero;
			}
		}

		/// <summary>
		/// Example: hr 0x80070057 makes ThrowExceptionForHR throw ArgumentException, while a
		/// positive code such as 1 passes through it and ends in IXNEBEXSizefException carrying the
		/// GetError() text.
		/// </summary>
		public void SC(int hr)
		{
			if(hr!=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXSizefException(GetError());
			}
		}

		// Class IXNEBEXSizef
		public string GetError()
		{
			if(IsStatusOk)
			{ 
				Byte[] strbytebuf=new Byte[1024];
				GetError(fpGetError,obj,strbytebuf);
				string retStr=System.Text.Encoding.Default.GetString(strbytebuf);
				return retStr;
			}
			// Returned whenever the library is not initialized or the handle is zero, not only
			// after Dispose.
			return "Error occured after disposing!";
		}

		/// <summary>
		/// Exposes the raw handle for other native calls; ownership stays with this object.
		/// </summary>
		public IntPtr GetPtr()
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
		// Interface ITHBSizef

		public void SetCX(double newVal)
		{
			// The first use resolves TUTILSIZEF_SetCX and caches the address; later calls skip the
			// lookup.
			if(fpSetCX==0)
				fpSetCX=GetProc("TUTILSIZEF_SetCX");
			SC(SetCX(fpSetCX,obj,newVal));
		}
		public double GetCX()
		{
			if(fpGetCX==0)
				fpGetCX=GetProc("TUTILSIZEF_GetCX");
			double retVal;
			SC(GetCX(fpGetCX,obj,out retVal));
			return retVal;
		}

		public void SetCY(double newVal)
		{
			if(fpSetCY==0)
				fpSetCY=GetProc("TUTILSIZEF_SetCY");
			SC(SetCY(fpSetCY,obj,newVal));
		}
		public double GetCY()
		{
			if(fpGetCY==0)
				fpGetCY=GetProc("TUTILSIZEF_GetCY");
			double retVal;
			// retVal is returned only when GetCY gave 0; any other code throws in SC first.
			SC(GetCY(fpGetCY,obj,out retVal));
			return retVal;
		}
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if(fpGetInterfaceITHBObject==0)
				fpGetInterfaceITHBObject=GetProc("TUTILSIZEF_GetInterfaceITHBObject");
			IntPtr ptrOutObj;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,obj,out ptrOutObj));
			// The out pointer is handed to CTHBCSUtils.TOITHBObject to build the managed
			// IXNEBEXObject.
			IXNEBEXObject retObj=CTHBCSUtils.TOITHBObject(ptrOutObj);
			return retObj;
		}
		
		[System.ComponentModel.Description("cx width of the sized ")]
		public double CX
		{
			set 
			{
				SetCX(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetCX(); 
			}
		}

		[System.ComponentModel.Description("cy height of the size ")]
		public double CY
		{
			set 
			{
				SetCY(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetCY(); 
			}
		}


		[System.ComponentModel.Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{
				VerifyDllInitialized();
				return GetInterfaceITHBObject(); 
			}
		}

	}
}

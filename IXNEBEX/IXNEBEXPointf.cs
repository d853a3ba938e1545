/*
 * Wraps a native point object with double X and Y coordinates held in TUtiAP50.dll. The static
 * constructor loads that library once per type, requires its file version to start with "5.0.3.",
 * and resolves the create, free and error functions; any failure is kept in staticerror, and every
 * instance constructor rethrows it. Accessors resolve their native function on first use, call it
 * through TDLLUTILS_InvokeFunc of TDllAP10, and pass the result code to SC, which turns any
 * nonzero code into an exception. Dispose releases the native handle.
 */
using System; 
using System.Runtime.InteropServices;

namespace IXNEBEX
{
	public class IXNEBEXPointfException:Exception
	{
		public IXNEBEXPointfException(string description):base(description)
		{
		}
	}

	public class IXNEBEXPointf:IDisposable
	{
		/// <summary>
		/// Every extern here binds the same export; the first argument is a function address
		/// obtained through GetProc and the rest are that function's arguments, so each parameter
		/// list must match the function it is used with.
		/// </summary>
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern IntPtr CreateCTHBPointf(int fp);
	
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBPointf(int fp, IntPtr obj);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp,IntPtr obj, Byte[] lpszError);

		// Interface ITHBPointf
		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetInterfaceITHBObject(int fp,IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetX(int fp,IntPtr obj, double newVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetX(int fp,IntPtr obj, out double pRetVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int SetY(int fp,IntPtr obj, double newVal);

		[DllImport("TDllAP10",EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
		private static extern int GetY(int fp,IntPtr obj, out double pRetVal);


		private static string strDll_TUTILPOINTF_="TUtiAP50.dll";
		/// <summary>
		/// Module handle stored as an int and shared by all instances; 0 means not loaded or
		/// already released by FreeStaticResources.
		/// </summary>
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;

		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
		}

		/// <summary>
		/// Cached native function addresses, 0 until resolved; the static constructor fills create,
		/// free and error, and the accessor ones are filled lazily on first call.
		/// </summary>
		private static int fpCreateCTHBPointf=0;
		private static int fpFreeCTHBPointf=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		private static int fpAddIXNEBEXPointfEvents=0;
		private static int fpRemoveIXNEBEXPointfEvents=0;
		private static int fpGetInterfaceITHBObject=0;
		private static int fpSetX=0;
		private static int fpGetX=0;
		private static int fpSetY=0;
		private static int fpGetY=0;
		/// <summary>
		/// Stays empty while static setup succeeds; otherwise holds the message of the exception
		/// that stopped it.
		/// </summary>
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

		private static bool HasEvents
		{
			get
			{
				return false;
			}
		}

		static IXNEBEXPointf() 
		{
			try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TUTILPOINTF_);
				if(hmod_==0)
					throw new IXNEBEXPointfException("Dll '"+strDll_TUTILPOINTF_+"' not found!");

				string strModuleFileName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strVersionToCheck="5.0.3.";
				System.Diagnostics.FileVersionInfo fvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(strModuleFileName);
				if(fvi==null)
					throw new Exception("Can't retrieve fileversion of dll '"+strModuleFileName+"'!");
				if(!fvi.FileVersion.StartsWith(strVersionToCheck))
					throw new Exception("Require version '"+strVersionToCheck+"' of dll '"+strModuleFileName+"'!");

				fpCreateCTHBPointf=GetProc("TUTILPOINTF_CreateCTHBPointf");
				fpFreeCTHBPointf=GetProc("TUTILPOINTF_FreeCTHBPointf");
				fpGetError=GetProc("TUTILPOINTF_GetError");
				fpSetError=GetProc("TUTILPOINTF_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXPointfEvents=GetProc("TUTILPOINTF_AddIXNEBEXPointfEvents");
					fpRemoveIXNEBEXPointfEvents=GetProc("TUTILPOINTF_RemoveIXNEBEXPointfEvents");
				}
				bIsDllInitialized_=true;
			}
			catch(Exception e)
			{
				// A throw from a static constructor would surface as TypeInitializationException
				// on every use of the type; storing the message lets the constructors report it
				// instead.
				staticerror=e.Message; 
			}
		}

		private static int GetProc(string entrypoint)
		{
			int fp=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
			if(fp==0)
			{
				throw new IXNEBEXPointfException("Function '"+entrypoint+"' not found in Dll '"
					+strDll_TUTILPOINTF_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());
			}
			return fp;
		}

		/// <summary>
		/// Unloads the library and zeroes hmod_, so a second call does nothing; dispose every
		/// instance first, because Dispose calls the free function inside that library.
		/// </summary>
		public static void FreeStaticResources()
		{
			if(hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}

		private IntPtr obj=IntPtr.Zero;

		public IXNEBEXPointf()
		{
			if(staticerror!="")
				throw new Exception(staticerror);
			obj=CreateCTHBPointf(fpCreateCTHBPointf);
			InitInt();
		}

		/// <summary>
		/// Adopts an existing native handle; Dispose frees it through the library, so the caller
		/// should not free it separately.
		/// </summary>
		public IXNEBEXPointf(IntPtr obj)
		{
			if(staticerror!="")
				throw new Exception(staticerror);
			this.obj=obj;
			InitInt();
		}

		void InitInt()
		{
		}

		public void Dispose()
		{
			if(obj!=IntPtr.Zero)
			{
				FreeCTHBPointf(fpFreeCTHBPointf,obj);
				obj=IntPtr.Zero;
			}
		}

		/// <summary>
		/// ThrowExceptionForHR throws for failure codes (negative values, e.g. 0x80004005 gives a
		/// COMException); a positive nonzero code such as 1 returns from it, so the next line
		/// throws with the library's own error text, and only 0 counts as success.
		/// </summary>
		public void SC(int hr)
		{
			if(hr!=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXPointfException(GetError());
			}
		}

		// Class IXNEBEXPointf
		public string GetError()
		{
			// The whole 1024-byte buffer is decoded with the system ANSI code page, so unused
			// bytes remain as '\0' characters at the end of the string.
			if(IsStatusOk)
			{ 
				Byte[] strbytebuf=new Byte[1024];
				GetError(fpGetError,obj,strbytebuf);
				string retStr=System.Text.Encoding.Default.GetString(strbytebuf);
				return retStr;
			}
			return "Error occured after disposing!";
		}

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
		// Interface ITHBPointf
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			// The first call on any instance resolves the address and stores it in the static
			// field, so later calls on every instance skip the lookup.
			if(fpGetInterfaceITHBObject==0)
				fpGetInterfaceITHBObject=GetProc("TUTILPOINTF_GetInterfaceITHBObject");
			IntPtr ptrOutObj;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,obj,out ptrOutObj));
			IXNEBEXObject retObj=CTHBCSUtils.TOITHBObject(ptrOutObj);
			return retObj;
		}
		
		public void SetX(double newVal)
		{
			if(fpSetX==0)
				fpSetX=GetProc("TUTILPOINTF_SetX");
			SC(SetX(fpSetX,obj,newVal));
		}
		public double GetX()
		{
			if(fpGetX==0)
				fpGetX=GetProc("TUTILPOINTF_GetX");
			double retVal;
			SC(GetX(fpGetX,obj,out retVal));
			return retVal;
		}

		public void SetY(double newVal)
		{
			if(fpSetY==0)
				fpSetY=GetProc("TUTILPOINTF_SetY");
			SC(SetY(fpSetY,obj,newVal));
		}
		public double GetY()
		{
			if(fpGetY==0)
				fpGetY=GetProc("TUTILPOINTF_GetY");
			double retVal;
			SC(GetY(fpGetY,obj,out retVal));
			return retVal;
		}
		
		[System.ComponentModel.Description("x coordinate of the point ")]
		public double X
		{
			set 
			{
				SetX(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetX(); 
			}
		}

		[System.ComponentModel.Description("y coordinate of the point ")]
		public double Y
		{
			set 
			{
				SetY(value);
			}
			get
			{
				VerifyDllInitialized();
				return GetY(); 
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

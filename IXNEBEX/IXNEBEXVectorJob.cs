/*
 * Wraps one native vector-job object from TVieAP50.dll, which is reached through the single
 * TDLLUTILS_InvokeFunc export in TDllAP10. The static constructor loads the library once, checks
 * its file version and resolves the create, free and error entry points into static address
 * fields. Any exception there is kept as text, and both instance constructors rethrow it. An
 * instance holds its native pointer until Dispose. Each member method resolves its own export on
 * first use, passes that address as the first argument of the shared import and sends the returned
 * code through SC.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace IXNEBEX
{
	public class IXNEBEXVectorJobException: Exception
	{
		public IXNEBEXVectorJobException(string description): base(description)
		{
		}
	}
	public class IXNEBEXVectorJob: IDisposable
	{
		/// <summary>
		/// Every import in this class binds to the same export and differs only in its parameter
		/// list; the fp argument is always one of the addresses held in the static function table.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] 
		public extern static IntPtr CreateCTHBVectorJob(int fp);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public extern static int FreeCTHBVectorJob(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public extern static int GetError(int fp, IntPtr obj, byte[] lpszError);

		// dll name where this object implementation is stored
		static string strDll_TVIEWVECJOB_ = "TVieAP50.dll";
		static int hmod_ = 0;
		/// <summary>
		/// Set only as the last step of a fully successful static constructor, so it stays false if
		/// loading, the version check or any required lookup threw.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		// static function table
		static int fpCreateCTHBVectorJob = 0;
		static int fpFreeCTHBVectorJob = 0;
		static int fpGetError = 0; 
		static int fpSetError = 0; 
		static int fpAddIXNEBEXVectorJobEvents = 0; 
		static int fpRemoveIXNEBEXVectorJobEvents = 0; 
		/// <summary>
		/// These start at zero and are filled by the matching member method on its first call, then
		/// reused by every instance.
		/// </summary>
		static int fpGetInterfaceITHBJob = 0; 
		static int fpGetInterfaceITHBObject = 0; 
		static int fpGetNextData = 0; 
		static int fpGetVectorFormat = 0; 



		/// <summary>
		/// Message of the exception caught in the static constructor; an empty string means
		/// initialization succeeded, and the instance constructors test exactly that.
		/// </summary>
		static private string staticerror = "";

		static void VerifyDllInitialized()
		{
			if( ! IsDllInitialized )
			{
				throw new Exception( "Dll not successfully loaded!");
			}
		}

		// Member Methods
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBJob(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetNextData(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetVectorFormat(int fp, IntPtr obj, out ixnebexVectorFormat pRetVal);

		/// <summary>
		/// Runs once, before the type is first used. It lets no exception escape, so a missing or
		/// mismatched dll surfaces later as an Exception from a constructor rather than as a
		/// TypeInitializationException.
		/// </summary>
		static IXNEBEXVectorJob()
		{
			try
			{
				// Load Dll
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWVECJOB_);

				if (hmod_ == 0)
				{
					throw new IXNEBEXVectorJobException( "Dll '"+ strDll_TVIEWVECJOB_ + "' not found!");
				}
				
				// detect version of dll and check if it is compatible to this code
				string strFullDllPath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				string strDllExpectedVersion = "5.0.3.";

				
				System.Diagnostics.FileVersionInfo fvi =System.Diagnostics.FileVersionInfo.GetVersionInfo(strFullDllPath);
				if (fvi == null)
				{
					throw new Exception( "Can't retrieve fileversion of dll '" + strFullDllPath + "'!");
				}
				if (! fvi.FileVersion.StartsWith(strDllExpectedVersion))
				{
					throw new Exception( "Require version '" + strDllExpectedVersion + "' of dll '" + strFullDllPath + "'!");
				}

				// get methode addresses 
				fpCreateCTHBVectorJob = GetProc("TVIEWVECJOB_CreateCTHBVectorJob");
				fpFreeCTHBVectorJob = GetProc("TVIEWVECJOB_FreeCTHBVectorJob");
				fpGetError = GetProc("TVIEWVECJOB_GetError"); 
				fpSetError = GetProc("TVIEWVECJOB_SetError"); 
				if (HasEvents)
				{
					fpAddIXNEBEXVectorJobEvents = GetProc("TVIEWVECJOB_AddIXNEBEXVectorJobEvents"); 
					fpRemoveIXNEBEXVectorJobEvents = GetProc("TVIEWVECJOB_RemoveIXNEBEXVectorJobEvents"); 
				}
				bIsDllInitialized_ = true;
			}
			catch ( Exception exStaticConstructorException ) 
			{
				staticerror = exStaticConstructorException.Message;
			}
		}

		/// <summary>
		/// Turns a zero address into an exception that names the export, so no caller ever caches
		/// or passes a zero address.
		/// </summary>
		static int GetProc( string entrypoint)
		{
			int hProc = CTHBCSUtils.GetProcAddress( hmod_, entrypoint);
 
			if (hProc == 0)
			{
				throw new IXNEBEXVectorJobException( "Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWVECJOB_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return hProc;
		}

		public static void FreeStaticResources()
		{
			if( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_);
				hmod_ = 0;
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
				return obj != IntPtr.Zero;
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

		IntPtr obj = IntPtr.Zero;
		#region constructor/destructor
		public IXNEBEXVectorJob()
		{
			if( staticerror != "")
				throw new Exception(staticerror);

			obj = CreateCTHBVectorJob(fpCreateCTHBVectorJob);
 
			InitInt();
		}
		/// <summary>
		/// Wraps a pointer created elsewhere; because Dispose frees whatever obj holds, this
		/// wrapper takes over freeing it.
		/// </summary>
		public IXNEBEXVectorJob(IntPtr obj)
		{
			if( staticerror != "")
				throw new Exception(staticerror);
			this.obj = obj;
			InitInt();
		}
		void InitInt()
		{
		}
		/// <summary>
		/// Frees the native object only once; the zeroed pointer makes repeated calls do nothing
		/// and makes GetError return its fixed message afterwards.
		/// </summary>
		public void Dispose()
		{
			if( obj != IntPtr.Zero)
			{
				FreeCTHBVectorJob(fpFreeCTHBVectorJob, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion
		#region error handling
		/// <summary>
		/// Zero passes. Marshal.ThrowExceptionForHR throws only for failure codes (negative values
		/// such as 0x80004005). A positive code such as 1 returns from it and reaches the next
		/// line, which raises an IXNEBEXVectorJobException carrying the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if( hr != 0)
			{	
				Marshal.ThrowExceptionForHR( hr);
				throw new IXNEBEXVectorJobException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				// At most 1024 bytes of error text are read; they are decoded with
				// Encoding.Default and cut at the first NUL, so "bad index\0\0..." becomes "bad
				// index".
				byte[] v = new byte[1024];
				int hr = GetError(fpGetError, obj, v);
				string s = Encoding.Default.GetString(v);
				int end = s.IndexOf('\0');
				if (end >= 0)
					s = s.Substring(0, end);
				return s;
			}
			return "Error occured after disposing!";
		}
		#endregion
		public IntPtr GetPtr()
		{
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				return this.GetType().Assembly.FullName;
			}
		}

		#region member methoden
		/// <summary>
		/// Member methods share one pattern: lazy export lookup, a call with this instance's
		/// pointer, a check by SC, then conversion of the returned pointer by a CTHBCSUtils helper.
		/// </summary>
		public IXNEBEXJob GetInterfaceITHBJob()
		{
			if( fpGetInterfaceITHBJob == 0)
				fpGetInterfaceITHBJob = GetProc("TVIEWVECJOB_GetInterfaceITHBJob");

			IntPtr val;
			SC(GetInterfaceITHBJob(fpGetInterfaceITHBJob, obj, out val));
			IXNEBEXJob res = CTHBCSUtils.TOITHBJob(val);
			return res;
		}
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if( fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TVIEWVECJOB_GetInterfaceITHBObject");

			IntPtr val;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out val));
			IXNEBEXObject res = CTHBCSUtils.TOITHBObject(val);
			return res;
		}
		public IXNEBEXVector GetNextData()
		{
			if( fpGetNextData == 0)
				fpGetNextData = GetProc("TVIEWVECJOB_GetNextData");

			IntPtr val;
			SC(GetNextData(fpGetNextData, obj, out val));
			IXNEBEXVector res = CTHBCSUtils.TOITHBVector(val);
			return res;
		}
		public ixnebexVectorFormat GetVectorFormat()
		{
			if( fpGetVectorFormat == 0)
				fpGetVectorFormat = GetProc("TVIEWVECJOB_GetVectorFormat");

			ixnebexVectorFormat val;
			SC(GetVectorFormat(fpGetVectorFormat, obj, out val));
			return val;
		}
		#endregion

		#region member properties
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXJob InterfaceITHBJob
		{
			get
			{ 
				// The property getters run VerifyDllInitialized first, while the plain Get methods
				// skip that guard.
				VerifyDllInitialized();

				return this.GetInterfaceITHBJob();
			}
		}
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXObject InterfaceITHBObject
		{
			get
			{ 
				VerifyDllInitialized();

				return this.GetInterfaceITHBObject();
			}
		}
		[Description("returns the next vectordata copy the returned into the main  IXNEBEXVector object. Either Geometry object by Geometry object or simply plug the IXNEBEXLayer object into  the main IXNEBEXVector object ")]
		public IXNEBEXVector NextData
		{
			get
			{ 
				VerifyDllInitialized();

				return this.GetNextData();
			}
		}
		[Description("returns the vectorformat of the vector job ")]
		public ixnebexVectorFormat VectorFormat
		{
			get
			{ 
				VerifyDllInitialized();

				return this.GetVectorFormat();
			}
		}
		#endregion

	}
}

/*
 * Wraps one native geometry object that lives in a native library, exposing its queries and
 * transforms as .NET methods and properties. The static constructor loads the library once, checks
 * its file version and looks up the create, free and error functions. Any failure there is kept as
 * a message that each constructor throws again. Every native call goes through one exported
 * dispatcher, whose first argument is the address of the real function. Methods look up their own
 * addresses on first use and send each returned status through SC, which turns a nonzero status
 * into an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;


using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>
	/// Summary description for IXNEBEXGeometry.
	/// </summary>
	public class IXNEBEXGeometry : IDisposable
	{
		/// <summary>
		/// Native handle of the wrapped geometry. Zero means it was never created or has already
		/// been freed by Dispose, and IsObjectCreated tests exactly that.
		/// </summary>
		private nint obj = (nint)0;

		// begin static 
		private static string strDll_TVECGEO_ = "TVecAP50.dll";

		/// <summary>
		/// Module handle returned by LoadLibrary. GetProc looks up every function address from it,
		/// and FreeStaticResources resets it to zero.
		/// </summary>
		private static int hmod_=0;
		/// <summary>
		/// Becomes true only when the static constructor finishes every step without throwing.
		/// VerifyDllInitialized and IsStatusOk depend on it.
		/// </summary>
		private static bool bIsDllInitialized_	= false;

		/// <summary>
		/// Each import binds the same dispatcher entry point. The leading fp argument holds the
		/// address of the native function to run, and the remaining arguments are passed on to it.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern nint CreateCTHBGeometry(int fp);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBGeometry(int fp, nint obj);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, nint obj,byte[] lpszError);

		/// <summary>
		/// Filled in by the static constructor. Zero here means construction failed before this
		/// address was looked up.
		/// </summary>
		private static int fpCreateCTHBGeometry = 0;
		private static int fpFreeCTHBGeometry = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;

		// events
		private static int fpAddIXNEBEXGeometryEvents = 0;
		private static int fpRemoveIXNEBEXGeometryEvents = 0;

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetBounds(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetCoordinates(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetDBTableId(int fp, nint obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetGeometryType(int fp, nint obj, out ixnebexGeometryType pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetHole(int fp, nint obj, int nHole, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetHolesCount(int fp, nint obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetId(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetOrigin(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetPositionText(int fp, nint obj, out ixnebexPosition pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetRAMSize(int fp, nint obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetRotation(int fp, nint obj, out double pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetStyle(int fp, nint obj, nint newVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetStyle(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetText(int fp, nint obj, out nint pRetVal);

		/// <summary>
		/// Looked up lazily. Zero means "not yet resolved", and the matching method calls GetProc
		/// on its first use, then reuses the cached value.
		/// </summary>
		private static int fpGetBounds = 0;
		private static int fpGetCoordinates = 0;
		private static int fpGetDBTableId = 0;
		private static int fpGetGeometryType = 0;
		private static int fpGetHole = 0;
		private static int fpGetHolesCount = 0;
		private static int fpGetId = 0;
		private static int fpGetOrigin = 0;
		private static int fpGetPositionText = 0;
		private static int fpGetRAMSize = 0;
		private static int fpGetRotation = 0;
		private static int fpSetStyle = 0;
		private static int fpGetStyle = 0;
		private static int fpGetText = 0;

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Copy(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int IsEqual(int fp, nint obj, nint geom, out bool pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Rotate(int fp, nint obj, double dAngle);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Scale(int fp, nint obj, double dScaleX, double dScaleY);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int ToStorage(int fp, nint obj, out int pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int ToStringVal(int fp, nint obj, out nint pRetVal);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Translate(int fp, nint obj, double dTranslateX, double dTranslateY);
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int UpdateBoundaryBox(int fp, nint obj);

		private static int fpCopy = 0;
		private static int fpIsEqual = 0;
		private static int fpRotate = 0;
		private static int fpScale = 0;
		private static int fpToStorage = 0;
		private static int fpToStringVal = 0;
		private static int fpTranslate = 0;
		private static int fpUpdateBoundaryBox = 0;

		/// <summary>
		/// Empty when static initialization succeeded. Otherwise it holds the message of the
		/// exception that stopped it, and both constructors throw that message.
		/// </summary>
		private static string staticerror="";

		/// <summary>
		/// Used by the public properties, so a library that failed to load raises an exception
		/// before any native call is made.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (!IsDllInitialized)
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}
		private static bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}
		private bool IsObjectCreated 
		{
			get { return (obj != System.IntPtr.Zero); }
		}
		/// <summary>
		/// True only when the library is loaded and this instance still holds a native handle.
		/// GetError relies on it so it never calls into a freed object.
		/// </summary>
		private bool IsStatusOk
		{
			get { return (IsDllInitialized && IsObjectCreated); }
		}
		private static bool HasEvents
		{
			get { return false; }
		}
		
		
		/// <summary>
		/// Returns the native address of the named export from the loaded module. A zero result
		/// becomes an IXNEBEXGeometryException that carries the last Win32 error number.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int ret = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			
			if (ret == 0) 
			{
				throw new IXNEBEXGeometryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECGEO_ + "'! Errornumber: " + (Marshal.GetLastWin32Error()).ToString());
			}
			
			return ret;
		}
		
		/// <summary>
		/// Runs once per process, before the first use of the type. The catch stores the message
		/// instead of rethrowing, so a missing or wrong library surfaces later, at construction
		/// time.
		/// </summary>
		static IXNEBEXGeometry()
		{
			
			try
			{
				// load dll
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECGEO_);
				if (hmod_ == 0)
				{
					throw new IXNEBEXGeometryException("Dll '" + strDll_TVECGEO_ + "' not found!");
				}
				
				string strFullPathOfDll = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				
				// check version
				string strRequiredVersion = "5.0.3.";
				// Reads the version resource from the module's actual path on disk, not from the
				// name passed to LoadLibrary.
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(strFullPathOfDll);
				if (info == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strFullPathOfDll + "'!");
				}
				// A prefix check with a trailing dot: the third version part must be exactly 3,
				// not merely a number that starts with 3.
				if (info.FileVersion.StartsWith(strRequiredVersion)==false)
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strFullPathOfDll + "'!");
				}
				
				fpCreateCTHBGeometry = GetProc("TVECGEO_CreateCTHBGeometry");
			fpFreeCTHBGeometry = GetProc("TVECGEO_FreeCTHBGeometry");
			fpGetError = GetProc("TVECGEO_GetError");
			fpSetError = GetProc("TVECGEO_SetError");
			// events
			if (HasEvents)
			{
				fpAddIXNEBEXGeometryEvents= GetProc("TVECGEO_AddIXNEBEXGeometryEvents");
				fpRemoveIXNEBEXGeometryEvents= GetProc("TVECGEO_RemoveIXNEBEXGeometryEvents");
			}
				// Set last, so any earlier throw leaves the flag false.
				bIsDllInitialized_ = true;
			}
			catch(System.Exception e)
			{
				// create valid error messages
				staticerror = e.Message;
			}
		}
		
		/// <summary>
		/// Frees the dynamically linked library that was loaded for the geometry functions.
		/// </summary>
		public static void FreeStaticResources()
		{
			// The zero guard makes repeated calls harmless.
			if (hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
#region Constructors
				

		/// <summary>
		/// Fails fast with the stored static error, then asks the native side to allocate a new
		/// geometry.
		/// </summary>
		public IXNEBEXGeometry()
		{
			if (staticerror != "") 
			{
				throw new System.Exception(staticerror);
			}
			obj = CreateCTHBGeometry(fpCreateCTHBGeometry);
			InitInt();
		}
		/// <summary>
		/// Adopts a handle that already exists. Dispose frees it through the same free function, so
		/// this wrapper takes over ownership of it.
		/// </summary>
		public IXNEBEXGeometry(nint obj)
		{
			if (staticerror != "") 
			{
				throw new System.Exception(staticerror);
			}
			// store already created object
			this.obj = obj;
			InitInt();
		}
		private void InitInt()
		{
		}
		
#endregion Constructors
#region Destructor

		/// <summary>
		/// Frees the native object once and zeroes the handle, so a second Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
			// free resources in unmanaged dll
			if (obj != System.IntPtr.Zero) 
			{
				FreeCTHBGeometry(fpFreeCTHBGeometry, obj);
				obj = System.IntPtr.Zero;
			}
		}
#endregion Destructor
		/// <summary>
		/// A status of zero passes through. Marshal.ThrowExceptionForHR throws only for failure
		/// HRESULTs (negative values), so a nonzero success-range status reaches the next line and
		/// raises IXNEBEXGeometryException carrying the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXGeometryException(GetError());
			}
		}
	
#region Methods
	
		/// <summary>
		/// Asks the native object for its last error text while the library is loaded and the
		/// handle is live. Otherwise it returns a fixed message.
		/// </summary>
		public string GetError()
		{
			if (IsStatusOk) 
			{
			// The native function writes its message into this 1024-byte buffer. The whole buffer
			// is then decoded with the system default ANSI code page.
			byte[] p = new byte[1024];
			GetError( fpGetError, obj, p);

			string sErr = System.Text.Encoding.Default.GetString(p);
			return sErr;
			}
			else
			{
				return "Error occured after disposing!";
			}
				
		}
		
		public nint GetPtr()
		{
			return obj;
		}
		
		// get full qualified assembly name
		[DescriptionAttribute("returns the full qualified assembly name")] public string AssemblyVersion { get { return this.GetType().Assembly.FullName ; }  }
		

	/// <summary>
	/// This method and every one after it follow the same shape. Resolve and cache the export on
	/// first use, call it with the handle and an out slot, check the status with SC, then convert
	/// the raw result to a managed value.
	/// </summary>
	public IXNEBEXRectd GetBounds()
	{
			if (fpGetBounds == 0) 
			{
				fpGetBounds = GetProc("TVECGEO_GetBounds");
			}
			nint param0;
			SC(  GetBounds(fpGetBounds,obj, out param0));
			// The out value is a native pointer, and CTHBCSUtils converts it into the managed
			// rectangle type.
			IXNEBEXRectd retVal = CTHBCSUtils.CRectdToIXNEBEXRectd(param0);
			return retVal;
	}

	public IXNEBEXCoords3D GetCoordinates()
	{
			if (fpGetCoordinates == 0) 
			{
				fpGetCoordinates = GetProc("TVECGEO_GetCoordinates");
			}
			nint param0;
			SC(  GetCoordinates(fpGetCoordinates,obj, out param0));
			IXNEBEXCoords3D retVal = CTHBCSUtils.Coords3DToIXNEBEXCoords3D(param0);
			return retVal;
	}

	public int GetDBTableId()
	{
			if (fpGetDBTableId == 0) 
			{
				fpGetDBTableId = GetProc("TVECGEO_GetDBTableId");
			}
			int param0;
			SC(  GetDBTableId(fpGetDBTableId,obj, out param0));
			int retVal = param0;
			return retVal;
	}

	public ixnebexGeometryType GetGeometryType()
	{
			if (fpGetGeometryType == 0) 
			{
				fpGetGeometryType = GetProc("TVECGEO_GetGeometryType");
			}
			ixnebexGeometryType param0;
			SC(  GetGeometryType(fpGetGeometryType,obj, out param0));
			ixnebexGeometryType retVal = param0;
			return retVal;
	}

	/// <summary>
	/// nHole is passed through without any range check in this wrapper. Any nonzero status the
	/// native side returns for it is raised by SC.
	/// </summary>
	public IXNEBEXCoords3D GetHole(int nHole)
	{
			if (fpGetHole == 0) 
			{
				fpGetHole = GetProc("TVECGEO_GetHole");
			}
			nint param0;
			SC(  GetHole(fpGetHole,obj, nHole, out param0));
			IXNEBEXCoords3D retVal = CTHBCSUtils.Coords3DToIXNEBEXCoords3D(param0);
			return retVal;
	}

	/// <summary>
	/// Gives the count that callers can use to pick nHole values for GetHole.
	/// </summary>
	public int GetHolesCount()
	{
			if (fpGetHolesCount == 0) 
			{
				fpGetHolesCount = GetProc("TVECGEO_GetHolesCount");
			}
			int param0;
			SC(  GetHolesCount(fpGetHolesCount,obj, out param0));
			int retVal = param0;
			return retVal;
	}

	public string GetId()
	{
			if (fpGetId == 0) 
			{
				fpGetId = GetProc("TVECGEO_GetId");
			}
			nint param0;
			SC(  GetId(fpGetId,obj, out param0));
			// The native call returns a string pointer, and IXNEBEXDllHelpers.CreateString builds
			// the managed string from it.
			string retVal = IXNEBEXDllHelpers.CreateString(param0);
			return retVal;
	}

	public IXNEBEXCoord3D GetOrigin()
	{
			if (fpGetOrigin == 0) 
			{
				fpGetOrigin = GetProc("TVECGEO_GetOrigin");
			}
			nint param0;
			SC(  GetOrigin(fpGetOrigin,obj, out param0));
			IXNEBEXCoord3D retVal = CTHBCSUtils.Coord3DToIXNEBEXCoord3D(param0);
			return retVal;
	}

	public ixnebexPosition GetPositionText()
	{
			if (fpGetPositionText == 0) 
			{
				fpGetPositionText = GetProc("TVECGEO_GetPositionText");
			}
			ixnebexPosition param0;
			SC(  GetPositionText(fpGetPositionText,obj, out param0));
			ixnebexPosition retVal = param0;
			return retVal;
	}

	public int GetRAMSize()
	{
			if (fpGetRAMSize == 0) 
			{
				fpGetRAMSize = GetProc("TVECGEO_GetRAMSize");
			}
			int param0;
			SC(  GetRAMSize(fpGetRAMSize,obj, out param0));
			int retVal = param0;
			return retVal;
	}

	public double GetRotation()
	{
			if (fpGetRotation == 0) 
			{
				fpGetRotation = GetProc("TVECGEO_GetRotation");
			}
			double param0;
			SC(  GetRotation(fpGetRotation,obj, out param0));
			double retVal = param0;
			return retVal;
	}

	/// <summary>
	/// The managed style is first converted to a native pointer by CTHBCSUtils, then handed to the
	/// native setter.
	/// </summary>
	public void SetStyle(IXNEBEXGeometryStyle newVal)
	{
			if (fpSetStyle == 0) 
			{
				fpSetStyle = GetProc("TVECGEO_SetStyle");
			}
			SC(  SetStyle(fpSetStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
	}

	public IXNEBEXGeometryStyle GetStyle()
	{
			if (fpGetStyle == 0) 
			{
				fpGetStyle = GetProc("TVECGEO_GetStyle");
			}
			nint param0;
			SC(  GetStyle(fpGetStyle,obj, out param0));
			IXNEBEXGeometryStyle retVal = CTHBCSUtils.TOITHBGeometryStyle(param0);
			return retVal;
	}

	public string GetText()
	{
			if (fpGetText == 0) 
			{
				fpGetText = GetProc("TVECGEO_GetText");
			}
			nint param0;
			SC(  GetText(fpGetText,obj, out param0));
			string retVal = IXNEBEXDllHelpers.CreateString(param0);
			return retVal;
	}
#endregion methods
#region Properties

		/// <summary>
		/// The properties are thin wrappers. Each getter checks that the library is loaded, then
		/// delegates to the matching Get method, so errors arrive either as the "not loaded"
		/// exception or through SC.
		/// </summary>
		[DescriptionAttribute("returns the style thjat will be used for drawing the geometry object ")] public IXNEBEXGeometryStyle Style	{ get { VerifyDllInitialized();  return GetStyle();}	set {SetStyle(value);} }

		[DescriptionAttribute("returns the minimum, bounding rectangle of the geometry ")] public IXNEBEXRectd Bounds		{ get { VerifyDllInitialized(); return GetBounds();}  }

		[DescriptionAttribute("returns the coordinates of the geometry object. ")] public IXNEBEXCoords3D Coordinates		{ get { VerifyDllInitialized(); return GetCoordinates();}  }

		[DescriptionAttribute("returns the id of a database table. You can use this value to link the geometry object to a database table ")] public int DBTableId		{ get { VerifyDllInitialized(); return GetDBTableId();}  }

		[DescriptionAttribute("which geometry object is this ")] public ixnebexGeometryType GeometryType		{ get { VerifyDllInitialized(); return GetGeometryType();}  }

		[DescriptionAttribute("how many holes are there ")] public int HolesCount		{ get { VerifyDllInitialized(); return GetHolesCount();}  }

		[DescriptionAttribute("returns the id of a geometry object. You can use this value to link the geometry object to a database record. Or simply assign any number to identify the object. ")] public string Id		{ get { VerifyDllInitialized(); return GetId();}  }

		[DescriptionAttribute("")] public IXNEBEXCoord3D Origin		{ get { VerifyDllInitialized(); return GetOrigin();}  }

		[DescriptionAttribute("")] public ixnebexPosition PositionText		{ get { VerifyDllInitialized(); return GetPositionText();}  }

		[DescriptionAttribute("allocated size in bytes  ")] public int RAMSize		{ get { VerifyDllInitialized(); return GetRAMSize();}  }

		[DescriptionAttribute("")] public double Rotation		{ get { VerifyDllInitialized(); return GetRotation();}  }

		[DescriptionAttribute("")] public string Text		{ get { VerifyDllInitialized(); return GetText();}  }
#endregion properties
#region FunctionsHTML

	/// <summary>
	/// The native side returns a handle to a new geometry, and CTHBCSUtils wraps that handle into a
	/// managed IXNEBEXGeometry.
	/// </summary>
	public IXNEBEXGeometry Copy()
	{
			if (fpCopy == 0) 
			{
				fpCopy = GetProc("TVECGEO_Copy");
			}
			nint param0;
			SC(  Copy(fpCopy,obj, out param0));
			IXNEBEXGeometry retVal = CTHBCSUtils.TOITHBGeometry(param0);
			return retVal;
	}

	/// <summary>
	/// The other geometry is converted to a native pointer by CTHBCSUtils before the comparison.
	/// The boolean result comes back through the out slot only when the status is zero.
	/// </summary>
	public bool IsEqual(IXNEBEXGeometry geom)
	{
			if (fpIsEqual == 0) 
			{
				fpIsEqual = GetProc("TVECGEO_IsEqual");
			}
			bool param0;
			SC(  IsEqual(fpIsEqual,obj, CTHBCSUtils.TOITHBGeometrySp(geom), out param0));
			bool retVal = param0;
			return retVal;
	}

	/// <summary>
	/// Changes this geometry in place on the native side and returns nothing. Errors arrive only
	/// through SC.
	/// </summary>
	public void Rotate(double dAngle)
	{
			if (fpRotate == 0) 
			{
				fpRotate = GetProc("TVECGEO_Rotate");
			}
			SC(  Rotate(fpRotate,obj, dAngle));
	}

	/// <summary>
	/// Separate X and Y factors are passed as given, so unequal values scale the two axes
	/// differently.
	/// </summary>
	public void Scale(double dScaleX, double dScaleY)
	{
			if (fpScale == 0) 
			{
				fpScale = GetProc("TVECGEO_Scale");
			}
			SC(  Scale(fpScale,obj, dScaleX, dScaleY));
	}

	/// <summary>
	/// Returns the integer the native export writes into its out slot, once SC has accepted the
	/// status.
	/// </summary>
	public int ToStorage()
	{
			if (fpToStorage == 0) 
			{
				fpToStorage = GetProc("TVECGEO_ToStorage");
			}
			int param0;
			SC(  ToStorage(fpToStorage,obj, out param0));
			int retVal = param0;
			return retVal;
	}

	/// <summary>
	/// Uses the same string path as GetId and GetText: a native pointer converted by
	/// IXNEBEXDllHelpers.CreateString.
	/// </summary>
	public string ToStringVal()
	{
			if (fpToStringVal == 0) 
			{
				fpToStringVal = GetProc("TVECGEO_ToStringVal");
			}
			nint param0;
			SC(  ToStringVal(fpToStringVal,obj, out param0));
			string retVal = IXNEBEXDllHelpers.CreateString(param0);
			return retVal;
	}

	/// <summary>
	/// Moves the geometry by the two offsets on the native side. Like Rotate and Scale, it has no
	/// return value beyond the status check.
	/// </summary>
	public void Translate(double dTranslateX, double dTranslateY)
	{
			if (fpTranslate == 0) 
			{
				fpTranslate = GetProc("TVECGEO_Translate");
			}
			SC(  Translate(fpTranslate,obj, dTranslateX, dTranslateY));
	}

	/// <summary>
	/// Takes only the handle. The native side does its work from its own stored state, and any
	/// failure is raised through SC.
	/// </summary>
	public void UpdateBoundaryBox()
	{
			if (fpUpdateBoundaryBox == 0) 
			{
				fpUpdateBoundaryBox = GetProc("TVECGEO_UpdateBoundaryBox");
			}
			SC(  UpdateBoundaryBox(fpUpdateBoundaryBox,obj));
	}
#endregion FunctionsHTML

	} // class IXNEBEXGeometry

	/// <summary>
	/// A plain exception type that carries only the description text passed to it.
	/// </summary>
	public class IXNEBEXFontException : System.Exception
	{
		public IXNEBEXFontException(string description):base(description)
		{
		}
	}
}

/*
 * Wraps one native highlight object from TVieAP50.dll, reached through the shared
 * TDLLUTILS_InvokeFunc export in TDllAP10. It forwards enable and style settings, geometry and
 * geometry-list additions, a world point, a search rectangle and a redraw request. The static
 * constructor loads and version-checks the library once and resolves the create, free and error
 * exports. A failure there is stored as text and thrown by each instance constructor. Every other
 * operation looks up its export on first call and caches the address in a static field. It then
 * converts managed arguments to pointers with CTHBCSUtils helpers and checks the returned code
 * with SC.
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
	/// <summary>
	/// The native pointer held by an instance is released only in Dispose.
	/// </summary>
	public class IXNEBEXViewHighlighted: IDisposable
	{
		/// <summary>
		/// All imports share one export; the leading fp argument is the address of the wanted
		/// function, taken from the static table below.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)] 
		public extern static IntPtr CreateCTHBViewHighlighted(int fp);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public extern static int FreeCTHBViewHighlighted(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		public extern static int GetError(int fp, IntPtr obj, byte[] lpszError);

		// dll name where this object implementation is stored
		static string strDll_TVIEWHIGH_ = "TVieAP50.dll";
		static int hmod_ = 0;
		/// <summary>
		/// Becomes true only after the library loaded, its version matched and all four required
		/// exports resolved.
		/// </summary>
		static bool bIsDllInitialized_ = false;

		// static function table
		static int fpCreateCTHBViewHighlighted = 0;
		static int fpFreeCTHBViewHighlighted = 0;
		static int fpGetError = 0; 
		static int fpSetError = 0; 
		/// <summary>
		/// These two stay zero, because HasEvents returns false and the static constructor never
		/// resolves them.
		/// </summary>
		static int fpAddIXNEBEXViewHighlightedEvents = 0; 
		static int fpRemoveIXNEBEXViewHighlightedEvents = 0; 
		/// <summary>
		/// Lazily filled by the member and generating methods on first call; zero means not yet
		/// looked up.
		/// </summary>
		static int fpSetEnabled = 0; 
		static int fpGetEnabled = 0; 
		static int fpGetInterfaceITHBLayer = 0; 
		static int fpGetInterfaceITHBObject = 0; 
		static int fpSetStyle = 0; 
		static int fpGetStyle = 0; 
		static int fpAdd = 0; 
		static int fpAddList = 0; 
		static int fpFromPoint = 0; 
		static int fpFromRectangle = 0; 
		static int fpRedrawAndNotify = 0; 



		/// <summary>
		/// A non-empty value makes both instance constructors throw with this text instead of
		/// touching the unresolved address fields.
		/// </summary>
		static private string staticerror = "";

		/// <summary>
		/// Called only by the property getters; the setters and the generating methods do not check
		/// it.
		/// </summary>
		static void VerifyDllInitialized()
		{
			if( ! IsDllInitialized )
			{
				throw new Exception( "Dll not successfully loaded!");
			}
		}

		// Member Methods
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetEnabled(int fp, IntPtr obj, [MarshalAs(UnmanagedType.Bool)]bool newVal);

		/// <summary>
		/// UnmanagedType.Bool marshals a four-byte Win32 BOOL, so any nonzero native value reads as
		/// true.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetEnabled(int fp, IntPtr obj, [MarshalAs(UnmanagedType.Bool)]out bool pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBLayer(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int SetStyle(int fp, IntPtr obj, IntPtr newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int GetStyle(int fp, IntPtr obj, out IntPtr pRetVal);

		/// <summary>
		/// Layer pointer comes before geometry pointer; Add below produces both with the matching
		/// CTHBCSUtils Sp converters.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int Add(int fp, IntPtr obj, IntPtr spLayer, IntPtr geom);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int AddList(int fp, IntPtr obj, IntPtr spgl);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int FromPoint(int fp, IntPtr obj, IntPtr ptWorld);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int FromRectangle(int fp, IntPtr obj, IntPtr rcSearchArea);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		static extern int RedrawAndNotify(int fp, IntPtr obj);

		/// <summary>
		/// Failures are caught and saved rather than thrown, so the type stays usable enough to
		/// report the load error from its constructors.
		/// </summary>
		static IXNEBEXViewHighlighted()
		{
			try
			{
				// Load Dll
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWHIGH_);

				if (hmod_ == 0)
				{
					throw new IXNEBEXViewHighlightedException( "Dll '"+ strDll_TVIEWHIGH_ + "' not found!");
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
				fpCreateCTHBViewHighlighted = GetProc("TVIEWHIGH_CreateCTHBViewHighlighted");
				fpFreeCTHBViewHighlighted = GetProc("TVIEWHIGH_FreeCTHBViewHighlighted");
				fpGetError = GetProc("TVIEWHIGH_GetError"); 
				fpSetError = GetProc("TVIEWHIGH_SetError"); 
				if (HasEvents)
				{
					fpAddIXNEBEXViewHighlightedEvents = GetProc("TVIEWHIGH_AddIXNEBEXViewHighlightedEvents"); 
					fpRemoveIXNEBEXViewHighlightedEvents = GetProc("TVIEWHIGH_RemoveIXNEBEXViewHighlightedEvents"); 
				}
				bIsDllInitialized_ = true;
			}
			catch ( Exception exStaticConstructorException ) 
			{
				staticerror = exStaticConstructorException.Message;
			}
		}

		/// <summary>
		/// Throws IXNEBEXViewHighlightedException naming the export and the last Win32 error number
		/// instead of returning zero.
		/// </summary>
		static int GetProc( string entrypoint)
		{
			int hProc = CTHBCSUtils.GetProcAddress( hmod_, entrypoint);
 
			if (hProc == 0)
			{
				throw new IXNEBEXViewHighlightedException( "Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWHIGH_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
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
		/// <summary>
		/// GetError reads native text only when both conditions hold; otherwise it returns a fixed
		/// message.
		/// </summary>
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
		public IXNEBEXViewHighlighted()
		{
			if( staticerror != "")
				throw new Exception(staticerror);

			obj = CreateCTHBViewHighlighted(fpCreateCTHBViewHighlighted);
 
			InitInt();
		}
		/// <summary>
		/// Takes over a pointer made elsewhere without calling the create export; Dispose will
		/// later free it.
		/// </summary>
		public IXNEBEXViewHighlighted(IntPtr obj)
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
		/// Zeroing obj after the free call keeps a second Dispose from freeing the same native
		/// object twice.
		/// </summary>
		public void Dispose()
		{
			if( obj != IntPtr.Zero)
			{
				FreeCTHBViewHighlighted(fpFreeCTHBViewHighlighted, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion
		#region error handling
		/// <summary>
		/// Negative codes are thrown by Marshal.ThrowExceptionForHR; nonzero success codes fall
		/// through to an IXNEBEXViewHighlightedException built from GetError.
		/// </summary>
		public void SC(int hr)
		{
			if( hr != 0)
			{	
				Marshal.ThrowExceptionForHR( hr);
				throw new IXNEBEXViewHighlightedException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				// The native side fills a 1024-byte buffer, and the string is trimmed at the first
				// NUL so padding bytes are dropped.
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
		/// Setters go straight to the native call and do not run VerifyDllInitialized.
		/// </summary>
		public void SetEnabled( bool newVal)
		{
			if( fpSetEnabled == 0)
				fpSetEnabled = GetProc("TVIEWHIGH_SetEnabled");

			SC(SetEnabled(fpSetEnabled, obj, newVal));
		}
		public bool GetEnabled()
		{
			if( fpGetEnabled == 0)
				fpGetEnabled = GetProc("TVIEWHIGH_GetEnabled");

			bool val;
			SC(GetEnabled(fpGetEnabled, obj, out val));
			return val;
		}
		public IXNEBEXLayer GetInterfaceITHBLayer()
		{
			if( fpGetInterfaceITHBLayer == 0)
				fpGetInterfaceITHBLayer = GetProc("TVIEWHIGH_GetInterfaceITHBLayer");

			IntPtr val;
			SC(GetInterfaceITHBLayer(fpGetInterfaceITHBLayer, obj, out val));
			IXNEBEXLayer res = CTHBCSUtils.TOITHBLayer(val);
			return res;
		}
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			if( fpGetInterfaceITHBObject == 0)
				fpGetInterfaceITHBObject = GetProc("TVIEWHIGH_GetInterfaceITHBObject");

			IntPtr val;
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out val));
			IXNEBEXObject res = CTHBCSUtils.TOITHBObject(val);
			return res;
		}
		/// <summary>
		/// TOITHBGeometryStyleSp turns the managed style into the pointer passed here, while
		/// GetStyle uses TOITHBGeometryStyle for the opposite direction.
		/// </summary>
		public void SetStyle( IXNEBEXGeometryStyle newVal)
		{
			if( fpSetStyle == 0)
				fpSetStyle = GetProc("TVIEWHIGH_SetStyle");

			SC(SetStyle(fpSetStyle, obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}
		public IXNEBEXGeometryStyle GetStyle()
		{
			if( fpGetStyle == 0)
				fpGetStyle = GetProc("TVIEWHIGH_GetStyle");

			IntPtr val;
			SC(GetStyle(fpGetStyle, obj, out val));
			IXNEBEXGeometryStyle res = CTHBCSUtils.TOITHBGeometryStyle(val);
			return res;
		}
		#endregion

		#region member properties
		[Description("returns or sets if highlighting is enabled ")]
		public bool Enabled
		{
			// Unlike the getter below, the setter skips the VerifyDllInitialized guard.
			set
			{ 
				this.SetEnabled( value);
			}
			get
			{ 
				VerifyDllInitialized();

				return this.GetEnabled();
			}
		}
		[Description("Style for highlight mode ")]
		public IXNEBEXGeometryStyle Style
		{
			set
			{ 
				this.SetStyle( value);
			}
			get
			{ 
				VerifyDllInitialized();

				return this.GetStyle();
			}
		}
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXLayer InterfaceITHBLayer
		{
			get
			{ 
				VerifyDllInitialized();

				return this.GetInterfaceITHBLayer();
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
		#endregion

		//-- generating methods

		public void Add(IXNEBEXLayer spLayer, IXNEBEXGeometry geom)
		{
			// Resolved lazily like the member methods; both arguments are converted to native
			// pointers before the call.
			if( fpAdd == 0)
				fpAdd = GetProc("TVIEWHIGH_Add");
			SC(Add(fpAdd, obj, CTHBCSUtils.TOITHBLayerSp(spLayer), CTHBCSUtils.TOITHBGeometrySp(geom)));
		}

		/// <summary>
		/// The whole list goes over as one pointer from TOITHBGeometryListSp, in a single native
		/// call.
		/// </summary>
		public void AddList(IXNEBEXGeometryList spgl)
		{
			if( fpAddList == 0)
				fpAddList = GetProc("TVIEWHIGH_AddList");
			SC(AddList(fpAddList, obj, CTHBCSUtils.TOITHBGeometryListSp(spgl)));
		}

		/// <summary>
		/// The managed point is converted by IXNEBEXPointdToCPointd and handed over as a pointer.
		/// </summary>
		public void FromPoint(IXNEBEXPointd ptWorld)
		{
			if( fpFromPoint == 0)
				fpFromPoint = GetProc("TVIEWHIGH_FromPoint");
			SC(FromPoint(fpFromPoint, obj, CTHBCSUtils.IXNEBEXPointdToCPointd(ptWorld)));
		}

		/// <summary>
		/// The rectangle is converted by IXNEBEXRectdToCRectd and passed as a pointer, mirroring
		/// FromPoint.
		/// </summary>
		public void FromRectangle(IXNEBEXRectd rcSearchArea)
		{
			if( fpFromRectangle == 0)
				fpFromRectangle = GetProc("TVIEWHIGH_FromRectangle");
			SC(FromRectangle(fpFromRectangle, obj, CTHBCSUtils.IXNEBEXRectdToCRectd(rcSearchArea)));
		}

		/// <summary>
		/// Takes no arguments beyond the object pointer; a nonzero result still goes through SC.
		/// </summary>
		public void RedrawAndNotify()
		{
			if( fpRedrawAndNotify == 0)
				fpRedrawAndNotify = GetProc("TVIEWHIGH_RedrawAndNotify");
			SC(RedrawAndNotify(fpRedrawAndNotify, obj));
		}
	}
}

/*
 * Wraps a native factory object that creates utility objects such as rectangles, sizes,
 * coordinates and image lists. The static constructor loads the utilities DLL, checks its version
 * and looks up the create, free and error functions. A failure there is stored and rethrown by
 * both constructors. Every native call goes through one export of TDllAP10, passing the looked-up
 * function address first and the real arguments after it. Each Create method resolves its address
 * on first use, checks the status with SC and converts the returned pointer into a managed wrapper
 * through CTHBCSUtils.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// creates the utility objects (rectangles, sizes, coordinates, image lists ...)
	/// </summary>
	public class IXNEBEXUtilsFactory : IDisposable 
	{
		/// <summary>
		/// Loaded by the static constructor; GetProc looks up every function address in it.
		/// </summary>
		private static string strDll_TUTILSFACT_ = "TUtiAP50.dll";	
		/// <summary>
		/// Module handle held as int and shared by all instances; it is wrapped in an IntPtr only
		/// for GetModuleFileName.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Native factory object owned by this instance; zero before creation and after Dispose.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every declaration here binds to the same export, TDLLUTILS_InvokeFunc, and differs only
		/// in its argument list. In each call shown, the first argument is a function address from
		/// GetProc and the rest are that function's arguments, with strings marshalled as ANSI.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBUtilsFactory(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBUtilsFactory(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXCast(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXCoords3D(int fp, IntPtr obj, string strCoords, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXImageList(int fp, IntPtr obj, int cx, int cy, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXImageStandard(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXRect(int fp, IntPtr obj, int left, int top, int right, int bottom, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXRectd(int fp, IntPtr obj, double left, double top, double right, double bottom, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXSize(int fp, IntPtr obj, int cx, int cy, out IntPtr pRetVal);

		#region Initialized Dll
		/// <summary>
		/// Function addresses, zero until resolved. The first three are set by the static
		/// constructor, the rest by the Create method that needs them.
		/// </summary>
		private static int fpCreateCTHBUtilsFactory = 0;
		private static int fpFreeCTHBUtilsFactory = 0;
		private static int fpGetError = 0;
		private static int fpCreateIXNEBEXCast = 0;
		private static int fpCreateIXNEBEXCoords3D = 0;
		private static int fpCreateIXNEBEXImageList = 0;
		private static int fpCreateIXNEBEXImageStandard = 0;
		private static int fpCreateIXNEBEXRect = 0;
		private static int fpCreateIXNEBEXRectd = 0;
		private static int fpCreateIXNEBEXSize = 0;
		/// <summary>
		/// Becomes true only after the DLL loads, the version check passes and the three eager
		/// lookups succeed.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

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
				return(obj != IntPtr.Zero);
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
		/// Empty on success; otherwise it holds the message of the exception caught in the static
		/// constructor, which both constructors throw.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// A zero address throws IXNEBEXUtilsFactoryException naming the function; when this
		/// happens inside a Create method, the exception reaches its caller.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXUtilsFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSFACT_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		/// <summary>
		/// Runs once, before first use. A missing DLL, a version mismatch or a missing export is
		/// caught here, and its message is kept in staticerror instead of escaping.
		/// </summary>
		static IXNEBEXUtilsFactory()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSFACT_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXUtilsFactoryException("Dll '" + strDll_TUTILSFACT_ + "' not found!");
				}
				
				// check version
				string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strRequiredVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDllFileName );
				if (info == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strDllFileName + "'!");
				}
				else if (!info.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strDllFileName + "'!");
				}
				
				
				// Only these three are resolved eagerly, because the constructor, Dispose and
				// GetError depend on them.
				fpCreateCTHBUtilsFactory = GetProc("TUTILSFACT_CreateCTHBUtilsFactory");
				fpFreeCTHBUtilsFactory = GetProc("TUTILSFACT_FreeCTHBUtilsFactory");
				fpGetError = GetProc("TUTILSFACT_GetError");
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				// Reported later by the constructors as a plain Exception.
				staticerror = e.Message;
			}
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object not created yet
		/// </summary>
		public IXNEBEXUtilsFactory()
		{
			// Stops here if the static constructor failed, before any native call is attempted.
			if(staticerror != "") throw new Exception(staticerror);
			// Instance will be created on the fly
			obj = CreateCTHBUtilsFactory(fpCreateCTHBUtilsFactory);
		}

		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXUtilsFactory(IntPtr obj)
		{
			// Adopts an existing pointer; Dispose frees it like one created by the other
			// constructor.
			if(staticerror != "") throw new Exception(staticerror);
			this.obj = obj;
		}

		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			// Zeroing obj makes repeated calls harmless and makes GetError return its fixed
			// message afterwards.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBUtilsFactory(fpFreeCTHBUtilsFactory, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion


		#region private conversion functions
		/// <summary>
		/// Does the error checking
		/// </summary>
		/// <param name="hr">HResult value</param>
		public void SC( int hr )
		{
			// Negative codes are thrown by Marshal.ThrowExceptionForHR as the mapped exception.
			// Positive nonzero codes pass through it and throw IXNEBEXUtilsFactoryException with
			// the native error text instead.
			if( hr != 0 )
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXUtilsFactoryException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			if(IsStatusOk == true)
			{
				// The native function fills this buffer, and the whole array is then decoded with
				// Encoding.Default.
				byte[] lpszError=new byte[1024];
				GetError(fpGetError, obj, lpszError);
				string lpszReturn = System.Text.Encoding.Default.GetString(lpszError);
				return lpszReturn;
			}
			else
			{
				return ("Error occured after disposing!");
			}
		}

		/// <summary>
		/// Returns the COM object hosted by this object
		/// </summary>
		/// <returns>pointer to COM object</returns>
		public System.IntPtr GetPtr()
		{
			// Raw pointer; ownership stays with this instance.
			return obj;
		}

		#endregion
		#region Methods
		public IXNEBEXCast CreateIXNEBEXCast()
		{
			// Every Create method follows the same steps: resolve the address once, call through
			// InvokeFunc, run SC, then convert. Because SC throws first, the conversion only ever
			// sees a pointer returned with status zero.
			if(fpCreateIXNEBEXCast == 0) { fpCreateIXNEBEXCast = GetProc("TUTILSFACT_CreateIXNEBEXCast"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(CreateIXNEBEXCast(fpCreateIXNEBEXCast, obj, out pRetVal));
			// CTHBCSUtils turns the native pointer into the managed type.
			IXNEBEXCast result = CTHBCSUtils.TOITHBCast(pRetVal);

			return result;

		}

		public IXNEBEXCoords3D CreateIXNEBEXCoords3D(string strCoords)
		{
			if(fpCreateIXNEBEXCoords3D == 0) { fpCreateIXNEBEXCoords3D = GetProc("TUTILSFACT_CreateIXNEBEXCoords3D"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// strCoords is passed as an ANSI string, per the declaration's CharSet.
			SC(CreateIXNEBEXCoords3D(fpCreateIXNEBEXCoords3D, obj, strCoords, out pRetVal));
			IXNEBEXCoords3D result = CTHBCSUtils.Coords3DToIXNEBEXCoords3D(pRetVal);

			return result;

		}

		public IXNEBEXImageList CreateIXNEBEXImageList(int cx, int cy)
		{
			if(fpCreateIXNEBEXImageList == 0) { fpCreateIXNEBEXImageList = GetProc("TUTILSFACT_CreateIXNEBEXImageList"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// cx and cy are forwarded unchanged to the native image list constructor.
			SC(CreateIXNEBEXImageList(fpCreateIXNEBEXImageList, obj, cx, cy, out pRetVal));
			IXNEBEXImageList result = CTHBCSUtils.TOITHBImageList(pRetVal);

			return result;

		}

		public IXNEBEXImageStandard CreateIXNEBEXImageStandard()
		{
			if(fpCreateIXNEBEXImageStandard == 0) { fpCreateIXNEBEXImageStandard = GetProc("TUTILSFACT_CreateIXNEBEXImageStandard"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(CreateIXNEBEXImageStandard(fpCreateIXNEBEXImageStandard, obj, out pRetVal));
			IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);

			return result;

		}

		public IXNEBEXRect CreateIXNEBEXRect(int left, int top, int right, int bottom)
		{
			if(fpCreateIXNEBEXRect == 0) { fpCreateIXNEBEXRect = GetProc("TUTILSFACT_CreateIXNEBEXRect"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The four edges are forwarded in left, top, right, bottom order, matching the extern
			// declaration.
			SC(CreateIXNEBEXRect(fpCreateIXNEBEXRect, obj, left, top, right, bottom, out pRetVal));
			IXNEBEXRect result = CTHBCSUtils.CRectToIXNEBEXRect(pRetVal);

			return result;

		}

		public IXNEBEXRectd CreateIXNEBEXRectd(double left, double top, double right, double bottom)
		{
			if(fpCreateIXNEBEXRectd == 0) { fpCreateIXNEBEXRectd = GetProc("TUTILSFACT_CreateIXNEBEXRectd"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// Same as CreateIXNEBEXRect, but with doubles, so the native function is reached
			// through the double-typed declaration.
			SC(CreateIXNEBEXRectd(fpCreateIXNEBEXRectd, obj, left, top, right, bottom, out pRetVal));
			IXNEBEXRectd result = CTHBCSUtils.CRectdToIXNEBEXRectd(pRetVal);

			return result;

		}

		public IXNEBEXSize CreateIXNEBEXSize(int cx, int cy)
		{
			if(fpCreateIXNEBEXSize == 0) { fpCreateIXNEBEXSize = GetProc("TUTILSFACT_CreateIXNEBEXSize"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The width and height pair is forwarded unchanged, and the result is converted by
			// CSizeToIXNEBEXSize.
			SC(CreateIXNEBEXSize(fpCreateIXNEBEXSize, obj, cx, cy, out pRetVal));
			IXNEBEXSize result = CTHBCSUtils.CSizeToIXNEBEXSize(pRetVal);

			return result;

		}

		#endregion
	}
}

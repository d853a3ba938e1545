/*
 * Wraps the native factory object of the TVecAP50 library, which builds drawing styles, geometries
 * and regions. Start-up matches the vector wrapper: the static constructor loads the library,
 * checks its file version and resolves the create, free and error addresses, storing any failure
 * message for the constructors to rethrow. Each Create method resolves its own export on first
 * use, turns managed wrapper arguments into raw pointers and calls through the shared
 * TDLLUTILS_InvokeFunc export. It then checks the result with SC and wraps the returned pointer.
 * Styles build in layers: pen, brush and font styles feed a geometry style, that style feeds
 * polygon and text geometries, and a geometry with a highlight style feeds a region.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	public class IXNEBEXVectorFactory : IDisposable 
	{
		/// <summary>
		/// Same library file as the vector wrapper, loaded again here through this class's own
		/// static handle.
		/// </summary>
		private static string strDll_TVECFACT_ = "TVecAP50.dll";	
		/// <summary>
		/// Module handle returned by LoadLibrary; it stays 0 when loading failed.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Native factory pointer held by this instance; IntPtr.Zero means none was created or it
		/// was already disposed.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// Every extern below binds the same export and differs only in its signature; the first
		/// argument is an address from GetProc and the second is the factory pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBVectorFactory(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBVectorFactory(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXPenGeometryStyle(int fp, IntPtr obj, ixnebexPenStyle Style, double dWidth, int crColor, double dBorderWidth, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXBrushGeometryStyle(int fp, IntPtr obj, int crColor, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXBrushGeometryStyle1(int fp, IntPtr obj, ixnebexFillStyle FillStyle, int crColor, ixnebexGradientMode GradientMode, int crGradientColor, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXFontGeometryStyle1(int fp, IntPtr obj, double dPointSize, string strFacename, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXGeometryStyle(int fp, IntPtr obj, string strName, IntPtr Pen, IntPtr Brush, IntPtr Font, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXGeometryStyle1(int fp, IntPtr obj, string strName, IntPtr Pen, IntPtr Brush, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXGeometryStyle2(int fp, IntPtr obj, string strName, IntPtr Pen, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXPolygonGeometry1(int fp, IntPtr obj, IntPtr Coords, IntPtr Style, int nDBTableId, string strId, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXTextGeometry3(int fp, IntPtr obj, IntPtr Coords, string strText, ixnebexPosition PositionText, double dRotation, IntPtr Style, int nDBTableId, string strId, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CreateIXNEBEXRegionGeometry1(int fp, IntPtr obj, IntPtr Geometry, IntPtr StyleHighlight, out IntPtr pRetVal);

		#region Initialized Dll
		/// <summary>
		/// Function addresses resolved by GetProc, with 0 meaning not yet resolved; only create,
		/// free and error are set at start-up, and each Create method fills its own entry on first
		/// call.
		/// </summary>
		private static int fpCreateCTHBVectorFactory = 0;
		private static int fpFreeCTHBVectorFactory = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXVectorFactoryEvents = 0;
		private static int fpRemoveIXNEBEXVectorFactoryEvents = 0;
		private static int fpCreateIXNEBEXPenGeometryStyle = 0;
		private static int fpCreateIXNEBEXBrushGeometryStyle = 0;
		private static int fpCreateIXNEBEXBrushGeometryStyle1 = 0;
		private static int fpCreateIXNEBEXFontGeometryStyle1 = 0;
		private static int fpCreateIXNEBEXGeometryStyle = 0;
		private static int fpCreateIXNEBEXGeometryStyle1 = 0;
		private static int fpCreateIXNEBEXGeometryStyle2 = 0;
		private static int fpCreateIXNEBEXPolygonGeometry1 = 0;
		private static int fpCreateIXNEBEXTextGeometry3 = 0;
		private static int fpCreateIXNEBEXRegionGeometry1 = 0;
		/// <summary>
		/// Set to true only after loading, the version check and all four start-up lookups succeed.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Read only by IsStatusOk, which GetError uses; the Create methods do not consult it.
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
				return(obj != IntPtr.Zero);
			}
		}
		/// <summary>
		/// True only when start-up succeeded and a native object is held; when false, GetError
		/// returns a fixed text.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		/// <summary>
		/// Message of the exception caught at start-up; a non-empty value makes both constructors
		/// throw it.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Always false, so the event entry points are never looked up.
		/// </summary>
		private static bool HasEvents
		{
			get	{	return false; }
		}
		/// <summary>
		/// Looks up an export by name and throws with the Win32 last-error number when it is
		/// missing, so a 0 address is never cached by the Create methods.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXVectorFactoryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECFACT_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		/// <summary>
		/// Runs once before first use of the type; exceptions are caught and their message kept in
		/// staticerror, so loading or version problems surface at the next constructor call rather
		/// than as a type initialization failure.
		/// </summary>
		static IXNEBEXVectorFactory()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECFACT_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXVectorFactoryException("Dll '" + strDll_TVECFACT_ + "' not found!");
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
				
				
				// Resolution order matters only in that the first missing export throws and leaves
				// bIsDllInitialized_ false.
				fpCreateCTHBVectorFactory = GetProc("TVECFACT_CreateCTHBVectorFactory");
				fpFreeCTHBVectorFactory = GetProc("TVECFACT_FreeCTHBVectorFactory");
				fpGetError = GetProc("TVECFACT_GetError");
				fpSetError = GetProc("TVECFACT_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXVectorFactoryEvents = GetProc("TVECFACT_AddIXNEBEXVectorFactoryEvents");
					fpRemoveIXNEBEXVectorFactoryEvents = GetProc("TVECFACT_RemoveIXNEBEXVectorFactoryEvents");
				}
				// Reached only when every step above succeeded.
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				staticerror = e.Message;
			}
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object not created yet
		/// </summary>
		public IXNEBEXVectorFactory()
		{
			// Rethrows the stored start-up error, so no native call is made with unresolved
			// addresses.
			if(staticerror != "") throw new Exception(staticerror);
			// Instance will be created on the fly
			obj = CreateCTHBVectorFactory(fpCreateCTHBVectorFactory);

			InitInt();
		}

		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXVectorFactory(IntPtr obj)
		{
			if(staticerror != "") throw new Exception(staticerror);
			// Adopts an existing native pointer; Dispose later frees it just as if this instance
			// had created it.
			this.obj = obj;

			InitInt();
		}

		/// <summary>
		/// ctor code, common to both ctors 
		/// </summary>
		private void InitInt()
		{
		}
		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			// Zeroing the pointer after the free makes a second Dispose do nothing.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBVectorFactory(fpFreeCTHBVectorFactory, obj);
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
			// Marshal.ThrowExceptionForHR throws only for negative failure codes. A positive
			// non-zero result returns from it and falls through to IXNEBEXVectorFactoryException,
			// which carries the native error text.
			if( hr != 0 )
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXVectorFactoryException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			// Reads into a fixed 1024-byte buffer and decodes the whole buffer with the system
			// default code page, matching the Ansi marshalling used by the externs.
			if(IsStatusOk == true)
			{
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
			// Raw native pointer, which is IntPtr.Zero after Dispose; it stays owned by this
			// instance.
			return obj;
		}

		#endregion
		#region Methods
		/// <summary>
		/// creates a pen style with line style, width, color and border width
		/// </summary>
		public IXNEBEXPenGeometryStyle CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle Style, double dWidth, int crColor, double dBorderWidth)
		{
			// On the first call the address is resolved and cached in the static field; every
			// instance then reuses it.
			if(fpCreateIXNEBEXPenGeometryStyle == 0) { fpCreateIXNEBEXPenGeometryStyle = GetProc("TVECFACT_CreateIXNEBEXPenGeometryStyle"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The arguments go to the native function in declaration order; pRetVal is read only
			// after SC has accepted the result.
			SC(CreateIXNEBEXPenGeometryStyle(fpCreateIXNEBEXPenGeometryStyle, obj, Style, dWidth, crColor, dBorderWidth, out pRetVal));
			// Wraps the returned pointer so that it can later be passed into
			// CreateIXNEBEXGeometryStyle and its overloads.
			IXNEBEXPenGeometryStyle result = CTHBCSUtils.TOITHBPenGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a solid brush style with this color
		/// </summary>
		public IXNEBEXBrushGeometryStyle CreateIXNEBEXBrushGeometryStyle(int crColor)
		{
			// Single-colour variant; CreateIXNEBEXBrushGeometryStyle1 adds a fill style, a
			// gradient mode and a second colour.
			if(fpCreateIXNEBEXBrushGeometryStyle == 0) { fpCreateIXNEBEXBrushGeometryStyle = GetProc("TVECFACT_CreateIXNEBEXBrushGeometryStyle"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(CreateIXNEBEXBrushGeometryStyle(fpCreateIXNEBEXBrushGeometryStyle, obj, crColor, out pRetVal));
			IXNEBEXBrushGeometryStyle result = CTHBCSUtils.TOITHBBrushGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a brush style with fill style, color, gradient mode and gradient color
		/// </summary>
		public IXNEBEXBrushGeometryStyle CreateIXNEBEXBrushGeometryStyle1(ixnebexFillStyle FillStyle, int crColor, ixnebexGradientMode GradientMode, int crGradientColor)
		{
			// Has its own cached address, separate from the single-colour brush entry.
			if(fpCreateIXNEBEXBrushGeometryStyle1 == 0) { fpCreateIXNEBEXBrushGeometryStyle1 = GetProc("TVECFACT_CreateIXNEBEXBrushGeometryStyle1"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// Both colours and the two enums are passed through as given; any range checking
			// happens only on the native side.
			SC(CreateIXNEBEXBrushGeometryStyle1(fpCreateIXNEBEXBrushGeometryStyle1, obj, FillStyle, crColor, GradientMode, crGradientColor, out pRetVal));
			IXNEBEXBrushGeometryStyle result = CTHBCSUtils.TOITHBBrushGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a font style with point size and face name
		/// </summary>
		public IXNEBEXFontGeometryStyle CreateIXNEBEXFontGeometryStyle1(double dPointSize, string strFacename)
		{
			// Lazy lookup of the font export, cached like the other Create methods.
			if(fpCreateIXNEBEXFontGeometryStyle1 == 0) { fpCreateIXNEBEXFontGeometryStyle1 = GetProc("TVECFACT_CreateIXNEBEXFontGeometryStyle1"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The point size is passed as a double and the face name as an ANSI string.
			SC(CreateIXNEBEXFontGeometryStyle1(fpCreateIXNEBEXFontGeometryStyle1, obj, dPointSize, strFacename, out pRetVal));
			IXNEBEXFontGeometryStyle result = CTHBCSUtils.TOITHBFontGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a named geometry style from pen, brush and font
		/// </summary>
		public IXNEBEXGeometryStyle CreateIXNEBEXGeometryStyle(string strName, IXNEBEXPenGeometryStyle Pen, IXNEBEXBrushGeometryStyle Brush, IXNEBEXFontGeometryStyle Font)
		{
			// Lazy lookup of the three-component style export.
			if(fpCreateIXNEBEXGeometryStyle == 0) { fpCreateIXNEBEXGeometryStyle = GetProc("TVECFACT_CreateIXNEBEXGeometryStyle"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// Each wrapper is turned back into its native pointer by the matching Sp conversion
			// before the call, so the native side receives raw pointers in pen, brush, font order.
			SC(CreateIXNEBEXGeometryStyle(fpCreateIXNEBEXGeometryStyle, obj, strName, CTHBCSUtils.TOITHBPenGeometryStyleSp(Pen), CTHBCSUtils.TOITHBBrushGeometryStyleSp(Brush), CTHBCSUtils.TOITHBFontGeometryStyleSp(Font), out pRetVal));
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a named geometry style from pen and brush
		/// </summary>
		public IXNEBEXGeometryStyle CreateIXNEBEXGeometryStyle1(string strName, IXNEBEXPenGeometryStyle Pen, IXNEBEXBrushGeometryStyle Brush)
		{
			// Lazy lookup of the pen-and-brush overload, which is a separate export from the
			// three-component one.
			if(fpCreateIXNEBEXGeometryStyle1 == 0) { fpCreateIXNEBEXGeometryStyle1 = GetProc("TVECFACT_CreateIXNEBEXGeometryStyle1"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// Passes only pen and brush pointers; this overload has no font argument.
			SC(CreateIXNEBEXGeometryStyle1(fpCreateIXNEBEXGeometryStyle1, obj, strName, CTHBCSUtils.TOITHBPenGeometryStyleSp(Pen), CTHBCSUtils.TOITHBBrushGeometryStyleSp(Brush), out pRetVal));
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a named geometry style from a pen
		/// </summary>
		public IXNEBEXGeometryStyle CreateIXNEBEXGeometryStyle2(string strName, IXNEBEXPenGeometryStyle Pen)
		{
			// Lazy lookup of the pen-only overload.
			if(fpCreateIXNEBEXGeometryStyle2 == 0) { fpCreateIXNEBEXGeometryStyle2 = GetProc("TVECFACT_CreateIXNEBEXGeometryStyle2"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(CreateIXNEBEXGeometryStyle2(fpCreateIXNEBEXGeometryStyle2, obj, strName, CTHBCSUtils.TOITHBPenGeometryStyleSp(Pen), out pRetVal));
			IXNEBEXGeometryStyle result = CTHBCSUtils.TOITHBGeometryStyle(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a polygon geometry from its coordinates
		/// </summary>
		public IXNEBEXGeometry CreateIXNEBEXPolygonGeometry1(IXNEBEXCoords3D Coords, IXNEBEXGeometryStyle Style, int nDBTableId, string strId)
		{
			// Lazy lookup of the polygon export.
			if(fpCreateIXNEBEXPolygonGeometry1 == 0) { fpCreateIXNEBEXPolygonGeometry1 = GetProc("TVECFACT_CreateIXNEBEXPolygonGeometry1"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The coordinate collection and the style are converted to native pointers; nDBTableId
			// and strId reach native code unchanged.
			SC(CreateIXNEBEXPolygonGeometry1(fpCreateIXNEBEXPolygonGeometry1, obj, CTHBCSUtils.IXNEBEXCoords3DToCoords3D(Coords), CTHBCSUtils.TOITHBGeometryStyleSp(Style), nDBTableId, strId, out pRetVal));
			IXNEBEXGeometry result = CTHBCSUtils.TOITHBGeometry(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a text geometry placed at its coordinates
		/// </summary>
		public IXNEBEXGeometry CreateIXNEBEXTextGeometry3(IXNEBEXCoords3D Coords, string strText, ixnebexPosition PositionText, double dRotation, IXNEBEXGeometryStyle Style, int nDBTableId, string strId)
		{
			// Lazy lookup of the text geometry export.
			if(fpCreateIXNEBEXTextGeometry3 == 0) { fpCreateIXNEBEXTextGeometry3 = GetProc("TVECFACT_CreateIXNEBEXTextGeometry3"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The coordinates, text, position enum, rotation and style go to native code in the
			// order declared by the extern; strText and strId are marshalled as ANSI strings.
			SC(CreateIXNEBEXTextGeometry3(fpCreateIXNEBEXTextGeometry3, obj, CTHBCSUtils.IXNEBEXCoords3DToCoords3D(Coords), strText, PositionText, dRotation, CTHBCSUtils.TOITHBGeometryStyleSp(Style), nDBTableId, strId, out pRetVal));
			IXNEBEXGeometry result = CTHBCSUtils.TOITHBGeometry(pRetVal);

			return result;

		}

		/// <summary>
		/// creates a region that displays the geometry and highlights it with this style
		/// </summary>
		public IXNEBEXRegion CreateIXNEBEXRegionGeometry1(IXNEBEXGeometry Geometry, IXNEBEXGeometryStyle StyleHighlight)
		{
			// Lazy lookup of the region export.
			if(fpCreateIXNEBEXRegionGeometry1 == 0) { fpCreateIXNEBEXRegionGeometry1 = GetProc("TVECFACT_CreateIXNEBEXRegionGeometry1"); }

 			IntPtr pRetVal=IntPtr.Zero;
			// The geometry is usually one returned by the polygon or text Create methods,
			// converted back to its native pointer together with the highlight style.
			SC(CreateIXNEBEXRegionGeometry1(fpCreateIXNEBEXRegionGeometry1, obj, CTHBCSUtils.TOITHBGeometrySp(Geometry), CTHBCSUtils.TOITHBGeometryStyleSp(StyleHighlight), out pRetVal));
			// Wraps the returned region pointer; an error has already been thrown by SC, so this
			// runs only after a zero result.
			IXNEBEXRegion result = CTHBCSUtils.TOITHBRegion(pRetVal);

			return result;

		}

		#endregion
	}
}

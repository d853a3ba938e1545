/*
 * Wraps one native vector-symbol object from TVecAP50.dll in a managed class. A static constructor
 * loads the library once, checks its file version and binds the create, free and error entry
 * points. Any failure there is stored in staticerror, and each instance constructor rethrows it.
 * Other entry points are resolved on the first call of each method and cached in static fields
 * shared by all instances. Each instance owns a native handle in obj and passes it as the first
 * argument of every native call. Most calls route their return code through SC, and Dispose
 * releases the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace IXNEBEX
{
public class IXNEBEXVectorSymbol:IDisposable
{
	/// <summary>
	/// Module name passed to LoadLibrary and quoted in the load and lookup error messages.
	/// </summary>
	private static string strDll_TVECSYM_ = "TVecAP50.dll";
	
	/// <summary>
	/// Module handle shared by all instances. It is zero until the library loads and zero again
	/// after FreeStaticResources.
	/// </summary>
	private static IntPtr hmod_ = IntPtr.Zero;
	/// <summary>
	/// Set to true only as the last step of the static constructor, so true means every eagerly
	/// bound entry point resolved.
	/// </summary>
	private static bool bIsDllInitialized_ = false;

	/// <summary>
	/// Native object handle owned by this instance. Zero means it was never created or has already
	/// been disposed, and IsObjectCreated tests exactly that.
	/// </summary>
	private nint obj = IntPtr.Zero;

	/// <summary>
	/// Raw entry-point addresses, kept alongside the delegates the static constructor builds from
	/// them.
	/// </summary>
	private unsafe static nint fpCreateCTHBVectorSymbol = IntPtr.Zero;
	private unsafe static nint fpFreeCTHBVectorSymbol = IntPtr.Zero;
	private unsafe static nint fpGetError = IntPtr.Zero;
	private unsafe static nint fpSetError = IntPtr.Zero;

	private unsafe static nint fpAddIXNEBEXVectorSymbolEvents = IntPtr.Zero;
	private unsafe static nint fpRemoveIXNEBEXVectorSymbolEvents = IntPtr.Zero;

	private static typeCreateCTHBVectorSymbol delegateCreateCTHBVectorSymbol;
	private static typeFreeCTHBVectorSymbol delegateFreeCTHBVectorSymbol;
	private static typeGetError delegateGetError;
	private static typeSetError delegateSetError;
	private static typeAddIXNEBEXVectorSymbolEvents delegateAddIXNEBEXVectorSymbolEvents;
	private static typeRemoveIXNEBEXVectorSymbolEvents delegateRemoveIXNEBEXVectorSymbolEvents;

	/// <summary>
	/// Lets the Name and Count getters fail early with a generic message when the static
	/// constructor did not finish.
	/// </summary>
	private static void VerifyDllInitialized()
	{
		if(!IsDllInitialized)
			throw new System.Exception("Dll not successfully loaded!");
	}

	private static bool IsDllInitialized
	{
		get{return bIsDllInitialized_;}
	}

	private bool IsObjectCreated
	{
		get
		{
			return obj != IntPtr.Zero;
		}
	}

	/// <summary>
	/// Guards GetError so it never passes a zero handle or an unbound delegate to the library.
	/// </summary>
	private bool IsStatusOk
	{
		get
		{
			return (IsDllInitialized && IsObjectCreated);
		}
	}

	/// <summary>
	/// Returns false, so the static constructor skips binding the event entry points and their
	/// delegates stay null.
	/// </summary>
	private static bool HasEvents
	{
		get {return false;}
	}

	/// <summary>
	/// Runs once, before the type is first used. staticerror is declared further down, but its
	/// initializer has already set it to empty here, because static field initializers run before
	/// the static constructor body.
	/// </summary>
	unsafe static IXNEBEXVectorSymbol()
	{
		try
		{
			// A zero handle from LoadLibrary means the module could not be loaded.
			hmod_ = new IntPtr(CTHBCSUtils.LoadLibrary(strDll_TVECSYM_));
			if(hmod_ == IntPtr.Zero)
				throw new IXNEBEXVectorSymbolException("Dll '" + strDll_TVECSYM_ + "' not found!");
			
			// The version check reads the file that was actually loaded, found through its module
			// handle, rather than the bare module name.
			string sFile = CTHBCSUtils.GetModuleFileName(hmod_);
			string ver = "5.0.5.";
			
			FileVersionInfo info = FileVersionInfo.GetVersionInfo(sFile);
			if(info == null)
				throw new System.Exception("Can't retrieve fileversion of dll '" + sFile + "'!");

			// Only the prefix is compared, so any build number after ver passes. A mismatch stops
			// binding and leaves the class uninitialized.
			if( !info.FileVersion.StartsWith(ver) )
				throw new Exception("Require version '"+ver+"' of dll '"+sFile+"'!");


			// GetProc throws when an export is missing; that jumps to the catch below and skips
			// the remaining bindings.
			fpCreateCTHBVectorSymbol = GetProc("TVECSYM_CreateCTHBVectorSymbol");
			delegateCreateCTHBVectorSymbol = (typeCreateCTHBVectorSymbol)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpCreateCTHBVectorSymbol,typeof(typeCreateCTHBVectorSymbol));

			fpFreeCTHBVectorSymbol = GetProc("TVECSYM_FreeCTHBVectorSymbol");
			delegateFreeCTHBVectorSymbol = (typeFreeCTHBVectorSymbol)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpFreeCTHBVectorSymbol,typeof(typeFreeCTHBVectorSymbol));

			fpGetError = GetProc("TVECSYM_GetError");
			delegateGetError = (typeGetError)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpGetError,typeof(typeGetError));

			fpSetError = GetProc("TVECSYM_SetError");
			delegateSetError = (typeSetError)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpSetError,typeof(typeSetError));


			if(HasEvents)
			{
				fpAddIXNEBEXVectorSymbolEvents = GetProc("TVECSYM_AddIXNEBEXVectorSymbolEvents");
				delegateAddIXNEBEXVectorSymbolEvents = (typeAddIXNEBEXVectorSymbolEvents)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpAddIXNEBEXVectorSymbolEvents,typeof(typeAddIXNEBEXVectorSymbolEvents));

				fpRemoveIXNEBEXVectorSymbolEvents = GetProc("TVECSYM_RemoveIXNEBEXVectorSymbolEvents");
				delegateRemoveIXNEBEXVectorSymbolEvents = (typeRemoveIXNEBEXVectorSymbolEvents)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpRemoveIXNEBEXVectorSymbolEvents,typeof(typeRemoveIXNEBEXVectorSymbolEvents));
			}


			// Reached only when every step above succeeded.
			bIsDllInitialized_=true;
		}
		catch(System.Exception e)
		{
			// Swallowing the exception keeps the type usable, since a throw here would surface as
			// TypeInitializationException on every later access. The stored message is rethrown by
			// each instance constructor.
			staticerror = e.Message;
		}
	}

	/// <summary>
	/// Looks up an export in the loaded module. When the address is zero it throws
	/// IXNEBEXVectorSymbolException carrying the Win32 last-error value.
	/// </summary>
	private unsafe static nint GetProc(string entrypoint)
	{
		IntPtr retVal = CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
		if(retVal == IntPtr.Zero)
			throw new IXNEBEXVectorSymbolException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECSYM_+ "'! Errornumber: " + Marshal.GetLastWin32Error());

		return retVal;
	}

	/// <summary>
	/// Call this only after every instance is disposed and no further calls are made. Dispose and
	/// every method call into the module through delegates bound to it.
	/// </summary>
	public static void FreeStaticResources()
	{
		if(hmod_ != IntPtr.Zero)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = IntPtr.Zero;
		}
	}

	// constructor: creates the internal used struct C
	unsafe public IXNEBEXVectorSymbol()
	{
		// A non-empty staticerror means the static constructor failed; its message is rethrown
		// here before any unbound delegate can be called.
		if(staticerror != "")
			throw new System.Exception(staticerror);

		// The returned handle is owned by this instance and freed in Dispose.
		obj = delegateCreateCTHBVectorSymbol();
		InitInt();
	}
	// constructor: wraps already created pointer obj into this class - can be used for derived class (sealed class (interface))
public IXNEBEXVectorSymbol(nint obj)
	{
		if(staticerror != "")
			throw new System.Exception(staticerror);

		// The wrapped handle becomes owned by this instance, because Dispose passes it to the
		// native free function. The caller must not free it elsewhere.
		this.obj = obj;
		InitInt();
	}
	/// <summary>
	/// Post-construction hook shared by both constructors; it does nothing here.
	/// </summary>
	unsafe void InitInt()
	{
	}

	#region IDispose implementation
	unsafe public void Dispose()
	{
		// free internal created resources
		if(obj != IntPtr.Zero)
		{
			// Zeroing obj afterwards makes a second Dispose do nothing and makes GetError return
			// its fixed message.
			delegateFreeCTHBVectorSymbol(obj);
			obj = IntPtr.Zero;
		}
	}
	#endregion

	// Throws an exception when hr signals an error
	unsafe public void SC(int hr)
	{
		// Zero means success. For a negative failure code, Marshal.ThrowExceptionForHR throws the
		// matching exception. For a positive nonzero code it returns, and the next line throws
		// with the library's own error text instead: hr = 1, for example, reaches GetError.
		if(hr != 0)
		{
			Marshal.ThrowExceptionForHR(hr);
			throw new IXNEBEXVectorSymbolException(GetError());
		}
	}
	private unsafe void AddIXNEBEXVectorSymbolEvents()
	{
		SC(delegateAddIXNEBEXVectorSymbolEvents(obj));
	}


	// ################ private delegate definitions

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe public delegate nint typeCreateCTHBVectorSymbol();

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe public delegate int typeFreeCTHBVectorSymbol(nint obj	);

	/// <summary>
	/// The caller supplies the array, and the native side writes the error text into it. GetError
	/// reads that text up to the first zero byte.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe public delegate int typeGetError(nint obj, byte[] lpszError	);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe public delegate int typeSetError(nint obj, string lpszError	);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeAddIXNEBEXVectorSymbolEvents(nint obj	);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeRemoveIXNEBEXVectorSymbolEvents(nint obj	);

	private unsafe void RemoveIXNEBEXVectorSymbolEvents()
	{
		SC(delegateRemoveIXNEBEXVectorSymbolEvents(obj));
	}

	/// <summary>
	/// Get last error.
	/// </summary>
	/// <returns>string - </returns>
	unsafe public string GetError()
	{
		if(IsStatusOk)
		{
			// The loop counts bytes up to the first zero. For bytes 'a', 'b', 'c', 0, len is 3,
			// and only those three bytes are decoded with Encoding.Default.
			byte[] buffer = new byte[1025];
			delegateGetError(obj, buffer);
			int len = 0;
			while(buffer[len] != 0)
				len++;
			string strError = System.Text.Encoding.Default.GetString(buffer, 0, len);
			return strError;
		}
		// Returned when the library is not initialized or the handle is zero, for example after
		// Dispose, so SC still has a message to throw.
		return "Error occured after disposing!";
	}

	unsafe public void SetError(string strError)
	{
		delegateSetError(obj, strError);
	}

	/// <summary>
	/// Each entry point below has a zero-initialized address, a delegate type and a cached
	/// delegate. The matching public method binds them on its first call.
	/// </summary>
	unsafe private static nint fpGetCount = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeGetCount(nint obj, out Int32 pRetVal);
	private static typeGetCount delegateGetCount;

	unsafe private static nint fpSetName = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeSetName(nint obj, string newVal);
	private static typeSetName delegateSetName;

	unsafe private static nint fpGetName = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeGetName(nint obj, out System.IntPtr pRetVal);
	private static typeGetName delegateGetName;

	unsafe private static nint fpAddGeometry = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeAddGeometry(nint obj, nint geom);
	private static typeAddGeometry delegateAddGeometry;

	unsafe private static nint fpAddGeometryList = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeAddGeometryList(nint obj, nint geomlist);
	private static typeAddGeometryList delegateAddGeometryList;

	unsafe private static nint fpClear = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeClear(nint obj);
	private static typeClear delegateClear;

	unsafe private static nint fpDraw = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeDraw(nint obj, nint dc, nint spClip, nint spPts, nint pStyle, nint pt, nint Scale, nint Rotate, nint Translate);
	private static typeDraw delegateDraw;

	unsafe private static nint fpPrepareDraw = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typePrepareDraw(nint obj, nint spPts);
	private static typePrepareDraw delegatePrepareDraw;

	unsafe private static nint fpPrepareRender = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typePrepareRender(nint obj, nint spPts, ixnebexDirectXRenderType dxrt);
	private static typePrepareRender delegatePrepareRender;

	unsafe private static nint fpRenderDx = IntPtr.Zero;
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeRenderDx(nint obj, nint spDx, nint spClip, nint spPts, ixnebexDirectXRenderType dxrt, nint pStyle, nint pt, nint Scale, nint Rotate, nint Translate);
	private static typeRenderDx delegateRenderDx;

	unsafe private static nint fpRenderDxFloat = IntPtr.Zero;
	/// <summary>
	/// Same signature as typeRenderDx, but bound to a different export.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	unsafe private delegate int typeRenderDxFloat(nint obj, nint spDx, nint spClip, nint spPts, ixnebexDirectXRenderType dxrt, nint pStyle, nint pt, nint Scale, nint Rotate, nint Translate);
	private static typeRenderDxFloat delegateRenderDxFloat;


	/// <summary>
	/// Returns the raw handle without transferring ownership. The handle stays valid only until
	/// Dispose.
	/// </summary>
	public unsafe nint GetPtr()
	{
		return obj;
	}
	[System.ComponentModel.Description("returns the full qualified assembly name")]
	public string AssemblyVersion
	{
	get {
	return GetType().Assembly.FullName;
	}
	}

	// the last error while initializing this class
	static string staticerror = "";

	unsafe public int GetCount()
	{
		// Binds TVECSYM_GetCount on first use. A missing export throws from GetProc before the
		// assignment, so fpGetCount stays zero and the lookup is retried on the next call.
		if(fpGetCount == IntPtr.Zero)
		{
			fpGetCount = GetProc("TVECSYM_GetCount");
			delegateGetCount = (typeGetCount)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpGetCount,typeof(typeGetCount));
		}
						int retV;
		// The count comes back through the out parameter; the return value only signals success or
		// failure to SC.
		SC(delegateGetCount(obj, out retV));

		return retV;
	}

	unsafe public void SetName(string newVal)
	{
		if(fpSetName == IntPtr.Zero)
		{
			fpSetName = GetProc("TVECSYM_SetName");
			delegateSetName = (typeSetName)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpSetName,typeof(typeSetName));
		}
						SC(delegateSetName(obj, newVal));
	}

	unsafe public string GetName()
	{
		if(fpGetName == IntPtr.Zero)
		{
			fpGetName = GetProc("TVECSYM_GetName");
			delegateGetName = (typeGetName)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpGetName,typeof(typeGetName));
		}
						System.IntPtr tRetVal;
		SC(delegateGetName(obj, out tRetVal));
		// The native call yields a string pointer, which IXNEBEXDllHelpers.CreateString turns into
		// the managed result.
		string retV = IXNEBEXDllHelpers.CreateString(tRetVal);

		return retV;
	}
	[System.ComponentModel.Description("unique name of the symbol ")]
	public string Name
	{
	get{VerifyDllInitialized();return GetName();}
	set {SetName(value);}
	}

	[System.ComponentModel.Description("number of geometry objects within this symbol ")]
	public int Count
	{
	get {VerifyDllInitialized();return GetCount();}
	}

	unsafe public void AddGeometry(IXNEBEXGeometry geom)
	{
		if(fpAddGeometry == IntPtr.Zero)
		{
			fpAddGeometry = GetProc("TVECSYM_AddGeometry");
			delegateAddGeometry = (typeAddGeometry)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpAddGeometry,typeof(typeAddGeometry));
		}
		// CTHBCSUtils.TOITHBGeometrySp converts the managed geometry into the native value the
		// export takes.
		SC(delegateAddGeometry(obj, CTHBCSUtils.TOITHBGeometrySp(geom)));
	}

	unsafe public void AddGeometryList(IXNEBEXGeometryList geomlist)
	{
		if(fpAddGeometryList == IntPtr.Zero)
		{
			fpAddGeometryList = GetProc("TVECSYM_AddGeometryList");
			delegateAddGeometryList = (typeAddGeometryList)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpAddGeometryList,typeof(typeAddGeometryList));
		}
		// Same pattern as AddGeometry, with the list converted by TOITHBGeometryListSp.
		SC(delegateAddGeometryList(obj, CTHBCSUtils.TOITHBGeometryListSp(geomlist)));
	}

	unsafe public void Clear()
	{
		if(fpClear == IntPtr.Zero)
		{
			fpClear = GetProc("TVECSYM_Clear");
			delegateClear = (typeClear)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpClear,typeof(typeClear));
		}
		SC(delegateClear(obj));
	}

	unsafe public void Draw(IXNEBEXDeviceContext dc, IXNEBEXClipRegionHierarchy spClip, nint spPts, IXNEBEXGeometryStyle pStyle, IXNEBEXPoint pt, IXNEBEXCoord3D Scale, IXNEBEXCoord3D Rotate, IXNEBEXCoord3D Translate)
	{
		if(fpDraw == IntPtr.Zero)
		{
			fpDraw = GetProc("TVECSYM_Draw");
			delegateDraw = (typeDraw)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpDraw,typeof(typeDraw));
		}
		// Each managed argument goes through its CTHBCSUtils conversion helper, while spPts is
		// already native and passes unchanged. Scale, Rotate and Translate all use the same
		// Coord3D helper.
		SC(delegateDraw(obj, CTHBCSUtils.TOITHBDeviceContextSp(dc), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip), spPts, CTHBCSUtils.TOITHBGeometryStyleSp(pStyle), CTHBCSUtils.IXNEBEXPointToCPoint(pt), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Scale), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Rotate), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Translate)));
	}

	unsafe public void PrepareDraw(nint spPts)
	{
		if(fpPrepareDraw == IntPtr.Zero)
		{
			fpPrepareDraw = GetProc("TVECSYM_PrepareDraw");
			delegatePrepareDraw = (typePrepareDraw)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpPrepareDraw,typeof(typePrepareDraw));
		}
		// spPts is passed through unchanged; only the handle is added in front of it.
		SC(delegatePrepareDraw(obj, spPts));
	}

	unsafe public void PrepareRender(nint spPts, ixnebexDirectXRenderType dxrt)
	{
		if(fpPrepareRender == IntPtr.Zero)
		{
			fpPrepareRender = GetProc("TVECSYM_PrepareRender");
			delegatePrepareRender = (typePrepareRender)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpPrepareRender,typeof(typePrepareRender));
		}
		SC(delegatePrepareRender(obj, spPts, dxrt));
	}

	unsafe public void RenderDx(IXNEBEXDirectXSession spDx, IXNEBEXClipRegionHierarchy spClip, nint spPts, ixnebexDirectXRenderType dxrt, IXNEBEXGeometryStyle pStyle, IXNEBEXPointf pt, IXNEBEXCoord3D Scale, IXNEBEXCoord3D Rotate, IXNEBEXCoord3D Translate)
	{
		if(fpRenderDx == IntPtr.Zero)
		{
			fpRenderDx = GetProc("TVECSYM_RenderDx");
			delegateRenderDx = (typeRenderDx)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpRenderDx,typeof(typeRenderDx));
		}
		// Same conversions as Draw, but it takes a DirectX session and passes the render type as
		// given. The float point is converted by IXNEBEXPointfToCPointf.
		SC(delegateRenderDx(obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip), spPts, dxrt, CTHBCSUtils.TOITHBGeometryStyleSp(pStyle), CTHBCSUtils.IXNEBEXPointfToCPointf(pt), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Scale), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Rotate), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Translate)));
	}

	unsafe public void RenderDxFloat(IXNEBEXDirectXSession spDx, IXNEBEXClipRegionHierarchy spClip, nint spPts, ixnebexDirectXRenderType dxrt, IXNEBEXGeometryStyle pStyle, IXNEBEXPointf pt, IXNEBEXCoord3D Scale, IXNEBEXCoord3D Rotate, IXNEBEXCoord3D Translate)
	{
		if(fpRenderDxFloat == IntPtr.Zero)
		{
			fpRenderDxFloat = GetProc("TVECSYM_RenderDxFloat");
			delegateRenderDxFloat = (typeRenderDxFloat)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(fpRenderDxFloat,typeof(typeRenderDxFloat));
		}
		// Arguments are marshalled exactly as in RenderDx; only the resolved export differs.
		SC(delegateRenderDxFloat(obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip), spPts, dxrt, CTHBCSUtils.TOITHBGeometryStyleSp(pStyle), CTHBCSUtils.IXNEBEXPointfToCPointf(pt), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Scale), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Rotate), CTHBCSUtils.IXNEBEXCoord3DToCoord3D(Translate)));
	}
}
}

/*
 * Wraps one native scrollbar object from TUtiAP50.dll behind a managed class. The static
 * constructor loads the library once, checks that its file version starts with "5.0.3.", and
 * resolves the create, free and error entry points; a failure is stored as a message that every
 * instance constructor then throws. Each instance holds one native object handle, made by the
 * default constructor or passed in. Most entry points are looked up lazily on first use and cached
 * in static fields shared by all instances. Each call goes through one dispatcher export, and
 * every non-zero result code is turned into an exception by SC.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using IXNEBEX;
namespace IXNEBEX
{
/// <summary>
/// Summary description for IXNEBEXScrollbar.
/// </summary>
public class IXNEBEXScrollbar: IDisposable
{
	#region baseDLLApi

	/// <summary>
	/// Library name passed to LoadLibrary in the static constructor and quoted in the load and
	/// lookup error messages built by the static constructor and GetProc.
	/// </summary>
	private static string strDll_TUTILSB_ = "TUtiAP50.dll";
	/// <summary>
	/// Module handle held as an int; zero means the library is not loaded or has been released by
	/// FreeStaticResources. GetProc reads it for every address lookup.
	/// </summary>
	private static int hmod_ = 0;
	/// <summary>
	/// Becomes true only as the last step of a static constructor run where the load, the version
	/// check and all mandatory lookups succeeded, so it never reports a half-initialized library.
	/// </summary>
	private static bool bIsDllInitialized_ = false;
	//---------------------------------
	//static functionpointer to methods
	//---------------------------------
	private static int fpCreateCTHBScrollbar = 0;
	/// <summary>
	/// This address, the creation address above and the two error addresses below are the only ones
	/// resolved eagerly in the static constructor. If that constructor fails, any of them not yet
	/// reached stays zero.
	/// </summary>
	private static int fpFreeCTHBScrollbar = 0;
	private static int fpGetError = 0;
	private static int fpSetError = 0;
	/// <summary>
	/// The event addresses are resolved only when HasEvents is true. HasEvents always returns
	/// false, so these two stay zero.
	/// </summary>
	private static int fpAddIXNEBEXScrollbarEvents = 0;
	private static int fpRemoveIXNEBEXScrollbarEvents = 0;
	/// <summary>
	/// All remaining addresses start at zero, which means "not resolved yet". The matching wrapper
	/// method resolves its address on its first call. Because the fields are static, one lookup
	/// serves every instance, and a failed lookup leaves zero so the next call tries again.
	/// </summary>
	private static int fpGetFlat = 0;
	private static int  fpSetFlat = 0;
	private static int fpGetInterfaceITHBControl = 0;
	private static int fpGetInterfaceITHBObject = 0;
	private static int fpGetInterfaceITHBPanel = 0;
	private static int  fpGetMax = 0;
	private static int fpSetMax = 0;
	private static int fpSetMin = 0;
	private static int  fpGetMin = 0;
	private static int  fpGetPageSize = 0;
	private static int fpSetPageSize = 0;
	private static int  fpGetPicDown = 0;
	private static int fpSetPicDown = 0;
	private static int fpSetPicDownDisabled = 0;
	private static int fpGetPicDownDisabled = 0;
	private static int fpSetPicDownOver = 0;
	private static int  fpGetPicDownOver = 0;
	private static int fpSetPicDownPressed = 0;
	private static int fpGetPicDownPressed = 0;
	private static int fpSetPicThumb = 0;
	private static int  fpGetPicThumb = 0;
	private static int  fpSetPicThumbBottom = 0;
	private static int fpGetPicThumbBottom = 0;
	private static int  fpSetPicThumbBottomDisabled = 0;
	private static int fpGetPicThumbBottomDisabled = 0;
	private static int  fpGetPicThumbBottomOver = 0;
	private static int  fpSetPicThumbBottomOver = 0;
	private static int  fpSetPicThumbBottomPressed = 0;
	private static int fpGetPicThumbBottomPressed = 0;
	private static int fpSetPicThumbDisabled = 0;
	private static int  fpGetPicThumbDisabled = 0;
	private static int  fpSetPicThumbOver = 0;
	private static int fpGetPicThumbOver = 0;
	private static int  fpGetPicThumbPressed = 0;
	private static int  fpSetPicThumbPressed = 0;
	private static int  fpGetPicThumbTop = 0;
	private static int  fpSetPicThumbTop = 0;
	private static int fpSetPicThumbTopDisabled = 0;
	private static int  fpGetPicThumbTopDisabled = 0;
	private static int  fpGetPicThumbTopOver = 0;
	private static int fpSetPicThumbTopOver = 0;
	private static int  fpSetPicThumbTopPressed = 0;
	private static int  fpGetPicThumbTopPressed = 0;
	private static int fpGetPicUp = 0;
	private static int fpSetPicUp = 0;
	private static int fpSetPicUpDisabled = 0;
	private static int fpGetPicUpDisabled = 0;
	private static int fpSetPicUpOver = 0;
	private static int fpGetPicUpOver = 0;
	private static int fpSetPicUpPressed = 0;
	private static int fpGetPicUpPressed = 0;
	private static int fpSetPosition = 0;
	private static int  fpGetPosition = 0;
	private static int fpGetPositionInPercent = 0;
	private static int  fpSetPositionInPercent = 0;
	private static int  fpSetScrollWithPreview = 0;
	private static int fpGetScrollWithPreview = 0;
	private static int fpSetVertical = 0;
	private static int fpGetVertical = 0;
	private static int fpScrollDown = 0;
	private static int fpScrollPageDown = 0;
	private static int fpScrollPageUp = 0;
	private static int fpScrollToPixelPosition = 0;
	private static int fpScrollUp = 0;
	/// <summary>
	/// Message of the exception caught by the static constructor. Both instance constructors throw
	/// it as a plain Exception whenever it is not empty, so one failed load makes every later
	/// construction fail with the same text.
	/// </summary>
	private static string staticerror = "";
    

	/// <summary>
	/// Every extern in this region binds to the same export, TDLLUTILS_InvokeFunc in TDllAP10, and
	/// passes the resolved TUtiAP50 address as its first argument. Only the managed signature
	/// differs between declarations, and it decides how the arguments after that are marshalled. A
	/// declaration whose parameters do not match the resolved function therefore passes the wrong
	/// stack layout. All of them return the native result code that SC checks.
	/// </summary>
	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	public static extern IntPtr CreateCTHBScrollbar(int fp);
   	/// <summary>
   	/// Releases the native object identified by obj. Dispose is the only caller in this class.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	public static extern int FreeCTHBScrollbar(int fp, IntPtr obj);
   	/// <summary>
   	/// The byte array is marshalled as a pointer to its first element. The native side gets no
   	/// length, so the caller's buffer size (1024 in GetError) is the only limit on what it may
   	/// write.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
   	/// <summary>
   	/// Default P/Invoke marshalling treats bool as a 4-byte Win32 BOOL, for the out value here and
   	/// for the bool parameters of the setter declarations that follow.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetFlat(int fp, IntPtr obj, out bool pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetFlat(int fp, IntPtr obj, bool newVal);
   	/// <summary>
   	/// Returns a raw interface pointer, which the managed wrapper passes to a CTHBCSUtils
   	/// conversion method. The Object and Panel declarations below follow the same form.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetInterfaceITHBControl(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetInterfaceITHBPanel(int fp, IntPtr obj, out IntPtr pRetVal);
   	/// <summary>
   	/// Range and page-size accessors exchange plain 32-bit ints with no managed-side checking, so
   	/// the native object alone decides what happens to out-of-range values.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetMax(int fp, IntPtr obj, out int pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetMax(int fp, IntPtr obj, int nNewVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetMin(int fp, IntPtr obj, int nNewVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetMin(int fp, IntPtr obj, out int pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPageSize(int fp, IntPtr obj, out int pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPageSize(int fp, IntPtr obj, int nNewVal);
   	/// <summary>
   	/// Image getters return a raw pointer through an out parameter. Image setters take a pointer
   	/// that the managed wrapper has produced with CTHBCSUtils.TOITHBImageStandardSp. There is one
   	/// pair for each arrow and thumb state.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicDown(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicDown(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicDownDisabled(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicDownDisabled(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicDownOver(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicDownOver(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicDownPressed(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicDownPressed(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumb(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumb(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbBottom(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbBottom(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbBottomDisabled(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbBottomDisabled(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbBottomOver(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbBottomOver(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbBottomPressed(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbBottomPressed(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbDisabled(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbDisabled(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbOver(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbOver(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbPressed(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbPressed(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbTop(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbTop(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbTopDisabled(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbTopDisabled(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbTopOver(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbTopOver(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicThumbTopPressed(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicThumbTopPressed(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicUp(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicUp(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicUpDisabled(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicUpDisabled(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicUpOver(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicUpOver(int fp, IntPtr obj, out IntPtr pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPicUpPressed(int fp, IntPtr obj, IntPtr spie);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPicUpPressed(int fp, IntPtr obj, out IntPtr pRetVal);
   	/// <summary>
   	/// Position is exchanged as an int in the same units as Min and Max.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPosition(int fp, IntPtr obj, int nNewVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPosition(int fp, IntPtr obj, out int pRetVal);
   	/// <summary>
   	/// The percentage is exchanged as a double, passed by value to the setter and through an out
   	/// pointer from the getter.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetPositionInPercent(int fp, IntPtr obj, out double pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetPositionInPercent(int fp, IntPtr obj, double newVal);
   	/// <summary>
   	/// Boolean preview flag, marshalled as a 4-byte BOOL like Flat and Vertical.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetScrollWithPreview(int fp, IntPtr obj, bool nNewVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetScrollWithPreview(int fp, IntPtr obj, out bool pRetVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int SetVertical(int fp, IntPtr obj, bool newVal);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int GetVertical(int fp, IntPtr obj, out bool pRetVal);
   	/// <summary>
   	/// The scroll commands pass only the address and the object handle. Their effect comes back
   	/// only through later position reads.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int ScrollDown(int fp, IntPtr obj);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int ScrollPageDown(int fp, IntPtr obj);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int ScrollPageUp(int fp, IntPtr obj);
   	/// <summary>
   	/// Takes the pixel coordinate named by nPixelPositionThumbCenter as a single int.
   	/// </summary>
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int ScrollToPixelPosition(int fp, IntPtr obj, int nPixelPositionThumbCenter);
   	[DllImport("TDllAP10", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
	private static extern int ScrollUp(int fp, IntPtr obj);
	#endregion
	//======================================================================

	private static void VerifyDllInitialized()
	{
		// Used by every property getter before it touches the native object. The property setters
		// and the wrapper methods do not call it.
		if(!IsDllInitialized)
		{
			// Throws a plain Exception, not IXNEBEXScrollbarException, so callers that catch only
			// the specific type will not see this case.
			throw new Exception("Dll not successfully loaded!");
		}
	}
	//======================================================================

	private static bool IsDllInitialized
	{
		// Reads the flag that the static constructor sets only on full success.
		get {return bIsDllInitialized_;}
	}
	//======================================================================

	private bool IsObjectCreated
	{
		// Zero before creation and after Dispose. A handle passed to the second constructor counts
		// as created if it is non-zero.
		get {return obj != IntPtr.Zero;}
	}
	//======================================================================

	private bool IsStatusOk
	{
		// Used by GetError to decide whether the native error call can be made at all.
		get {return IsDllInitialized && IsObjectCreated;}
	}
	//======================================================================

	private static bool HasEvents
	{
		// Constant false. The static constructor therefore skips the event entry points.
		get { return false; }
	}
	
	//======================================================================
	static IXNEBEXScrollbar()
	{
	
		// Every failure in this block, whether a missing file, a wrong version or a missing
		// export, ends in the catch below. That keeps the type initializer from failing, because
		// an exception that escaped it would make the type unusable for the rest of the process.
		try{
			// CTHBCSUtils.LoadLibrary returns the handle as an int, where zero means the library
			// could not be loaded.
			hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSB_);
			if(hmod_==0)
			{
				throw new IXNEBEXScrollbarException("Dll '" + strDll_TUTILSB_ + "' not found!");
			}
            // Asks for the path of the module actually loaded, so the version check reads the same
            // file that the search path picked and not a guessed location.
            string dllName = CTHBCSUtils.GetModuleFileName( new IntPtr(hmod_) );
            string strRequiredVersion = "5.0.3.";
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(dllName);
            if(version == null)
            {
                throw new Exception("Can't retrieve fileversion of dll '" + dllName + "'!");
            }
            // Compares only the FileVersion string. Product version and other fields play no part.
            if(!version.FileVersion.StartsWith( strRequiredVersion ))
            {
                throw new Exception("Require version '" + strRequiredVersion + "' of dll '" + dllName + "'!");
            }
		
			// The four mandatory lookups happen after the version check, so a wrong version is
			// reported before any missing export. GetProc throws on the first missing name, and
			// any later lookups in this block are then skipped.
			fpCreateCTHBScrollbar = GetProc("TUTILSB_CreateCTHBScrollbar");
		    fpFreeCTHBScrollbar = GetProc("TUTILSB_FreeCTHBScrollbar");
		    fpGetError = GetProc("TUTILSB_GetError");
		    fpSetError = GetProc("TUTILSB_SetError");

		    // Always skipped, because HasEvents returns false.
		    if(HasEvents)
		    {    
			    fpAddIXNEBEXScrollbarEvents = GetProc("TUTILSB_AddIXNEBEXScrollbarEvents");
			    fpRemoveIXNEBEXScrollbarEvents = GetProc("TUTILSB_RemoveIXNEBEXScrollbarEvents");
		    }
			// Set last, after every step that can throw.
			bIsDllInitialized_ = true;
		}catch(Exception e)
		{
			// Only the message is kept. The exception type and stack are dropped, and the instance
			// constructors later rethrow the text as a plain Exception.
			staticerror = e.Message;
		}
    }
    //----------------------------------------------------------------------
    private static int GetProc(string entrypoint)
    {
		// Looks the name up in the module held by hmod_. A result of zero means the export was not
		// found.
		int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
		if(fp == 0)
		{
			// The message includes the last Win32 error code as returned by
			// Marshal.GetLastWin32Error after the lookup.
			throw new IXNEBEXScrollbarException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSB_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
		}
		return fp;
    }

	//----------------------------------------------------------------------
	public static void FreeStaticResources()
	{
		// The zero check makes repeated calls harmless. Only the module handle is reset here; the
		// cached entry-point addresses and the initialized flag keep their values.
		if(hmod_ != 0)
		{
			CTHBCSUtils.FreeLibrary(hmod_);
			hmod_ = 0;
		}
	}

	/// <summary>
	/// Native handle owned by this instance. Every wrapper passes it as the object argument, and
	/// Dispose frees it and sets it back to zero.
	/// </summary>
	IntPtr obj = IntPtr.Zero; //private obj pointer of cs thbscrollbar object


	//======================================================================
	//constructor
	//----------------------------------------------------------------------
	public IXNEBEXScrollbar()
	{
		// Fails fast with the stored load message before any native call is tried.
		if(staticerror != "")
			throw new Exception(staticerror);

		// Uses the eagerly resolved creation address. The returned pointer is stored as is.
		obj = CreateCTHBScrollbar(fpCreateCTHBScrollbar);
		// InitInt has an empty body, so construction ends once the handle is stored.
		InitInt();
	}

	//----------------------------------------------------------------------
	public IXNEBEXScrollbar(System.IntPtr obj)
	{
		// Same load check as the default constructor, so an unusable library is reported even when
		// no native object is created here.
		if(staticerror != "")
			throw new Exception(staticerror);
		// The given handle is adopted, not copied. Dispose will free it, so this instance owns it
		// from here on.
		this.obj = obj;
		InitInt();
	}

	//----------------------------------------------------------------------
	private void InitInt() 
	{
	}


	//======================================================================
    // public dispose() method, must be callable to free resources
	public void Dispose()
	{
		// Frees the native object at most once. Zeroing the handle makes a second Dispose do
		// nothing and turns later GetError calls into the fixed disposed message.
		if(obj != IntPtr.Zero)
		{
		    FreeCTHBScrollbar(fpFreeCTHBScrollbar, obj); 
		    obj = IntPtr.Zero;
		}
	}
	//======================================================================
  
    //----------------------------------------------------------------------
	public void SC(int hr)
	{
		// Zero is success and returns at once. For a negative HRESULT, ThrowExceptionForHR throws
		// the mapped exception and the next line is not reached. For a positive non-zero code such
		// as 1, ThrowExceptionForHR returns without throwing, so the next line throws
		// IXNEBEXScrollbarException with the native error text.
		if(hr != 0 )
		{
			Marshal.ThrowExceptionForHR(hr);
			throw new IXNEBEXScrollbarException(GetError());
		}
	}

    //----------------------------------------------------------------------
	//interfaced methodsproperties
	//----------------------------------------------------------------------
	public string GetError()
	{
		// Calls into the native object only when the library is initialized and a handle is held.
		// Otherwise it returns a fixed message instead.
		if(IsStatusOk)
		{
			// Fixed 1024-byte buffer that the native function fills with its error text.
			byte[] lpszError = new byte[1024];
			GetError(fpGetError, obj, lpszError);
			// Decoded with the system default encoding, matching the ANSI character set declared
			// on the imports.
			string result = System.Text.Encoding.Default.GetString(lpszError);
			return result;
		}
		// Returned whenever IsStatusOk is false, which covers a disposed object, a zero handle
		// passed in, or a library that never initialized.
		return "Error occured after disposing!";
	}
    //----------------------------------------------------------------------
	public IntPtr GetPtr()
	{
		// Returns the raw handle without giving up ownership. It is zero after Dispose, and
		// freeing it elsewhere while this instance lives would lead Dispose to free it a second
		// time.
		return this.obj;
	}
	//----------------------------------------------------------------------
	[Description("returns the full qualified assembly name")]
	public string AssemblyVersion
	{
		get{
			// Full name of the managed assembly that holds this class. It says nothing about the
			// version of the native library.
			return GetType().Assembly.FullName; 
		}
	}


	//==============================================================================
	public bool GetFlat()
	{
		// The lazy lookup pattern repeated by every wrapper below: resolve on first use, cache in
		// the static field, then call through the dispatcher. A missing export throws
		// IXNEBEXScrollbarException from GetProc before any native call.
		if(fpGetFlat == 0)
		{
			fpGetFlat = GetProc("TUTILSB_GetFlat");
		}
		bool pVal;
		// SC runs before the return. A failed native call therefore throws, and the out value is
		// never handed to the caller.
		SC(GetFlat(fpGetFlat,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public void SetFlat(bool newVal)
	{
		// Setters follow the same lazy pattern. They have no return value, so SC's exception is
		// the only sign of failure.
		if(fpSetFlat == 0)
		{
			fpSetFlat = GetProc("TUTILSB_SetFlat");
		}
		// The bool goes through as a 4-byte BOOL. The result code comes back to SC.
		SC(SetFlat(fpSetFlat,obj,newVal));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXControl GetInterfaceITHBControl()
	{
		// Resolved separately from the other interface getters, so each one can fail on its own if
		// its export is missing.
		if(fpGetInterfaceITHBControl == 0)
		{
			fpGetInterfaceITHBControl = GetProc("TUTILSB_GetInterfaceITHBControl");
		}
		IntPtr pRetVal;
		// On a non-zero result SC throws before the pointer is converted.
		SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXControl result = CTHBCSUtils.TOITHBControl(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXObject GetInterfaceITHBObject()
	{
		// Same form as the control getter, but converted with the object conversion method.
		if(fpGetInterfaceITHBObject == 0)
		{
			fpGetInterfaceITHBObject = GetProc("TUTILSB_GetInterfaceITHBObject");
		}
		IntPtr pRetVal;
		SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXObject result = CTHBCSUtils.TOITHBObject(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXPanel GetInterfaceITHBPanel()
	{
		// Same form again, with the panel conversion method.
		if(fpGetInterfaceITHBPanel == 0)
		{
			fpGetInterfaceITHBPanel = GetProc("TUTILSB_GetInterfaceITHBPanel");
		}
		IntPtr pRetVal;
		SC(GetInterfaceITHBPanel(fpGetInterfaceITHBPanel,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXPanel result = CTHBCSUtils.TOITHBPanel(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public int GetMax()
	{
		// Returns the upper bound of the range as reported by the native object. Nothing here
		// checks it against Min.
		if(fpGetMax == 0)
		{
			fpGetMax = GetProc("TUTILSB_GetMax");
		}
		int pVal;
		SC(GetMax(fpGetMax,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public void SetMax(int nNewVal)
	{
		// The value goes to the native object unchecked. Setting Max below Min is left to the
		// native side.
		if(fpSetMax == 0)
		{
			fpSetMax = GetProc("TUTILSB_SetMax");
		}
		SC(SetMax(fpSetMax,obj,nNewVal));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetMin(int nNewVal)
	{
		// As with SetMax, the new value is passed on without comparison to the current Max.
		if(fpSetMin == 0)
		{
			fpSetMin = GetProc("TUTILSB_SetMin");
		}
		SC(SetMin(fpSetMin,obj,nNewVal));
		return ;
	}
	//----------------------------------------------------------------------
	public int GetMin()
	{
		// Reads the lower bound through its own lazily resolved address.
		if(fpGetMin == 0)
		{
			fpGetMin = GetProc("TUTILSB_GetMin");
		}
		int pVal;
		SC(GetMin(fpGetMin,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public int GetPageSize()
	{
		// Page size as the native object reports it, in the same int units as Min, Max and
		// Position.
		if(fpGetPageSize == 0)
		{
			fpGetPageSize = GetProc("TUTILSB_GetPageSize");
		}
		int pVal;
		SC(GetPageSize(fpGetPageSize,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public void SetPageSize(int nNewVal)
	{
		// Unchecked int, so zero or negative page sizes reach the native object as given.
		if(fpSetPageSize == 0)
		{
			fpSetPageSize = GetProc("TUTILSB_SetPageSize");
		}
		SC(SetPageSize(fpSetPageSize,obj,nNewVal));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicDown()
	{
		// Image getter for the arrow-down state. Like every image getter below, it converts the
		// returned pointer through CTHBCSUtils.TOITHBImageStandard.
		if(fpGetPicDown == 0)
		{
			fpGetPicDown = GetProc("TUTILSB_GetPicDown");
		}
		IntPtr pRetVal;
		SC(GetPicDown(fpGetPicDown,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicDown(IXNEBEXImageStandard spie)
	{
		// Image setters convert the managed image with TOITHBImageStandardSp before the call.
		// Whatever that method returns for a null image is what the native side receives.
		if(fpSetPicDown == 0)
		{
			fpSetPicDown = GetProc("TUTILSB_SetPicDown");
		}
		SC(SetPicDown(fpSetPicDown,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetPicDownDisabled(IXNEBEXImageStandard spie)
	{
		// Disabled-state image for the down arrow, with the same conversion as SetPicDown.
		if(fpSetPicDownDisabled == 0)
		{
			fpSetPicDownDisabled = GetProc("TUTILSB_SetPicDownDisabled");
		}
		SC(SetPicDownDisabled(fpSetPicDownDisabled,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicDownDisabled()
	{
		// Getter for the disabled-state down arrow image.
		if(fpGetPicDownDisabled == 0)
		{
			fpGetPicDownDisabled = GetProc("TUTILSB_GetPicDownDisabled");
		}
		IntPtr pRetVal;
		SC(GetPicDownDisabled(fpGetPicDownDisabled,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicDownOver(IXNEBEXImageStandard spie)
	{
		// Hover-state image for the down arrow.
		if(fpSetPicDownOver == 0)
		{
			fpSetPicDownOver = GetProc("TUTILSB_SetPicDownOver");
		}
		SC(SetPicDownOver(fpSetPicDownOver,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicDownOver()
	{
		// Getter for the hover-state down arrow image.
		if(fpGetPicDownOver == 0)
		{
			fpGetPicDownOver = GetProc("TUTILSB_GetPicDownOver");
		}
		IntPtr pRetVal;
		SC(GetPicDownOver(fpGetPicDownOver,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicDownPressed(IXNEBEXImageStandard spie)
	{
		// Pressed-state image for the down arrow.
		if(fpSetPicDownPressed == 0)
		{
			fpSetPicDownPressed = GetProc("TUTILSB_SetPicDownPressed");
		}
		SC(SetPicDownPressed(fpSetPicDownPressed,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicDownPressed()
	{
		// Getter for the pressed-state down arrow image.
		if(fpGetPicDownPressed == 0)
		{
			fpGetPicDownPressed = GetProc("TUTILSB_GetPicDownPressed");
		}
		IntPtr pRetVal;
		SC(GetPicDownPressed(fpGetPicDownPressed,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumb(IXNEBEXImageStandard spie)
	{
		// Image for the thumb in its normal state. The top and bottom variants below each have
		// their own setter and entry point.
		if(fpSetPicThumb == 0)
		{
			fpSetPicThumb = GetProc("TUTILSB_SetPicThumb");
		}
		SC(SetPicThumb(fpSetPicThumb,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumb()
	{
		// Getter for the normal thumb image.
		if(fpGetPicThumb == 0)
		{
			fpGetPicThumb = GetProc("TUTILSB_GetPicThumb");
		}
		IntPtr pRetVal;
		SC(GetPicThumb(fpGetPicThumb,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbBottom(IXNEBEXImageStandard spie)
	{
		// Image for the thumb bottom part. Its entry point name carries no state suffix.
		if(fpSetPicThumbBottom == 0)
		{
			fpSetPicThumbBottom = GetProc("TUTILSB_SetPicThumbBottom");
		}
		SC(SetPicThumbBottom(fpSetPicThumbBottom,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbBottom()
	{
		// Getter for the thumb bottom image.
		if(fpGetPicThumbBottom == 0)
		{
			fpGetPicThumbBottom = GetProc("TUTILSB_GetPicThumbBottom");
		}
		IntPtr pRetVal;
		SC(GetPicThumbBottom(fpGetPicThumbBottom,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbBottomDisabled(IXNEBEXImageStandard spie)
	{
		// Disabled-state image for the thumb bottom.
		if(fpSetPicThumbBottomDisabled == 0)
		{
			fpSetPicThumbBottomDisabled = GetProc("TUTILSB_SetPicThumbBottomDisabled");
		}
		SC(SetPicThumbBottomDisabled(fpSetPicThumbBottomDisabled,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbBottomDisabled()
	{
		// Getter for the disabled thumb bottom image.
		if(fpGetPicThumbBottomDisabled == 0)
		{
			fpGetPicThumbBottomDisabled = GetProc("TUTILSB_GetPicThumbBottomDisabled");
		}
		IntPtr pRetVal;
		SC(GetPicThumbBottomDisabled(fpGetPicThumbBottomDisabled,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbBottomOver()
	{
		// Getter for the hover-state thumb bottom image. It is declared before its setter, but the
		// order has no effect because each address is cached on its own.
		if(fpGetPicThumbBottomOver == 0)
		{
			fpGetPicThumbBottomOver = GetProc("TUTILSB_GetPicThumbBottomOver");
		}
		IntPtr pRetVal;
		SC(GetPicThumbBottomOver(fpGetPicThumbBottomOver,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbBottomOver(IXNEBEXImageStandard spie)
	{
		// Hover-state image for the thumb bottom.
		if(fpSetPicThumbBottomOver == 0)
		{
			fpSetPicThumbBottomOver = GetProc("TUTILSB_SetPicThumbBottomOver");
		}
		SC(SetPicThumbBottomOver(fpSetPicThumbBottomOver,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbBottomPressed(IXNEBEXImageStandard spie)
	{
		// Pressed-state image for the thumb bottom.
		if(fpSetPicThumbBottomPressed == 0)
		{
			fpSetPicThumbBottomPressed = GetProc("TUTILSB_SetPicThumbBottomPressed");
		}
		SC(SetPicThumbBottomPressed(fpSetPicThumbBottomPressed,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbBottomPressed()
	{
		// Getter for the pressed thumb bottom image.
		if(fpGetPicThumbBottomPressed == 0)
		{
			fpGetPicThumbBottomPressed = GetProc("TUTILSB_GetPicThumbBottomPressed");
		}
		IntPtr pRetVal;
		SC(GetPicThumbBottomPressed(fpGetPicThumbBottomPressed,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbDisabled(IXNEBEXImageStandard spie)
	{
		// Disabled-state image for the whole thumb.
		if(fpSetPicThumbDisabled == 0)
		{
			fpSetPicThumbDisabled = GetProc("TUTILSB_SetPicThumbDisabled");
		}
		SC(SetPicThumbDisabled(fpSetPicThumbDisabled,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbDisabled()
	{
		// Getter for the disabled thumb image.
		if(fpGetPicThumbDisabled == 0)
		{
			fpGetPicThumbDisabled = GetProc("TUTILSB_GetPicThumbDisabled");
		}
		IntPtr pRetVal;
		SC(GetPicThumbDisabled(fpGetPicThumbDisabled,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbOver(IXNEBEXImageStandard spie)
	{
		// Hover-state image for the whole thumb.
		if(fpSetPicThumbOver == 0)
		{
			fpSetPicThumbOver = GetProc("TUTILSB_SetPicThumbOver");
		}
		SC(SetPicThumbOver(fpSetPicThumbOver,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbOver()
	{
		// Getter for the hover thumb image.
		if(fpGetPicThumbOver == 0)
		{
			fpGetPicThumbOver = GetProc("TUTILSB_GetPicThumbOver");
		}
		IntPtr pRetVal;
		SC(GetPicThumbOver(fpGetPicThumbOver,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbPressed()
	{
		// Getter for the pressed thumb image.
		if(fpGetPicThumbPressed == 0)
		{
			fpGetPicThumbPressed = GetProc("TUTILSB_GetPicThumbPressed");
		}
		IntPtr pRetVal;
		SC(GetPicThumbPressed(fpGetPicThumbPressed,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbPressed(IXNEBEXImageStandard spie)
	{
		// Pressed-state image for the whole thumb.
		if(fpSetPicThumbPressed == 0)
		{
			fpSetPicThumbPressed = GetProc("TUTILSB_SetPicThumbPressed");
		}
		SC(SetPicThumbPressed(fpSetPicThumbPressed,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbTop()
	{
		// Getter for the thumb top image.
		if(fpGetPicThumbTop == 0)
		{
			fpGetPicThumbTop = GetProc("TUTILSB_GetPicThumbTop");
		}
		IntPtr pRetVal;
		SC(GetPicThumbTop(fpGetPicThumbTop,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbTop(IXNEBEXImageStandard spie)
	{
		// Image for the thumb top part.
		if(fpSetPicThumbTop == 0)
		{
			fpSetPicThumbTop = GetProc("TUTILSB_SetPicThumbTop");
		}
		SC(SetPicThumbTop(fpSetPicThumbTop,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbTopDisabled(IXNEBEXImageStandard spie)
	{
		// Disabled-state image for the thumb top.
		if(fpSetPicThumbTopDisabled == 0)
		{
			fpSetPicThumbTopDisabled = GetProc("TUTILSB_SetPicThumbTopDisabled");
		}
		SC(SetPicThumbTopDisabled(fpSetPicThumbTopDisabled,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbTopDisabled()
	{
		// Getter for the disabled thumb top image.
		if(fpGetPicThumbTopDisabled == 0)
		{
			fpGetPicThumbTopDisabled = GetProc("TUTILSB_GetPicThumbTopDisabled");
		}
		IntPtr pRetVal;
		SC(GetPicThumbTopDisabled(fpGetPicThumbTopDisabled,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbTopOver()
	{
		// Getter for the hover thumb top image.
		if(fpGetPicThumbTopOver == 0)
		{
			fpGetPicThumbTopOver = GetProc("TUTILSB_GetPicThumbTopOver");
		}
		IntPtr pRetVal;
		SC(GetPicThumbTopOver(fpGetPicThumbTopOver,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbTopOver(IXNEBEXImageStandard spie)
	{
		// Hover-state image for the thumb top.
		if(fpSetPicThumbTopOver == 0)
		{
			fpSetPicThumbTopOver = GetProc("TUTILSB_SetPicThumbTopOver");
		}
		SC(SetPicThumbTopOver(fpSetPicThumbTopOver,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetPicThumbTopPressed(IXNEBEXImageStandard spie)
	{
		// Pressed-state image for the thumb top.
		if(fpSetPicThumbTopPressed == 0)
		{
			fpSetPicThumbTopPressed = GetProc("TUTILSB_SetPicThumbTopPressed");
		}
		SC(SetPicThumbTopPressed(fpSetPicThumbTopPressed,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicThumbTopPressed()
	{
		// Getter for the pressed thumb top image.
		if(fpGetPicThumbTopPressed == 0)
		{
			fpGetPicThumbTopPressed = GetProc("TUTILSB_GetPicThumbTopPressed");
		}
		IntPtr pRetVal;
		SC(GetPicThumbTopPressed(fpGetPicThumbTopPressed,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicUp()
	{
		// Getter for the arrow-up image, the counterpart of GetPicDown.
		if(fpGetPicUp == 0)
		{
			fpGetPicUp = GetProc("TUTILSB_GetPicUp");
		}
		IntPtr pRetVal;
		SC(GetPicUp(fpGetPicUp,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicUp(IXNEBEXImageStandard spie)
	{
		// Normal-state image for the up arrow.
		if(fpSetPicUp == 0)
		{
			fpSetPicUp = GetProc("TUTILSB_SetPicUp");
		}
		SC(SetPicUp(fpSetPicUp,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetPicUpDisabled(IXNEBEXImageStandard spie)
	{
		// Disabled-state image for the up arrow.
		if(fpSetPicUpDisabled == 0)
		{
			fpSetPicUpDisabled = GetProc("TUTILSB_SetPicUpDisabled");
		}
		SC(SetPicUpDisabled(fpSetPicUpDisabled,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicUpDisabled()
	{
		// Getter for the disabled up arrow image.
		if(fpGetPicUpDisabled == 0)
		{
			fpGetPicUpDisabled = GetProc("TUTILSB_GetPicUpDisabled");
		}
		IntPtr pRetVal;
		SC(GetPicUpDisabled(fpGetPicUpDisabled,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicUpOver(IXNEBEXImageStandard spie)
	{
		// Hover-state image for the up arrow.
		if(fpSetPicUpOver == 0)
		{
			fpSetPicUpOver = GetProc("TUTILSB_SetPicUpOver");
		}
		SC(SetPicUpOver(fpSetPicUpOver,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicUpOver()
	{
		// Getter for the hover up arrow image.
		if(fpGetPicUpOver == 0)
		{
			fpGetPicUpOver = GetProc("TUTILSB_GetPicUpOver");
		}
		IntPtr pRetVal;
		SC(GetPicUpOver(fpGetPicUpOver,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPicUpPressed(IXNEBEXImageStandard spie)
	{
		// Pressed-state image for the up arrow.
		if(fpSetPicUpPressed == 0)
		{
			fpSetPicUpPressed = GetProc("TUTILSB_SetPicUpPressed");
		}
		SC(SetPicUpPressed(fpSetPicUpPressed,obj,CTHBCSUtils.TOITHBImageStandardSp(spie)));
		return ;
	}
	//----------------------------------------------------------------------
	public IXNEBEXImageStandard GetPicUpPressed()
	{
		// Getter for the pressed up arrow image.
		if(fpGetPicUpPressed == 0)
		{
			fpGetPicUpPressed = GetProc("TUTILSB_GetPicUpPressed");
		}
		IntPtr pRetVal;
		SC(GetPicUpPressed(fpGetPicUpPressed,obj,out pRetVal));
		//Interface classes are not implemented as real classes, but are
		//directly injected into existing objects. So there is no need to
		//allocate space for them. We overtake the existing object instead.
		IXNEBEXImageStandard result = CTHBCSUtils.TOITHBImageStandard(pRetVal);
		return result;
	}
	//----------------------------------------------------------------------
	public void SetPosition(int nNewVal)
	{
		// Sets the absolute position as an int. Clamping to Min and Max, if any, happens on the
		// native side, since nothing here compares the value.
		if(fpSetPosition == 0)
		{
			fpSetPosition = GetProc("TUTILSB_SetPosition");
		}
		SC(SetPosition(fpSetPosition,obj,nNewVal));
		return ;
	}
	//----------------------------------------------------------------------
	public int GetPosition()
	{
		// Reads the absolute position. After ScrollUp, ScrollDown or the page scrolls, this is
		// where the new value is read back.
		if(fpGetPosition == 0)
		{
			fpGetPosition = GetProc("TUTILSB_GetPosition");
		}
		int pVal;
		SC(GetPosition(fpGetPosition,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public double GetPositionInPercent()
	{
		// Reads the position as a double through its own entry point, separate from GetPosition.
		if(fpGetPositionInPercent == 0)
		{
			fpGetPositionInPercent = GetProc("TUTILSB_GetPositionInPercent");
		}
		double pVal;
		SC(GetPositionInPercent(fpGetPositionInPercent,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public void SetPositionInPercent(double newVal)
	{
		// The double goes through unchanged. Values outside the range named in the property's
		// description are not rejected here.
		if(fpSetPositionInPercent == 0)
		{
			fpSetPositionInPercent = GetProc("TUTILSB_SetPositionInPercent");
		}
		SC(SetPositionInPercent(fpSetPositionInPercent,obj,newVal));
		return ;
	}
	//----------------------------------------------------------------------
	public void SetScrollWithPreview(bool nNewVal)
	{
		// Stores the preview flag on the native object, with the same BOOL marshalling as SetFlat.
		if(fpSetScrollWithPreview == 0)
		{
			fpSetScrollWithPreview = GetProc("TUTILSB_SetScrollWithPreview");
		}
		SC(SetScrollWithPreview(fpSetScrollWithPreview,obj,nNewVal));
		return ;
	}
	//----------------------------------------------------------------------
	public bool GetScrollWithPreview()
	{
		// Reads the preview flag back.
		if(fpGetScrollWithPreview == 0)
		{
			fpGetScrollWithPreview = GetProc("TUTILSB_GetScrollWithPreview");
		}
		bool pVal;
		SC(GetScrollWithPreview(fpGetScrollWithPreview,obj,out pVal));
		return pVal;
	}
	//----------------------------------------------------------------------
	public void SetVertical(bool newVal)
	{
		// Switches orientation on the native object through its own lazily resolved address.
		if(fpSetVertical == 0)
		{
			fpSetVertical = GetProc("TUTILSB_SetVertical");
		}
		SC(SetVertical(fpSetVertical,obj,newVal));
		return ;
	}
	//----------------------------------------------------------------------
	public bool GetVertical()
	{
		// Reads the orientation flag back.
		if(fpGetVertical == 0)
		{
			fpGetVertical = GetProc("TUTILSB_GetVertical");
		}
		bool pVal;
		SC(GetVertical(fpGetVertical,obj,out pVal));
		return pVal;
	}
	//==============================================================================
	//----------------------------------------------------------------------
	[Description("Use the flat style ")]
	public bool Flat
	{
		// The getter checks the load flag before the wrapper call, but the setter does not. Every
		// property below follows the same split.
		get {VerifyDllInitialized(); return this.GetFlat();}
		set {this.SetFlat(value); }
	}
	//----------------------------------------------------------------------
	[Description("maximum scroll position ")]
	public int Max
	{
		// Property form of GetMax and SetMax. Errors come from GetProc, SC or VerifyDllInitialized
		// exactly as in the wrapper methods.
		get {VerifyDllInitialized(); return this.GetMax();}
		set {this.SetMax(value); }
	}
	//----------------------------------------------------------------------
	[Description("minimum scroll position ")]
	public int Min
	{
		// Property form of GetMin and SetMin.
		get {VerifyDllInitialized(); return this.GetMin();}
		set {this.SetMin(value); }
	}
	//----------------------------------------------------------------------
	[Description("sized of one page ")]
	public int PageSize
	{
		// Property form of GetPageSize and SetPageSize.
		get {VerifyDllInitialized(); return this.GetPageSize();}
		set {this.SetPageSize(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an  arrow down skin picture ")]
	public IXNEBEXImageStandard PicDown
	{
		// Each image property maps one-to-one onto a getter and setter pair above. Reading one
		// returns a new managed wrapper from the conversion method on every access.
		get {VerifyDllInitialized(); return this.GetPicDown();}
		set {this.SetPicDown(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an  arrow downdisable skin picture ")]
	public IXNEBEXImageStandard PicDownDisabled
	{
		get {VerifyDllInitialized(); return this.GetPicDownDisabled();}
		set {this.SetPicDownDisabled(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an  arrow downover skin picture ")]
	public IXNEBEXImageStandard PicDownOver
	{
		get {VerifyDllInitialized(); return this.GetPicDownOver();}
		set {this.SetPicDownOver(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an  arrow downpressed skin picture ")]
	public IXNEBEXImageStandard PicDownPressed
	{
		get {VerifyDllInitialized(); return this.GetPicDownPressed();}
		set {this.SetPicDownPressed(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumb skin picture ")]
	public IXNEBEXImageStandard PicThumb
	{
		// Thumb image property. The thumb top and bottom properties that follow are set
		// independently of it.
		get {VerifyDllInitialized(); return this.GetPicThumb();}
		set {this.SetPicThumb(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumbbottom skin picture ")]
	public IXNEBEXImageStandard PicThumbBottom
	{
		get {VerifyDllInitialized(); return this.GetPicThumbBottom();}
		set {this.SetPicThumbBottom(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbBottomdisabled skin picture ")]
	public IXNEBEXImageStandard PicThumbBottomDisabled
	{
		get {VerifyDllInitialized(); return this.GetPicThumbBottomDisabled();}
		set {this.SetPicThumbBottomDisabled(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbBottomover skin picture ")]
	public IXNEBEXImageStandard PicThumbBottomOver
	{
		get {VerifyDllInitialized(); return this.GetPicThumbBottomOver();}
		set {this.SetPicThumbBottomOver(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbBottompressed skin picture ")]
	public IXNEBEXImageStandard PicThumbBottomPressed
	{
		get {VerifyDllInitialized(); return this.GetPicThumbBottomPressed();}
		set {this.SetPicThumbBottomPressed(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumbdisabled skin picture ")]
	public IXNEBEXImageStandard PicThumbDisabled
	{
		get {VerifyDllInitialized(); return this.GetPicThumbDisabled();}
		set {this.SetPicThumbDisabled(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumbover skin picture ")]
	public IXNEBEXImageStandard PicThumbOver
	{
		get {VerifyDllInitialized(); return this.GetPicThumbOver();}
		set {this.SetPicThumbOver(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumbpressed skin picture ")]
	public IXNEBEXImageStandard PicThumbPressed
	{
		get {VerifyDllInitialized(); return this.GetPicThumbPressed();}
		set {this.SetPicThumbPressed(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a thumbtop skin picture ")]
	public IXNEBEXImageStandard PicThumbTop
	{
		get {VerifyDllInitialized(); return this.GetPicThumbTop();}
		set {this.SetPicThumbTop(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbTopdisabled skin picture ")]
	public IXNEBEXImageStandard PicThumbTopDisabled
	{
		get {VerifyDllInitialized(); return this.GetPicThumbTopDisabled();}
		set {this.SetPicThumbTopDisabled(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbTopover skin picture ")]
	public IXNEBEXImageStandard PicThumbTopOver
	{
		get {VerifyDllInitialized(); return this.GetPicThumbTopOver();}
		set {this.SetPicThumbTopOver(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign a ThumbToppressed skin picture ")]
	public IXNEBEXImageStandard PicThumbTopPressed
	{
		get {VerifyDllInitialized(); return this.GetPicThumbTopPressed();}
		set {this.SetPicThumbTopPressed(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an arrow up skin picture ")]
	public IXNEBEXImageStandard PicUp
	{
		// Up-arrow image property, mirroring PicDown.
		get {VerifyDllInitialized(); return this.GetPicUp();}
		set {this.SetPicUp(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an arrow updisabled skin picture ")]
	public IXNEBEXImageStandard PicUpDisabled
	{
		get {VerifyDllInitialized(); return this.GetPicUpDisabled();}
		set {this.SetPicUpDisabled(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an arrow upover skin picture ")]
	public IXNEBEXImageStandard PicUpOver
	{
		get {VerifyDllInitialized(); return this.GetPicUpOver();}
		set {this.SetPicUpOver(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign an arrow uppressed skin picture ")]
	public IXNEBEXImageStandard PicUpPressed
	{
		get {VerifyDllInitialized(); return this.GetPicUpPressed();}
		set {this.SetPicUpPressed(value); }
	}
	//----------------------------------------------------------------------
	[Description("current scroll position ")]
	public int Position
	{
		// Property form of GetPosition and SetPosition. Each read makes a native call, because no
		// value is cached on the managed side.
		get {VerifyDllInitialized(); return this.GetPosition();}
		set {this.SetPosition(value); }
	}
	//----------------------------------------------------------------------
	[Description("assign the current scrollposition in percent ranging from 0.0-1.0 returns the current scrollposition in percent ranging from 0.0-1.0 ")]
	public double PositionInPercent
	{
		// Goes through its own entry points and not through Position, so the two can be read on
		// their own.
		get {VerifyDllInitialized(); return this.GetPositionInPercent();}
		set {this.SetPositionInPercent(value); }
	}
	//----------------------------------------------------------------------
	[Description("show results while panning around with the scrolltracker ")]
	public bool ScrollWithPreview
	{
		// Property form of the preview flag accessors.
		get {VerifyDllInitialized(); return this.GetScrollWithPreview();}
		set {this.SetScrollWithPreview(value); }
	}
	//----------------------------------------------------------------------
	[Description("Is this a toggle button ")]
	public bool Vertical
	{
		// Property form of GetVertical and SetVertical.
		get {VerifyDllInitialized(); return this.GetVertical();}
		set {this.SetVertical(value); }
	}

	//----------------------------------------------------------------------
	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXControl InterfaceITHBControl
	{
		// Read-only, because only the getter exists. Each access calls the native side again.
		get {VerifyDllInitialized(); return this.GetInterfaceITHBControl();} 
	}
	//----------------------------------------------------------------------
	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXObject InterfaceITHBObject
	{
		// Read-only, like the control interface property.
		get {VerifyDllInitialized(); return this.GetInterfaceITHBObject();} 
	}
	//----------------------------------------------------------------------
	[Description("Interface properties give you access to other implemented interfaces ")]
	public IXNEBEXPanel InterfaceITHBPanel
	{
		// Read-only, like the other two interface properties.
		get {VerifyDllInitialized(); return this.GetInterfaceITHBPanel();} 
	}


	//======================================================================
	//======================================================================
	//interfaced methodsproperties from interfaces,and so on, if any
	//----------------------------------------------------------------------
	public void ScrollDown()
	{
		// Scroll commands have no argument beyond the handle and return nothing. Their effect is
		// visible only through Position or PositionInPercent.
		if(fpScrollDown == 0)
		{
			fpScrollDown = GetProc("TUTILSB_ScrollDown");
		}
		SC(ScrollDown(fpScrollDown,obj));
		return ;
	}
	//----------------------------------------------------------------------
	public void ScrollPageDown()
	{
		// Page scroll, presumably in PageSize steps, though that choice lies entirely with the
		// native side.
		if(fpScrollPageDown == 0)
		{
			fpScrollPageDown = GetProc("TUTILSB_ScrollPageDown");
		}
		SC(ScrollPageDown(fpScrollPageDown,obj));
		return ;
	}
	//----------------------------------------------------------------------
	public void ScrollPageUp()
	{
		// Upward page scroll through its own address.
		if(fpScrollPageUp == 0)
		{
			fpScrollPageUp = GetProc("TUTILSB_ScrollPageUp");
		}
		SC(ScrollPageUp(fpScrollPageUp,obj));
		return ;
	}
	//----------------------------------------------------------------------
	public void ScrollToPixelPosition(int nPixelPositionThumbCenter)
	{
		// Moves the thumb so that its center sits at the given pixel coordinate. The int goes to
		// the native side unchecked.
		if(fpScrollToPixelPosition == 0)
		{
			fpScrollToPixelPosition = GetProc("TUTILSB_ScrollToPixelPosition");
		}
		SC(ScrollToPixelPosition(fpScrollToPixelPosition,obj,nPixelPositionThumbCenter));
		return ;
	}
	//----------------------------------------------------------------------
	public void ScrollUp()
	{
		// Single-step upward scroll, the counterpart of ScrollDown.
		if(fpScrollUp == 0)
		{
			fpScrollUp = GetProc("TUTILSB_ScrollUp");
		}
		SC(ScrollUp(fpScrollUp,obj));
		return ;
	}
}
}

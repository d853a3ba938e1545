/*
 * Wraps one native control object from TUtiAP50.dll in a managed class whose properties and
 * methods each forward to a native export. The static constructor loads the library, checks its
 * file version and resolves the creation, release and error exports; if any step fails, the
 * message is kept and both constructors rethrow it. Each other wrapper looks up its export on its
 * first call and caches the address in a static field shared by all instances. Every import goes
 * through the one TDLLUTILS_InvokeFunc export of TDllAP10, with the target address first and,
 * except for creation, the object pointer second. The wrapper methods hand the returned status to
 * SC, which turns a nonzero code into an exception.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

using IXNEBEX;


namespace IXNEBEX
{
/// <summary>
/// Holds one native control pointer in obj and passes it as the object argument of each native
/// call. Dispose releases it and resets it to zero, after which GetError returns a fixed message
/// instead of querying the library.
/// </summary>
public class IXNEBEXControl : IDisposable
{
	/// <summary>
	/// Native object handle. IntPtr.Zero means no object: either none was created yet or Dispose
	/// has already released it. IsObjectCreated and Dispose both test it against zero.
	/// </summary>
	private IntPtr obj = IntPtr.Zero;

#region Imports

/// <summary>
/// Library name passed to LoadLibrary in the static constructor; it is also quoted in the load and
/// lookup error messages.
/// </summary>
private static string strDll_TUTILSCTL_ = "TUtiAP50.dll";
/// <summary>
/// Module handle of the loaded library, stored as int. Zero means not loaded or already freed by
/// FreeStaticResources. GetProc resolves every export against this handle.
/// </summary>
private static int hmod_ = 0;

/// <summary>
/// Becomes true only as the last step of a static constructor that threw nothing. A failure at any
/// earlier step, including one missing export, leaves it false, and VerifyDllInitialized then
/// throws.
/// </summary>
private static bool bIsDllInitialized_ = false;

/// <summary>
/// Cached export addresses, one per native function and shared by every instance; zero means not
/// yet resolved. The static constructor fills in the creation, release and two error addresses, and
/// the event pair only when HasEvents is true. Each remaining address is filled in by its wrapper
/// method on the first call. If that lookup throws, the field stays zero and the next call tries
/// again.
/// </summary>
private static int fpCreateCTHBControl = 0;
private static int fpFreeCTHBControl = 0;
private static int fpGetError = 0;
private static int fpSetError = 0;
private static int fpAddIXNEBEXControlEvents = 0;
private static int fpRemoveIXNEBEXControlEvents = 0;
private static int fpGetAbsoluteClientRect = 0;
private static int fpGetAbsoluteRect = 0;
private static int fpGetAbsoluteRemainingRect = 0;
private static int fpSetAllowCaptureMouse = 0;
private static int fpGetAllowCaptureMouse = 0;
private static int fpGetAnchor = 0;
private static int fpSetAnchor = 0;
private static int fpSetAutoSize = 0;
private static int fpGetAutoSize = 0;
private static int fpGetBackground = 0;
private static int fpGetBorder = 0;
private static int fpGetCachedDrawing = 0;
private static int fpSetCachedDrawing = 0;
private static int fpGetChainSubcontrolMessages = 0;
private static int fpSetChainSubcontrolMessages = 0;
private static int fpGetClientRect = 0;
private static int fpSetCommandId = 0;
private static int fpGetCommandId = 0;
private static int fpGetControlAlign = 0;
private static int fpSetControlAlign = 0;
private static int fpSetDoubleBuffered = 0;
private static int fpGetDoubleBuffered = 0;
private static int fpSetEnabled = 0;
private static int fpGetEnabled = 0;
private static int fpSetFont = 0;
private static int fpGetFont = 0;
private static int fpSetForeColor = 0;
private static int fpGetForeColor = 0;
private static int fpGetHardwareProvider = 0;
private static int fpSetHardwareProvider = 0;
private static int fpSetHeight = 0;
private static int fpGetHeight = 0;
private static int fpGetIsThisControlCaptured = 0;
private static int fpSetLButtonDownAutoRepeater = 0;
private static int fpGetLButtonDownAutoRepeater = 0;
private static int fpSetLeft = 0;
private static int fpGetLeft = 0;
private static int fpGetLockEvents = 0;
private static int fpSetLockEvents = 0;
private static int fpGetMousePointer = 0;
private static int fpSetMousePointer = 0;
private static int fpSetName = 0;
private static int fpGetName = 0;
private static int fpGetNeedRedraw = 0;
private static int fpSetNeedRedraw = 0;
private static int fpSetParent = 0;
private static int fpGetParent = 0;
private static int fpSetParentHWnd = 0;
private static int fpGetParentHWnd = 0;
private static int fpGetRect = 0;
private static int fpGetRemainingRect = 0;
private static int fpGetRootControl = 0;
private static int fpSetShowToolTip = 0;
private static int fpGetShowToolTip = 0;
private static int fpSetText = 0;
private static int fpGetText = 0;
private static int fpGetTextHeight = 0;
private static int fpGetToolTip = 0;
private static int fpSetToolTip = 0;
private static int fpGetTop = 0;
private static int fpSetTop = 0;
private static int fpGetTransparent = 0;
private static int fpSetTransparent = 0;
private static int fpSetVisible = 0;
private static int fpGetVisible = 0;
private static int fpGetWidth = 0;
private static int fpSetWidth = 0;
private static int fpAssignStyle = 0;
private static int fpCalcRemainingRect = 0;
private static int fpCaptureMouse = 0;
private static int fpDisplayMousePointer = 0;
private static int fpDisplayMousePointerEx = 0;
private static int fpDraw = 0;
private static int fpDrawAtLastPosition = 0;
private static int fpDrawWithClipper = 0;
private static int fpDump = 0;
private static int fpHit = 0;
private static int fpHitOrPanelHit = 0;
private static int fpInit = 0;
private static int fpMove = 0;
private static int fpNotifyClick = 0;
private static int fpNotifyMouseEnter = 0;
private static int fpNotifyMouseLeave = 0;
private static int fpOnChar = 0;
private static int fpOnKeyDown = 0;
private static int fpOnKeyUp = 0;
private static int fpOnLButtonDblClk = 0;
private static int fpOnLButtonDown = 0;
private static int fpOnLButtonUp = 0;
private static int fpOnMButtonDblClk = 0;
private static int fpOnMButtonDown = 0;
private static int fpOnMButtonUp = 0;
private static int fpOnMouseMove = 0;
private static int fpOnMouseWheel = 0;
private static int fpOnParentSizeChanged = 0;
private static int fpOnRButtonDblClk = 0;
private static int fpOnRButtonDown = 0;
private static int fpOnRButtonUp = 0;
private static int fpOnTimer = 0;
private static int fpRenderDx = 0;
private static int fpRenderDxAtLastPosition = 0;
private static int fpRenderDxWithClipper = 0;
private static int fpResetDx = 0;
private static int fpSubControlMessage = 0;
private static int fpUpdatePosition = 0;


/// <summary>
/// Message of the exception caught in the static constructor; the empty string means static setup
/// succeeded. The static constructor catches every exception, so type initialisation itself does
/// not fail. The failure surfaces instead when either constructor throws a new Exception with this
/// text.
/// </summary>
private static string staticerror = "";


/// <summary>
/// Every import in this region binds to the same export, TDLLUTILS_InvokeFunc, and only the C#
/// signature differs. The first argument is always the address of a function resolved from
/// TUtiAP50.dll. CharSet.Ansi makes string arguments go out as ANSI character pointers. This import
/// takes no object argument and returns the new native object pointer, which the default
/// constructor stores in obj.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
public static extern IntPtr CreateCTHBControl( int fp );

/// <summary>
/// Releases the native object; Dispose calls it and does not examine the status it returns.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
public static extern int FreeCTHBControl( int fp, IntPtr obj );

/// <summary>
/// The byte array is passed as a pointer to its first element, and the native side writes the error
/// text into it. GetError supplies a 1024-byte buffer.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
public static extern int GetError( int fp, IntPtr obj, byte[] lpszError );


/// <summary>
/// Rectangle getters receive the result as a raw pointer through out IntPtr. The wrapper methods
/// convert it with CTHBCSUtils.CRectToIXNEBEXRect only after SC has accepted the status.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAbsoluteClientRect( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAbsoluteRect( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAbsoluteRemainingRect( int fp, IntPtr obj, out IntPtr pRetVal );

/// <summary>
/// Plain bool parameters use default P/Invoke marshalling, a four-byte Win32 BOOL, both for values
/// sent and for out values received.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetAllowCaptureMouse( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAllowCaptureMouse( int fp, IntPtr obj, out bool pRetVal );

/// <summary>
/// Enum parameters such as ixnebexAnchor cross the boundary as their underlying integer value, so
/// the native side and the enum declarations must agree on the numbering.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAnchor( int fp, IntPtr obj, out ixnebexAnchor pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetAnchor( int fp, IntPtr obj, ixnebexAnchor newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetAutoSize( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetAutoSize( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetBackground( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetBorder( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetCachedDrawing( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetCachedDrawing( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetChainSubcontrolMessages( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetChainSubcontrolMessages( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetClientRect( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetCommandId( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetCommandId( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetControlAlign( int fp, IntPtr obj, out ixnebexControlAlign pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetControlAlign( int fp, IntPtr obj, ixnebexControlAlign newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetDoubleBuffered( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetDoubleBuffered( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetEnabled( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetEnabled( int fp, IntPtr obj, out bool pRetVal );

/// <summary>
/// Object-valued arguments such as fonts travel as IntPtr. The wrappers convert managed objects
/// with the CTHBCSUtils helpers ending in Sp on the way in, and wrap returned pointers with the
/// matching helpers on the way out.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetFont( int fp, IntPtr obj, IntPtr newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetFont( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetForeColor( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetForeColor( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetHardwareProvider( int fp, IntPtr obj, out ixnebexHardwareProvider pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetHardwareProvider( int fp, IntPtr obj, ixnebexHardwareProvider newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetHeight( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetHeight( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetIsThisControlCaptured( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetLButtonDownAutoRepeater( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetLButtonDownAutoRepeater( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetLeft( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetLeft( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetLockEvents( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetLockEvents( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetMousePointer( int fp, IntPtr obj, out ixnebexMousePointer pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetMousePointer( int fp, IntPtr obj, ixnebexMousePointer mp );

/// <summary>
/// String setters pass a managed string, which the marshaller copies to a null-terminated ANSI
/// buffer for the duration of the call. String getters instead receive an IntPtr that
/// IXNEBEXDllHelpers.CreateString turns into a string.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetName( int fp, IntPtr obj, string newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetName( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetNeedRedraw( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetNeedRedraw( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetParent( int fp, IntPtr obj, IntPtr newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetParent( int fp, IntPtr obj, out IntPtr pRetVal );

/// <summary>
/// Window handles here are declared as int rather than IntPtr, so callers pass and receive them as
/// 32-bit integers.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetParentHWnd( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetParentHWnd( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetRect( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetRemainingRect( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetRootControl( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetShowToolTip( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetShowToolTip( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetText( int fp, IntPtr obj, string strText );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetText( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetTextHeight( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetToolTip( int fp, IntPtr obj, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetToolTip( int fp, IntPtr obj, string newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetTop( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetTop( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetTransparent( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetTransparent( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetVisible( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetVisible( int fp, IntPtr obj, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int GetWidth( int fp, IntPtr obj, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SetWidth( int fp, IntPtr obj, int newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int AssignStyle( int fp, IntPtr obj, IntPtr spTemplate );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int CalcRemainingRect( int fp, IntPtr obj, IntPtr rc, out IntPtr pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int CaptureMouse( int fp, IntPtr obj, bool newVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int DisplayMousePointer( int fp, IntPtr obj, int xPos, int yPos );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int DisplayMousePointerEx( int fp, IntPtr obj );

/// <summary>
/// Device context handles are also plain int. The rectangle travels as the pointer that
/// CTHBCSUtils.IXNEBEXRectToCRect builds in the wrapper.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int Draw( int fp, IntPtr obj, int hdc, IntPtr rc );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int DrawAtLastPosition( int fp, IntPtr obj, int hWndParent );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int DrawWithClipper( int fp, IntPtr obj, int hdc, IntPtr rc, IntPtr spClipper );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int Dump( int fp, IntPtr obj );

/// <summary>
/// Hit tests take x and y as separate integers and report the answer through a BOOL out parameter,
/// separately from the status result.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int Hit( int fp, IntPtr obj, int x, int y, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int HitOrPanelHit( int fp, IntPtr obj, int xPos, int yPos, out bool pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int Init( int fp, IntPtr obj, IntPtr spIXNEBEXImageFactory );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int Move( int fp, IntPtr obj, IntPtr rc );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int NotifyClick( int fp, IntPtr obj );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int NotifyMouseEnter( int fp, IntPtr obj );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int NotifyMouseLeave( int fp, IntPtr obj );

/// <summary>
/// Message handlers forward the raw message id and its two parameters, plus bHandled by reference,
/// so the caller sees whatever value the native side writes there. The handler's own result comes
/// back through pRetVal, while the function result carries the status.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnChar( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnKeyDown( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnKeyUp( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnLButtonDblClk( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnLButtonDown( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnLButtonUp( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnMButtonDblClk( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnMButtonDown( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnMButtonUp( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnMouseMove( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnMouseWheel( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

/// <summary>
/// Six rectangles go in as separate pointers. Each is produced by CTHBCSUtils.IXNEBEXRectToCRect in
/// the wrapper, in the order of the wrapper's parameters.
/// </summary>
[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnParentSizeChanged( int fp, IntPtr obj, IntPtr rcParentBefore, IntPtr rcParentNew, IntPtr rcParentClientBefore, IntPtr rcParentClientNew, IntPtr rcRemainingSpace, IntPtr rcAbsoluteRemainingSpace );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnRButtonDblClk( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnRButtonDown( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnRButtonUp( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int OnTimer( int fp, IntPtr obj, int uMsg, int wParam, int lParam, ref bool bHandled, out int pRetVal );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int RenderDx( int fp, IntPtr obj, IntPtr spDx, IntPtr rc );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int RenderDxAtLastPosition( int fp, IntPtr obj, IntPtr spDx );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int RenderDxWithClipper( int fp, IntPtr obj, IntPtr spDx, IntPtr rc, IntPtr spClipper );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int ResetDx( int fp, IntPtr obj );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int SubControlMessage( int fp, IntPtr obj, int Msg, int wParam, int lParam );

[System.Runtime.InteropServices.DllImport( "TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi )]
private static extern int UpdatePosition( int fp, IntPtr obj );


/// <summary>
/// Throws a plain Exception unless the static constructor reached its last step. Each property
/// getter except AssemblyVersion calls it before delegating; setters and the Get/Set methods do not
/// call it.
/// </summary>
private static void VerifyDllInitialized()
{
if( !IsDllInitialized )
	throw new Exception( "Dll not successfully loaded!" );
}

/// <summary>
/// True only after the static constructor finished without an exception.
/// </summary>
private static bool IsDllInitialized { get { return bIsDllInitialized_; } }

/// <summary>
/// False before a native object exists and after Dispose has reset obj.
/// </summary>
private bool IsObjectCreated { get { return obj != IntPtr.Zero; } }

/// <summary>
/// Both conditions GetError checks before it queries the library for error text.
/// </summary>
private bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; } }

/// <summary>
/// Fixed at false, so the static constructor never resolves the event registration exports and
/// their cached addresses stay zero.
/// </summary>
private static bool HasEvents { get { return false; } }

	/// <summary>
	/// Runs once, before the type is first used. It loads the library, verifies the file version,
	/// then resolves the core exports. The order matters because GetModuleFileName and GetProc both
	/// need hmod_. Any exception is caught and only its message is kept in staticerror, so the
	/// constructors can rethrow it.
	/// </summary>
	static IXNEBEXControl()
	{
	try
		{
		// A zero handle means LoadLibrary could not load the library; this is reported as an
		// IXNEBEXControlException that names it.
		hmod_ = CTHBCSUtils.LoadLibrary( strDll_TUTILSCTL_ );
		if( hmod_ == 0 )
			throw new IXNEBEXControlException( "Dll '" + strDll_TUTILSCTL_ + "' not found!" );

		// Gets the full path of the module that was actually loaded, so the version check reads
		// that exact file rather than searching again by name.
		string strModuleFileName = CTHBCSUtils.GetModuleFileName( new System.IntPtr( hmod_ ) );

		// Check fileversion of Dll
		string strRequiredFileVersion = "5.0.3.";
		// FileVersionInfo reads the version resource stored in the file at that path.
		FileVersionInfo fvi = FileVersionInfo.GetVersionInfo( strModuleFileName );
		if( fvi == null )
			throw new Exception( "Can't retrieve fileversion of dll '" + strModuleFileName + "'!" );
		// Prefix match on the version string: any FileVersion that begins with
		// strRequiredFileVersion, including its trailing dot, passes. Because of the dot, a
		// version whose next component only starts with the same digits (for example 30 where the
		// prefix ends in 3.) does not match.
		if( !fvi.FileVersion.StartsWith( strRequiredFileVersion ) )
			throw new Exception( "Require version '" + strRequiredFileVersion + "' of dll '" + strModuleFileName + "'!" );


		// Core exports are resolved eagerly. If one is missing, GetProc throws, the remaining
		// assignments and the success flag are skipped, and the message ends up in staticerror.
		fpCreateCTHBControl = GetProc( "TUTILSCTL_CreateCTHBControl" );
		fpFreeCTHBControl = GetProc( "TUTILSCTL_FreeCTHBControl" );
		fpGetError = GetProc( "TUTILSCTL_GetError" );
		fpSetError = GetProc( "TUTILSCTL_SetError" );

		// HasEvents is constant false, so this block never runs.
		if( HasEvents )
			{
			fpAddIXNEBEXControlEvents = GetProc( "TUTILSCTL_AddIXNEBEXControlEvents" );
			fpRemoveIXNEBEXControlEvents = GetProc( "TUTILSCTL_RemoveIXNEBEXControlEvents" );
			}

		// Reached only when every step above succeeded; VerifyDllInitialized depends on this flag.
		bIsDllInitialized_ = true;
		}
	catch( Exception ex )
		{
		// Keeps only the text of the exception; its type and stack trace are discarded.
		staticerror = ex.Message;
		}
	}

/// <summary>
/// Looks up one export in the loaded module and returns its address as int. A zero address throws
/// an IXNEBEXControlException that names the export and includes the value from
/// Marshal.GetLastWin32Error. The static constructor and each wrapper's first-call lookup both use
/// it; in a wrapper the exception goes straight to the caller.
/// </summary>
private static int GetProc( string entrypoint )
{
int fp = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
if( fp == 0 )
	{
	throw new IXNEBEXControlException( "Function '" + entrypoint + "' not found in Dll '"
		+ strDll_TUTILSCTL_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error() );
	}
return fp;
}

/// <summary>
/// Unloads the library and zeroes hmod_, so a second call does nothing. Only hmod_ is reset: the
/// cached export addresses, bIsDllInitialized_ and staticerror keep their values.
/// </summary>
public static void FreeStaticResources()
{
if( hmod_ != 0 )
	{
	CTHBCSUtils.FreeLibrary( hmod_ );
	hmod_ = 0;
	}
}

#endregion // Imports

/// <summary>
/// Creates a new native object. It first rethrows any static setup failure, so no call is made
/// through an unresolved creation address. The new pointer becomes obj, and this instance releases
/// it in Dispose.
/// </summary>
public IXNEBEXControl()
{
if( staticerror != "" )
	{
	throw new Exception( staticerror );
	}

obj = CreateCTHBControl( fpCreateCTHBControl );
InitInt();
}


/// <summary>
/// Wraps an existing native pointer instead of creating one, after the same static-failure check.
/// Dispose frees whatever pointer is held, so a pointer passed here is also released by this
/// wrapper.
/// </summary>
public IXNEBEXControl( IntPtr obj )
{
if( staticerror != "" )
	{
	throw new Exception( staticerror );
	}

this.obj = obj;
InitInt();
}

/// <summary>
/// Empty step run at the end of both constructors; logic placed here runs on both construction
/// paths.
/// </summary>
private void InitInt()
{}


/// <summary>
/// Releases the native object at most once: the zero check and the reset turn repeated calls into
/// no-ops. The class has no finalizer, so the native object is freed only when Dispose is called.
/// </summary>
public void Dispose()
{
if( obj != IntPtr.Zero )
	{
	FreeCTHBControl( fpFreeCTHBControl, obj );
	obj = IntPtr.Zero;
	}
}

/// <summary>
/// Status check for the native call of each wrapper method. Zero passes. A negative code makes
/// Marshal.ThrowExceptionForHR throw the matching exception, so the second throw is never reached.
/// ThrowExceptionForHR does not treat a positive nonzero code such as 1 as a failure, so control
/// falls through to an IXNEBEXControlException carrying the text from GetError.
/// </summary>
public void SC( int hr )
{
if( hr != 0 )
	{
	System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
	throw new IXNEBEXControlException( GetError() );
	}
}

// this function handles error conditions
public string GetError()
{
// Queries the native side only while the library is initialised and an object exists. After
// Dispose, or when obj is zero, it returns a fixed message without any native call.
if( IsStatusOk )
	{
	// error strings are limited to 1024 chars
	byte[] buf = new byte[1024];
	// The status of this call is not passed to SC; doing so would be circular, because SC itself
	// calls GetError on failure.
	GetError( fpGetError, obj, buf );
	// Decodes the whole buffer with Encoding.Default, the default code page of the running
	// process.
	string strError = System.Text.Encoding.Default.GetString( buf );
	return strError;
	}
else
	return "Error occured after disposing!";
}

/// <summary>
/// Returns the raw native pointer without handing over ownership. This instance still frees it in
/// Dispose, and it reads as IntPtr.Zero after that.
/// </summary>
public IntPtr GetPtr()
{
return obj;
}

#region Properties


/// <summary>
/// Reports the full name of the managed assembly that contains this wrapper, not the native
/// library's version, and needs no native call.
/// </summary>
[DescriptionAttribute ("returns the full qualified assembly name") ]
public string AssemblyVersion
{
get
	{
	return this.GetType().Assembly.FullName;
	}
}





#region IXNEBEXRect GetAbsoluteClientRect();
/// <summary>
/// Every wrapper method below follows the same steps: resolve the export on the first call, cache
/// it in its static field, invoke it, pass the status to SC, then convert any returned value. Here
/// the out pointer becomes an IXNEBEXRect.
/// </summary>
public IXNEBEXRect GetAbsoluteClientRect()
{
// Zero means unresolved. A failed GetProc leaves the field at zero, so the lookup is retried on
// the next call.
if( fpGetAbsoluteClientRect == 0 )
	{
	fpGetAbsoluteClientRect = GetProc( "TUTILSCTL_GetAbsoluteClientRect" );
	}
IntPtr pRetVal;
SC( GetAbsoluteClientRect( fpGetAbsoluteClientRect, obj, out pRetVal ) ); // fetch value from dll

// The conversion runs only after SC has returned, so a failing call never gets this far with an
// unset pointer.
IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::Returns the space available for subcontrols relative to the device context origin:::---
/// <summary>
/// Read-only. Like each native-backed property getter, it checks static setup and then delegates to
/// the matching Get method.
/// </summary>
[DescriptionAttribute ("Returns the space available for subcontrols If there is a parent, this function returns coordinates relative to the device context origin ") ]
public IXNEBEXRect AbsoluteClientRect
{
get
	{
	VerifyDllInitialized();
	return this.GetAbsoluteClientRect();
	}

}
#endregion


#region IXNEBEXRect GetAbsoluteRect();
/// <summary>
/// Same steps as GetAbsoluteClientRect, using its own cached address, for the rectangle the control
/// occupies on the device context.
/// </summary>
public IXNEBEXRect GetAbsoluteRect()
{
if( fpGetAbsoluteRect == 0 )
	{
	fpGetAbsoluteRect = GetProc( "TUTILSCTL_GetAbsoluteRect" );
	}
IntPtr pRetVal;
SC( GetAbsoluteRect( fpGetAbsoluteRect, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::Returns the rectangle where to draw this control on the dc:::---
/// <summary>
/// Read-only property backed by GetAbsoluteRect.
/// </summary>
[DescriptionAttribute ("Returns the rectangle where to draw this control on the dc. If there is a parent, this function returns coordinates relative to the device context origin ") ]
public IXNEBEXRect AbsoluteRect
{
get
	{
	VerifyDllInitialized();
	return this.GetAbsoluteRect();
	}

}
#endregion


#region IXNEBEXRect GetAbsoluteRemainingRect();
/// <summary>
/// Fetches the remaining-space rectangle in absolute coordinates and converts it the same way as
/// the other rectangle getters.
/// </summary>
public IXNEBEXRect GetAbsoluteRemainingRect()
{
if( fpGetAbsoluteRemainingRect == 0 )
	{
	fpGetAbsoluteRemainingRect = GetProc( "TUTILSCTL_GetAbsoluteRemainingRect" );
	}
IntPtr pRetVal;
SC( GetAbsoluteRemainingRect( fpGetAbsoluteRemainingRect, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::Same as GetRemainingRect but in absolute coordinates :::---
/// <summary>
/// Read-only; no setter exists because the native side only reports this value.
/// </summary>
[DescriptionAttribute ("Same as GetRemainingRect but in absolute coordinates ") ]
public IXNEBEXRect AbsoluteRemainingRect
{
get
	{
	VerifyDllInitialized();
	return this.GetAbsoluteRemainingRect();
	}

}
#endregion


#region void SetAllowCaptureMouse();
/// <summary>
/// Sends the flag to the native object. There is no local copy, so the getter always asks the
/// native side again.
/// </summary>
public void SetAllowCaptureMouse( bool newVal )
{
if( fpSetAllowCaptureMouse == 0 )
	{
	fpSetAllowCaptureMouse = GetProc( "TUTILSCTL_SetAllowCaptureMouse" );
	}
SC( SetAllowCaptureMouse( fpSetAllowCaptureMouse, obj, newVal ) );
}

#endregion


#region ---::Enables or disable mouse capturing:::---
/// <summary>
/// Read/write property pairing GetAllowCaptureMouse and SetAllowCaptureMouse.
/// </summary>
[DescriptionAttribute ("Enables or disable mouse capturing ") ]
public bool AllowCaptureMouse
{
get
	{
	VerifyDllInitialized();
	return this.GetAllowCaptureMouse();
	}

// Setters skip VerifyDllInitialized and go straight to the Set method, which does its own lazy
// lookup.
set
	{
	this.SetAllowCaptureMouse( value );
	}
}
#endregion


#region bool GetAllowCaptureMouse();
/// <summary>
/// Returns the flag the native object reports, received as a four-byte BOOL.
/// </summary>
public bool GetAllowCaptureMouse()
{
if( fpGetAllowCaptureMouse == 0 )
	{
	fpGetAllowCaptureMouse = GetProc( "TUTILSCTL_GetAllowCaptureMouse" );
	}
bool ret;
SC( GetAllowCaptureMouse( fpGetAllowCaptureMouse, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region ---::Anchor the control at a corner :::---
/// <summary>
/// Read/write wrapper over GetAnchor and SetAnchor; values pass through as enum integers.
/// </summary>
[DescriptionAttribute ("Anchor the control at a corner ") ]
public ixnebexAnchor Anchor
{
get
	{
	VerifyDllInitialized();
	return this.GetAnchor();
	}

set
	{
	this.SetAnchor( value );
	}
}
#endregion


#region ixnebexAnchor GetAnchor();
/// <summary>
/// Reads the anchor setting into the enum through an out parameter.
/// </summary>
public ixnebexAnchor GetAnchor()
{
if( fpGetAnchor == 0 )
	{
	fpGetAnchor = GetProc( "TUTILSCTL_GetAnchor" );
	}
ixnebexAnchor ret;
SC( GetAnchor( fpGetAnchor, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetAnchor();
/// <summary>
/// Sends the enum value unchanged; no range check is made on the managed side, so any integer cast
/// to ixnebexAnchor reaches the native call.
/// </summary>
public void SetAnchor( ixnebexAnchor newVal )
{
if( fpSetAnchor == 0 )
	{
	fpSetAnchor = GetProc( "TUTILSCTL_SetAnchor" );
	}
SC( SetAnchor( fpSetAnchor, obj, newVal ) );
}

#endregion


#region void SetAutoSize();
/// <summary>
/// Forwards the auto-size flag; its effect on Width and Height is decided natively.
/// </summary>
public void SetAutoSize( bool newVal )
{
if( fpSetAutoSize == 0 )
	{
	fpSetAutoSize = GetProc( "TUTILSCTL_SetAutoSize" );
	}
SC( SetAutoSize( fpSetAutoSize, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property; the value is never cached locally.
/// </summary>
[DescriptionAttribute ("") ]
public bool AutoSize
{
get
	{
	VerifyDllInitialized();
	return this.GetAutoSize();
	}

set
	{
	this.SetAutoSize( value );
	}
}
#endregion


#region bool GetAutoSize();
/// <summary>
/// Reads the auto-size flag from the native object.
/// </summary>
public bool GetAutoSize()
{
if( fpGetAutoSize == 0 )
	{
	fpGetAutoSize = GetProc( "TUTILSCTL_GetAutoSize" );
	}
bool ret;
SC( GetAutoSize( fpGetAutoSize, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region IXNEBEXBackground GetBackground();
/// <summary>
/// Fetches the background object as a pointer and wraps it with CTHBCSUtils.TOITHBBackground;
/// changes go through the returned object, because no setter exists here.
/// </summary>
public IXNEBEXBackground GetBackground()
{
if( fpGetBackground == 0 )
	{
	fpGetBackground = GetProc( "TUTILSCTL_GetBackground" );
	}
IntPtr pRetVal;
SC( GetBackground( fpGetBackground, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXBackground ret = CTHBCSUtils.TOITHBBackground( pRetVal );
return ret;
}

#endregion


#region ---::Manages the Background appearance :::---
/// <summary>
/// Read-only property backed by GetBackground.
/// </summary>
[DescriptionAttribute ("Manages the Background appearance ") ]
public IXNEBEXBackground Background
{
get
	{
	VerifyDllInitialized();
	return this.GetBackground();
	}

}
#endregion


#region IXNEBEXBorder GetBorder();
/// <summary>
/// Fetches the border object pointer and wraps it with CTHBCSUtils.TOITHBBorder.
/// </summary>
public IXNEBEXBorder GetBorder()
{
if( fpGetBorder == 0 )
	{
	fpGetBorder = GetProc( "TUTILSCTL_GetBorder" );
	}
IntPtr pRetVal;
SC( GetBorder( fpGetBorder, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXBorder ret = CTHBCSUtils.TOITHBBorder( pRetVal );
return ret;
}

#endregion


#region ---::Manages the Border appearance :::---
/// <summary>
/// Read-only property backed by GetBorder.
/// </summary>
[DescriptionAttribute ("Manages the Border appearance ") ]
public IXNEBEXBorder Border
{
get
	{
	VerifyDllInitialized();
	return this.GetBorder();
	}

}
#endregion


#region ---::Cache output into internal buffer for fast drawing :::---
/// <summary>
/// Read/write property over the cached-drawing flag.
/// </summary>
[DescriptionAttribute ("Cache output into internal buffer for fast drawing ") ]
public bool CachedDrawing
{
get
	{
	VerifyDllInitialized();
	return this.GetCachedDrawing();
	}

set
	{
	this.SetCachedDrawing( value );
	}
}
#endregion


#region bool GetCachedDrawing();
/// <summary>
/// Reads the cached-drawing flag from the native object.
/// </summary>
public bool GetCachedDrawing()
{
if( fpGetCachedDrawing == 0 )
	{
	fpGetCachedDrawing = GetProc( "TUTILSCTL_GetCachedDrawing" );
	}
bool ret;
SC( GetCachedDrawing( fpGetCachedDrawing, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetCachedDrawing();
/// <summary>
/// Forwards the cached-drawing flag; status is checked by SC.
/// </summary>
public void SetCachedDrawing( bool newVal )
{
if( fpSetCachedDrawing == 0 )
	{
	fpSetCachedDrawing = GetProc( "TUTILSCTL_SetCachedDrawing" );
	}
SC( SetCachedDrawing( fpSetCachedDrawing, obj, newVal ) );
}

#endregion


#region ---::Forward messages from subcontrols to the parent :::---
/// <summary>
/// Read/write property over the chaining flag.
/// </summary>
[DescriptionAttribute ("Forward messages from subcontrols to the parent ") ]
public bool ChainSubcontrolMessages
{
get
	{
	VerifyDllInitialized();
	return this.GetChainSubcontrolMessages();
	}

set
	{
	this.SetChainSubcontrolMessages( value );
	}
}
#endregion


#region bool GetChainSubcontrolMessages();
/// <summary>
/// Reads the chaining flag from the native object.
/// </summary>
public bool GetChainSubcontrolMessages()
{
if( fpGetChainSubcontrolMessages == 0 )
	{
	fpGetChainSubcontrolMessages = GetProc( "TUTILSCTL_GetChainSubcontrolMessages" );
	}
bool ret;
SC( GetChainSubcontrolMessages( fpGetChainSubcontrolMessages, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetChainSubcontrolMessages();
/// <summary>
/// Forwards the chaining flag to the native object.
/// </summary>
public void SetChainSubcontrolMessages( bool newVal )
{
if( fpSetChainSubcontrolMessages == 0 )
	{
	fpSetChainSubcontrolMessages = GetProc( "TUTILSCTL_SetChainSubcontrolMessages" );
	}
SC( SetChainSubcontrolMessages( fpSetChainSubcontrolMessages, obj, newVal ) );
}

#endregion


#region IXNEBEXRect GetClientRect();
/// <summary>
/// Fetches the client rectangle relative to the parent, as described on ClientRect, and converts it
/// like the absolute variant.
/// </summary>
public IXNEBEXRect GetClientRect()
{
if( fpGetClientRect == 0 )
	{
	fpGetClientRect = GetProc( "TUTILSCTL_GetClientRect" );
	}
IntPtr pRetVal;
SC( GetClientRect( fpGetClientRect, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::Returns the space available for subcontrols relative to the parent:::---
/// <summary>
/// Read-only property backed by GetClientRect.
/// </summary>
[DescriptionAttribute ("Returns the space available for subcontrols If there is a parent, this function returns  coordinates relative to the parents upper left corner ") ]
public IXNEBEXRect ClientRect
{
get
	{
	VerifyDllInitialized();
	return this.GetClientRect();
	}

}
#endregion


#region void SetCommandId();
/// <summary>
/// Forwards the integer id unchanged; this class gives no meaning to particular values.
/// </summary>
public void SetCommandId( int newVal )
{
if( fpSetCommandId == 0 )
	{
	fpSetCommandId = GetProc( "TUTILSCTL_SetCommandId" );
	}
SC( SetCommandId( fpSetCommandId, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the command id.
/// </summary>
[DescriptionAttribute ("") ]
public int CommandId
{
get
	{
	VerifyDllInitialized();
	return this.GetCommandId();
	}

set
	{
	this.SetCommandId( value );
	}
}
#endregion


#region int GetCommandId();
/// <summary>
/// Reads the command id from the native object.
/// </summary>
public int GetCommandId()
{
if( fpGetCommandId == 0 )
	{
	fpGetCommandId = GetProc( "TUTILSCTL_GetCommandId" );
	}
int ret;
SC( GetCommandId( fpGetCommandId, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region ixnebexControlAlign GetControlAlign();
/// <summary>
/// Reads the alignment enum from the native object.
/// </summary>
public ixnebexControlAlign GetControlAlign()
{
if( fpGetControlAlign == 0 )
	{
	fpGetControlAlign = GetProc( "TUTILSCTL_GetControlAlign" );
	}
ixnebexControlAlign ret;
SC( GetControlAlign( fpGetControlAlign, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetControlAlign();
/// <summary>
/// Sends the alignment enum. Aligned controls shape what RemainingRect reports, so a change here
/// can move sibling layout.
/// </summary>
public void SetControlAlign( ixnebexControlAlign newVal )
{
if( fpSetControlAlign == 0 )
	{
	fpSetControlAlign = GetProc( "TUTILSCTL_SetControlAlign" );
	}
SC( SetControlAlign( fpSetControlAlign, obj, newVal ) );
}

#endregion


#region ---::Auto align control :::---
/// <summary>
/// Read/write property over the alignment.
/// </summary>
[DescriptionAttribute ("Auto align control ") ]
public ixnebexControlAlign ControlAlign
{
get
	{
	VerifyDllInitialized();
	return this.GetControlAlign();
	}

set
	{
	this.SetControlAlign( value );
	}
}
#endregion


#region void SetDoubleBuffered();
/// <summary>
/// Forwards the double-buffering flag.
/// </summary>
public void SetDoubleBuffered( bool newVal )
{
if( fpSetDoubleBuffered == 0 )
	{
	fpSetDoubleBuffered = GetProc( "TUTILSCTL_SetDoubleBuffered" );
	}
SC( SetDoubleBuffered( fpSetDoubleBuffered, obj, newVal ) );
}

#endregion


#region ---::Use double buffered drawing for flickerfree drawing :::---
/// <summary>
/// Read/write property over the double-buffering flag.
/// </summary>
[DescriptionAttribute ("Use double buffered drawing for flickerfree drawing ") ]
public bool DoubleBuffered
{
get
	{
	VerifyDllInitialized();
	return this.GetDoubleBuffered();
	}

set
	{
	this.SetDoubleBuffered( value );
	}
}
#endregion


#region bool GetDoubleBuffered();
/// <summary>
/// Reads the double-buffering flag from the native object.
/// </summary>
public bool GetDoubleBuffered()
{
if( fpGetDoubleBuffered == 0 )
	{
	fpGetDoubleBuffered = GetProc( "TUTILSCTL_GetDoubleBuffered" );
	}
bool ret;
SC( GetDoubleBuffered( fpGetDoubleBuffered, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetEnabled();
/// <summary>
/// Forwards the enabled flag.
/// </summary>
public void SetEnabled( bool newVal )
{
if( fpSetEnabled == 0 )
	{
	fpSetEnabled = GetProc( "TUTILSCTL_SetEnabled" );
	}
SC( SetEnabled( fpSetEnabled, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the enabled flag.
/// </summary>
[DescriptionAttribute ("") ]
public bool Enabled
{
get
	{
	VerifyDllInitialized();
	return this.GetEnabled();
	}

set
	{
	this.SetEnabled( value );
	}
}
#endregion


#region bool GetEnabled();
/// <summary>
/// Reads the enabled flag from the native object.
/// </summary>
public bool GetEnabled()
{
if( fpGetEnabled == 0 )
	{
	fpGetEnabled = GetProc( "TUTILSCTL_GetEnabled" );
	}
bool ret;
SC( GetEnabled( fpGetEnabled, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetFont();
/// <summary>
/// Converts the managed font with CTHBCSUtils.TOITHBFontSp before the call. Arguments are evaluated
/// first, so a failure in that conversion is raised before any native work.
/// </summary>
public void SetFont( IXNEBEXFont newVal )
{
if( fpSetFont == 0 )
	{
	fpSetFont = GetProc( "TUTILSCTL_SetFont" );
	}
SC( SetFont( fpSetFont, obj, CTHBCSUtils.TOITHBFontSp( newVal ) ) );
}

#endregion


#region ---::returns the font used for text drawing :::---
/// <summary>
/// Read/write property; a Font read after a set yields a fresh wrapper from GetFont rather than the
/// object that was assigned.
/// </summary>
[DescriptionAttribute ("returns the font used for text drawing ") ]
public IXNEBEXFont Font
{
get
	{
	VerifyDllInitialized();
	return this.GetFont();
	}

set
	{
	this.SetFont( value );
	}
}
#endregion


#region IXNEBEXFont GetFont();
/// <summary>
/// Wraps the returned font pointer with CTHBCSUtils.TOITHBFont.
/// </summary>
public IXNEBEXFont GetFont()
{
if( fpGetFont == 0 )
	{
	fpGetFont = GetProc( "TUTILSCTL_GetFont" );
	}
IntPtr pRetVal;
SC( GetFont( fpGetFont, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXFont ret = CTHBCSUtils.TOITHBFont( pRetVal );
return ret;
}

#endregion


#region void SetForeColor();
/// <summary>
/// Colour is passed as a raw int; this wrapper does no conversion to or from System.Drawing.Color.
/// </summary>
public void SetForeColor( int newVal )
{
if( fpSetForeColor == 0 )
	{
	fpSetForeColor = GetProc( "TUTILSCTL_SetForeColor" );
	}
SC( SetForeColor( fpSetForeColor, obj, newVal ) );
}

#endregion


#region ---::Foregroundcolor :::---
/// <summary>
/// Read/write property over the raw integer colour.
/// </summary>
[DescriptionAttribute ("Foregroundcolor ") ]
public int ForeColor
{
get
	{
	VerifyDllInitialized();
	return this.GetForeColor();
	}

set
	{
	this.SetForeColor( value );
	}
}
#endregion


#region int GetForeColor();
/// <summary>
/// Reads the raw integer colour.
/// </summary>
public int GetForeColor()
{
if( fpGetForeColor == 0 )
	{
	fpGetForeColor = GetProc( "TUTILSCTL_GetForeColor" );
	}
int ret;
SC( GetForeColor( fpGetForeColor, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region ixnebexHardwareProvider GetHardwareProvider();
/// <summary>
/// Reads which hardware provider the control uses, as an enum.
/// </summary>
public ixnebexHardwareProvider GetHardwareProvider()
{
if( fpGetHardwareProvider == 0 )
	{
	fpGetHardwareProvider = GetProc( "TUTILSCTL_GetHardwareProvider" );
	}
ixnebexHardwareProvider ret;
SC( GetHardwareProvider( fpGetHardwareProvider, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetHardwareProvider();
/// <summary>
/// Sends the provider enum. No availability check happens on the managed side, so any check the
/// description asks for has to be made by the caller.
/// </summary>
public void SetHardwareProvider( ixnebexHardwareProvider newVal )
{
if( fpSetHardwareProvider == 0 )
	{
	fpSetHardwareProvider = GetProc( "TUTILSCTL_SetHardwareProvider" );
	}
SC( SetHardwareProvider( fpSetHardwareProvider, obj, newVal ) );
}

#endregion


#region ---::each control can take advantage of DirectX hardware acceleration . before enabling directX use the CanUseHardwareProvider function to check if it is available on your machine. :::---
/// <summary>
/// Read/write property over the hardware provider.
/// </summary>
[DescriptionAttribute ("each control can take advantage of DirectX hardware acceleration . before enabling directX use the CanUseHardwareProvider function to check if it is available on your machine. ") ]
public ixnebexHardwareProvider HardwareProvider
{
get
	{
	VerifyDllInitialized();
	return this.GetHardwareProvider();
	}

set
	{
	this.SetHardwareProvider( value );
	}
}
#endregion


#region void SetHeight();
/// <summary>
/// Forwards the new height in whatever units the native side uses.
/// </summary>
public void SetHeight( int newVal )
{
if( fpSetHeight == 0 )
	{
	fpSetHeight = GetProc( "TUTILSCTL_SetHeight" );
	}
SC( SetHeight( fpSetHeight, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the height.
/// </summary>
[DescriptionAttribute ("") ]
public int Height
{
get
	{
	VerifyDllInitialized();
	return this.GetHeight();
	}

set
	{
	this.SetHeight( value );
	}
}
#endregion


#region int GetHeight();
/// <summary>
/// Reads the height from the native object.
/// </summary>
public int GetHeight()
{
if( fpGetHeight == 0 )
	{
	fpGetHeight = GetProc( "TUTILSCTL_GetHeight" );
	}
int ret;
SC( GetHeight( fpGetHeight, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region bool GetIsThisControlCaptured();
/// <summary>
/// Asks the native side whether this control currently holds the mouse capture.
/// </summary>
public bool GetIsThisControlCaptured()
{
if( fpGetIsThisControlCaptured == 0 )
	{
	fpGetIsThisControlCaptured = GetProc( "TUTILSCTL_GetIsThisControlCaptured" );
	}
bool ret;
SC( GetIsThisControlCaptured( fpGetIsThisControlCaptured, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region ---::Tells you if this control is captured :::---
/// <summary>
/// Read-only; capture is changed through CaptureMouse, not through this property.
/// </summary>
[DescriptionAttribute ("Tells you if this control is captured ") ]
public bool IsThisControlCaptured
{
get
	{
	VerifyDllInitialized();
	return this.GetIsThisControlCaptured();
	}

}
#endregion


#region void SetLButtonDownAutoRepeater();
/// <summary>
/// Forwards the auto-repeat flag for left-button presses.
/// </summary>
public void SetLButtonDownAutoRepeater( bool newVal )
{
if( fpSetLButtonDownAutoRepeater == 0 )
	{
	fpSetLButtonDownAutoRepeater = GetProc( "TUTILSCTL_SetLButtonDownAutoRepeater" );
	}
SC( SetLButtonDownAutoRepeater( fpSetLButtonDownAutoRepeater, obj, newVal ) );
}

#endregion


#region ---::automatically repeat mousebutton press events :::---
/// <summary>
/// Read/write property over the auto-repeat flag.
/// </summary>
[DescriptionAttribute ("automatically repeat mousebutton press events ") ]
public bool LButtonDownAutoRepeater
{
get
	{
	VerifyDllInitialized();
	return this.GetLButtonDownAutoRepeater();
	}

set
	{
	this.SetLButtonDownAutoRepeater( value );
	}
}
#endregion


#region bool GetLButtonDownAutoRepeater();
/// <summary>
/// Reads the auto-repeat flag from the native object.
/// </summary>
public bool GetLButtonDownAutoRepeater()
{
if( fpGetLButtonDownAutoRepeater == 0 )
	{
	fpGetLButtonDownAutoRepeater = GetProc( "TUTILSCTL_GetLButtonDownAutoRepeater" );
	}
bool ret;
SC( GetLButtonDownAutoRepeater( fpGetLButtonDownAutoRepeater, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetLeft();
/// <summary>
/// Forwards the new left coordinate, relative to the parent per the Rect description.
/// </summary>
public void SetLeft( int newVal )
{
if( fpSetLeft == 0 )
	{
	fpSetLeft = GetProc( "TUTILSCTL_SetLeft" );
	}
SC( SetLeft( fpSetLeft, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the left coordinate.
/// </summary>
[DescriptionAttribute ("") ]
public int Left
{
get
	{
	VerifyDllInitialized();
	return this.GetLeft();
	}

set
	{
	this.SetLeft( value );
	}
}
#endregion


#region int GetLeft();
/// <summary>
/// Reads the left coordinate from the native object.
/// </summary>
public int GetLeft()
{
if( fpGetLeft == 0 )
	{
	fpGetLeft = GetProc( "TUTILSCTL_GetLeft" );
	}
int ret;
SC( GetLeft( fpGetLeft, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region bool GetLockEvents();
/// <summary>
/// Reads the lock state as reported natively.
/// </summary>
public bool GetLockEvents()
{
if( fpGetLockEvents == 0 )
	{
	fpGetLockEvents = GetProc( "TUTILSCTL_GetLockEvents" );
	}
bool ret;
SC( GetLockEvents( fpGetLockEvents, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetLockEvents();
/// <summary>
/// Passes the flag through unchanged; this wrapper keeps no count of its own, so pairing the true
/// and false calls is up to the caller.
/// </summary>
public void SetLockEvents( bool newVal )
{
if( fpSetLockEvents == 0 )
	{
	fpSetLockEvents = GetProc( "TUTILSCTL_SetLockEvents" );
	}
SC( SetLockEvents( fpSetLockEvents, obj, newVal ) );
}

#endregion


#region ---::We lock events to prevent events from being fired Each call to SetLockEvents(True) requires a corresponding SetLockEvents(False) :::---
/// <summary>
/// Read/write property over the lock state.
/// </summary>
[DescriptionAttribute ("We lock events to prevent events from being fired Each call to SetLockEvents(True) requires a corresponding SetLockEvents(False) ") ]
public bool LockEvents
{
get
	{
	VerifyDllInitialized();
	return this.GetLockEvents();
	}

set
	{
	this.SetLockEvents( value );
	}
}
#endregion


#region ixnebexMousePointer GetMousePointer();
/// <summary>
/// Reads the pointer shape enum.
/// </summary>
public ixnebexMousePointer GetMousePointer()
{
if( fpGetMousePointer == 0 )
	{
	fpGetMousePointer = GetProc( "TUTILSCTL_GetMousePointer" );
	}
ixnebexMousePointer ret;
SC( GetMousePointer( fpGetMousePointer, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetMousePointer();
/// <summary>
/// Sends the pointer shape enum; DisplayMousePointer and DisplayMousePointerEx are the calls that
/// show it.
/// </summary>
public void SetMousePointer( ixnebexMousePointer mp )
{
if( fpSetMousePointer == 0 )
	{
	fpSetMousePointer = GetProc( "TUTILSCTL_SetMousePointer" );
	}
SC( SetMousePointer( fpSetMousePointer, obj, mp ) );
}

#endregion


#region ---::Returns or sets the Mousepointer for this control :::---
/// <summary>
/// Read/write property over the pointer shape.
/// </summary>
[DescriptionAttribute ("Returns or sets the Mousepointer for this control ") ]
public ixnebexMousePointer MousePointer
{
get
	{
	VerifyDllInitialized();
	return this.GetMousePointer();
	}

set
	{
	this.SetMousePointer( value );
	}
}
#endregion


#region void SetName();
/// <summary>
/// The name goes out as a temporary ANSI copy, so characters outside the process code page may not
/// survive the round trip through GetName.
/// </summary>
public void SetName( string newVal )
{
if( fpSetName == 0 )
	{
	fpSetName = GetProc( "TUTILSCTL_SetName" );
	}
SC( SetName( fpSetName, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the name.
/// </summary>
[DescriptionAttribute ("") ]
public string Name
{
get
	{
	VerifyDllInitialized();
	return this.GetName();
	}

set
	{
	this.SetName( value );
	}
}
#endregion


#region string GetName();
/// <summary>
/// Receives a native string pointer and converts it with IXNEBEXDllHelpers.CreateString.
/// </summary>
public string GetName()
{
if( fpGetName == 0 )
	{
	fpGetName = GetProc( "TUTILSCTL_GetName" );
	}
IntPtr pRetVal;
SC( GetName( fpGetName, obj, out pRetVal ) ); // fetch value from dll
string ret = IXNEBEXDllHelpers.CreateString( pRetVal );
return ret;
}

#endregion


#region bool GetNeedRedraw();
/// <summary>
/// Reads the redraw flag from the native object.
/// </summary>
public bool GetNeedRedraw()
{
if( fpGetNeedRedraw == 0 )
	{
	fpGetNeedRedraw = GetProc( "TUTILSCTL_GetNeedRedraw" );
	}
bool ret;
SC( GetNeedRedraw( fpGetNeedRedraw, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetNeedRedraw();
/// <summary>
/// Forwards the redraw flag; this wrapper does not draw anything itself.
/// </summary>
public void SetNeedRedraw( bool newVal )
{
if( fpSetNeedRedraw == 0 )
	{
	fpSetNeedRedraw = GetProc( "TUTILSCTL_SetNeedRedraw" );
	}
SC( SetNeedRedraw( fpSetNeedRedraw, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the redraw flag.
/// </summary>
[DescriptionAttribute ("") ]
public bool NeedRedraw
{
get
	{
	VerifyDllInitialized();
	return this.GetNeedRedraw();
	}

set
	{
	this.SetNeedRedraw( value );
	}
}
#endregion


#region void SetParent();
/// <summary>
/// Converts the parent wrapper with CTHBCSUtils.TOITHBControlSp and hands the native pointer to the
/// library.
/// </summary>
public void SetParent( IXNEBEXControl newVal )
{
if( fpSetParent == 0 )
	{
	fpSetParent = GetProc( "TUTILSCTL_SetParent" );
	}
SC( SetParent( fpSetParent, obj, CTHBCSUtils.TOITHBControlSp( newVal ) ) );
}

#endregion


#region IXNEBEXControl GetParent();
/// <summary>
/// Wraps the returned pointer with CTHBCSUtils.TOITHBControl. This class keeps no table of
/// wrappers, so what object comes back depends entirely on that helper.
/// </summary>
public IXNEBEXControl GetParent()
{
if( fpGetParent == 0 )
	{
	fpGetParent = GetProc( "TUTILSCTL_GetParent" );
	}
IntPtr pRetVal;
SC( GetParent( fpGetParent, obj, out pRetVal ) ); // fetch value from dll
IXNEBEXControl ret = CTHBCSUtils.TOITHBControl( pRetVal );
return ret;
}

#endregion


#region --::::--
/// <summary>
/// Read/write property; as with Font, reading after a set goes back to the native side rather than
/// returning the assigned object.
/// </summary>
[DescriptionAttribute ("") ]
public IXNEBEXControl Parent
{
get
	{
	VerifyDllInitialized();
	return this.GetParent();
	}

set
	{
	this.SetParent( value );
	}
}
#endregion


#region void SetParentHWnd();
/// <summary>
/// Forwards a window handle as an int.
/// </summary>
public void SetParentHWnd( int newVal )
{
if( fpSetParentHWnd == 0 )
	{
	fpSetParentHWnd = GetProc( "TUTILSCTL_SetParentHWnd" );
	}
SC( SetParentHWnd( fpSetParentHWnd, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the parent window handle.
/// </summary>
[DescriptionAttribute ("") ]
public int ParentHWnd
{
get
	{
	VerifyDllInitialized();
	return this.GetParentHWnd();
	}

set
	{
	this.SetParentHWnd( value );
	}
}
#endregion


#region int GetParentHWnd();
/// <summary>
/// Reads the parent window handle as an int.
/// </summary>
public int GetParentHWnd()
{
if( fpGetParentHWnd == 0 )
	{
	fpGetParentHWnd = GetProc( "TUTILSCTL_GetParentHWnd" );
	}
int ret;
SC( GetParentHWnd( fpGetParentHWnd, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region IXNEBEXRect GetRect();
/// <summary>
/// Fetches the control rectangle relative to the parent and converts it.
/// </summary>
public IXNEBEXRect GetRect()
{
if( fpGetRect == 0 )
	{
	fpGetRect = GetProc( "TUTILSCTL_GetRect" );
	}
IntPtr pRetVal;
SC( GetRect( fpGetRect, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::Returns the rectangle of the control:::---
/// <summary>
/// Read-only property; position and size change through Left, Top, Width, Height or Move.
/// </summary>
[DescriptionAttribute ("Returns the rectangle of the control If there is a parent, this function returns  coordinates relative to the parents upper left corner ") ]
public IXNEBEXRect Rect
{
get
	{
	VerifyDllInitialized();
	return this.GetRect();
	}

}
#endregion


#region IXNEBEXRect GetRemainingRect();
/// <summary>
/// Fetches the remaining-space rectangle in parent-relative coordinates.
/// </summary>
public IXNEBEXRect GetRemainingRect()
{
if( fpGetRemainingRect == 0 )
	{
	fpGetRemainingRect = GetProc( "TUTILSCTL_GetRemainingRect" );
	}
IntPtr pRetVal;
SC( GetRemainingRect( fpGetRemainingRect, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion


#region ---::This space is left empty after subtracting the ixnebexControlAlign controls :::---
/// <summary>
/// Read-only property backed by GetRemainingRect.
/// </summary>
[DescriptionAttribute ("This space is left empty after subtracting the  ixnebexControlAlign controls ") ]
public IXNEBEXRect RemainingRect
{
get
	{
	VerifyDllInitialized();
	return this.GetRemainingRect();
	}

}
#endregion


#region IXNEBEXControl GetRootControl();
/// <summary>
/// Wraps the returned root pointer with CTHBCSUtils.TOITHBControl, the same conversion GetParent
/// uses.
/// </summary>
public IXNEBEXControl GetRootControl()
{
if( fpGetRootControl == 0 )
	{
	fpGetRootControl = GetProc( "TUTILSCTL_GetRootControl" );
	}
IntPtr pRetVal;
SC( GetRootControl( fpGetRootControl, obj, out pRetVal ) ); // fetch value from dll

IXNEBEXControl ret = CTHBCSUtils.TOITHBControl( pRetVal );
return ret;
}

#endregion


#region ---::Returns the outermost panel, that contains all controls :::---
/// <summary>
/// Read-only property backed by GetRootControl.
/// </summary>
[DescriptionAttribute ("Returns the outermost panel, that contains all controls ") ]
public IXNEBEXControl RootControl
{
get
	{
	VerifyDllInitialized();
	return this.GetRootControl();
	}

}
#endregion


#region void SetShowToolTip();
/// <summary>
/// Forwards the flag that governs tooltip display.
/// </summary>
public void SetShowToolTip( bool newVal )
{
if( fpSetShowToolTip == 0 )
	{
	fpSetShowToolTip = GetProc( "TUTILSCTL_SetShowToolTip" );
	}
SC( SetShowToolTip( fpSetShowToolTip, obj, newVal ) );
}

#endregion


#region ---::Show ToolTip for this Control:::---
/// <summary>
/// Read/write property over the tooltip flag.
/// </summary>
[DescriptionAttribute ("") ]
public bool ShowToolTip
{
get
	{
	VerifyDllInitialized();
	return this.GetShowToolTip();
	}

set
	{
	this.SetShowToolTip( value );
	}
}
#endregion


#region bool GetShowToolTip();
/// <summary>
/// Reads the tooltip flag from the native object.
/// </summary>
public bool GetShowToolTip()
{
if( fpGetShowToolTip == 0 )
	{
	fpGetShowToolTip = GetProc( "TUTILSCTL_GetShowToolTip" );
	}
bool ret;
SC( GetShowToolTip( fpGetShowToolTip, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetText();
/// <summary>
/// Sends the text as a temporary ANSI copy.
/// </summary>
public void SetText( string strText )
{
if( fpSetText == 0 )
	{
	fpSetText = GetProc( "TUTILSCTL_SetText" );
	}
SC( SetText( fpSetText, obj, strText ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the text.
/// </summary>
[DescriptionAttribute ("") ]
public string Text
{
get
	{
	VerifyDllInitialized();
	return this.GetText();
	}

set
	{
	this.SetText( value );
	}
}
#endregion


#region string GetText();
/// <summary>
/// Converts the returned text pointer with IXNEBEXDllHelpers.CreateString.
/// </summary>
public string GetText()
{
if( fpGetText == 0 )
	{
	fpGetText = GetProc( "TUTILSCTL_GetText" );
	}
IntPtr pRetVal;
SC( GetText( fpGetText, obj, out pRetVal ) ); // fetch value from dll
string ret = IXNEBEXDllHelpers.CreateString( pRetVal );
return ret;
}

#endregion


#region int GetTextHeight();
/// <summary>
/// Reads the text height as computed natively; there is no setter.
/// </summary>
public int GetTextHeight()
{
if( fpGetTextHeight == 0 )
	{
	fpGetTextHeight = GetProc( "TUTILSCTL_GetTextHeight" );
	}
int ret;
SC( GetTextHeight( fpGetTextHeight, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region ---::Returns the height of the text in pixel :::---
/// <summary>
/// Read-only property backed by GetTextHeight.
/// </summary>
[DescriptionAttribute ("Returns the height of the text in pixel ") ]
public int TextHeight
{
get
	{
	VerifyDllInitialized();
	return this.GetTextHeight();
	}

}
#endregion


#region string GetToolTip();
/// <summary>
/// Converts the returned tooltip pointer with IXNEBEXDllHelpers.CreateString.
/// </summary>
public string GetToolTip()
{
if( fpGetToolTip == 0 )
	{
	fpGetToolTip = GetProc( "TUTILSCTL_GetToolTip" );
	}
IntPtr pRetVal;
SC( GetToolTip( fpGetToolTip, obj, out pRetVal ) ); // fetch value from dll
string ret = IXNEBEXDllHelpers.CreateString( pRetVal );
return ret;
}

#endregion


#region void SetToolTip();
/// <summary>
/// Sends the tooltip text as a temporary ANSI copy.
/// </summary>
public void SetToolTip( string newVal )
{
if( fpSetToolTip == 0 )
	{
	fpSetToolTip = GetProc( "TUTILSCTL_SetToolTip" );
	}
SC( SetToolTip( fpSetToolTip, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the tooltip text.
/// </summary>
[DescriptionAttribute ("") ]
public string ToolTip
{
get
	{
	VerifyDllInitialized();
	return this.GetToolTip();
	}

set
	{
	this.SetToolTip( value );
	}
}
#endregion


#region int GetTop();
/// <summary>
/// Reads the top coordinate from the native object.
/// </summary>
public int GetTop()
{
if( fpGetTop == 0 )
	{
	fpGetTop = GetProc( "TUTILSCTL_GetTop" );
	}
int ret;
SC( GetTop( fpGetTop, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetTop();
/// <summary>
/// Forwards the new top coordinate.
/// </summary>
public void SetTop( int newVal )
{
if( fpSetTop == 0 )
	{
	fpSetTop = GetProc( "TUTILSCTL_SetTop" );
	}
SC( SetTop( fpSetTop, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the top coordinate.
/// </summary>
[DescriptionAttribute ("") ]
public int Top
{
get
	{
	VerifyDllInitialized();
	return this.GetTop();
	}

set
	{
	this.SetTop( value );
	}
}
#endregion


#region bool GetTransparent();
/// <summary>
/// Reads the transparency flag from the native object.
/// </summary>
public bool GetTransparent()
{
if( fpGetTransparent == 0 )
	{
	fpGetTransparent = GetProc( "TUTILSCTL_GetTransparent" );
	}
bool ret;
SC( GetTransparent( fpGetTransparent, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetTransparent();
/// <summary>
/// Forwards the transparency flag.
/// </summary>
public void SetTransparent( bool newVal )
{
if( fpSetTransparent == 0 )
	{
	fpSetTransparent = GetProc( "TUTILSCTL_SetTransparent" );
	}
SC( SetTransparent( fpSetTransparent, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the transparency flag.
/// </summary>
[DescriptionAttribute ("") ]
public bool Transparent
{
get
	{
	VerifyDllInitialized();
	return this.GetTransparent();
	}

set
	{
	this.SetTransparent( value );
	}
}
#endregion


#region void SetVisible();
/// <summary>
/// Forwards the visibility flag.
/// </summary>
public void SetVisible( bool newVal )
{
if( fpSetVisible == 0 )
	{
	fpSetVisible = GetProc( "TUTILSCTL_SetVisible" );
	}
SC( SetVisible( fpSetVisible, obj, newVal ) );
}

#endregion


#region bool GetVisible();
/// <summary>
/// Reads the visibility flag from the native object.
/// </summary>
public bool GetVisible()
{
if( fpGetVisible == 0 )
	{
	fpGetVisible = GetProc( "TUTILSCTL_GetVisible" );
	}
bool ret;
SC( GetVisible( fpGetVisible, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the visibility flag.
/// </summary>
[DescriptionAttribute ("") ]
public bool Visible
{
get
	{
	VerifyDllInitialized();
	return this.GetVisible();
	}

set
	{
	this.SetVisible( value );
	}
}
#endregion


#region int GetWidth();
/// <summary>
/// Reads the width from the native object.
/// </summary>
public int GetWidth()
{
if( fpGetWidth == 0 )
	{
	fpGetWidth = GetProc( "TUTILSCTL_GetWidth" );
	}
int ret;
SC( GetWidth( fpGetWidth, obj, out ret ) ); // fetch value from dll
return ret;
}

#endregion


#region void SetWidth();
/// <summary>
/// Forwards the new width.
/// </summary>
public void SetWidth( int newVal )
{
if( fpSetWidth == 0 )
	{
	fpSetWidth = GetProc( "TUTILSCTL_SetWidth" );
	}
SC( SetWidth( fpSetWidth, obj, newVal ) );
}

#endregion


#region --::::--
/// <summary>
/// Read/write property over the width.
/// </summary>
[DescriptionAttribute ("") ]
public int Width
{
get
	{
	VerifyDllInitialized();
	return this.GetWidth();
	}

set
	{
	this.SetWidth( value );
	}
}
#endregion
#endregion

#region Methods

#region void AssignStyle( IXNEBEXControl spTemplate );
/// <summary>
/// Copies style from another control: the template wrapper is converted with
/// CTHBCSUtils.TOITHBControlSp and passed as the third argument.
/// </summary>
public void AssignStyle( IXNEBEXControl spTemplate )
{
if( fpAssignStyle == 0 )
	{
	fpAssignStyle = GetProc( "TUTILSCTL_AssignStyle" );
	}
SC( AssignStyle( fpAssignStyle, obj, CTHBCSUtils.TOITHBControlSp( spTemplate ) ) );
}

#endregion

#region IXNEBEXRect CalcRemainingRect(IXNEBEXRect rc);
/// <summary>
/// Converts the input rectangle to a native pointer, calls the export, then converts the out
/// pointer back. The input IXNEBEXRect itself is not modified by this wrapper.
/// </summary>
public IXNEBEXRect CalcRemainingRect( IXNEBEXRect rc )
{
if( fpCalcRemainingRect == 0 )
	{
	fpCalcRemainingRect = GetProc( "TUTILSCTL_CalcRemainingRect" );
	}
IntPtr pRetVal;
SC( CalcRemainingRect( fpCalcRemainingRect, obj, CTHBCSUtils.IXNEBEXRectToCRect( rc ), out pRetVal ) ); // fetch value from dll

IXNEBEXRect ret = CTHBCSUtils.CRectToIXNEBEXRect( pRetVal );
return ret;
}

#endregion

#region void CaptureMouse( bool newVal );
/// <summary>
/// Starts or ends mouse capture depending on the flag. AllowCaptureMouse and IsThisControlCaptured
/// are the related properties.
/// </summary>
public void CaptureMouse( bool newVal )
{
if( fpCaptureMouse == 0 )
	{
	fpCaptureMouse = GetProc( "TUTILSCTL_CaptureMouse" );
	}
SC( CaptureMouse( fpCaptureMouse, obj, newVal ) );
}

#endregion

#region void DisplayMousePointer( int xPos, int yPos );
/// <summary>
/// Passes the position as two ints to the native pointer display.
/// </summary>
public void DisplayMousePointer( int xPos, int yPos )
{
if( fpDisplayMousePointer == 0 )
	{
	fpDisplayMousePointer = GetProc( "TUTILSCTL_DisplayMousePointer" );
	}
SC( DisplayMousePointer( fpDisplayMousePointer, obj, xPos, yPos ) );
}

#endregion

#region void DisplayMousePointerEx();
/// <summary>
/// Same export family as DisplayMousePointer but takes no position from the caller.
/// </summary>
public void DisplayMousePointerEx()
{
if( fpDisplayMousePointerEx == 0 )
	{
	fpDisplayMousePointerEx = GetProc( "TUTILSCTL_DisplayMousePointerEx" );
	}
SC( DisplayMousePointerEx( fpDisplayMousePointerEx, obj ) );
}

#endregion

#region void Draw( int hdc, IXNEBEXRect rc );
/// <summary>
/// Draws onto a device context passed as an int handle, inside the rectangle converted by
/// CTHBCSUtils.IXNEBEXRectToCRect.
/// </summary>
public void Draw( int hdc, IXNEBEXRect rc )
{
if( fpDraw == 0 )
	{
	fpDraw = GetProc( "TUTILSCTL_Draw" );
	}
SC( Draw( fpDraw, obj, hdc, CTHBCSUtils.IXNEBEXRectToCRect( rc ) ) );
}

#endregion

#region void DrawAtLastPosition( int hWndParent );
/// <summary>
/// Takes only the parent window handle and no rectangle or device context, unlike Draw.
/// </summary>
public void DrawAtLastPosition( int hWndParent )
{
if( fpDrawAtLastPosition == 0 )
	{
	fpDrawAtLastPosition = GetProc( "TUTILSCTL_DrawAtLastPosition" );
	}
SC( DrawAtLastPosition( fpDrawAtLastPosition, obj, hWndParent ) );
}

#endregion

#region void DrawWithClipper( int hdc, IXNEBEXRect rc, IXNEBEXClipRegionHierarchy spClipper );
/// <summary>
/// Like Draw, but also converts a clip hierarchy with CTHBCSUtils.TOITHBClipRegionHierarchySp and
/// passes it as the last argument.
/// </summary>
public void DrawWithClipper( int hdc, IXNEBEXRect rc, IXNEBEXClipRegionHierarchy spClipper )
{
if( fpDrawWithClipper == 0 )
	{
	fpDrawWithClipper = GetProc( "TUTILSCTL_DrawWithClipper" );
	}
SC( DrawWithClipper( fpDrawWithClipper, obj, hdc, CTHBCSUtils.IXNEBEXRectToCRect( rc ), CTHBCSUtils.TOITHBClipRegionHierarchySp( spClipper ) ) );
}

#endregion

#region void Dump();
/// <summary>
/// Calls the native dump export; only the status comes back.
/// </summary>
public void Dump()
{
if( fpDump == 0 )
	{
	fpDump = GetProc( "TUTILSCTL_Dump" );
	}
SC( Dump( fpDump, obj ) );
}

#endregion

#region bool Hit( int x, int y );
/// <summary>
/// Point hit test; the BOOL result arrives through an out parameter and is returned only after SC
/// has accepted the status.
/// </summary>
public bool Hit( int x, int y )
{
if( fpHit == 0 )
	{
	fpHit = GetProc( "TUTILSCTL_Hit" );
	}
bool ret;
SC( Hit( fpHit, obj, x, y, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region bool HitOrPanelHit( int xPos, int yPos );
/// <summary>
/// Same call shape as Hit, but against a different export.
/// </summary>
public bool HitOrPanelHit( int xPos, int yPos )
{
if( fpHitOrPanelHit == 0 )
	{
	fpHitOrPanelHit = GetProc( "TUTILSCTL_HitOrPanelHit" );
	}
bool ret;
SC( HitOrPanelHit( fpHitOrPanelHit, obj, xPos, yPos, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region void Init( IXNEBEXImageFactory spIXNEBEXImageFactory );
/// <summary>
/// Converts the image factory with CTHBCSUtils.TOITHBImageFactorySp and passes its native pointer.
/// </summary>
public void Init( IXNEBEXImageFactory spIXNEBEXImageFactory )
{
if( fpInit == 0 )
	{
	fpInit = GetProc( "TUTILSCTL_Init" );
	}
SC( Init( fpInit, obj, CTHBCSUtils.TOITHBImageFactorySp( spIXNEBEXImageFactory ) ) );
}

#endregion

#region void Move( IXNEBEXRect rc );
/// <summary>
/// Converts the target rectangle to a native pointer and asks the native object to move there.
/// </summary>
public void Move( IXNEBEXRect rc )
{
if( fpMove == 0 )
	{
	fpMove = GetProc( "TUTILSCTL_Move" );
	}
SC( Move( fpMove, obj, CTHBCSUtils.IXNEBEXRectToCRect( rc ) ) );
}

#endregion

#region void NotifyClick();
/// <summary>
/// Raises the native click notification; no arguments beyond the object.
/// </summary>
public void NotifyClick()
{
if( fpNotifyClick == 0 )
	{
	fpNotifyClick = GetProc( "TUTILSCTL_NotifyClick" );
	}
SC( NotifyClick( fpNotifyClick, obj ) );
}

#endregion

#region void NotifyMouseEnter();
/// <summary>
/// Raises the native mouse-enter notification.
/// </summary>
public void NotifyMouseEnter()
{
if( fpNotifyMouseEnter == 0 )
	{
	fpNotifyMouseEnter = GetProc( "TUTILSCTL_NotifyMouseEnter" );
	}
SC( NotifyMouseEnter( fpNotifyMouseEnter, obj ) );
}

#endregion

#region void NotifyMouseLeave();
/// <summary>
/// Raises the native mouse-leave notification.
/// </summary>
public void NotifyMouseLeave()
{
if( fpNotifyMouseLeave == 0 )
	{
	fpNotifyMouseLeave = GetProc( "TUTILSCTL_NotifyMouseLeave" );
	}
SC( NotifyMouseLeave( fpNotifyMouseLeave, obj ) );
}

#endregion

#region int OnChar( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a character message. The caller's bHandled variable is updated in place, and the return
/// value is the native handler result, not the status.
/// </summary>
public int OnChar( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnChar == 0 )
	{
	fpOnChar = GetProc( "TUTILSCTL_OnChar" );
	}
int ret;
SC( OnChar( fpOnChar, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnKeyDown( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a key-down message with the same ref and result handling as OnChar.
/// </summary>
public int OnKeyDown( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnKeyDown == 0 )
	{
	fpOnKeyDown = GetProc( "TUTILSCTL_OnKeyDown" );
	}
int ret;
SC( OnKeyDown( fpOnKeyDown, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnKeyUp( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a key-up message; bHandled comes back updated.
/// </summary>
public int OnKeyUp( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnKeyUp == 0 )
	{
	fpOnKeyUp = GetProc( "TUTILSCTL_OnKeyUp" );
	}
int ret;
SC( OnKeyUp( fpOnKeyUp, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnLButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a left-button double-click message.
/// </summary>
public int OnLButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnLButtonDblClk == 0 )
	{
	fpOnLButtonDblClk = GetProc( "TUTILSCTL_OnLButtonDblClk" );
	}
int ret;
SC( OnLButtonDblClk( fpOnLButtonDblClk, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnLButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a left-button press. A nonzero status throws through SC, so bHandled and the result are
/// only meaningful when no exception was thrown.
/// </summary>
public int OnLButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnLButtonDown == 0 )
	{
	fpOnLButtonDown = GetProc( "TUTILSCTL_OnLButtonDown" );
	}
int ret;
SC( OnLButtonDown( fpOnLButtonDown, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnLButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a left-button release message.
/// </summary>
public int OnLButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnLButtonUp == 0 )
	{
	fpOnLButtonUp = GetProc( "TUTILSCTL_OnLButtonUp" );
	}
int ret;
SC( OnLButtonUp( fpOnLButtonUp, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnMButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a middle-button double-click message.
/// </summary>
public int OnMButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnMButtonDblClk == 0 )
	{
	fpOnMButtonDblClk = GetProc( "TUTILSCTL_OnMButtonDblClk" );
	}
int ret;
SC( OnMButtonDblClk( fpOnMButtonDblClk, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnMButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a middle-button press message.
/// </summary>
public int OnMButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnMButtonDown == 0 )
	{
	fpOnMButtonDown = GetProc( "TUTILSCTL_OnMButtonDown" );
	}
int ret;
SC( OnMButtonDown( fpOnMButtonDown, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnMButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a middle-button release message.
/// </summary>
public int OnMButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnMButtonUp == 0 )
	{
	fpOnMButtonUp = GetProc( "TUTILSCTL_OnMButtonUp" );
	}
int ret;
SC( OnMButtonUp( fpOnMButtonUp, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnMouseMove( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a mouse-move message; the coordinates stay packed in lParam exactly as the caller
/// supplied them.
/// </summary>
public int OnMouseMove( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnMouseMove == 0 )
	{
	fpOnMouseMove = GetProc( "TUTILSCTL_OnMouseMove" );
	}
int ret;
SC( OnMouseMove( fpOnMouseMove, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnMouseWheel( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a wheel message; wParam and lParam are passed unchanged.
/// </summary>
public int OnMouseWheel( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnMouseWheel == 0 )
	{
	fpOnMouseWheel = GetProc( "TUTILSCTL_OnMouseWheel" );
	}
int ret;
SC( OnMouseWheel( fpOnMouseWheel, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region void OnParentSizeChanged( IXNEBEXRect rcParentBefore, IXNEBEXRect rcParentNew, IXNEBEXRect rcParentClientBefore, IXNEBEXRect rcParentClientNew, IXNEBEXRect rcRemainingSpace, IXNEBEXRect rcAbsoluteRemainingSpace );
/// <summary>
/// Converts all six rectangles before the call, in parameter order. If any conversion throws, the
/// native handler is not reached.
/// </summary>
public void OnParentSizeChanged( IXNEBEXRect rcParentBefore, IXNEBEXRect rcParentNew, IXNEBEXRect rcParentClientBefore, IXNEBEXRect rcParentClientNew, IXNEBEXRect rcRemainingSpace, IXNEBEXRect rcAbsoluteRemainingSpace )
{
if( fpOnParentSizeChanged == 0 )
	{
	fpOnParentSizeChanged = GetProc( "TUTILSCTL_OnParentSizeChanged" );
	}
SC( OnParentSizeChanged( fpOnParentSizeChanged, obj, CTHBCSUtils.IXNEBEXRectToCRect( rcParentBefore ), CTHBCSUtils.IXNEBEXRectToCRect( rcParentNew ), CTHBCSUtils.IXNEBEXRectToCRect( rcParentClientBefore ), CTHBCSUtils.IXNEBEXRectToCRect( rcParentClientNew ), CTHBCSUtils.IXNEBEXRectToCRect( rcRemainingSpace ), CTHBCSUtils.IXNEBEXRectToCRect( rcAbsoluteRemainingSpace ) ) );
}

#endregion

#region int OnRButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a right-button double-click message.
/// </summary>
public int OnRButtonDblClk( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnRButtonDblClk == 0 )
	{
	fpOnRButtonDblClk = GetProc( "TUTILSCTL_OnRButtonDblClk" );
	}
int ret;
SC( OnRButtonDblClk( fpOnRButtonDblClk, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnRButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a right-button press message.
/// </summary>
public int OnRButtonDown( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnRButtonDown == 0 )
	{
	fpOnRButtonDown = GetProc( "TUTILSCTL_OnRButtonDown" );
	}
int ret;
SC( OnRButtonDown( fpOnRButtonDown, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnRButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a right-button release message.
/// </summary>
public int OnRButtonUp( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnRButtonUp == 0 )
	{
	fpOnRButtonUp = GetProc( "TUTILSCTL_OnRButtonUp" );
	}
int ret;
SC( OnRButtonUp( fpOnRButtonUp, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region int OnTimer( int uMsg, int wParam, int lParam, ref bool bHandled );
/// <summary>
/// Forwards a timer message; the timer id, if any, stays in wParam as given.
/// </summary>
public int OnTimer( int uMsg, int wParam, int lParam, ref bool bHandled )
{
if( fpOnTimer == 0 )
	{
	fpOnTimer = GetProc( "TUTILSCTL_OnTimer" );
	}
int ret;
SC( OnTimer( fpOnTimer, obj, uMsg, wParam, lParam, ref bHandled, out ret ) ); // fetch value from dll
return ret;
}

#endregion

#region void RenderDx( IXNEBEXDirectXSession spDx, IXNEBEXRect rc );
/// <summary>
/// Renders through a DirectX session converted with CTHBCSUtils.TOITHBDirectXSessionSp, into the
/// converted rectangle.
/// </summary>
public void RenderDx( IXNEBEXDirectXSession spDx, IXNEBEXRect rc )
{
if( fpRenderDx == 0 )
	{
	fpRenderDx = GetProc( "TUTILSCTL_RenderDx" );
	}
SC( RenderDx( fpRenderDx, obj, CTHBCSUtils.TOITHBDirectXSessionSp( spDx ), CTHBCSUtils.IXNEBEXRectToCRect( rc ) ) );
}

#endregion

#region void RenderDxAtLastPosition( IXNEBEXDirectXSession spDx );
/// <summary>
/// Renders through the session without a rectangle argument, in contrast to RenderDx.
/// </summary>
public void RenderDxAtLastPosition( IXNEBEXDirectXSession spDx )
{
if( fpRenderDxAtLastPosition == 0 )
	{
	fpRenderDxAtLastPosition = GetProc( "TUTILSCTL_RenderDxAtLastPosition" );
	}
SC( RenderDxAtLastPosition( fpRenderDxAtLastPosition, obj, CTHBCSUtils.TOITHBDirectXSessionSp( spDx ) ) );
}

#endregion

#region void RenderDxWithClipper( IXNEBEXDirectXSession spDx, IXNEBEXRect rc, IXNEBEXClipRegionHierarchy spClipper );
/// <summary>
/// Renders through the session with both a rectangle and a clip hierarchy, mirroring
/// DrawWithClipper.
/// </summary>
public void RenderDxWithClipper( IXNEBEXDirectXSession spDx, IXNEBEXRect rc, IXNEBEXClipRegionHierarchy spClipper )
{
if( fpRenderDxWithClipper == 0 )
	{
	fpRenderDxWithClipper = GetProc( "TUTILSCTL_RenderDxWithClipper" );
	}
SC( RenderDxWithClipper( fpRenderDxWithClipper, obj, CTHBCSUtils.TOITHBDirectXSessionSp( spDx ), CTHBCSUtils.IXNEBEXRectToCRect( rc ), CTHBCSUtils.TOITHBClipRegionHierarchySp( spClipper ) ) );
}

#endregion

#region void ResetDx();
/// <summary>
/// Calls the DirectX reset export; only the status comes back.
/// </summary>
public void ResetDx()
{
if( fpResetDx == 0 )
	{
	fpResetDx = GetProc( "TUTILSCTL_ResetDx" );
	}
SC( ResetDx( fpResetDx, obj ) );
}

#endregion

#region void SubControlMessage( int Msg, int wParam, int lParam );
/// <summary>
/// Sends a message id and two parameters without a handled flag or result value; only the status is
/// checked.
/// </summary>
public void SubControlMessage( int Msg, int wParam, int lParam )
{
if( fpSubControlMessage == 0 )
	{
	fpSubControlMessage = GetProc( "TUTILSCTL_SubControlMessage" );
	}
SC( SubControlMessage( fpSubControlMessage, obj, Msg, wParam, lParam ) );
}

#endregion

#region void UpdatePosition();
/// <summary>
/// Asks the native object to recompute its position; only the status is checked.
/// </summary>
public void UpdatePosition()
{
if( fpUpdatePosition == 0 )
	{
	fpUpdatePosition = GetProc( "TUTILSCTL_UpdatePosition" );
	}
SC( UpdatePosition( fpUpdatePosition, obj ) );
}

#endregion


#endregion // methods
}
}

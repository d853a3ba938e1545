/*
 * Wraps one native image object that is created, queried, drawn and saved through a loaded native
 * module, exposing each native call as a C# method and, for most of them, a property. The static
 * constructor loads the module once, checks its file version and resolves the create, free and
 * error entry points; a failure there is kept as a message that both instance constructors
 * rethrow. Other entry points are looked up on first use and cached in static fields shared by all
 * instances. Each call passes its cached address and the instance's native pointer to one shared
 * invoker, and SC turns a non-zero result into an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace IXNEBEX
{
/// <summary>
/// Owns the native pointer in obj from construction until Dispose. Callers need to dispose each
/// instance for the native free function to run, because no finalizer is declared here.
/// </summary>
public class IXNEBEXImageEditDX: System.IDisposable
{


//**********************************************************************
// static section
//**********************************************************************

static string strDll_TVIEWTIMEDX_;
/// <summary>
/// Module handle from LoadLibrary; zero means not loaded, or already released by
/// FreeStaticResources.
/// </summary>
static int hmod_;
/// <summary>
/// Set true only as the last step of the static constructor's try block, so it stays false if
/// loading, the version check or any eager lookup fails.
/// </summary>
static bool bIsDllInitialized_;
/// <summary>
/// Empty when static setup succeeded; otherwise holds the caught exception's message, which both
/// instance constructors throw.
/// </summary>
static string staticerror;

/// <summary>
/// Every declaration below binds to the same exported function in TDllAP10 and differs only in its
/// argument list. The first int is an address that GetProc resolved from the loaded module, and it
/// is passed to the shared entry point together with the remaining arguments. CharSet.Ansi makes
/// each string argument marshal as a single-byte ANSI string. This one returns the new native
/// object pointer.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
public static extern IntPtr CreateCTHBImageEditDX(int fp);
/// <summary>
/// Releases the native object passed in obj; Dispose is its only caller.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
public static extern int FreeCTHBImageEditDX(int fp, IntPtr obj);
/// <summary>
/// Fills a caller-supplied byte buffer with the last native error as a zero-terminated string;
/// GetError() allocates 1024 bytes for it.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetBackColor(int fp, IntPtr obj, int newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetBackColor(int fp, IntPtr obj, out int pRetVal);
/// <summary>
/// bool arguments and out bool results use the default P/Invoke marshaling for bool, a four-byte
/// Win32 BOOL.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetBackColorOn(int fp, IntPtr obj, out bool pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetBackColorOn(int fp, IntPtr obj, bool newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetDPI_X(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetDPI_Y(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetGrayscaleMode(int fp, IntPtr obj, out bool pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetGrayscaleMode(int fp, IntPtr obj, bool newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetHasPicture(int fp, IntPtr obj, out bool pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetHeight(int fp, IntPtr obj, out int pRetVal);
/// <summary>
/// The raw pointer returned here is turned into a managed wrapper by CTHBCSUtils inside
/// GetInterfaceITHBImageEditDX.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetInterfaceITHBImageEditDX(int fp, IntPtr obj, out IntPtr pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);
/// <summary>
/// newVal arrives natively as an ANSI string.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetLicense(int fp, IntPtr obj, string newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetScreenDPI_X(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetScreenDPI_X(int fp, IntPtr obj, int newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetScreenDPI_Y(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetScreenDPI_Y(int fp, IntPtr obj, int newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetTextureSize(int fp, IntPtr obj, int newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetTextureSize(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetTransparentColor(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetTransparentColor(int fp, IntPtr obj, int newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SetUseTransparentColor(int fp, IntPtr obj, bool newVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetUseTransparentColor(int fp, IntPtr obj, out bool pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int GetWidth(int fp, IntPtr obj, out int pRetVal);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int Clear(int fp, IntPtr obj);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateFilledImage(int fp, IntPtr obj, int col);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateFromDeviceContext(int fp, IntPtr obj, int dc, int nX, int nY, int nWidth, int nHeight);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateFromIXNEBEXImageEdit(int fp, IntPtr obj, IntPtr spie);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateFromIXNEBEXImageEditWeak(int fp, IntPtr obj, IntPtr spie);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateFromIXNEBEXImageStandard(int fp, IntPtr obj, IntPtr spie);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateGradientImage(int fp, IntPtr obj, int colLT, int colRT, int colLB, int colRB);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int CreateImage(int fp, IntPtr obj, int nWidth, int nHeight);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int Init(int fp, IntPtr obj, IntPtr spDx);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int LoadPictureFromFile(int fp, IntPtr obj, string strFile);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int Overlay(int fp, IntPtr obj, IntPtr spie, int x, int y);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int Render(int fp, IntPtr obj, IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int RenderAligned(int fp, IntPtr obj, IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int RenderAlignedWithClipping(int fp, IntPtr obj, IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch, IntPtr spClip);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int RenderPart(int fp, IntPtr obj, IntPtr spDx, int nXDest, int nYDest, int nWidthDest, int nHeightDest, ixnebexGraphicsUnit thbguDestRect, int nXSrc, int nYSrc, int nWidthSrc, int nHeightSrc);
/// <summary>
/// rcWorld and ptOffset are pointers that CTHBCSUtils produces from the managed rectangle and point
/// values.
/// </summary>
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int RenderPartFloat(int fp, IntPtr obj, IntPtr spDx, IntPtr rcWorld, IntPtr ptOffset, int nXSrc, int nYSrc, int nWidthSrc, int nHeightSrc);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int RenderWithClipping(int fp, IntPtr obj, IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, IntPtr spClip);
[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
private static extern int SavePictureToFile(int fp, IntPtr obj, string strFile, ixnebexImgFormat imgformat);

/// <summary>
/// Only the property getters call this before their native call. Setters and the plain methods do
/// not; when static setup failed with a message, construction has already thrown through
/// staticerror.
/// </summary>
static void VerifyDllInitialized()
{

  if (!IsDllInitialized)
  {
    throw new System.Exception("Dll not successfully loaded!");
  }
}

static bool IsDllInitialized
{
  get
  {
    return bIsDllInitialized_;
  }
}


/// <summary>
/// Cached native addresses, one per entry point, shared by every instance. Zero means not yet
/// resolved, and the matching wrapper method calls GetProc on its first use. The create, free and
/// error addresses are filled in by the static constructor; the event pair is filled in only when
/// HasEvents is true.
/// </summary>
static int
	fpCreateCTHBImageEditDX,
	fpFreeCTHBImageEditDX,
	fpGetError,
	fpSetError,
	fpAddIXNEBEXImageEditDXEvents,
	fpRemoveIXNEBEXImageEditDXEvents,
	fpSetBackColor,
	fpGetBackColor,
	fpGetBackColorOn,
	fpSetBackColorOn,
	fpGetDPI_X,
	fpGetDPI_Y,
	fpGetGrayscaleMode,
	fpSetGrayscaleMode,
	fpGetHasPicture,
	fpGetHeight,
	fpGetInterfaceITHBImageEditDX,
	fpGetInterfaceITHBObject,
	fpSetLicense,
	fpGetScreenDPI_X,
	fpSetScreenDPI_X,
	fpGetScreenDPI_Y,
	fpSetScreenDPI_Y,
	fpSetTextureSize,
	fpGetTextureSize,
	fpGetTransparentColor,
	fpSetTransparentColor,
	fpSetUseTransparentColor,
	fpGetUseTransparentColor,
	fpGetWidth,
	fpClear,
	fpCreateFilledImage,
	fpCreateFromDeviceContext,
	fpCreateFromIXNEBEXImageEdit,
	fpCreateFromIXNEBEXImageEditWeak,
	fpCreateFromIXNEBEXImageStandard,
	fpCreateGradientImage,
	fpCreateImage,
	fpInit,
	fpLoadPictureFromFile,
	fpOverlay,
	fpRender,
	fpRenderAligned,
	fpRenderAlignedWithClipping,
	fpRenderPart,
	fpRenderPartFloat,
	fpRenderWithClipping,
	fpSavePictureToFile;

/// <summary>
/// True while obj holds a pointer, that is after a non-zero create or adopt and before Dispose.
/// </summary>
bool IsObjectCreated
{
        get
        {
           return obj != System.IntPtr.Zero;
        }
}

/// <summary>
/// GetError asks the native side for a message only when this is true, because otherwise there is
/// no live object to ask.
/// </summary>
bool IsStatusOk
{
        get
        {
           return (IsDllInitialized && IsObjectCreated);
        }
}
/// <summary>
/// Fixed at false, so the static constructor never looks up the two event entry points and their
/// fields stay zero.
/// </summary>
static bool HasEvents
{
  get
  {
	return false;
  }
}


/// <summary>
/// Runs once, before the type is first used. Every field is reset first, so a failure part way
/// through leaves unresolved addresses at zero and the flag false. Each exception is caught here
/// and not rethrown, since one escaping a static constructor would leave the type permanently
/// unusable with TypeInitializationException; the message goes to staticerror instead.
/// </summary>
static IXNEBEXImageEditDX( )
{
  strDll_TVIEWTIMEDX_ = "TVieAP50.dll";
  hmod_ = 0;
  bIsDllInitialized_ = false;
  fpCreateCTHBImageEditDX = 0;
  fpFreeCTHBImageEditDX = 0;
  fpGetError = 0;
  fpSetError = 0;
  fpAddIXNEBEXImageEditDXEvents = 0;
  fpRemoveIXNEBEXImageEditDXEvents = 0;
  fpSetBackColor = 0;
  fpGetBackColor = 0;
  fpGetBackColorOn = 0;
  fpSetBackColorOn = 0;
  fpGetDPI_X = 0;
  fpGetDPI_Y = 0;
  fpGetGrayscaleMode = 0;
  fpSetGrayscaleMode = 0;
  fpGetHasPicture = 0;
  fpGetHeight = 0;
  fpGetInterfaceITHBImageEditDX = 0;
  fpGetInterfaceITHBObject = 0;
  fpSetLicense = 0;
  fpGetScreenDPI_X = 0;
  fpSetScreenDPI_X = 0;
  fpGetScreenDPI_Y = 0;
  fpSetScreenDPI_Y = 0;
  fpSetTextureSize = 0;
  fpGetTextureSize = 0;
  fpGetTransparentColor = 0;
  fpSetTransparentColor = 0;
  fpSetUseTransparentColor = 0;
  fpGetUseTransparentColor = 0;
  fpGetWidth = 0;
  fpClear = 0;
  fpCreateFilledImage = 0;
  fpCreateFromDeviceContext = 0;
  fpCreateFromIXNEBEXImageEdit = 0;
  fpCreateFromIXNEBEXImageEditWeak = 0;
  fpCreateFromIXNEBEXImageStandard = 0;
  fpCreateGradientImage = 0;
  fpCreateImage = 0;
  fpInit = 0;
  fpLoadPictureFromFile = 0;
  fpOverlay = 0;
  fpRender = 0;
  fpRenderAligned = 0;
  fpRenderAlignedWithClipping = 0;
  fpRenderPart = 0;
  fpRenderPartFloat = 0;
  fpRenderWithClipping = 0;
  fpSavePictureToFile = 0;
  staticerror = "";


  try
  {
    // LoadLibrary returns zero when the module cannot be loaded; the throw below is caught by this
    // constructor's own catch.
    hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWTIMEDX_);
    if (hmod_ == 0)
    {
      throw new IXNEBEXImageEditDXException("Dll '" + strDll_TVIEWTIMEDX_ + "' not found!");
    }

    // check version
    string dllpath = CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
    string wantversion = "5.0.3.";

    // Reads the version resource of the file behind the loaded handle, so the check applies to the
    // module actually in use, not to some other copy on the search path.
    System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(dllpath);
    if (fvi == null)
    {
      throw new System.Exception("Can't retrieve fileversion of dll '" + dllpath + "'!");
    }

    if (!fvi.FileVersion.StartsWith(wantversion))
    {
      throw new System.Exception("Require version '" + wantversion + "' of dll '" + dllpath + "'!");
    }

    // Function Pointers
    fpCreateCTHBImageEditDX = GetProc("TVIEWTIMEDX_CreateCTHBImageEditDX");
    // These lookups are eager. If any of these names is missing, GetProc throws and the flag below
    // is never set.
    fpFreeCTHBImageEditDX = GetProc("TVIEWTIMEDX_FreeCTHBImageEditDX");
    fpGetError = GetProc("TVIEWTIMEDX_GetError");
    fpSetError = GetProc("TVIEWTIMEDX_SetError");
    if (HasEvents)
    {
    fpAddIXNEBEXImageEditDXEvents = GetProc("TVIEWTIMEDX_AddIXNEBEXImageEditDXEvents");
    fpRemoveIXNEBEXImageEditDXEvents = GetProc("TVIEWTIMEDX_RemoveIXNEBEXImageEditDXEvents");
    } // HasEvents


    // Reached only when loading, the version check and all eager lookups have succeeded.
    bIsDllInitialized_ = true;
  }


  catch(System.Exception e)
  {
    // Only the message is kept; the exception's type and stack trace are dropped.
    staticerror = e.Message;
  }
}


/// <summary>
/// Resolves one exported name in the loaded module and returns its address as an int. A zero
/// address throws, with the value from Marshal.GetLastWin32Error appended to the message. The
/// static constructor calls it for the eager entry points, and each wrapper method calls it the
/// first time it runs.
/// </summary>
static int GetProc(string entrypoint)
{
  int function_ptr = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
  if (function_ptr == 0)
  {
      throw new IXNEBEXImageEditDXException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWTIMEDX_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString());
  }

  return function_ptr;
}

/// <summary>
/// Releases the module handle and zeroes it, so a second call does nothing. Only the handle is
/// reset; the cached entry point addresses and the initialized flag keep their values.
/// </summary>
public static void FreeStaticResources()
{
  if (hmod_!=0)
  {
    CTHBCSUtils.FreeLibrary(hmod_);
    hmod_ = 0;
  }
}

//**********************************************************************
// instance section
//**********************************************************************

IntPtr obj = System.IntPtr.Zero;


/// <summary>
/// The stored static setup message is thrown first, so no native call is attempted after the module
/// failed to load. The created pointer is not checked: if it is zero, IsObjectCreated is false and
/// GetError returns its fixed text.
/// </summary>
public IXNEBEXImageEditDX()
{
  if (staticerror!="")
  {
   throw new System.Exception(staticerror);
  }

  obj = CreateCTHBImageEditDX(fpCreateCTHBImageEditDX);

  InitInt();
}



/// <summary>
/// Adopts an existing native pointer instead of creating one. Dispose frees it through the same
/// native free function, so this wrapper takes over the release of that pointer.
/// </summary>
public IXNEBEXImageEditDX(IntPtr obj)
{
  if (staticerror!="")
  {
   throw new System.Exception(staticerror);
  }

  this.obj = obj;

  InitInt();
}


void InitInt()
{

}

/// <summary>
/// Frees the native object once and zeroes obj, so repeated calls skip the free. Wrapper methods
/// called afterwards pass the zero pointer on unchanged.
/// </summary>
public void Dispose()
{
	if (obj != System.IntPtr.Zero)
	{
	  FreeCTHBImageEditDX(fpFreeCTHBImageEditDX, obj);
	  obj = System.IntPtr.Zero;
	}

} // dispose

/// <summary>
/// A zero result passes. For a negative code, Marshal.ThrowExceptionForHR throws the matching .NET
/// exception; for example, -2147024809 (E_INVALIDARG) becomes ArgumentException, without the native
/// error text. A positive non-zero code counts as success to ThrowExceptionForHR, so that call
/// returns, and the next line throws IXNEBEXImageEditDXException with GetError's text; a result of
/// 1 ends up there.
/// </summary>
public void SC(int hr)
{
   if (hr!=0)
   {
      System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
      throw new IXNEBEXImageEditDXException( this.GetError() );
   }
}

/// <summary>
/// Returns the native object's last error text, or a fixed message when the module is not
/// initialized or obj is zero.
/// </summary>
public string
GetError()
{
   if (IsStatusOk)
   {
	   // Size of the buffer handed to the native side; the text is cut at its first zero byte.
	   byte[] p = new byte[1024];
	   GetError(fpGetError, obj, p);
	   // Finds the terminator: with the bytes 'a','b','c',0,… the length is 3. When no zero byte
	   // exists, all 1024 bytes are decoded.
	   int len = System.Array.IndexOf(p, (byte)0);
	   if (len < 0)
	   {
	      len = p.Length;
	   }
	   // On .NET Framework, Encoding.Default is the system ANSI code page, matching the
	   // CharSet.Ansi declarations; on .NET Core and later it is UTF-8.
	   string error = System.Text.Encoding.Default.GetString(p, 0, len);
	   return error;
   }
   return "Error occured after disposing!";
}


/// <summary>
/// Exposes the raw native pointer without passing on ownership; after this wrapper's Dispose it
/// refers to a freed object.
/// </summary>
public IntPtr GetPtr()
{
  return obj;
}

[Description("returns the full qualified assembly name")]
public string AssemblyVersion
{
  get
  {
        // Full name of the assembly that defines the runtime type, including version, culture and
        // public key token.
        return this.GetType().Assembly.FullName;
  }

}

/// <summary>
/// Every wrapper below follows this pattern. It resolves its entry point on the first call and
/// caches the address in the static field. It then passes that address, obj and the arguments to
/// the shared invoker and checks the result with SC. The cache is not synchronized; two threads
/// making the first call together both resolve the name and store the same address.
/// </summary>
public void SetBackColor(int newVal)
{
       if (fpSetBackColor==0)
       {
               fpSetBackColor =GetProc("TVIEWTIMEDX_SetBackColor");
       }

       SC(SetBackColor(fpSetBackColor, obj, newVal ));
}

public
int GetBackColor()
{
       if (fpGetBackColor==0)
       {
               fpGetBackColor =GetProc("TVIEWTIMEDX_GetBackColor");
       }
       // Filled by the native call. It is returned only after SC accepted the result, because a
       // rejected result throws before the return.
       int res;
       SC(GetBackColor(fpGetBackColor, obj, out res));
       return res;
}

public
bool GetBackColorOn()
{
       if (fpGetBackColorOn==0)
       {
               fpGetBackColorOn =GetProc("TVIEWTIMEDX_GetBackColorOn");
       }
       bool res;
       SC(GetBackColorOn(fpGetBackColorOn, obj, out res));
       return res;
}

public void SetBackColorOn(bool newVal)
{
       if (fpSetBackColorOn==0)
       {
               fpSetBackColorOn =GetProc("TVIEWTIMEDX_SetBackColorOn");
       }

       SC(SetBackColorOn(fpSetBackColorOn, obj, newVal ));
}

public
int GetDPI_X()
{
       if (fpGetDPI_X==0)
       {
               fpGetDPI_X =GetProc("TVIEWTIMEDX_GetDPI_X");
       }
       int res;
       SC(GetDPI_X(fpGetDPI_X, obj, out res));
       return res;
}

public
int GetDPI_Y()
{
       if (fpGetDPI_Y==0)
       {
               fpGetDPI_Y =GetProc("TVIEWTIMEDX_GetDPI_Y");
       }
       int res;
       SC(GetDPI_Y(fpGetDPI_Y, obj, out res));
       return res;
}

public
bool GetGrayscaleMode()
{
       if (fpGetGrayscaleMode==0)
       {
               fpGetGrayscaleMode =GetProc("TVIEWTIMEDX_GetGrayscaleMode");
       }
       bool res;
       SC(GetGrayscaleMode(fpGetGrayscaleMode, obj, out res));
       return res;
}

public void SetGrayscaleMode(bool newVal)
{
       if (fpSetGrayscaleMode==0)
       {
               fpSetGrayscaleMode =GetProc("TVIEWTIMEDX_SetGrayscaleMode");
       }

       SC(SetGrayscaleMode(fpSetGrayscaleMode, obj, newVal ));
}

public
bool GetHasPicture()
{
       if (fpGetHasPicture==0)
       {
               fpGetHasPicture =GetProc("TVIEWTIMEDX_GetHasPicture");
       }
       bool res;
       SC(GetHasPicture(fpGetHasPicture, obj, out res));
       return res;
}

public
int GetHeight()
{
       if (fpGetHeight==0)
       {
               fpGetHeight =GetProc("TVIEWTIMEDX_GetHeight");
       }
       int res;
       SC(GetHeight(fpGetHeight, obj, out res));
       return res;
}

public
IXNEBEXImageEditDX GetInterfaceITHBImageEditDX()
{
       if (fpGetInterfaceITHBImageEditDX==0)
       {
               fpGetInterfaceITHBImageEditDX =GetProc("TVIEWTIMEDX_GetInterfaceITHBImageEditDX");
       }
       IntPtr res;
       SC(GetInterfaceITHBImageEditDX(fpGetInterfaceITHBImageEditDX, obj, out res));
       // Same lazy lookup, but the native result is a pointer, so it passes through a CTHBCSUtils
       // conversion instead of being returned directly.
       IXNEBEXImageEditDX  ares = CTHBCSUtils.TOITHBImageEditDX(res);
       return ares;
}

public
IXNEBEXObject GetInterfaceITHBObject()
{
       if (fpGetInterfaceITHBObject==0)
       {
               fpGetInterfaceITHBObject =GetProc("TVIEWTIMEDX_GetInterfaceITHBObject");
       }
       IntPtr res;
       SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out res));
       IXNEBEXObject  ares = CTHBCSUtils.TOITHBObject(res);
       return ares;
}

/// <summary>
/// Only a set entry point is wrapped for this value, which is why License below has no getter.
/// </summary>
public void SetLicense(string newVal)
{
       if (fpSetLicense==0)
       {
               fpSetLicense =GetProc("TVIEWTIMEDX_SetLicense");
       }

       SC(SetLicense(fpSetLicense, obj, newVal ));
}

public
int GetScreenDPI_X()
{
       if (fpGetScreenDPI_X==0)
       {
               fpGetScreenDPI_X =GetProc("TVIEWTIMEDX_GetScreenDPI_X");
       }
       int res;
       SC(GetScreenDPI_X(fpGetScreenDPI_X, obj, out res));
       return res;
}

public void SetScreenDPI_X(int newVal)
{
       if (fpSetScreenDPI_X==0)
       {
               fpSetScreenDPI_X =GetProc("TVIEWTIMEDX_SetScreenDPI_X");
       }

       SC(SetScreenDPI_X(fpSetScreenDPI_X, obj, newVal ));
}

public
int GetScreenDPI_Y()
{
       if (fpGetScreenDPI_Y==0)
       {
               fpGetScreenDPI_Y =GetProc("TVIEWTIMEDX_GetScreenDPI_Y");
       }
       int res;
       SC(GetScreenDPI_Y(fpGetScreenDPI_Y, obj, out res));
       return res;
}

public void SetScreenDPI_Y(int newVal)
{
       if (fpSetScreenDPI_Y==0)
       {
               fpSetScreenDPI_Y =GetProc("TVIEWTIMEDX_SetScreenDPI_Y");
       }

       SC(SetScreenDPI_Y(fpSetScreenDPI_Y, obj, newVal ));
}

public void SetTextureSize(int newVal)
{
       if (fpSetTextureSize==0)
       {
               fpSetTextureSize =GetProc("TVIEWTIMEDX_SetTextureSize");
       }

       SC(SetTextureSize(fpSetTextureSize, obj, newVal ));
}

public
int GetTextureSize()
{
       if (fpGetTextureSize==0)
       {
               fpGetTextureSize =GetProc("TVIEWTIMEDX_GetTextureSize");
       }
       int res;
       SC(GetTextureSize(fpGetTextureSize, obj, out res));
       return res;
}

public
int GetTransparentColor()
{
       if (fpGetTransparentColor==0)
       {
               fpGetTransparentColor =GetProc("TVIEWTIMEDX_GetTransparentColor");
       }
       int res;
       SC(GetTransparentColor(fpGetTransparentColor, obj, out res));
       return res;
}

public void SetTransparentColor(int newVal)
{
       if (fpSetTransparentColor==0)
       {
               fpSetTransparentColor =GetProc("TVIEWTIMEDX_SetTransparentColor");
       }

       SC(SetTransparentColor(fpSetTransparentColor, obj, newVal ));
}

public void SetUseTransparentColor(bool newVal)
{
       if (fpSetUseTransparentColor==0)
       {
               fpSetUseTransparentColor =GetProc("TVIEWTIMEDX_SetUseTransparentColor");
       }

       SC(SetUseTransparentColor(fpSetUseTransparentColor, obj, newVal ));
}

public
bool GetUseTransparentColor()
{
       if (fpGetUseTransparentColor==0)
       {
               fpGetUseTransparentColor =GetProc("TVIEWTIMEDX_GetUseTransparentColor");
       }
       bool res;
       SC(GetUseTransparentColor(fpGetUseTransparentColor, obj, out res));
       return res;
}

public
int GetWidth()
{
       if (fpGetWidth==0)
       {
               fpGetWidth =GetProc("TVIEWTIMEDX_GetWidth");
       }
       int res;
       SC(GetWidth(fpGetWidth, obj, out res));
       return res;
}



/// <summary>
/// The getter calls VerifyDllInitialized and then reads natively; the setter forwards directly.
/// Nothing is cached on the managed side, so each access is a separate native call.
/// </summary>
[Description("Background color behind the image. This will be visible if you apply stretch, position and keepaspect properties that do not cover all of the available space ")]
public int BackColor
{
	get
	{
		  VerifyDllInitialized();
		  return GetBackColor();
	}
	set
	{
		SetBackColor( value);
	}
}

[Description("If you just use pictures that cover all available space  then the background would be unneccessary. Here you can turn it off to improve performance. ")]
public bool BackColorOn
{
	get
	{
		  VerifyDllInitialized();
		  return GetBackColorOn();
	}
	set
	{
		SetBackColorOn( value);
	}
}

[Description("in GrayscaleMode we treat this image as an alpha texture ")]
public bool GrayscaleMode
{
	get
	{
		  VerifyDllInitialized();
		  return GetGrayscaleMode();
	}
	set
	{
		SetGrayscaleMode( value);
	}
}

[Description("optionally you can assign dpi values that describe the physical screen size. ")]
public int ScreenDPI_X
{
	get
	{
		  VerifyDllInitialized();
		  return GetScreenDPI_X();
	}
	set
	{
		SetScreenDPI_X( value);
	}
}

[Description("optionally you can assign dpi values that describe the physical screen size. ")]
public int ScreenDPI_Y
{
	get
	{
		  VerifyDllInitialized();
		  return GetScreenDPI_Y();
	}
	set
	{
		SetScreenDPI_Y( value);
	}
}

[Description("optionally you can affect the size of one texture tile. Use this option carefully, normally you should not change the default texturesize.  Texturesizes are a multiple of 2, the value will be adapted ")]
public int TextureSize
{
	get
	{
		  VerifyDllInitialized();
		  return GetTextureSize();
	}
	set
	{
		SetTextureSize( value);
	}
}

[Description("returns the RGB color or index to the color palette that acts as the transparency color ")]
public int TransparentColor
{
	get
	{
		  VerifyDllInitialized();
		  return GetTransparentColor();
	}
	set
	{
		SetTransparentColor( value);
	}
}

[Description("use the transpraency color to create a mask for drawing ")]
public bool UseTransparentColor
{
	get
	{
		  VerifyDllInitialized();
		  return GetUseTransparentColor();
	}
	set
	{
		SetUseTransparentColor( value);
	}
}

/// <summary>
/// Read-only: only a get entry point is wrapped for DPI_X, DPI_Y, HasPicture, Height and Width, so
/// these have no setters.
/// </summary>
[Description("DPI values ")]
public int DPI_X
{
	get
	{
		  VerifyDllInitialized();
		  return GetDPI_X();
	}
}

[Description("returns the vertical dots per inch ")]
public int DPI_Y
{
	get
	{
		  VerifyDllInitialized();
		  return GetDPI_Y();
	}
}

[Description("Returns True if there is valid image available. ")]
public bool HasPicture
{
	get
	{
		  VerifyDllInitialized();
		  return GetHasPicture();
	}
}

[Description("dimension of the image in pixel ")]
public int Height
{
	get
	{
		  VerifyDllInitialized();
		  return GetHeight();
	}
}

/// <summary>
/// Each read calls the native side again and converts the pointer it returns, rather than reusing
/// an earlier result.
/// </summary>
[Description("Interface properties give you access to other implemented interfaces ")]
public IXNEBEXImageEditDX InterfaceITHBImageEditDX
{
	get
	{
		  VerifyDllInitialized();
		  return GetInterfaceITHBImageEditDX();
	}
}

[Description("Interface properties give you access to other implemented interfaces ")]
public IXNEBEXObject InterfaceITHBObject
{
	get
	{
		  VerifyDllInitialized();
		  return GetInterfaceITHBObject();
	}
}

[Description("dimension of the image in pixel ")]
public int Width
{
	get
	{
		  VerifyDllInitialized();
		  return GetWidth();
	}
}

/// <summary>
/// Write-only property; code that reads License does not compile.
/// </summary>
public string License
{
	set
	{
		SetLicense( value);
	}
}


/// <summary>
/// Clear and the Create… methods below change the image held by the native object; they return
/// nothing and report failure only through SC.
/// </summary>
public void
Clear()
{
  if (fpClear==0)
        {
           fpClear =GetProc("TVIEWTIMEDX_Clear");
        }

        SC(Clear(fpClear, obj ) ) ;
}


public void
CreateFilledImage(int col)
{
  if (fpCreateFilledImage==0)
        {
           fpCreateFilledImage =GetProc("TVIEWTIMEDX_CreateFilledImage");
        }

        SC(CreateFilledImage(fpCreateFilledImage, obj , col ) ) ;
}


/// <summary>
/// dc is declared as int, so the device context handle is passed as a 32-bit value.
/// </summary>
public void
CreateFromDeviceContext(int dc, int nX, int nY, int nWidth, int nHeight)
{
  if (fpCreateFromDeviceContext==0)
        {
           fpCreateFromDeviceContext =GetProc("TVIEWTIMEDX_CreateFromDeviceContext");
        }

        SC(CreateFromDeviceContext(fpCreateFromDeviceContext, obj , dc, nX, nY, nWidth, nHeight ) ) ;
}


/// <summary>
/// spie is converted to a native pointer by CTHBCSUtils before the call.
/// CreateFromIXNEBEXImageEditWeak below takes the same argument and differs only in the entry point
/// it resolves.
/// </summary>
public void
CreateFromIXNEBEXImageEdit(IXNEBEXImageEdit spie)
{
  if (fpCreateFromIXNEBEXImageEdit==0)
        {
           fpCreateFromIXNEBEXImageEdit =GetProc("TVIEWTIMEDX_CreateFromIXNEBEXImageEdit");
        }

        SC(CreateFromIXNEBEXImageEdit(fpCreateFromIXNEBEXImageEdit, obj , CTHBCSUtils.TOITHBImageEditSp(spie) ) ) ;
}


public void
CreateFromIXNEBEXImageEditWeak(IXNEBEXImageEdit spie)
{
  if (fpCreateFromIXNEBEXImageEditWeak==0)
        {
           fpCreateFromIXNEBEXImageEditWeak =GetProc("TVIEWTIMEDX_CreateFromIXNEBEXImageEditWeak");
        }

        SC(CreateFromIXNEBEXImageEditWeak(fpCreateFromIXNEBEXImageEditWeak, obj , CTHBCSUtils.TOITHBImageEditSp(spie) ) ) ;
}


public void
CreateFromIXNEBEXImageStandard(IXNEBEXImageStandard spie)
{
  if (fpCreateFromIXNEBEXImageStandard==0)
        {
           fpCreateFromIXNEBEXImageStandard =GetProc("TVIEWTIMEDX_CreateFromIXNEBEXImageStandard");
        }

        SC(CreateFromIXNEBEXImageStandard(fpCreateFromIXNEBEXImageStandard, obj , CTHBCSUtils.TOITHBImageStandardSp(spie) ) ) ;
}


public void
CreateGradientImage(int colLT, int colRT, int colLB, int colRB)
{
  if (fpCreateGradientImage==0)
        {
           fpCreateGradientImage =GetProc("TVIEWTIMEDX_CreateGradientImage");
        }

        SC(CreateGradientImage(fpCreateGradientImage, obj , colLT, colRT, colLB, colRB ) ) ;
}


/// <summary>
/// Width and height are forwarded without managed checks; a value the native side rejects surfaces
/// through SC.
/// </summary>
public void
CreateImage(int nWidth, int nHeight)
{
  if (fpCreateImage==0)
        {
           fpCreateImage =GetProc("TVIEWTIMEDX_CreateImage");
        }

        SC(CreateImage(fpCreateImage, obj , nWidth, nHeight ) ) ;
}


/// <summary>
/// Passes the session's native pointer from CTHBCSUtils.TOITHBDirectXSessionSp; each render method
/// below converts its session argument the same way.
/// </summary>
public void
Init(IXNEBEXDirectXSession spDx)
{
  if (fpInit==0)
        {
           fpInit =GetProc("TVIEWTIMEDX_Init");
        }

        SC(Init(fpInit, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx) ) ) ;
}


/// <summary>
/// strFile is marshaled as ANSI, so characters outside the system code page cannot reach the native
/// side unchanged.
/// </summary>
public void
LoadPictureFromFile(string strFile)
{
  if (fpLoadPictureFromFile==0)
        {
           fpLoadPictureFromFile =GetProc("TVIEWTIMEDX_LoadPictureFromFile");
        }

        SC(LoadPictureFromFile(fpLoadPictureFromFile, obj , strFile ) ) ;
}


public void
Overlay(IXNEBEXImageEdit spie, int x, int y)
{
  if (fpOverlay==0)
        {
           fpOverlay =GetProc("TVIEWTIMEDX_Overlay");
        }

        SC(Overlay(fpOverlay, obj , CTHBCSUtils.TOITHBImageEditSp(spie), x, y ) ) ;
}


  /// <summary>
  /// simple need only limited features
  /// </summary>
  public void
Render(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom)
{
  // The four destination coordinates and thbguDestRect are forwarded by position. The order has to
  // match the extern declaration above, because nothing checks it.
  if (fpRender==0)
        {
           fpRender =GetProc("TVIEWTIMEDX_Render");
        }

        SC(Render(fpRender, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, lngDstLeft, lngDstTop, lngDstRight, lngDstBottom ) ) ;
}


  /// <summary>
  /// Adds KeepAspect, Position and Stretch to Render's arguments; the two enums are passed by value
  /// as their underlying integers.
  /// </summary>
  public void
RenderAligned(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch)
{
  if (fpRenderAligned==0)
        {
           fpRenderAligned =GetProc("TVIEWTIMEDX_RenderAligned");
        }

        SC(RenderAligned(fpRenderAligned, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, lngDstLeft, lngDstTop, lngDstRight, lngDstBottom, KeepAspect, Position, Stretch ) ) ;
}


  /// <summary>
  /// Same arguments as RenderAligned, plus a clip hierarchy converted by
  /// CTHBCSUtils.TOITHBClipRegionHierarchySp.
  /// </summary>
  public void
RenderAlignedWithClipping(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch, IXNEBEXClipRegionHierarchy spClip)
{
  if (fpRenderAlignedWithClipping==0)
        {
           fpRenderAlignedWithClipping =GetProc("TVIEWTIMEDX_RenderAlignedWithClipping");
        }

        SC(RenderAlignedWithClipping(fpRenderAlignedWithClipping, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, lngDstLeft, lngDstTop, lngDstRight, lngDstBottom, KeepAspect, Position, Stretch, CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip) ) ) ;
}


/// <summary>
/// Unlike Render, the destination is given as position and size before the unit argument, followed
/// by a source rectangle as position and size. All values are passed by position, so their order
/// has to match the extern declaration.
/// </summary>
public void
RenderPart(IXNEBEXDirectXSession spDx, int nXDest, int nYDest, int nWidthDest, int nHeightDest, ixnebexGraphicsUnit thbguDestRect, int nXSrc, int nYSrc, int nWidthSrc, int nHeightSrc)
{
  if (fpRenderPart==0)
        {
           fpRenderPart =GetProc("TVIEWTIMEDX_RenderPart");
        }

        SC(RenderPart(fpRenderPart, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), nXDest, nYDest, nWidthDest, nHeightDest, thbguDestRect, nXSrc, nYSrc, nWidthSrc, nHeightSrc ) ) ;
}


/// <summary>
/// The world rectangle and the offset are converted to native structures by CTHBCSUtils, and the
/// resulting pointers are passed; no unit argument is taken.
/// </summary>
public void
RenderPartFloat(IXNEBEXDirectXSession spDx, IXNEBEXRectd rcWorld, IXNEBEXPointd ptOffset, int nXSrc, int nYSrc, int nWidthSrc, int nHeightSrc)
{
  if (fpRenderPartFloat==0)
        {
           fpRenderPartFloat =GetProc("TVIEWTIMEDX_RenderPartFloat");
        }

        SC(RenderPartFloat(fpRenderPartFloat, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), CTHBCSUtils.IXNEBEXRectdToCRectd(rcWorld), CTHBCSUtils.IXNEBEXPointdToCPointd(ptOffset), nXSrc, nYSrc, nWidthSrc, nHeightSrc ) ) ;
}

  /// <summary>
  /// a clipping object allows you to clip the contents of a frame
  /// </summary>
  public void
RenderWithClipping(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, int lngDstLeft, int lngDstTop, int lngDstRight, int lngDstBottom, IXNEBEXClipRegionHierarchy spClip)
{
  if (fpRenderWithClipping==0)
        {
           fpRenderWithClipping =GetProc("TVIEWTIMEDX_RenderWithClipping");
        }

        SC(RenderWithClipping(fpRenderWithClipping, obj , CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, lngDstLeft, lngDstTop, lngDstRight, lngDstBottom, CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip) ) ) ;
}


/// <summary>
/// The file name is marshaled as ANSI and the format enum as its integer value; any native failure
/// comes back through SC.
/// </summary>
public void
SavePictureToFile(string strFile, ixnebexImgFormat imgformat)
{
  if (fpSavePictureToFile==0)
        {
           fpSavePictureToFile =GetProc("TVIEWTIMEDX_SavePictureToFile");
        }

        SC(SavePictureToFile(fpSavePictureToFile, obj , strFile, imgformat ) ) ;
}

} // class
} // namespace

/*
 * Wraps two native objects, a thumbnail and a reference geometry, in managed classes. Each class
 * creates and frees its object through a module that the class loads itself. Each class's static
 * constructor loads its module, requires a file version that starts with a fixed prefix, and
 * resolves the creation, release and error entry points; any failure is kept as a message that
 * both instance constructors rethrow. Every other native call resolves its address on first use,
 * caches it in a static field and passes it as the first argument to one shared dispatch entry.
 * Each returned status goes through SC, which turns a nonzero code into an exception, and each
 * instance owns its native pointer until Dispose releases it.
 */
using System;
using System.Diagnostics; //req by FileVersionInfo
using System.Windows.Forms;

namespace IXNEBEX
{

/// <summary>
/// Managed handle over a native thumbnail object, whose caption, file data, id, name, size text,
/// tooltip, selection flag, picture buffer and rectangle are read or written through the module
/// loaded in the static constructor; instances can only be built after that load succeeded, and
/// Dispose releases the native object.
/// </summary>
public class IXNEBEXThumb : IDisposable
{ static string strDll_TTHUMB_;
  /// <summary>
  /// Every extern here binds to the same export, TDLLUTILS_InvokeFunc in TDllAP10; the first int is
  /// an address that GetProc resolved from the loaded module, the rest are marshalled as declared
  /// with strings as ANSI char pointers, and the int result is the status code that SC checks.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern IntPtr CreateCTHBThumb(int fp);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern int FreeCTHBThumb(int fp, IntPtr obj);
  /// <summary>
  /// A byte[] is blittable, so the native side writes the error text straight into the managed
  /// buffer allocated by GetError.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern int GetError (int fp, IntPtr obj, byte[] lpszError);
  /// <summary>
  /// Declarations with an out IntPtr receive a native string pointer, which the matching wrapper
  /// converts with IXNEBEXDllHelpers.CreateString.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetCaption (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetCaption (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetFilename (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetFilename (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetFilePathAndName (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetFilePathAndName (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetFilesize (int fp, IntPtr obj, int newVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetFilesize (int fp, IntPtr obj, out int pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetId (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetId (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetName (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetName (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetPicDataPointer (int fp, IntPtr obj, int lpImageMemory);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetPicDataSize (int fp, IntPtr obj, int newVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetPicHeight (int fp, IntPtr obj, int newVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetPicWidth (int fp, IntPtr obj, int newVal);
  /// <summary>
  /// A bool parameter marshals by default as a 4-byte Win32 BOOL, both for the out value here and
  /// the input in SetSelected.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetSelected (int fp, IntPtr obj, out bool pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetSelected (int fp, IntPtr obj, bool newVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetSize (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetSize (int fp, IntPtr obj, out IntPtr pRetVal);
  /// <summary>
  /// The rectangle travels as four separate ints in left, top, width, height order.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetThumbRect (int fp, IntPtr obj, int nAlignedLeft, int nAlignedTop, int nAlignedWidth, int nAlignedHeight);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int SetTooltip (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String str);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetTooltip (int fp, IntPtr obj, out IntPtr pRetVal);
  /// <summary>
  /// Receives the native pointer of an image edit object, not a managed reference.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int CreateImage (int fp, IntPtr obj, IntPtr ie);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int InitializeFromFile (int fp, IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] String strFile);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int InitializeProperties (int fp, IntPtr obj);
  
  /// <summary>
  /// Throws when the static constructor did not run to completion; the property getters call it
  /// before any native call.
  /// </summary>
  static void VerifyDllInitialized()
  { if (!IsDllInitialized)
    { throw new System.Exception("Dll not successfully loaded!");
    }
  }

  /// <summary>
  /// Module handle stored as an int; 0 means not loaded or already released by FreeStaticResources.
  /// </summary>
  static int hmod_ = 0;
  /// <summary>
  /// Set true only as the last step of the static constructor, so any earlier failure leaves it
  /// false.
  /// </summary>
  static bool bIsDllInitialized_ = false;
  static bool IsDllInitialized { get { return bIsDllInitialized_; }}
  
  /// <summary>
  /// Native object pointer; IntPtr.Zero means there is no object, either none was created or
  /// Dispose has released it.
  /// </summary>
  IntPtr obj = IntPtr.Zero;
  /// <summary>
  /// These three addresses are resolved eagerly in the static constructor, and a failed lookup
  /// makes the whole load fail.
  /// </summary>
  static int fpCreateCTHBThumb = 0;
  static int fpFreeCTHBThumb = 0;
  static int fpGetError = 0;
  
  /// <summary>
  /// Resolved eagerly together with the three above, so a module without this export also fails to
  /// load.
  /// </summary>
  static int fpSetError = 0; //only in .NET wrapper

  /// <summary>
  /// Resolved only when HasEvents returns true; since it returns false, both stay 0.
  /// </summary>
  static int fpAddIXNEBEXThumbEvents = 0; //only in .NET wrapper
  static int fpRemoveIXNEBEXThumbEvents = 0; //only in .NET wrapper
  bool IsObjectCreated { get { return obj != IntPtr.Zero; }}
  /// <summary>
  /// GetError uses this to decide whether native error text can be fetched at all.
  /// </summary>
  bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; }}

  /// <summary>
  /// From here on, 0 means the address is not resolved yet; the matching method fills it on its
  /// first call and reuses it afterwards, and a failed lookup leaves it 0 so the next call tries
  /// again.
  /// </summary>
  static int fpGetCaption = 0; //only in .NET wrapper
  static int fpSetCaption = 0; //only in .NET wrapper
  static int fpSetFilename = 0; //only in .NET wrapper
  static int fpGetFilename = 0; //only in .NET wrapper
  static int fpSetFilePathAndName = 0; //only in .NET wrapper
  static int fpGetFilePathAndName = 0; //only in .NET wrapper
  static int fpSetFilesize = 0; //only in .NET wrapper
  static int fpGetFilesize = 0; //only in .NET wrapper
  static int fpSetId = 0; //only in .NET wrapper
  static int fpGetId = 0; //only in .NET wrapper
  static int fpSetName = 0; //only in .NET wrapper
  static int fpGetName = 0; //only in .NET wrapper
  
  static int fpSetPicDataPointer = 0;
  static int fpSetPicDataSize = 0;
  static int fpSetPicHeight = 0;
  static int fpSetPicWidth = 0;

  static int fpGetSelected = 0; //only in .NET wrapper
  static int fpSetSelected = 0; //only in .NET wrapper
  static int fpSetSize = 0; //only in .NET wrapper
  static int fpGetSize = 0; //only in .NET wrapper
  
  static int fpSetThumbRect = 0;
  static int fpSetTooltip = 0; //only in .NET wrapper
  static int fpGetTooltip = 0; //only in .NET wrapper

  static int fpCreateImage = 0;
  static int fpInitializeFromFile = 0;
  static int fpInitializeProperties = 0;

  /// <summary>
  /// Empty after a successful load; otherwise holds the message of the exception that stopped the
  /// static constructor, which both instance constructors rethrow.
  /// </summary>
  static string staticerror = "";

  static bool HasEvents { get { return false; }}

  /// <summary>
  /// Unloads the module and zeroes hmod_, so a second call does nothing.
  /// </summary>
  static public void FreeStaticResources()
  { if (hmod_ != 0)
    { CTHBCSUtils.FreeLibrary(hmod_);
      hmod_ = 0;
    }
  }

  /// <summary>
  /// Runs once before the class is first used. Every exception is caught and only its message kept,
  /// so type initialization itself does not fail; the error surfaces when an instance is
  /// constructed.
  /// </summary>
  static IXNEBEXThumb()
  { strDll_TTHUMB_ = "TThuAP50.dll";
    try
    { hmod_ = CTHBCSUtils.LoadLibrary(strDll_TTHUMB_);
      // LoadLibrary reports failure as 0.
      if (hmod_ == 0) throw new IXNEBEXThumbException("Dll '" + strDll_TTHUMB_ + "' not found!");

      // The version is read from the full path of the module actually loaded, not from the bare
      // file name.
      String sTmp = CTHBCSUtils.GetModuleFileName((IntPtr)hmod_);	
      String sF5Version = "5.0.3.";
      FileVersionInfo vi = FileVersionInfo.GetVersionInfo(sTmp);

      if (vi==null) throw new System.Exception("Can't retrieve fileversion of dll '"+sTmp+"'!");
      // Only the prefix is compared, so any build whose file version starts with that prefix is
      // accepted.
      if (!vi.FileVersion.StartsWith(sF5Version)) throw new System.Exception("Require version '"+sF5Version+"' of dll '"+sTmp+"'!");

      // The first lookup that fails throws and skips the remaining ones, leaving
      // bIsDllInitialized_ false.
      fpCreateCTHBThumb = GetProc("TTHUMB_CreateCTHBThumb");
      fpFreeCTHBThumb = GetProc("TTHUMB_FreeCTHBThumb");
      fpGetError = GetProc("TTHUMB_GetError");
      fpSetError = GetProc("TTHUMB_SetError");
      
      if (HasEvents)
      { fpAddIXNEBEXThumbEvents = GetProc("TTHUMB_AddIXNEBEXThumbEvents");
        fpRemoveIXNEBEXThumbEvents = GetProc("TTHUMB_RemoveIXNEBEXThumbEvents");
      }

      // Reached only when the load, the version check and all required lookups succeeded.
      bIsDllInitialized_ = true;
    }
    catch(Exception e)
    { staticerror = e.Message;
    }
  }
  
  /// <summary>
  /// Resolves an export from hmod_ and throws instead of returning 0, so callers can store the
  /// result straight into their cache field knowing it is nonzero. Inside the static constructor
  /// the throw is caught there; from a wrapper method it propagates to the caller.
  /// </summary>
  static int GetProc(string entrypoint)
  { int fp;
    fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
    // The error number in the message comes from Marshal.GetLastWin32Error.
    if (fp == 0) throw new IXNEBEXThumbException("Function '" + entrypoint + "' not found in Dll '" + strDll_TTHUMB_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
    return fp;
  }

  /// <summary>
  /// Creates a new native object owned by this instance; if the static load failed, throws with the
  /// stored message before any native call.
  /// </summary>
  public IXNEBEXThumb()
  { if (staticerror != "") throw new Exception(staticerror);
    obj = CreateCTHBThumb(fpCreateCTHBThumb);
    InitInt();
  }
  
  /// <summary>
  /// Wraps an existing native pointer instead of creating one; Dispose frees it like one this class
  /// created, so the caller hands over ownership.
  /// </summary>
  public IXNEBEXThumb(IntPtr obj)
  { if (staticerror != "") throw new Exception(staticerror);
    this.obj = obj;
    InitInt();
  }
  
  void InitInt()
  {
  }

  /// <summary>
  /// Frees the native object once and zeroes obj, so later Dispose calls do nothing; the release
  /// call's return value is not checked.
  /// </summary>
  public void Dispose()
  { if (obj != IntPtr.Zero)
    { FreeCTHBThumb(fpFreeCTHBThumb, obj);
      obj = IntPtr.Zero;
    }
  }

  /// <summary>
  /// Status check applied to every native call below; 0 means success.
  /// </summary>
  public void SC(int hr)
  { if (hr != 0)
    { System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
      // Reached for positive nonzero codes: for example hr = 1 passes ThrowExceptionForHR without
      // a throw and ends here, with the native error text as the message.
      throw new IXNEBEXThumbException(GetError());
    }
  }

  /// <summary>
  /// Reads this object's native error text into a fixed 1024-byte buffer; when the module is not
  /// loaded or obj is zero, it returns a fixed message and makes no native call.
  /// </summary>
  public string GetError()
  { if (IsStatusOk)
    { byte[] blsErrorMessage = new byte[1024]; 
      GetError(fpGetError, obj, blsErrorMessage);
      // The text ends at the first zero byte: for bytes 'a', 'b', 0, ... nLen is 2 and the result
      // is "ab".
      int nLen = Array.IndexOf(blsErrorMessage, (byte)0);
      // With no zero byte in the buffer, all 1024 bytes are decoded.
      if (nLen < 0) nLen = blsErrorMessage.Length;
      String sRet = System.Text.Encoding.Default.GetString(blsErrorMessage, 0, nLen);
      return sRet;
    }
    else return "Error occured after disposing!";
  }

  /// <summary>
  /// Exposes the raw native pointer; this instance still frees it in Dispose, so the pointer must
  /// not be used after that.
  /// </summary>
  public IntPtr GetPtr() { return obj; }

  /// <summary>
  /// Reports the managed assembly's full name, not the version of the native module.
  /// </summary>
  [System.ComponentModel.Description("returns the full qualified assembly name")]
  public string AssemblyVersion { get { return GetType().Assembly.FullName; } }

  /// <summary>
  /// Pattern shared by every Get and Set method below: resolve and cache the export on first use,
  /// call it through the dispatcher with obj, check the status with SC, then convert any out value.
  /// </summary>
  public string GetCaption()
  { if (fpGetCaption == 0) fpGetCaption = GetProc("TTHUMB_GetCaption");
    IntPtr pResult;
    SC(GetCaption(fpGetCaption, obj, out pResult));
    // The native string pointer is converted only after SC has confirmed success; on failure SC
    // throws first.
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  public void SetCaption(string str)
  { if (fpSetCaption == 0) fpSetCaption = GetProc("TTHUMB_SetCaption");
    SC(SetCaption(fpSetCaption, obj, str));
  }

  public void SetFilename(string str)
  { if (fpSetFilename == 0) fpSetFilename = GetProc("TTHUMB_SetFilename");
    SC(SetFilename(fpSetFilename, obj, str));
  }

  public string GetFilename()
  { if (fpGetFilename == 0) fpGetFilename = GetProc("TTHUMB_GetFilename");
    IntPtr pResult;
    SC(GetFilename(fpGetFilename, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  public void SetFilePathAndName(string str)
  { if (fpSetFilePathAndName == 0) fpSetFilePathAndName = GetProc("TTHUMB_SetFilePathAndName");
    SC(SetFilePathAndName(fpSetFilePathAndName, obj, str));
  }

  public string GetFilePathAndName()
  { if (fpGetFilePathAndName == 0) fpGetFilePathAndName = GetProc("TTHUMB_GetFilePathAndName");
    IntPtr pResult;
    SC(GetFilePathAndName(fpGetFilePathAndName, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  public void SetFilesize(int newVal)
  { if (fpSetFilesize == 0) fpSetFilesize = GetProc("TTHUMB_SetFilesize");
    SC(SetFilesize(fpSetFilesize, obj, newVal));
  }

  /// <summary>
  /// Integer results come back directly through the out parameter, with no conversion step.
  /// </summary>
  public int GetFilesize()
  { if (fpGetFilesize == 0) fpGetFilesize = GetProc("TTHUMB_GetFilesize");
    int iRet;
    SC(GetFilesize(fpGetFilesize, obj, out iRet));
    return iRet;
  }

  public void SetId(string str)
  { if (fpSetId == 0) fpSetId = GetProc("TTHUMB_SetId");
    SC(SetId(fpSetId, obj, str));
  }

  public string GetId()
  { if (fpGetId == 0) fpGetId = GetProc("TTHUMB_GetId");
    IntPtr pResult;
    SC(GetId(fpGetId, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  public void SetName(string str)
  { if (fpSetName == 0) fpSetName = GetProc("TTHUMB_SetName");
    SC(SetName(fpSetName, obj, str));
  }

  public string GetName()
  { if (fpGetName == 0) fpGetName = GetProc("TTHUMB_GetName");
    IntPtr pResult;
    SC(GetName(fpGetName, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  /// <summary>
  /// The picture memory address is passed as an int; the size, height and width setters that follow
  /// pass plain ints as well.
  /// </summary>
  public void SetPicDataPointer(int lpImageMemory)
  { if (fpSetPicDataPointer == 0) fpSetPicDataPointer = GetProc("TTHUMB_SetPicDataPointer");
    SC(SetPicDataPointer(fpSetPicDataPointer, obj, lpImageMemory));
  }

  public void SetPicDataSize(int newVal)
  { if (fpSetPicDataSize == 0) fpSetPicDataSize = GetProc("TTHUMB_SetPicDataSize");
    SC(SetPicDataSize(fpSetPicDataSize, obj, newVal));
  }

  public void SetPicHeight(int newVal)
  { if (fpSetPicHeight == 0) fpSetPicHeight = GetProc("TTHUMB_SetPicHeight");
    SC(SetPicHeight(fpSetPicHeight, obj, newVal));
  }

  public void SetPicWidth(int newVal)
  { if (fpSetPicWidth == 0) fpSetPicWidth = GetProc("TTHUMB_SetPicWidth");
    SC(SetPicWidth(fpSetPicWidth, obj, newVal));
  }

  public bool GetSelected()
  { if (fpGetSelected == 0) fpGetSelected = GetProc("TTHUMB_GetSelected");
    bool bRet;
    SC(GetSelected(fpGetSelected, obj, out bRet));
    return bRet;
  }

  public void SetSelected(bool newVal)
  { if (fpSetSelected == 0) fpSetSelected = GetProc("TTHUMB_SetSelected");
    SC(SetSelected(fpSetSelected, obj, newVal));
  }

  public void SetSize(string str)
  { if (fpSetSize == 0) fpSetSize = GetProc("TTHUMB_SetSize");
    SC(SetSize(fpSetSize, obj, str));
  }

  public string GetSize()
  { if (fpGetSize == 0) fpGetSize = GetProc("TTHUMB_GetSize");
    IntPtr pResult;
    SC(GetSize(fpGetSize, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  /// <summary>
  /// Arguments pass through unchanged, in the order left, top, width, height.
  /// </summary>
  public void SetThumbRect(int nAlignedLeft, int nAlignedTop, int nAlignedWidth, int nAlignedHeight)
  { if (fpSetThumbRect == 0) fpSetThumbRect = GetProc("TTHUMB_SetThumbRect");
    SC(SetThumbRect(fpSetThumbRect, obj, nAlignedLeft, nAlignedTop, nAlignedWidth, nAlignedHeight));
  }

  public void SetTooltip(string str)
  { if (fpSetTooltip == 0) fpSetTooltip = GetProc("TTHUMB_SetTooltip");
    SC(SetTooltip(fpSetTooltip, obj, str));
  }

  public string GetTooltip()
  { if (fpGetTooltip == 0) fpGetTooltip = GetProc("TTHUMB_GetTooltip");
    IntPtr pResult;
    SC(GetTooltip(fpGetTooltip, obj, out pResult));
    string sRet; sRet = IXNEBEXDllHelpers.CreateString(pResult); return sRet;
  }

  /// <summary>
  /// Each property below has a getter that first calls VerifyDllInitialized, so a failed load
  /// throws a plain exception before any native call, and a setter that calls the matching Set
  /// method directly.
  /// </summary>
  [System.ComponentModel.DescriptionAttribute("returns or sets the caption that will be displayed "+
" in the first line of each thumbnail panel ")]
  public string Caption 
  { get 
    { VerifyDllInitialized();
      return GetCaption();
    }
    set 
    { SetCaption(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("returns or sets the filename of the imagefile this thumbnail is based on ")]
  public string Filename 
  { get 
    { VerifyDllInitialized();
      return GetFilename();
    }
    set 
    { SetFilename(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("returns or sets the filename plus path of the imagefile this thumbnail is based on ")]
  public string FilePathAndName 
  { get 
    { VerifyDllInitialized();
      return GetFilePathAndName();
    }
    set 
    { SetFilePathAndName(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("size of the compressed imagefile on which this thumbnmail is based on ")]
  public int Filesize 
  { get 
    { VerifyDllInitialized();
      return GetFilesize();
    }
    set 
    { SetFilesize(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("returns or sets the id of the thumbnail"+
" It is a unique string identifier containing "+
" a unique number per thumbnail and the frame number in case of multipage picture ")]
  public string Id 
  { get 
    { VerifyDllInitialized();
      return GetId();
    }
    set 
    { SetId(value);
    }
  }
  
  [System.ComponentModel.DescriptionAttribute("returns or sets the name of the thumbnail"+
" The name should describe the content of the thumbnail. ")]
  public string Name 
  { get 
    { VerifyDllInitialized();
      return GetName();
    }
    set 
    { SetName(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("returns or sets if this thumbnail is selected from the user ")]
  public bool Selected 
  { get 
    { VerifyDllInitialized();
      return GetSelected();
    }
    set 
    { SetSelected(value);
    }
  }

  [System.ComponentModel.DescriptionAttribute("returns or sets a string the showss the"+
" dimensions of the real image. By default it will be set to width and height in pixels ")]
  public string Size 
  { get 
    { VerifyDllInitialized();
      return GetSize();
    }
    set 
    { SetSize(value);
    }
  }
  
  [System.ComponentModel.DescriptionAttribute("returns or sets the tooltip that will be displayed when you move the mouse over the thumbnail ")]
  public string Tooltip 
  { get 
    { VerifyDllInitialized();
      return GetTooltip();
    }
    set 
    { SetTooltip(value);
    }
  }
  
/// <summary>
/// These four picture properties are write-only, because the class has no matching Get methods.
/// </summary>
public int PicDataPointer { set { SetPicDataPointer(value); } }

public int PicDataSize { set { SetPicDataSize(value); } }

public int PicHeight { set { SetPicHeight(value); } }

public int PicWidth { set { SetPicWidth(value); } }

  /// <summary>
  /// Passes the native pointer obtained from ie by CTHBCSUtils.TOITHBImageEditSp rather than the
  /// managed wrapper itself.
  /// </summary>
  public void CreateImage(IXNEBEXImageEdit ie)
  { if (fpCreateImage == 0) fpCreateImage = GetProc("TTHUMB_CreateImage");
    SC(CreateImage(fpCreateImage, obj, CTHBCSUtils.TOITHBImageEditSp(ie)));
  }

  /// <summary>
  /// The file name is marshalled as an ANSI string; a nonzero status from the native side throws
  /// through SC.
  /// </summary>
  public void InitializeFromFile(string strFile)
  { if (fpInitializeFromFile == 0) fpInitializeFromFile = GetProc("TTHUMB_InitializeFromFile");
    SC(InitializeFromFile(fpInitializeFromFile, obj, strFile));
  }

  /// <summary>
  /// Takes no argument besides obj.
  /// </summary>
  public void InitializeProperties()
  { if (fpInitializeProperties == 0) fpInitializeProperties = GetProc("TTHUMB_InitializeProperties");
    SC(InitializeProperties(fpInitializeProperties, obj));
  }

}

/// <summary>
/// Thrown by IXNEBEXReferenceGeometry when its module or an export cannot be found, and by SC with
/// native error text.
/// </summary>
public class IXNEBEXReferenceGeometryException : Exception
{public IXNEBEXReferenceGeometryException(string description):base(description){}
}

/// <summary>
/// Uses the same loading, ownership and status-checking scheme as IXNEBEXThumb for a native
/// reference geometry object from its own module, and offers only read access to the referenced
/// geometry and to its original layer.
/// </summary>
public class IXNEBEXReferenceGeometry : IDisposable
{ static string strDll_TVECREFG_;
  /// <summary>
  /// Like the thumbnail declarations, these all bind to TDLLUTILS_InvokeFunc and take the resolved
  /// address first.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern IntPtr CreateCTHBReferenceGeometry(int fp);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern int FreeCTHBReferenceGeometry(int fp, IntPtr obj);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static public extern int GetError (int fp, IntPtr obj, byte[] lpszError);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetGeometry (int fp, IntPtr obj, out IntPtr pRetVal);
  [System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
  static extern int GetOriginalLayer (int fp, IntPtr obj, out IntPtr pRetVal);
  
  static void VerifyDllInitialized()
  { if (!IsDllInitialized)
    { throw new System.Exception("Dll not successfully loaded!");
    }
  }

  /// <summary>
  /// This class keeps its own module handle, flags and caches apart from IXNEBEXThumb's, so either
  /// class can fail to load without affecting the other.
  /// </summary>
  static int hmod_ = 0;
  static bool bIsDllInitialized_ = false;
  static bool IsDllInitialized { get { return bIsDllInitialized_; }}
  
  IntPtr obj = IntPtr.Zero;
  static int fpCreateCTHBReferenceGeometry = 0;
  static int fpFreeCTHBReferenceGeometry = 0;
  static int fpGetError = 0;
  
  static int fpSetError = 0; //only in .NET wrapper

  static int fpAddIXNEBEXReferenceGeometryEvents = 0; //only in .NET wrapper
  static int fpRemoveIXNEBEXReferenceGeometryEvents = 0; //only in .NET wrapper
  bool IsObjectCreated { get { return obj != IntPtr.Zero; }}
  bool IsStatusOk { get { return IsDllInitialized && IsObjectCreated; }}

  /// <summary>
  /// Resolved lazily on first call; 0 means not yet resolved.
  /// </summary>
  static int fpGetGeometry = 0; //only in .NET wrapper
  static int fpGetOriginalLayer = 0; //only in .NET wrapper

  /// <summary>
  /// Non-empty after a failed static load; both constructors rethrow it.
  /// </summary>
  static string staticerror = "";

  static bool HasEvents { get { return false; }}

  static public void FreeStaticResources()
  { if (hmod_ != 0)
    { CTHBCSUtils.FreeLibrary(hmod_);
      hmod_ = 0;
    }
  }

  /// <summary>
  /// Loads its own module with the same version prefix rule; any failure is stored in staticerror
  /// instead of escaping the type initializer.
  /// </summary>
  static IXNEBEXReferenceGeometry()
  { strDll_TVECREFG_ = "TVecAP50.dll";
    try
    { hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECREFG_);
      if (hmod_ == 0) throw new IXNEBEXReferenceGeometryException("Dll '" + strDll_TVECREFG_ + "' not found!");

      String sTmp = CTHBCSUtils.GetModuleFileName((IntPtr)hmod_);	
      String sF5Version = "5.0.3.";
      FileVersionInfo vi = FileVersionInfo.GetVersionInfo(sTmp);

      if (vi==null) throw new System.Exception("Can't retrieve fileversion of dll '"+sTmp+"'!");
      if (!vi.FileVersion.StartsWith(sF5Version)) throw new System.Exception("Require version '"+sF5Version+"' of dll '"+sTmp+"'!");

      // The four required exports are resolved up front, and the first one not found aborts the
      // load.
      fpCreateCTHBReferenceGeometry = GetProc("TVECREFG_CreateCTHBReferenceGeometry");
      fpFreeCTHBReferenceGeometry = GetProc("TVECREFG_FreeCTHBReferenceGeometry");
      fpGetError = GetProc("TVECREFG_GetError");
      fpSetError = GetProc("TVECREFG_SetError");
      
      if (HasEvents)
      { fpAddIXNEBEXReferenceGeometryEvents = GetProc("TVECREFG_AddIXNEBEXReferenceGeometryEvents");
        fpRemoveIXNEBEXReferenceGeometryEvents = GetProc("TVECREFG_RemoveIXNEBEXReferenceGeometryEvents");
      }

      bIsDllInitialized_ = true;
    }
    catch(Exception e)
    { staticerror = e.Message;
    }
  }
  
  /// <summary>
  /// Throws IXNEBEXReferenceGeometryException with the export and module names instead of returning
  /// 0.
  /// </summary>
  static int GetProc(string entrypoint)
  { int fp;
    fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
    if (fp == 0) throw new IXNEBEXReferenceGeometryException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVECREFG_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
    return fp;
  }

  /// <summary>
  /// Creates a new native object that this instance owns.
  /// </summary>
  public IXNEBEXReferenceGeometry()
  { if (staticerror != "") throw new Exception(staticerror);
    obj = CreateCTHBReferenceGeometry(fpCreateCTHBReferenceGeometry);
    InitInt();
  }
  
  /// <summary>
  /// Adopts an existing pointer; Dispose frees it as well.
  /// </summary>
  public IXNEBEXReferenceGeometry(IntPtr obj)
  { if (staticerror != "") throw new Exception(staticerror);
    this.obj = obj;
    InitInt();
  }
  
  void InitInt()
  {
  }

  /// <summary>
  /// Releases the native object once and zeroes obj, so repeated calls do nothing.
  /// </summary>
  public void Dispose()
  { if (obj != IntPtr.Zero)
    { FreeCTHBReferenceGeometry(fpFreeCTHBReferenceGeometry, obj);
      obj = IntPtr.Zero;
    }
  }

  /// <summary>
  /// Same rule as the thumbnail SC: negative codes throw through ThrowExceptionForHR, positive
  /// nonzero codes throw with GetError's text.
  /// </summary>
  public void SC(int hr)
  { if (hr != 0)
    { System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
      throw new IXNEBEXReferenceGeometryException(GetError());
    }
  }

  /// <summary>
  /// Same 1024-byte read cut at the first zero byte as the thumbnail GetError, with the same fixed
  /// message when no object is available.
  /// </summary>
  public string GetError()
  { if (IsStatusOk)
    { byte[] blsErrorMessage = new byte[1024]; 
      GetError(fpGetError, obj, blsErrorMessage);
      int nLen = Array.IndexOf(blsErrorMessage, (byte)0);
      if (nLen < 0) nLen = blsErrorMessage.Length;
      String sRet = System.Text.Encoding.Default.GetString(blsErrorMessage, 0, nLen);
      return sRet;
    }
    else return "Error occured after disposing!";
  }

  public IntPtr GetPtr() { return obj; }

  [System.ComponentModel.Description("returns the full qualified assembly name")]
  public string AssemblyVersion { get { return GetType().Assembly.FullName; } }

  /// <summary>
  /// After SC succeeds, CTHBCSUtils.TOITHBGeometry turns the out pointer into a managed
  /// IXNEBEXGeometry.
  /// </summary>
  public IXNEBEXGeometry GetGeometry()
  { if (fpGetGeometry == 0) fpGetGeometry = GetProc("TVECREFG_GetGeometry");
    IntPtr pResult;
    SC(GetGeometry(fpGetGeometry, obj, out pResult));
    IXNEBEXGeometry oRet; oRet = CTHBCSUtils.TOITHBGeometry(pResult); return oRet;
  }

  /// <summary>
  /// After SC succeeds, CTHBCSUtils.TOITHBLayer turns the out pointer into a managed IXNEBEXLayer.
  /// </summary>
  public IXNEBEXLayer GetOriginalLayer()
  { if (fpGetOriginalLayer == 0) fpGetOriginalLayer = GetProc("TVECREFG_GetOriginalLayer");
    IntPtr pResult;
    SC(GetOriginalLayer(fpGetOriginalLayer, obj, out pResult));
    IXNEBEXLayer oRet; oRet = CTHBCSUtils.TOITHBLayer(pResult); return oRet;
  }

  /// <summary>
  /// Read-only; the getter throws first if the module failed to load.
  /// </summary>
  [System.ComponentModel.DescriptionAttribute("Geometry object that the reference geometry references to ")]
  public IXNEBEXGeometry Geometry 
  { get 
    { VerifyDllInitialized();
      return GetGeometry();
    }
  }

  /// <summary>
  /// Read-only; like Geometry, the getter checks the load state before the native call.
  /// </summary>
  [System.ComponentModel.DescriptionAttribute("This is the layer that contains the referenced geometry ")]
  public IXNEBEXLayer OriginalLayer 
  { get 
    { VerifyDllInitialized();
      return GetOriginalLayer();
    }
  }

}

/// <summary>
/// Exception that carries only a description, which becomes the base Exception's message.
/// </summary>
public class IXNEBEXObjectException : Exception
{public IXNEBEXObjectException(string description):base(description){}
}

}

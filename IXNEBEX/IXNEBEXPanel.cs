/*
 * Wraps a native panel object from the unmanaged library TUtiAP50.dll behind a disposable .NET
 * class. The static constructor loads the library, checks its file version, and resolves the
 * create, free and error entry points. If any of that fails, it records the message in
 * staticerror, and both instance constructors later throw it. Each instance holds one native
 * handle in obj. Every wrapper method first resolves its own entry point on first use and caches
 * it in a static field. It then calls through the TDLLUTILS_InvokeFunc dispatcher and passes the
 * returned code to SC, which turns non-zero codes into exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;

namespace IXNEBEX
{
	/// <summary>
	/// Errorcontainer class for standard-exceptions. (for .NET languages only)
	/// </summary>
	public class IXNEBEXPanelException : System.Exception
	{
		/// <summary>
		/// Constructor for a errorcontainer, for internal use only.
		/// </summary>
		/// <param name="description">Errordescription.</param>
		public IXNEBEXPanelException(string description) : base(description) 
		{
		}
	}
	/// <summary>
	/// Owns one native panel handle. Dispose releases it through FreeCTHBPanel, and GetError reads
	/// the native error text for it.
	/// </summary>
	public class IXNEBEXPanel :  System.IDisposable
	{
	    /// <summary>
	    /// Name of the dll.
        /// </summary>
        private static string strDll_TUTILSPAN_ = "TUtiAP50.dll";

	    /// <summary>
	    /// Module handle returned by LoadLibrary. Zero means the library is not loaded or
	    /// FreeStaticResources has released it.
	    /// </summary>
	    private static int hmod_ = 0;
	    /// <summary>
	    /// Set only at the end of a static constructor that succeeds. The property getters check it
	    /// through VerifyDllInitialized.
	    /// </summary>
	    private static bool bIsDllInitialized_ = false;
        
        
	    /// <summary>
	    /// Cached native function addresses, where zero means not yet resolved. The first four are
	    /// filled by the static constructor and the rest by each wrapper on first call. staticerror
	    /// holds the static constructor's failure message, or the empty string on success.
	    /// </summary>
	    private static int fpCreateCTHBPanel = 0;private static int fpFreeCTHBPanel = 0;private static int fpGetError = 0;private static int fpSetError = 0;private static int fpAddIXNEBEXPanelEvents = 0;private static int fpRemoveIXNEBEXPanelEvents = 0;private static int fpGetControl = 0;private static int fpGetControlByIndex = 0;private static int fpGetCount = 0;private static int fpSetCurrentMousePointer = 0;private static int fpGetCurrentMousePointer = 0;private static int fpGetInterfaceITHBControl = 0;private static int fpGetInterfaceITHBObject = 0;private static int fpGetLogFile = 0;private static int fpSetLogFile = 0;private static int fpAddControl = 0;private static int fpClear = 0;private static int fpDump = 0;private static int fpHitOrPanelHit = 0;private static int fpLogError = 0;private static int fpPanelHit = 0;private static String staticerror="";

    
		/// <summary>
		/// Every extern below binds to the same export, TDLLUTILS_InvokeFunc, with a different
		/// managed signature. The first argument is always a function address from GetProc,
		/// followed by the object handle and that function's arguments.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern public static IntPtr CreateCTHBPanel(int fp);

        
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern public static int FreeCTHBPanel(int fp, IntPtr obj);

        
		/// <summary>
		/// The caller supplies the byte buffer that receives the ANSI error text. The instance
		/// GetError passes a 1024-byte array.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern public static int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetControl(int fp, IntPtr obj, String strName, bool bSearchSubcontrols, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetControlByIndex(int fp, IntPtr obj, int nIndex, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetCount(int fp, IntPtr obj, out int pRetVal);

		/// <summary>
		/// The mouse pointer enum is marshalled by value in the setter and through an out parameter
		/// in the getter.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int SetCurrentMousePointer(int fp, IntPtr obj, ixnebexMousePointer mp);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetCurrentMousePointer(int fp, IntPtr obj, out ixnebexMousePointer pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetInterfaceITHBControl(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int GetLogFile(int fp, IntPtr obj, out IntPtr pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int SetLogFile(int fp, IntPtr obj, String newVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int AddControl(int fp, IntPtr obj, IntPtr spCtrl);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int Clear(int fp, IntPtr obj);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int Dump(int fp, IntPtr obj);

		/// <summary>
		/// The hit result comes back through an out bool, while the int return carries the status
		/// code checked by SC.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int HitOrPanelHit(int fp, IntPtr obj, int xPos, int yPos, out bool pRetVal);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int LogError(int fp, IntPtr obj, String text);

		[DllImport("TDllAP10", EntryPoint = "TDLLUTILS_InvokeFunc", CharSet = CharSet.Ansi)]
		extern private static int PanelHit(int fp, IntPtr obj, int xPos, int yPos, out bool pRetVal);


		/// <summary>
		/// Used by the property getters so that a failed library load is reported as an exception
		/// before any native call.
		/// </summary>
		private static void VerifyDllInitialized()
        {
            if(!IsDllInitialized)
            {
                throw new Exception("Dll not successfully loaded!");
            }
        }
        
		private static bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}

	    /// <summary>
	    /// A handle of zero means the object was never created or Dispose has already run.
	    /// </summary>
	    private bool IsObjectCreated
        {
            get { return obj != IntPtr.Zero; }
        }

	    /// <summary>
	    /// Both the library and the native object must be present before GetError may call into
	    /// native code.
	    /// </summary>
	    private bool IsStatusOk
        {
            get { return (IsDllInitialized && IsObjectCreated); }
        }

        /// <summary>
        /// Runs once before first use of the type. Any exception is caught here so that type
        /// initialization itself does not fail, and the message goes to staticerror instead.
        /// </summary>
        static IXNEBEXPanel()
        {
            try
            {
                hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSPAN_);
                // LoadLibrary returning zero means the library was not found or could not be
                // loaded, so nothing else is resolved.
                if(hmod_ == 0)
                {
                    throw new IXNEBEXPanelException("Dll '" + strDll_TUTILSPAN_ + "' not found!");
                }

                // The version is read from the path of the module actually loaded, not from the
                // name passed to LoadLibrary.
                string strModuleFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
                string strVersion = "5.0.3.";
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strModuleFileName);

                if(fvi == null)
                {
                    throw new Exception("Can't retrieve fileversion of dll '" + strModuleFileName + "'!");
                }

                // The check is a prefix match on the FileVersion string. Any build whose version
                // starts with strVersion is accepted.
                if(!fvi.FileVersion.StartsWith(strVersion))
                {
                    throw new Exception("Require version '" + strVersion + "' of dll '" + strModuleFileName + "'!");
                }
                
                // Only create, free and error functions are resolved eagerly. Because HasEvents
                // returns false, the two event entry points stay zero.
                fpCreateCTHBPanel = GetProc("TUTILSPAN_CreateCTHBPanel");fpFreeCTHBPanel = GetProc("TUTILSPAN_FreeCTHBPanel");fpGetError = GetProc("TUTILSPAN_GetError");fpSetError = GetProc("TUTILSPAN_SetError");if(HasEvents){fpAddIXNEBEXPanelEvents = GetProc("TUTILSPAN_AddIXNEBEXPanelEvents");fpRemoveIXNEBEXPanelEvents = GetProc("TUTILSPAN_RemoveIXNEBEXPanelEvents");}
                // Reached only if every step above succeeded. If any GetProc throws, the flag
                // stays false.
                bIsDllInitialized_ = true;
            }
            catch(Exception ex)
            {
                // An empty staticerror is the success marker tested by the constructors, so any
                // failure must leave a non-empty message here.
                staticerror = ex.Message;
            }
		}

        /// <summary>
        /// Looks up an export in hmod_ and throws IXNEBEXPanelException on a zero address. That
        /// means a missing function surfaces at the call that first needs it.
        /// </summary>
        private static int GetProc(string entrypoint)
        {
            int retval = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
            if(retval == 0)
            {
                // Marshal.GetLastWin32Error returns the error saved by the last P/Invoke that set
                // it. The message therefore carries the Win32 code from the failed lookup.
                throw new IXNEBEXPanelException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSPAN_ + "'! Errornumber: " + Marshal.GetLastWin32Error().ToString());
            }
            return retval;
        }
        
        /// <summary>
        /// Call that function to free the handle for the ressources of the library. After that you
        /// can not use the library any more. Use it instead of the finalize/destruct
        /// method by setting your references to null. Finalize/Destruct won't 
        /// be called when the GarbageCollector releases.
        /// </summary>
		public static void FreeStaticResources()
        {
            // Guarded so that a second call, or a call after a failed load, does not free a zero
            // handle.
            if(hmod_ != 0)
            {
                CTHBCSUtils.FreeLibrary(hmod_);
                hmod_ = 0;
            }
		}

		/// <summary>
		/// Native object handle owned by this instance. It is created by the default constructor or
		/// handed in, and released by Dispose.
		/// </summary>
		IntPtr obj = IntPtr.Zero;

        



		// Thats the constructor:

		public IXNEBEXPanel()
        {
            // Rethrows the static constructor's failure, so no instance can exist with an unloaded
            // library.
            if(staticerror != "")
            {
                throw new Exception(staticerror);
            }
            // The dispatcher returns the new native object's pointer directly rather than a status
            // code, so SC is not involved here.
            obj = CreateCTHBPanel(fpCreateCTHBPanel);
            InitInt();
		}

		/// <summary>
		/// Wraps an existing native handle without creating one. Dispose on this wrapper will still
		/// pass that handle to FreeCTHBPanel.
		/// </summary>
		public IXNEBEXPanel(IntPtr obj)
        {
            if (staticerror != "")
            {
                throw new Exception(staticerror);
            }
            
            this.obj = obj;
            InitInt();
		}

		private void InitInt()
        {
		}

        /// <summary>
        /// Throws an exception if hr is not zero.
        /// </summary>
        /// <param name="hr">Errorcode.</param>
		public void SC(int hr)
        {
			// Zero is success. Marshal.ThrowExceptionForHR throws only for failure HRESULTs, those
			// with the high bit set. A positive non-zero code returns from it and falls through to
			// the IXNEBEXPanelException built from the native error text.
			if(hr != 0)
            {
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXPanelException(GetError());
            }
		}
        #region IDisposable Members

        /// <summary>
        /// Call that function to free the memory of the object.
        /// </summary>
		public void Dispose()
		{
            // Clearing obj after freeing makes a repeated Dispose a no-op. It also makes
            // IsStatusOk false, so GetError then returns the fixed message.
            if(obj != IntPtr.Zero)
            {
                FreeCTHBPanel(fpFreeCTHBPanel, obj);
                obj = IntPtr.Zero;
            }
		}
        #endregion

        /// <summary>
        /// Returns the latest error message.
        /// </summary>
        /// <returns>A errordecription</returns>
        public String GetError()
        {
            if(IsStatusOk)
            {
                byte[] input = new byte[1024];
                GetError(fpGetError, obj, input);
                // Encoding.Default decodes with the system's active ANSI code page, matching the
                // CharSet.Ansi marshalling of the externs.
                String ret = System.Text.Encoding.Default.GetString(input);
                return ret;
            }
            else
            {
                return "Error occured after disposing!";
            }
        }

        /// <summary>
        /// retrieves the raw pointer to the object, for internal use only.
        /// </summary>
        /// <returns>The raw pointer to the unterlying object.</returns>
		public IntPtr GetPtr()
        {
            // Returns the handle as is. After Dispose this is IntPtr.Zero.
            return obj;
        }
        /// <summary>
        /// Returns the full qualified assembly name.
        /// </summary>
		[DescriptionAttribute("returns the full qualified assembly name")]
        public String AssemblyVersion
        {
            get
            {
                return this.GetType().Assembly.FullName;
            }
        }

		



public IXNEBEXControl GetControl(String strName, bool bSearchSubcontrols)
{
 // The same pattern repeats in every wrapper below: resolve and cache the address on first call,
 // invoke through the dispatcher, pass the status to SC, then convert the out value.
 if(fpGetControl == 0) fpGetControl = GetProc("TUTILSPAN_GetControl");
 IntPtr pRetVal_ = new IntPtr();
 SC(GetControl(fpGetControl, obj, strName, bSearchSubcontrols, out pRetVal_));
 // The raw interface pointer returned by the native call is converted to a managed control wrapper
 // by CTHBCSUtils.TOITHBControl.
 IXNEBEXControl pRetVal = CTHBCSUtils.TOITHBControl(pRetVal_);
 return pRetVal;
}

/// <summary>
/// nIndex is passed unchanged. Range checking, for example against GetCount, is left to the native
/// side, which reports problems through the status code.
/// </summary>
public IXNEBEXControl GetControlByIndex(int nIndex)
{
 if(fpGetControlByIndex == 0) fpGetControlByIndex = GetProc("TUTILSPAN_GetControlByIndex");
 IntPtr pRetVal_ = new IntPtr();
 SC(GetControlByIndex(fpGetControlByIndex, obj, nIndex, out pRetVal_));
 IXNEBEXControl pRetVal = CTHBCSUtils.TOITHBControl(pRetVal_);
 return pRetVal;
}

public int GetCount()
{
 if(fpGetCount == 0) fpGetCount = GetProc("TUTILSPAN_GetCount");
 int pRetVal;
 SC(GetCount(fpGetCount, obj, out pRetVal));
 return pRetVal;
}

public void SetCurrentMousePointer(ixnebexMousePointer mp)
{
 if(fpSetCurrentMousePointer == 0) fpSetCurrentMousePointer = GetProc("TUTILSPAN_SetCurrentMousePointer");
 SC(SetCurrentMousePointer(fpSetCurrentMousePointer, obj, mp));
}

public ixnebexMousePointer GetCurrentMousePointer()
{
 if(fpGetCurrentMousePointer == 0) fpGetCurrentMousePointer = GetProc("TUTILSPAN_GetCurrentMousePointer");
 ixnebexMousePointer pRetVal;
 SC(GetCurrentMousePointer(fpGetCurrentMousePointer, obj, out pRetVal));
 return pRetVal;
}

public IXNEBEXControl GetInterfaceITHBControl()
{
 if(fpGetInterfaceITHBControl == 0) fpGetInterfaceITHBControl = GetProc("TUTILSPAN_GetInterfaceITHBControl");
 IntPtr pRetVal_ = new IntPtr();
 SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl, obj, out pRetVal_));
 IXNEBEXControl pRetVal = CTHBCSUtils.TOITHBControl(pRetVal_);
 return pRetVal;
}

public IXNEBEXObject GetInterfaceITHBObject()
{
 if(fpGetInterfaceITHBObject == 0) fpGetInterfaceITHBObject = GetProc("TUTILSPAN_GetInterfaceITHBObject");
 IntPtr pRetVal_ = new IntPtr();
 SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out pRetVal_));
 // Same as the control accessor above, but converted with TOITHBObject into an object wrapper.
 IXNEBEXObject pRetVal = CTHBCSUtils.TOITHBObject(pRetVal_);
 return pRetVal;
}

public String GetLogFile()
{
 if(fpGetLogFile == 0) fpGetLogFile = GetProc("TUTILSPAN_GetLogFile");
 IntPtr pRetVal_ = new IntPtr();
 SC(GetLogFile(fpGetLogFile, obj, out pRetVal_));
 // The native call hands back a string pointer, which IXNEBEXDllHelpers.CreateString turns into a
 // managed String.
 String pRetVal = IXNEBEXDllHelpers.CreateString(pRetVal_);
 return pRetVal;
}

public void SetLogFile(String newVal)
{
 if(fpSetLogFile == 0) fpSetLogFile = GetProc("TUTILSPAN_SetLogFile");
 // newVal is marshalled as an ANSI string for the duration of the call.
 SC(SetLogFile(fpSetLogFile, obj, newVal));
}

 
 
[
 DescriptionAttribute("returns or sets the mousepointer that is currently visible on the screen ")
]
public ixnebexMousePointer CurrentMousePointer
{
 get
 {
  // Getters check the static load flag first. The setter calls SetCurrentMousePointer directly,
  // and that call goes through GetProc and SC.
  VerifyDllInitialized();
  return GetCurrentMousePointer();
 }
 set
 {
  SetCurrentMousePointer(value);
 }
}

[DescriptionAttribute("")]
public String LogFile
{
 get
 {
  VerifyDllInitialized();
  return GetLogFile();
 }
 set
 {
  SetLogFile(value);
 }
}


/// <summary>
/// Read-only view of GetCount, guarded by the same load check as the other getters.
/// </summary>
[DescriptionAttribute("returns the number of subcontrols ")]public int Count
{
get
{
 VerifyDllInitialized();
 return GetCount();
}
}

[DescriptionAttribute("Interface properties give you access to other implemented interfaces ")]public IXNEBEXControl InterfaceITHBControl
{
get
{
 VerifyDllInitialized();
 return GetInterfaceITHBControl();
}
}

[DescriptionAttribute("Interface properties give you access to other implemented interfaces ")]public IXNEBEXObject InterfaceITHBObject
{
get
{
 VerifyDllInitialized();
 return GetInterfaceITHBObject();
}
}

public void AddControl(IXNEBEXControl spCtrl)
{
 if(fpAddControl == 0) fpAddControl = GetProc("TUTILSPAN_AddControl");
 // The managed control is converted back to a raw interface pointer with TOITHBControlSp before it
 // is passed to native code.
 SC(AddControl(fpAddControl, obj, CTHBCSUtils.TOITHBControlSp(spCtrl)));
}

public void Clear()
{
 if(fpClear == 0) fpClear = GetProc("TUTILSPAN_Clear");
 SC(Clear(fpClear, obj));
}

public void Dump()
{
 if(fpDump == 0) fpDump = GetProc("TUTILSPAN_Dump");
 SC(Dump(fpDump, obj));
}

/// <summary>
/// Coordinates are passed through unchanged. The bool result is read only after SC has confirmed a
/// zero status.
/// </summary>
public bool HitOrPanelHit(int xPos, int yPos)
{
 if(fpHitOrPanelHit == 0) fpHitOrPanelHit = GetProc("TUTILSPAN_HitOrPanelHit");
 bool pRetVal;
 SC(HitOrPanelHit(fpHitOrPanelHit, obj, xPos, yPos, out pRetVal));
 return pRetVal;
}

public void LogError(String text)
{
 if(fpLogError == 0) fpLogError = GetProc("TUTILSPAN_LogError");
 SC(LogError(fpLogError, obj, text));
}

public bool PanelHit(int xPos, int yPos)
{
 if(fpPanelHit == 0) fpPanelHit = GetProc("TUTILSPAN_PanelHit");
 bool pRetVal;
 SC(PanelHit(fpPanelHit, obj, xPos, yPos, out pRetVal));
 return pRetVal;
}

		/// <summary>
		/// Constant false. Because of that, the static constructor never resolves the add and
		/// remove event entry points.
		/// </summary>
		private static bool HasEvents
		{
		    get
            {
                return false;
            }
        }
    }

	public class IXNEBEXImageEditShadowException : System.Exception
	{
		public IXNEBEXImageEditShadowException(string description) : base(description) {}
	}
}

/*
 * Wraps a native view geometry styles object from TVieAP50.dll in a disposable managed class with
 * one get/set pair per style. The static constructor loads the library, checks its file version
 * and looks up the create, free and error entry points. Any failure there is kept as a message
 * that both instance constructors rethrow. Each instance holds the native pointer in obj. Every
 * style accessor looks up its entry point on first use, calls it through the shared dispatcher in
 * TDllAP10, checks the status with SC, and converts between IXNEBEXGeometryStyle and native
 * pointers through CTHBCSUtils.
 */
using System;
using System.Runtime.InteropServices; // DllImport
using System.ComponentModel; // Description

namespace IXNEBEX
{
	/// <summary>This class represents a basic Object that provides the specification of a view geometry styles for the IXNEBEXGeometry class.</summary>
	/// <remarks>
	/// <p>
	///		The View class defines a set of geometry styles which affects the display of the geometry classes.
	///		This class allows you to get and set the various geometry styles.
	///</p>
	/// </remarks>
	/// <include file='IXNEBEXViewEditStyle_include.xml' path='//Class[@name="IXNEBEXViewGeometryStyles"]/*' />
	public class IXNEBEXViewGeometryStyles : System.IDisposable
	{
		#region CTHBViewGeometryStyles Interfaces
		
		/// <summary>
		/// Every import below binds the same entry point, TDLLUTILS_InvokeFunc, and passes a
		/// function address as the first argument fp. The C# name only picks the argument list; fp
		/// decides which native function runs. Each call must therefore pass the address from the
		/// matching fp field.
		/// </summary>
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern System.IntPtr CreateCTHBViewGeometryStyles (/*[in]*/int fp);

		/// <summary>
		/// Releases the native object. Dispose calls this without checking the returned status.
		/// </summary>
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBViewGeometryStyles (/*[in]*/int fp, /*[in]*/System.IntPtr obj);
		
		/// <summary>
		/// Writes the native error text into the caller's byte array. The GetError wrapper below
		/// always passes a 1024-byte array, matching the size given in the parameter comment.
		/// </summary>
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		public static extern int GetError (/*[in]*/int fp,
			                                 /*[in]*/System.IntPtr obj,
			                                 /*[out, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.I1, SizeConst=1024)]*/byte[] lpszError);

		/// <summary>
		/// Shape shared by all Get*Style imports: the return value is a status code, which SC
		/// treats as success only when it is 0, and the style pointer comes back through pRetVal.
		/// </summary>
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetCommandsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		/// <summary>
		/// Shape shared by all Set*Style imports: newVal is the native pointer for the style,
		/// produced in the wrappers by CTHBCSUtils.TOITHBGeometryStyleSp.
		/// </summary>
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetCommandsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetEditStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetEditStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetGrabHandlesStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetGrabHandlesStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetHighlightStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetHighlightStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetKeypointsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetKeypointsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetRectangleSelectionStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetRectangleSelectionStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetSelectedKeypointsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetSelectedKeypointsStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetSelectionStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetSelectionStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetSnapStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetSnapStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int GetZoomWindowStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[out, retval]*/out System.IntPtr pRetVal);
		
		[DllImport("TDllAP10", CharSet=CharSet.Ansi, EntryPoint="TDLLUTILS_InvokeFunc")]
		private static extern int SetZoomWindowStyle (/*[in]*/int fp, /*[in]*/System.IntPtr obj, /*[in]*/System.IntPtr newVal);
		
		#endregion
		
		// ////////////////////////////////////////////////////////////
		// Static Part: Implements instance initialization
		// ////////////////////////////////////////////////////////////
		#region Static
		
		private static string strDll_TVIEWGEST_ = @"TVieAP50.dll";
		
		/// <summary>
		/// Module handle from CTHBCSUtils.LoadLibrary. It is 0 before loading, after a failed load,
		/// and after FreeStaticResources.
		/// </summary>
		private static int   hmod_ = 0;
		/// <summary>
		/// Set to true only as the last step of the static constructor. It stays false if loading,
		/// the version check or any up-front lookup threw.
		/// </summary>
		private static bool  bIsDllInitialized_ = false;

		// Proc addresses
		private static int fpCreateCTHBViewGeometryStyles = 0;
		/// <summary>
		/// The create, free and error addresses are looked up in the static constructor. The event
		/// pair is looked up only when HasEvents is true, and HasEvents is a constant false.
		/// </summary>
		private static int fpFreeCTHBViewGeometryStyles = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXViewGeometryStylesEvents = 0;                                 
		private static int fpRemoveIXNEBEXViewGeometryStylesEvents = 0;
		/// <summary>
		/// A 0 in any style address means "look it up on first use". Once found, the address is
		/// cached for all instances because these fields are static.
		/// </summary>
		private static int fpGetCommandsStyle = 0;                                               
		private static int fpSetCommandsStyle = 0;                                               
		private static int fpSetEditStyle = 0;                                                   
		private static int fpGetEditStyle = 0;
		private static int fpGetGrabHandlesStyle = 0;
		private static int fpSetGrabHandlesStyle = 0;
		private static int fpSetHighlightStyle = 0;
		private static int fpGetHighlightStyle = 0;
		private static int fpGetKeypointsStyle = 0;
		private static int fpSetKeypointsStyle = 0;
		private static int fpSetRectangleSelectionStyle = 0;
		private static int fpGetRectangleSelectionStyle = 0;
		private static int fpSetSelectedKeypointsStyle = 0;
		private static int fpGetSelectedKeypointsStyle = 0;
		private static int fpSetSelectionStyle = 0;
		private static int fpGetSelectionStyle = 0;
		private static int fpSetSnapStyle = 0;                                                   
		private static int fpGetSnapStyle = 0;
		private static int fpGetZoomWindowStyle = 0;
		private static int fpSetZoomWindowStyle = 0;

		/// <summary>
		/// Holds the message of the exception caught in the static constructor. Both instance
		/// constructors throw it, so a failed load shows up at construction instead of at the first
		/// native call.
		/// </summary>
		private static string staticerror = "";

		
		/// <summary>
		/// Throws when the static constructor did not finish. Only the property getters call this;
		/// setters and direct wrapper calls do not.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if ( !IsDllInitialized )
			{
				throw new System.Exception("Dll not successfully loaded!");
			}
		}

		private static bool IsDllInitialized { 
			get { return bIsDllInitialized_; }
		}

		/// <summary>
		/// True while a native object is held. Dispose resets obj to zero, which makes this false.
		/// </summary>
		private bool IsObjectCreated { 
			get { return obj!=System.IntPtr.Zero;}
		}
		
		/// <summary>
		/// GetError relies on this so that it never passes a zero object pointer to the native
		/// error call.
		/// </summary>
		private bool IsStatusOk {
			get { return IsDllInitialized && IsObjectCreated; }
		}

		/// <summary>
		/// Constant false, so the event address fields are never filled.
		/// </summary>
		private static bool HasEvents {
			get { return false;}
		}

		
		/// <summary>
		/// Static constructor: Initializes type 'IXNEBEXViewGeometryStyles'
		/// </summary>
		static IXNEBEXViewGeometryStyles()
		{
			try 
			{
				// A result of 0 means the library could not be loaded. The exception thrown here
				// is caught below and its message stored.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWGEST_);
				if (hmod_==0) 
				{
					throw new IXNEBEXViewGeometryStylesException("Dll '" +strDll_TVIEWGEST_ +"' not found!");                   
				}
				string DllFileName;
				// Uses the path of the module that was actually loaded, so the version check
				// applies to the file the loader found.
				DllFileName=CTHBCSUtils.GetModuleFileName(new System.IntPtr(hmod_));
				const string ExpectedDllVersion="5.0.3.";
				System.Diagnostics.FileVersionInfo myDllInfo =  System.Diagnostics.FileVersionInfo.GetVersionInfo(DllFileName);
				if (myDllInfo==null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '"+DllFileName+"'!");  
				}
				// Only the leading part of the file version is compared, so any file version
				// beginning with the expected prefix passes. If the file has no version string,
				// FileVersion is null; the exception from StartsWith is caught like the others.
				if (! myDllInfo.FileVersion.StartsWith(ExpectedDllVersion))
				{
					throw new System.Exception("Require version '"+ExpectedDllVersion+"' of dll '"+DllFileName+"'!");  
				}
				// Addresses every instance needs are looked up here, so a library missing any of
				// them fails at load time. GetProc throws on the first missing name, and the
				// remaining lookups are skipped.
				fpCreateCTHBViewGeometryStyles = GetProc("TVIEWGEST_CreateCTHBViewGeometryStyles");
				fpFreeCTHBViewGeometryStyles = GetProc("TVIEWGEST_FreeCTHBViewGeometryStyles");
				fpGetError = GetProc("TVIEWGEST_GetError");
				fpSetError = GetProc("TVIEWGEST_SetError");

				if (HasEvents)
				{
					fpAddIXNEBEXViewGeometryStylesEvents = GetProc("TVIEWGEST_AddIXNEBEXViewGeometryStylesEvents");
					fpRemoveIXNEBEXViewGeometryStylesEvents = GetProc("TVIEWGEST_RemoveIXNEBEXViewGeometryStylesEvents");
				}

				bIsDllInitialized_ = true;
			} 
			catch (System.Exception e) 
			{
				// Rethrowing from a static constructor would surface as a
				// TypeInitializationException on every use of the type. Instead the message is
				// kept and bIsDllInitialized_ stays false.
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// Returns the address of 'entrypoint' in the dll; throws if it is not found.
		/// </summary>
		/// <param name="entrypoint">string - the entry point (function) of the dll</param>
		/// <returns>result as type integer</returns>
		private static int GetProc(string entrypoint)
		{
			// A result of 0 means the name was not found, and it becomes an exception naming the
			// function and the library. When this is called from the static constructor the
			// exception is caught there; from the style wrappers it reaches the caller.
			int res = CTHBCSUtils.GetProcAddress(hmod_, entrypoint); 
			if (res==0) 
			{
				throw new IXNEBEXViewGeometryStylesException("Function '" +entrypoint +"' not found in Dll '"
					+strDll_TVIEWGEST_+ 
					"'! Errornumber: "+
					Marshal.GetLastWin32Error()
					);
			}
			return res;
		}
		
		/// <summary>Frees the ressources from the type 'IXNEBEXViewGeometryStyles'</summary>
		public static void FreeStaticResources() 
		{
			// The guard makes a second call do nothing. Only the handle is cleared:
			// bIsDllInitialized_ and the cached function addresses keep their values, and existing
			// instances keep their native pointers.
			if (hmod_!=0) 
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}
		#endregion

		////////////////////////////////////////////////////////////
		// Class
		////////////////////////////////////////////////////////////
		private System.IntPtr obj = System.IntPtr.Zero;

		/// <include file='IXNEBEXViewEditStyle_include.xml' path='//Class[@name="IXNEBEXViewGeometryStyles"]/Constructor/*' />
		public IXNEBEXViewGeometryStyles()
		{
			// Refuses construction after a failed static load, before any native call could run
			// with an address that was never filled.
			if (staticerror!="") 
			{
				throw new System.Exception(staticerror);
			}

			// The native object created here belongs to this instance and is released by Dispose.
			obj = CreateCTHBViewGeometryStyles(fpCreateCTHBViewGeometryStyles);
			InitInt();
		}

		/// <summary>Wraps a view geometry styles object created in the dll.</summary>
		/// <param name="obj">IntPtr</param>
		public IXNEBEXViewGeometryStyles(System.IntPtr obj)
		{
			//obj has been created in dll and is outside of this class
			if (staticerror!="") 
			{
				throw new System.Exception(staticerror);
			}
			// Dispose frees any non-zero obj, so a wrapper built from an outside pointer also
			// releases that object when disposed.
			this.obj = obj;
			InitInt();
		}

		private void InitInt()
		{

		}

		/// <summary>Disposes this view geometry style</summary>
		public void Dispose() 
		{
			// The zero check together with the reset below makes a second Dispose do nothing,
			// because the second call finds obj already zero.
			if (obj != System.IntPtr.Zero) 
			{
				FreeCTHBViewGeometryStyles(fpFreeCTHBViewGeometryStyles,obj);
				obj = System.IntPtr.Zero;
			}
		}

		/// <summary>Verifies error code and throws an exception if not 0.</summary>
		public void SC(int hr) 
		{
			// Zero means success. Marshal.ThrowExceptionForHR throws only for failure HRESULTs,
			// which are negative. A positive non-zero code, for example 1, passes that call and
			// reaches the IXNEBEXViewGeometryStylesException built from the native error text. A
			// negative code is thrown by the framework and never reaches the next line.
			if (hr!=0) 
			{ 
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr); 
				throw new IXNEBEXViewGeometryStylesException (GetError());
			}
		}

		/// <summary>Returns current error.</summary>
		public string GetError()
		{
			if (IsStatusOk) 
			{
				// The native side writes into a fixed 1024-byte buffer. The whole buffer is
				// decoded with Encoding.Default, so any zero bytes after the text stay in the
				// returned string as '\0' characters.
				byte[] buf = new byte[1024];
				GetError(fpGetError,obj,buf);
				string retstr = System.Text.Encoding.Default.GetString(buf);
				return retstr;
			}
			else
			{
				// Returned whenever IsStatusOk is false, which also covers a library that never
				// loaded and an object that was never created.
				return "Error occured after disposing!"; 
			}
		}

		/// <summary>Returns pointer to object.</summary>
		public System.IntPtr GetPtr() 
		{
			// Hands out the raw native pointer without giving up ownership. The value becomes zero
			// after Dispose.
			return obj;
		}

		#region Property wrapper
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				// FullName includes the assembly name, version, culture and public key token, not
				// only the version.
				return this.GetType().Assembly.FullName;
			}
		}

		#region  Interface wrappers
		//////////////////////////////////////////////////////////////
		// Interface wrappers (Calls to unmanaged dll entrypoints)
		//////////////////////////////////////////////////////////////

		public IXNEBEXGeometryStyle GetCommandsStyle()
		{
			// Lazy lookup used by every wrapper below. The first call finds and caches the
			// address; a missing export throws from GetProc before any native call is made.
			if (fpGetCommandsStyle==0) 
			{ 
				fpGetCommandsStyle = GetProc("TVIEWGEST_GetCommandsStyle");
			}
			System.IntPtr RetVal;
			// SC throws on a non-zero status, so the conversion below runs only after a successful
			// native call.
			SC(GetCommandsStyle(fpGetCommandsStyle,obj, out RetVal));
			// CTHBCSUtils.TOITHBGeometryStyle turns the returned native pointer into the managed
			// style object given back to the caller.
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetCommandsStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetCommandsStyle==0) 
			{ 
				fpSetCommandsStyle = GetProc("TVIEWGEST_SetCommandsStyle");
			}
			// The style is first converted to a native pointer and then passed to the native
			// setter. A non-zero status is raised through SC.
			SC(SetCommandsStyle(fpSetCommandsStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public void SetEditStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetEditStyle==0) 
			{ 
				fpSetEditStyle = GetProc("TVIEWGEST_SetEditStyle");
			}
			SC(SetEditStyle(fpSetEditStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetEditStyle()
		{
			if (fpGetEditStyle==0) 
			{ 
				fpGetEditStyle = GetProc("TVIEWGEST_GetEditStyle");
			}
			System.IntPtr RetVal;
			SC(GetEditStyle(fpGetEditStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public IXNEBEXGeometryStyle GetGrabHandlesStyle()
		{
			if (fpGetGrabHandlesStyle==0) 
			{ 
				fpGetGrabHandlesStyle = GetProc("TVIEWGEST_GetGrabHandlesStyle");
			}
			System.IntPtr RetVal;
			SC(GetGrabHandlesStyle(fpGetGrabHandlesStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetGrabHandlesStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetGrabHandlesStyle==0) 
			{ 
				fpSetGrabHandlesStyle = GetProc("TVIEWGEST_SetGrabHandlesStyle");
			}
			SC(SetGrabHandlesStyle(fpSetGrabHandlesStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public void SetHighlightStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetHighlightStyle==0) 
			{ 
				fpSetHighlightStyle = GetProc("TVIEWGEST_SetHighlightStyle");
			}
			SC(SetHighlightStyle(fpSetHighlightStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetHighlightStyle()
		{
			if (fpGetHighlightStyle==0) 
			{ 
				fpGetHighlightStyle = GetProc("TVIEWGEST_GetHighlightStyle");
			}
			System.IntPtr RetVal;
			SC(GetHighlightStyle(fpGetHighlightStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public IXNEBEXGeometryStyle GetKeypointsStyle()
		{
			if (fpGetKeypointsStyle==0) 
			{ 
				fpGetKeypointsStyle = GetProc("TVIEWGEST_GetKeypointsStyle");
			}
			System.IntPtr RetVal;
			SC(GetKeypointsStyle(fpGetKeypointsStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetKeypointsStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetKeypointsStyle==0) 
			{ 
				fpSetKeypointsStyle = GetProc("TVIEWGEST_SetKeypointsStyle");
			}
			SC(SetKeypointsStyle(fpSetKeypointsStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public void SetRectangleSelectionStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetRectangleSelectionStyle==0) 
			{ 
				fpSetRectangleSelectionStyle = GetProc("TVIEWGEST_SetRectangleSelectionStyle");
			}
			SC(SetRectangleSelectionStyle(fpSetRectangleSelectionStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetRectangleSelectionStyle()
		{
			if (fpGetRectangleSelectionStyle==0) 
			{ 
				fpGetRectangleSelectionStyle = GetProc("TVIEWGEST_GetRectangleSelectionStyle");
			}
			System.IntPtr RetVal;
			SC(GetRectangleSelectionStyle(fpGetRectangleSelectionStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		/// <summary>
		/// Keypoints and selected keypoints are two separate native values, each with its own pair
		/// of entry points and cached addresses.
		/// </summary>
		public void SetSelectedKeypointsStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetSelectedKeypointsStyle==0) 
			{ 
				fpSetSelectedKeypointsStyle = GetProc("TVIEWGEST_SetSelectedKeypointsStyle");
			}
			SC(SetSelectedKeypointsStyle(fpSetSelectedKeypointsStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetSelectedKeypointsStyle()
		{
			if (fpGetSelectedKeypointsStyle==0) 
			{ 
				fpGetSelectedKeypointsStyle = GetProc("TVIEWGEST_GetSelectedKeypointsStyle");
			}
			System.IntPtr RetVal;
			SC(GetSelectedKeypointsStyle(fpGetSelectedKeypointsStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetSelectionStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetSelectionStyle==0) 
			{ 
				fpSetSelectionStyle = GetProc("TVIEWGEST_SetSelectionStyle");
			}
			SC(SetSelectionStyle(fpSetSelectionStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetSelectionStyle()
		{
			if (fpGetSelectionStyle==0) 
			{ 
				fpGetSelectionStyle = GetProc("TVIEWGEST_GetSelectionStyle");
			}
			System.IntPtr RetVal;
			SC(GetSelectionStyle(fpGetSelectionStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetSnapStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetSnapStyle==0) 
			{ 
				fpSetSnapStyle = GetProc("TVIEWGEST_SetSnapStyle");
			}
			SC(SetSnapStyle(fpSetSnapStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		public IXNEBEXGeometryStyle GetSnapStyle()
		{
			if (fpGetSnapStyle==0) 
			{ 
				fpGetSnapStyle = GetProc("TVIEWGEST_GetSnapStyle");
			}
			System.IntPtr RetVal;
			SC(GetSnapStyle(fpGetSnapStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public IXNEBEXGeometryStyle GetZoomWindowStyle()
		{
			if (fpGetZoomWindowStyle==0) 
			{ 
				fpGetZoomWindowStyle = GetProc("TVIEWGEST_GetZoomWindowStyle");
			}
			System.IntPtr RetVal;
			SC(GetZoomWindowStyle(fpGetZoomWindowStyle,obj, out RetVal));
			IXNEBEXGeometryStyle myretvalIXNEBEXGeometryStyle = CTHBCSUtils.TOITHBGeometryStyle(RetVal);
			return myretvalIXNEBEXGeometryStyle;
		}

		public void SetZoomWindowStyle(IXNEBEXGeometryStyle newVal)
		{
			if (fpSetZoomWindowStyle==0) 
			{ 
				fpSetZoomWindowStyle = GetProc("TVIEWGEST_SetZoomWindowStyle");
			}
			SC(SetZoomWindowStyle(fpSetZoomWindowStyle,obj, CTHBCSUtils.TOITHBGeometryStyleSp(newVal)));
		}

		#endregion

		#region Selected Properties

		[Description("Returns or sets the style for the commands. All commands use it for their geometry drawing ")]
		public IXNEBEXGeometryStyle CommandsStyle
		{
			// The getter checks that the library loaded before the lazy lookup. The setter has no
			// such check and relies only on the wrapper's own lookup and on SC.
			get { VerifyDllInitialized(); return GetCommandsStyle(); }
			set { SetCommandsStyle(value); }
		}
		
		[Description("Returns or sets the style of edit geometry objects for temporary geometry editing and previewing ")]
		public IXNEBEXGeometryStyle EditStyle
		{
			get { VerifyDllInitialized(); return GetEditStyle(); }
			set { SetEditStyle(value); }
		}
		
		[Description("Returns or sets the style of the grabhandles ")]
		public IXNEBEXGeometryStyle GrabHandlesStyle
		{
			get { VerifyDllInitialized(); return GetGrabHandlesStyle(); }
			set { SetGrabHandlesStyle(value); }
		}
		
		[Description("Returns or sets the style of highlighted geometry objects ")]
		public IXNEBEXGeometryStyle HighlightStyle
		{
			get { VerifyDllInitialized(); return GetHighlightStyle(); }
			set { SetHighlightStyle(value); }
		}
		
		[Description("Returns the style necessary to display keypoints  in edit operations like move, rotate,... ")]
		public IXNEBEXGeometryStyle KeypointsStyle
		{
			// The setter works even though the Description mentions only returning the style.
			get { VerifyDllInitialized(); return GetKeypointsStyle(); }
			set { SetKeypointsStyle(value); }
		}
		
		[Description("Returns or sets the style necessary to display the rectangle selection ")]
		public IXNEBEXGeometryStyle RectangleSelectionStyle
		{
			get { VerifyDllInitialized(); return GetRectangleSelectionStyle(); }
			set { SetRectangleSelectionStyle(value); }
		}
		
		[Description("Returns the style necessary to display selected keypoints  in edit operations like move, rotate,... ")]
		public IXNEBEXGeometryStyle SelectedKeypointsStyle
		{
			get { VerifyDllInitialized(); return GetSelectedKeypointsStyle(); }
			set { SetSelectedKeypointsStyle(value); }
		}
		
		[Description("Returns or sets the style of selected geometry objects ")]
		public IXNEBEXGeometryStyle SelectionStyle
		{
			// Each get reads the style from the native object again; no value is cached on the
			// managed side.
			get { VerifyDllInitialized(); return GetSelectionStyle(); }
			set { SetSelectionStyle(value); }
		}
		
		[Description("Style for snapping elements ")]
		public IXNEBEXGeometryStyle SnapStyle
		{
			get { VerifyDllInitialized(); return GetSnapStyle(); }
			set { SetSnapStyle(value); }
		}
		
		[Description("Returns the style for the dynamic zoom by window rectangle ")]
		public IXNEBEXGeometryStyle ZoomWindowStyle
		{
			// The setter is present and calls SetZoomWindowStyle, although the Description
			// mentions only returning the style.
			get { VerifyDllInitialized(); return GetZoomWindowStyle(); }
			set { SetZoomWindowStyle(value); }
		}
		#endregion
	
		#endregion
	}

	/// <summary>Exception used for view edit errors</summary>
	public class IXNEBEXViewEditException : System.Exception
	{
		/// <summary>
		/// Only passes the message on to System.Exception. The wrappers above throw
		/// IXNEBEXViewGeometryStylesException, not this type.
		/// </summary>
		public IXNEBEXViewEditException(string description) : base(description)
		{}
	}
}

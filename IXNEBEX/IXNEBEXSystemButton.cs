/*
 * Wraps one native system-button object behind .NET methods and properties; the object is created
 * and freed through a helper module. The static constructor loads that module, checks its file
 * version and looks up the create, free and error entry addresses. Any failure there is stored as
 * a message, and each instance constructor rethrows it. Every extern binds to the same exported
 * invoker in TDllAP10 and receives a looked-up address first, then the object pointer and
 * arguments. The other addresses are looked up on first use and cached in static fields shared by
 * all instances, and every accessor passes the returned status to SC, which throws on any nonzero
 * value.
 */
using Microsoft.Win32;
using System; 
using System.ComponentModel; 
using System.Drawing.Design;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
								
namespace IXNEBEX
{

  /// <summary>
  /// Thrown in case of an error prior or on creation of a @Link TTHBSystemButton@TTHBSystemButton
  /// </summary>
  public class IXNEBEXSystemButtonException : Exception
  {
    /// <summary>
    /// Carries only the message; SC and GetProc throw it to report library failures.
    /// </summary>
    public IXNEBEXSystemButtonException(string description):base(description){}
  }

  /// <summary>
  /// Holds one native object pointer in obj, which Dispose releases; there is no finalizer, so an
  /// instance that is never disposed never frees its native object.
  /// </summary>
  public class IXNEBEXSystemButton : IDisposable
  {
		#region Dllimports

		/// <summary>
		/// All these externs share one exported entry point, and C# tells the same-named overloads
		/// apart only by parameter list; each call site passes as first argument an address cached
		/// from GetProc.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBSystemButton(int fp) ;
		

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBSystemButton(int fp,IntPtr obj) ;
		

		/// <summary>
		/// The caller allocates the byte buffer; GetError() below sizes it and decodes its contents
		/// as the error text.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(int fp,IntPtr obj,Byte []lpszError ) ;
		
		/// <summary>
		/// Getters receive their result through an out parameter and return only a status code;
		/// bool is marshalled by default as a 4-byte Win32 BOOL.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetFlat(int fp, IntPtr obj, out bool pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetFlat(int fp, IntPtr obj, bool newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetInterfaceITHBControl(int fp, IntPtr obj, out IntPtr pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetInterfaceITHBObject(int fp, IntPtr obj, out IntPtr pRetVal ) ;
		
		/// <summary>
		/// Enum arguments and results cross the boundary as their underlying integer values.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetOverState(int fp, IntPtr obj, ixnebexSystemButtonState newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetOverState(int fp, IntPtr obj, out ixnebexSystemButtonState pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetOverType(int fp, IntPtr obj, out ixnebexSystemButtonType pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetOverType(int fp, IntPtr obj, ixnebexSystemButtonType newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetPressedState(int fp, IntPtr obj, out ixnebexSystemButtonState pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetPressedState(int fp, IntPtr obj, ixnebexSystemButtonState newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetPressedType(int fp, IntPtr obj, ixnebexSystemButtonType newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetPressedType(int fp, IntPtr obj, out ixnebexSystemButtonType pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetStandardState(int fp, IntPtr obj, ixnebexSystemButtonState newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetStandardState(int fp, IntPtr obj, out ixnebexSystemButtonState pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetStandardType(int fp, IntPtr obj, ixnebexSystemButtonType newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetStandardType(int fp, IntPtr obj, out ixnebexSystemButtonType pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetSystemButton(int fp, IntPtr obj, ixnebexDefaultSystemButton sbt ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetToggleButton(int fp, IntPtr obj, bool bToggleButton ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetToggleButton(int fp, IntPtr obj, out bool pRetVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int SetType(int fp, IntPtr obj, ixnebexSystemButtonType newVal ) ;
		
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int IsPressed(int fp, IntPtr obj, out bool pRetVal ) ;
		
		#endregion

		/// <summary>
		/// Throws a plain Exception when the static constructor did not reach its last step; only
		/// the property getters call it.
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
			get
			{
				return bIsDllInitialized_;
			}
		}

		/// <summary>
		/// Zero means Dispose has already run, or that creation or the caller supplied a zero
		/// pointer.
		/// </summary>
		private bool IsObjectCreated
		{
			get
			{
				return (obj!=IntPtr.Zero);
			}
		}

		/// <summary>
		/// GetError needs both conditions before it passes obj to the library.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return (IsDllInitialized && IsObjectCreated);
			}
		}
		//members
		static private string										strDll_TUTILSYSB_=@"TUtiAP50.dll";
		/// <summary>
		/// Module handle from CTHBCSUtils.LoadLibrary; 0 means not loaded or already released by
		/// FreeStaticResources.
		/// </summary>
		static private int												hmod_=0;
		/// <summary>
		/// Becomes true only as the last step of the static constructor, after every eager lookup
		/// has succeeded.
		/// </summary>
		static private bool											bIsDllInitialized_=false;
		/// <summary>
		/// Each fp field caches one entry address; 0 means not looked up yet. The static
		/// constructor fills the first four, and most of the rest are filled on the first call of
		/// the method that uses them.
		/// </summary>
		static private int fpCreateCTHBSystemButton=0;
		static private int fpFreeCTHBSystemButton=0;
		static private int fpGetError=0;
		static private int fpSetError=0;
		static private int fpAddIXNEBEXSystemButtonEvents=0;
		static private int fpRemoveIXNEBEXSystemButtonEvents=0;
		static private int fpGetFlat=0;
		static private int fpSetFlat=0;
		static private int fpGetInterfaceITHBControl=0;
		static private int fpGetInterfaceITHBObject=0;
		static private int fpSetOverState=0;
		static private int fpGetOverState=0;
		static private int fpGetOverType=0;
		static private int fpSetOverType=0;
		static private int fpGetPressedState=0;
		static private int fpSetPressedState=0;
		static private int fpSetPressedType=0;
		static private int fpGetPressedType=0;
		static private int fpSetStandardState=0;
		static private int fpGetStandardState=0;
		static private int fpSetStandardType=0;
		static private int fpGetStandardType=0;
		static private int fpSetSystemButton=0;
		static private int fpSetToggleButton=0;
		static private int fpGetToggleButton=0;
		static private int fpSetType=0;
		static private int fpIsPressed=0;
		/// <summary>
		/// Fixed at false, so the static constructor never looks up the two event entries and their
		/// fields stay 0.
		/// </summary>
		static private bool HasEvents
		{
			get
			{
				return false;		
			}
		}
		/// <summary>
		/// Non-empty after a failed static constructor; it keeps only the exception message, not
		/// its type or stack trace.
		/// </summary>
		static private string										staticerror="";

		// Static Constructor 
		static IXNEBEXSystemButton()
		{
			// The try covers the whole load so that nothing escapes the type initializer; an
			// escaping exception would make every later use of the type fail with
			// TypeInitializationException.
			try
			{

				// The version check below reads the path obtained from this handle rather than the
				// bare file name.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TUTILSYSB_);
				if (0 == hmod_)
				{
					throw new IXNEBEXSystemButtonException("Dll '"+strDll_TUTILSYSB_+"' not found!");
				}
					// check the fileversion
					string strFileName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
					// The prefix ends in a dot, so the third version component must match exactly;
					// a version whose third part only begins with the same digits fails
					// StartsWith.
					string strExpectedFileVerion="5.0.3.";
					FileVersionInfo fi=FileVersionInfo.GetVersionInfo(strFileName);
					if(null==fi)
						throw new Exception("Can't retrieve fileversion of dll '"+strFileName+"'!");
					if(!fi.FileVersion.StartsWith(strExpectedFileVerion))
						throw new Exception("Require version '"+strExpectedFileVerion+"' of dll '"+strFileName+"'!");


				// These four lookups run eagerly. If any is missing, GetProc throws, the catch
				// records the message and bIsDllInitialized_ stays false.
				fpCreateCTHBSystemButton = GetProc("TUTILSYSB_CreateCTHBSystemButton");
				fpFreeCTHBSystemButton = GetProc("TUTILSYSB_FreeCTHBSystemButton");
				fpGetError = GetProc("TUTILSYSB_GetError");
				fpSetError = GetProc("TUTILSYSB_SetError");

					if(HasEvents)
					{
						fpAddIXNEBEXSystemButtonEvents = GetProc("TUTILSYSB_AddIXNEBEXSystemButtonEvents");
						fpRemoveIXNEBEXSystemButtonEvents = GetProc("TUTILSYSB_RemoveIXNEBEXSystemButtonEvents");
					}
			
				bIsDllInitialized_=true;


			}
			catch(Exception ex)
			{
				//CAUTION!!!
				//staticConstructor can't be skipped if exception/error occurs!
				//that's why we swallow the error 
				// and repost it later
				staticerror=ex.Message;
			}
		}

	  /// <summary>
	  /// Returns the address of a named export from the loaded module, or throws
	  /// IXNEBEXSystemButtonException naming the entry and module; it is used both during static
	  /// construction and lazily by the accessors.
	  /// </summary>
	  static private int GetProc(string entrypoint)
		{
			int rva = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (0 == rva)
			{	
				throw new IXNEBEXSystemButtonException("Function '"+entrypoint+"' not found in Dll '"+strDll_TUTILSYSB_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());	
			}
			return rva;
		}

		/// <summary>
		/// Releases the module handle shared by every instance; the hmod_ guard makes a second call
		/// do nothing.
		/// </summary>
		static public void FreeStaticResources()
		{
			if(hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}


		/// <summary>
		/// obj is zeroed after the free call, so a second Dispose skips the native call; the status
		/// the free call returns is ignored.
		/// </summary>
		public void Dispose()
		{ 
			if(obj!=IntPtr.Zero)
			{ 
				FreeCTHBSystemButton(fpFreeCTHBSystemButton,obj);
				obj=IntPtr.Zero;
			}
		}

	  /// <summary>
	  /// Native object pointer owned by this instance; every accessor passes it to the library
	  /// unchanged.
	  /// </summary>
	  private IntPtr obj=IntPtr.Zero;
		/// <summary>
		/// Rethrows the saved static-constructor message as a plain Exception, so a load failure
		/// surfaces at the first construction rather than at type load.
		/// </summary>
		public IXNEBEXSystemButton()
		{ 
		  if(staticerror!="")
			throw new Exception( staticerror);
		  obj = CreateCTHBSystemButton(fpCreateCTHBSystemButton );
		  InitInt();
		}


		/// <summary>
		/// Adopts an existing native pointer instead of creating one; because Dispose frees
		/// whatever obj holds, disposing this wrapper also frees the object that was passed in.
		/// </summary>
		public IXNEBEXSystemButton(IntPtr obj)
		{ 
		  if(staticerror!="")
			throw new Exception( staticerror);
		  this.obj = obj;
		  InitInt(); 
		}


		private void InitInt()
		{
		}


		/// <summary>
		/// Turns a library status into an exception. Marshal.ThrowExceptionForHR throws only for
		/// failure codes, which are negative. A code of 1 therefore falls through to the next line
		/// and is reported with the library's own error text. A code of 0x80004005 (E_FAIL) throws
		/// the framework's matching exception, and GetError is never reached.
		/// </summary>
		public void SC(int hr)
		{
			if(0!=hr)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXSystemButtonException(GetError());
			}
		}

		/// <summary>
		/// Calls the library only when the module loaded and obj is non-zero; otherwise it returns
		/// a fixed message without a native call.
		/// </summary>
		public string GetError()
		{
			if(IsStatusOk)
			{
				// The fixed 1024-byte buffer caps the length of message that can come back.
				Byte []lpsError=new Byte[1024];
				GetError(fpGetError,obj,lpsError);
				// On .NET Framework, Encoding.Default is the system ANSI code page.
				string strdelphierr=Encoding.Default.GetString(lpsError);
				return strdelphierr; 
			}
			else
				return "Error occured after disposing!" ;
		}


		/// <summary>
		/// Hands out the raw pointer without transferring ownership; after Dispose it is
		/// IntPtr.Zero.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		/// <summary>
		/// GetType() returns the runtime type, so for a derived class this reports the derived
		/// type's assembly.
		/// </summary>
		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
		get { return GetType().Assembly.FullName; }
		}




		/// <summary>
		/// Each accessor below follows this pattern: look up the entry on the first call, cache it
		/// in the static field, call through the shared invoker and pass the status to SC. If the
		/// entry is missing, GetProc throws on every call, because the field stays 0.
		/// </summary>
		public bool GetFlat()
		
		{
			
			if(0 == fpGetFlat)
			{
				fpGetFlat = GetProc("TUTILSYSB_GetFlat");
			}

			bool retval;	  
			// When SC throws, retval is discarded and nothing is returned.
			SC(GetFlat(fpGetFlat, obj, out retval)); 
			return retval;
		}

		public void SetFlat( bool newVal )
		{
			if(0 == fpSetFlat)
			{
				fpSetFlat = GetProc("TUTILSYSB_SetFlat");
			}
		  	  
			SC(SetFlat(fpSetFlat, obj, newVal)); 
		}



		/// <summary>
		/// Fetches another interface of the same native object as a raw pointer, then passes it to
		/// CTHBCSUtils.TOITHBControl to build the managed object that is returned.
		/// </summary>
		public IXNEBEXControl GetInterfaceITHBControl()
		{
			
			if(0 == fpGetInterfaceITHBControl)
			{
				fpGetInterfaceITHBControl = GetProc("TUTILSYSB_GetInterfaceITHBControl");
			}

			IntPtr retval;	  
			SC(GetInterfaceITHBControl(fpGetInterfaceITHBControl, obj, out retval)); 
			IXNEBEX.IXNEBEXControl retthbComp= CTHBCSUtils.TOITHBControl(retval);
			return retthbComp;
		}


		/// <summary>
		/// Same steps as GetInterfaceITHBControl, with the pointer converted by
		/// CTHBCSUtils.TOITHBObject.
		/// </summary>
		public IXNEBEXObject GetInterfaceITHBObject()
		{
			
			if(0 == fpGetInterfaceITHBObject)
			{
				fpGetInterfaceITHBObject = GetProc("TUTILSYSB_GetInterfaceITHBObject");
			}

			IntPtr retval;	  
			SC(GetInterfaceITHBObject(fpGetInterfaceITHBObject, obj, out retval)); 
			IXNEBEX.IXNEBEXObject retthbComp= CTHBCSUtils.TOITHBObject(retval);
			return retthbComp;
		}

		/// <summary>
		/// Over, pressed and standard each have their own state entry and type entry. The wrapper
		/// keeps no copy of any of these values, so every getter asks the library again.
		/// </summary>
		public void SetOverState( ixnebexSystemButtonState newVal )
		{
			if(0 == fpSetOverState)
			{
				fpSetOverState = GetProc("TUTILSYSB_SetOverState");
			}
		  	  
			SC(SetOverState(fpSetOverState, obj, newVal)); 
		}


		public ixnebexSystemButtonState GetOverState()
		
		{
			
			if(0 == fpGetOverState)
			{
				fpGetOverState = GetProc("TUTILSYSB_GetOverState");
			}

			ixnebexSystemButtonState retval;	  
			SC(GetOverState(fpGetOverState, obj, out retval)); 
			return retval;
		}


		public ixnebexSystemButtonType GetOverType()
		
		{
			
			if(0 == fpGetOverType)
			{
				fpGetOverType = GetProc("TUTILSYSB_GetOverType");
			}

			ixnebexSystemButtonType retval;	  
			SC(GetOverType(fpGetOverType, obj, out retval)); 
			return retval;
		}

		public void SetOverType( ixnebexSystemButtonType newVal )
		{
			if(0 == fpSetOverType)
			{
				fpSetOverType = GetProc("TUTILSYSB_SetOverType");
			}
		  	  
			SC(SetOverType(fpSetOverType, obj, newVal)); 
		}


		public ixnebexSystemButtonState GetPressedState()
		
		{
			
			if(0 == fpGetPressedState)
			{
				fpGetPressedState = GetProc("TUTILSYSB_GetPressedState");
			}

			ixnebexSystemButtonState retval;	  
			SC(GetPressedState(fpGetPressedState, obj, out retval)); 
			return retval;
		}

		public void SetPressedState( ixnebexSystemButtonState newVal )
		{
			if(0 == fpSetPressedState)
			{
				fpSetPressedState = GetProc("TUTILSYSB_SetPressedState");
			}
		  	  
			SC(SetPressedState(fpSetPressedState, obj, newVal)); 
		}

		/// <summary>
		/// Setter and getter look up separate entries, each cached independently, so neither
		/// depends on the other having run.
		/// </summary>
		public void SetPressedType( ixnebexSystemButtonType newVal )
		{
			if(0 == fpSetPressedType)
			{
				fpSetPressedType = GetProc("TUTILSYSB_SetPressedType");
			}
		  	  
			SC(SetPressedType(fpSetPressedType, obj, newVal)); 
		}


		public ixnebexSystemButtonType GetPressedType()
		
		{
			
			if(0 == fpGetPressedType)
			{
				fpGetPressedType = GetProc("TUTILSYSB_GetPressedType");
			}

			ixnebexSystemButtonType retval;	  
			SC(GetPressedType(fpGetPressedType, obj, out retval)); 
			return retval;
		}

		public void SetStandardState( ixnebexSystemButtonState newVal )
		{
			if(0 == fpSetStandardState)
			{
				fpSetStandardState = GetProc("TUTILSYSB_SetStandardState");
			}
		  	  
			SC(SetStandardState(fpSetStandardState, obj, newVal)); 
		}


		public ixnebexSystemButtonState GetStandardState()
		
		{
			
			if(0 == fpGetStandardState)
			{
				fpGetStandardState = GetProc("TUTILSYSB_GetStandardState");
			}

			ixnebexSystemButtonState retval;	  
			SC(GetStandardState(fpGetStandardState, obj, out retval)); 
			return retval;
		}

		public void SetStandardType( ixnebexSystemButtonType newVal )
		{
			if(0 == fpSetStandardType)
			{
				fpSetStandardType = GetProc("TUTILSYSB_SetStandardType");
			}
		  	  
			SC(SetStandardType(fpSetStandardType, obj, newVal)); 
		}


		public ixnebexSystemButtonType GetStandardType()
		
		{
			
			if(0 == fpGetStandardType)
			{
				fpGetStandardType = GetProc("TUTILSYSB_GetStandardType");
			}

			ixnebexSystemButtonType retval;	  
			SC(GetStandardType(fpGetStandardType, obj, out retval)); 
			return retval;
		}

		/// <summary>
		/// This class has no getter for the system button, so the value can only be written, here
		/// or through the SystemButton property.
		/// </summary>
		public void SetSystemButton( ixnebexDefaultSystemButton sbt )
		{
			if(0 == fpSetSystemButton)
			{
				fpSetSystemButton = GetProc("TUTILSYSB_SetSystemButton");
			}
		  	  
			SC(SetSystemButton(fpSetSystemButton, obj, sbt)); 
		}

		public void SetToggleButton( bool bToggleButton )
		{
			if(0 == fpSetToggleButton)
			{
				fpSetToggleButton = GetProc("TUTILSYSB_SetToggleButton");
			}
		  	  
			SC(SetToggleButton(fpSetToggleButton, obj, bToggleButton)); 
		}


		public bool GetToggleButton()
		
		{
			
			if(0 == fpGetToggleButton)
			{
				fpGetToggleButton = GetProc("TUTILSYSB_GetToggleButton");
			}

			bool retval;	  
			SC(GetToggleButton(fpGetToggleButton, obj, out retval)); 
			return retval;
		}

		/// <summary>
		/// Takes the same enum as the over, pressed and standard type setters but uses its own
		/// entry; this class has no getter for it.
		/// </summary>
		public void SetType( ixnebexSystemButtonType newVal )
		{
			if(0 == fpSetType)
			{
				fpSetType = GetProc("TUTILSYSB_SetType");
			}
		  	  
			SC(SetType(fpSetType, obj, newVal)); 
		}





		/// <summary>
		/// Each property below is a thin pass-through to its Get or Set method, so every read is a
		/// native call; the getters call VerifyDllInitialized first and the setters do not.
		/// </summary>
		[Description("Use the flat style ")]
		public bool Flat
		{
			get
			{
				VerifyDllInitialized();
				return this.GetFlat(); 
			
			}
			set
			{
				this.SetFlat(value);
			}
		}


		[Description("Assign the over state for the button face ")]
		public ixnebexSystemButtonState OverState
		{
			get
			{
				VerifyDllInitialized();
				return this.GetOverState(); 
			
			}
			set
			{
				this.SetOverState(value);
			}
		}


		[Description("Assign the over type for the button face ")]
		public ixnebexSystemButtonType OverType
		{
			get
			{
				VerifyDllInitialized();
				return this.GetOverType(); 
			
			}
			set
			{
				this.SetOverType(value);
			}
		}


		[Description("Assign the pressed state for the button face ")]
		public ixnebexSystemButtonState PressedState
		{
			get
			{
				VerifyDllInitialized();
				return this.GetPressedState(); 
			
			}
			set
			{
				this.SetPressedState(value);
			}
		}


		[Description("Assign the pressed type for the button face ")]
		public ixnebexSystemButtonType PressedType
		{
			get
			{
				VerifyDllInitialized();
				return this.GetPressedType(); 
			
			}
			set
			{
				this.SetPressedType(value);
			}
		}


		[Description("Assign the standard state for the button face ")]
		public ixnebexSystemButtonState StandardState
		{
			get
			{
				VerifyDllInitialized();
				return this.GetStandardState(); 
			
			}
			set
			{
				this.SetStandardState(value);
			}
		}


		[Description("Assign the standard type for the button face		 ")]
		public ixnebexSystemButtonType StandardType
		{
			get
			{
				VerifyDllInitialized();
				return this.GetStandardType(); 
			
			}
			set
			{
				this.SetStandardType(value);
			}
		}


		[Description("Is this a toggle button ")]
		public bool ToggleButton
		{
			get
			{
				VerifyDllInitialized();
				return this.GetToggleButton(); 
			
			}
			set
			{
				this.SetToggleButton(value);
			}
		}


		/// <summary>
		/// Each read makes a fresh native call and converts the returned pointer again.
		/// </summary>
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXControl InterfaceITHBControl
		{
			get
			{
				VerifyDllInitialized();
				return this.GetInterfaceITHBControl(); 
			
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



		public ixnebexDefaultSystemButton SystemButton
		{
			set
			{
				this.SetSystemButton( value);
			}
		}



		public ixnebexSystemButtonType Type
		{
			set
			{
				this.SetType( value);
			}
		}


		/// <summary>
		/// Shares its name with the private extern overload; C# selects this one for a call with no
		/// arguments. Unlike the properties, it does not check the load flag first.
		/// </summary>
		public bool IsPressed()

		
		{

			if(0 == fpIsPressed)
			{
				fpIsPressed = GetProc("TUTILSYSB_IsPressed");
			}

			bool retval;	  
			SC(IsPressed(fpIsPressed, obj, out retval)); 
			return retval;
		}

  }
 
}

/*
 * Wraps one native background object, reached through a native library that the static constructor
 * loads once per process. The static constructor loads the library, checks its file version and
 * resolves the create, free and error entries; any failure is kept as a message that each instance
 * constructor rethrows. Each instance holds one native pointer in obj, which a constructor creates
 * or adopts and Dispose releases. Each wrapper method looks up its entry address on first use and
 * caches it in a static field. It then calls a private import with that address and obj, and
 * passes the result code to SC.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text; 
using System.Reflection; 
namespace IXNEBEX
{
	/// <summary>
	/// This class retrieves information about the background
	/// </summary> 
	public class IXNEBEXBackground : IDisposable
	{
		/// <summary>
		/// The library loaded by the static constructor; GetProc lookups and error messages use
		/// this name.
		/// </summary>
		private static string strDll_TUTILSBAC_="TUtiAP50.dll";
		/// <summary>
		/// Module handle from LoadLibrary; 0 means not loaded or already freed by
		/// FreeStaticResources, and GetProc reads it on every lookup.
		/// </summary>
		private static int hmod_=0;
		private static bool bIsDllInitialized_=false;
		/// <summary>
		/// Native entry addresses cached for the whole process; 0 means not yet resolved. The
		/// create, free and error entries are filled by the static constructor, the rest by the
		/// wrapper that first needs them.
		/// </summary>
		private static int fpCreateCTHBBackground=0;
		private static int fpFreeCTHBBackground=0;
		private static int fpGetError=0;
		private static int fpSetError=0;
		/// <summary>
		/// Resolved only when HasEvents is true, which it never is, so these stay 0.
		/// </summary>
		private static int fpAddIXNEBEXBackgroundEvents=0;
		private static int fpRemoveIXNEBEXBackgroundEvents=0;
		private static int fpSetColor=0;
		private static int fpGetColor=0;
		private static int fpSetColorOn=0;
		private static int fpGetColorOn=0;
		private static int fpSetGradient=0;
		private static int fpGetGradient=0;
		private static int fpGetPic=0;
		private static int fpSetPicKeepAspect=0;
		private static int fpGetPicKeepAspect=0;
		private static int fpSetPicPosition=0;
		private static int fpGetPicPosition=0;
		private static int fpSetPicStretch=0;
		private static int fpGetPicStretch=0;
		private static int fpSetRefPic=0;
		private static int fpCopyFrom=0;
		private static int fpGradientColorsGet=0;
		private static int fpGradientColorsSet=0;

		/// <summary>
		/// Used by the property getters; it throws whenever the static constructor did not reach
		/// its last step, whatever the cause.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (! IsDllInitialized)
				throw new Exception("Dll not successfully loaded!");
		}
		
		#region Dll imports

		/// <summary>
		/// Every import binds to the same exported entry of the dispatch library and passes a
		/// resolved function address as its first argument, so the fp value, not the C# method
		/// name, picks the native function that runs. The remaining arguments must match that
		/// function's signature, since nothing here checks them.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern IntPtr CreateCTHBBackground(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int FreeCTHBBackground(int fp, IntPtr obj);
		
		/// <summary>
		/// The caller supplies the buffer; GetError below passes 1024 bytes and ignores the
		/// returned code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetColor(int fp, IntPtr obj, int newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetColor(int fp, IntPtr obj, out int pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetColorOn(int fp, IntPtr obj, bool newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetColorOn(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetGradient(int fp, IntPtr obj, bool newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetGradient(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetPic(int fp, IntPtr obj, out IntPtr pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetPicKeepAspect(int fp, IntPtr obj, bool newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetPicKeepAspect(int fp, IntPtr obj, out bool pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetPicPosition(int fp, IntPtr obj, ixnebexPosition newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetPicPosition(int fp, IntPtr obj, out ixnebexPosition pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetPicStretch(int fp, IntPtr obj, ixnebexStretch newVal );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GetPicStretch(int fp, IntPtr obj, out ixnebexStretch pRetVal);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int SetRefPic(int fp, IntPtr obj, IntPtr spPicture );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int CopyFrom(int fp, IntPtr obj, IntPtr pSource );
		
		/// <summary>
		/// The four values are passed by reference so the native side can write back into the
		/// caller's variables.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GradientColorsGet(int fp, IntPtr obj, ref int crLT ,ref int crRT ,ref int crLB ,ref int crRB );
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			private static extern int GradientColorsSet(int fp, IntPtr obj, int crLT ,int crRT ,int crLB ,int crRB );
		


		#endregion

		#region status related
		
		private static bool IsDllInitialized
		{
			get {return bIsDllInitialized_;}
		}
		/// <summary>
		/// False after Dispose, or when the IntPtr constructor was given IntPtr.Zero.
		/// </summary>
		private bool IsObjectCreated
		{
			get {return (obj != IntPtr.Zero);}
		}
		/// <summary>
		/// Gates GetError: both the loaded library and a live native object are needed to ask for
		/// error text.
		/// </summary>
		private bool IsStatusOk
		{
			get {return (IsDllInitialized && IsObjectCreated);}
		}
		#endregion

		/// <summary>
		/// Constant false, so the static constructor skips the event entry lookups.
		/// </summary>
		private static bool HasEvents
		{
			get {return false;}
		}

		/// <summary>
		/// Runs once before the type is first used. The steps depend on each other: the module
		/// handle is needed for the file name and for GetProc, and bIsDllInitialized_ is set only
		/// after every step succeeded. Exceptions are caught and stored in staticerror rather than
		/// propagated, so a failure surfaces later as a plain Exception from the instance
		/// constructors, or from getters through VerifyDllInitialized.
		/// </summary>
		static IXNEBEXBackground()
		{
			try
			{
				hmod_=CTHBCSUtils.LoadLibrary(strDll_TUTILSBAC_);
				if (hmod_==0)
					throw new IXNEBEXBackgroundException("Dll '" + strDll_TUTILSBAC_ + "' not found!");

				string strDllFullName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				const string strVERSION = "5.0.3.";
				System.Diagnostics.FileVersionInfo f = System.Diagnostics.FileVersionInfo.GetVersionInfo(strDllFullName); 
				if (f==null)
					throw new Exception("Can't retrieve fileversion of dll '" + strDllFullName + "'!" );
				// A file without a version resource has a null FileVersion; the
				// NullReferenceException that StartsWith then raises is caught below like any
				// other failure.
				if (!f.FileVersion.StartsWith(strVERSION))
					throw new Exception("Require version '" + strVERSION + "' of dll '" + strDllFullName + "'!" );

								
				// These four are resolved eagerly, so a library missing any of them fails
				// initialization as a whole; other entries are looked up only when their wrapper
				// is first called.
				fpCreateCTHBBackground = GetProc("TUTILSBAC_CreateCTHBBackground");
				fpFreeCTHBBackground = GetProc("TUTILSBAC_FreeCTHBBackground");
				fpGetError = GetProc("TUTILSBAC_GetError");
				fpSetError = GetProc("TUTILSBAC_SetError");
				if (HasEvents)
				{
					fpAddIXNEBEXBackgroundEvents = GetProc("TUTILSBAC_AddIXNEBEXBackgroundEvents");
					fpRemoveIXNEBEXBackgroundEvents = GetProc("TUTILSBAC_RemoveIXNEBEXBackgroundEvents");
				}
				bIsDllInitialized_=true;
			}
			catch(Exception e)
			{
				// Only the message is kept; the exception type and stack trace are dropped.
				staticerror=e.Message;
			}
		}
		/// <summary>
		/// Its initializer runs before the static constructor body even though it appears later, so
		/// a message stored in the catch block is not overwritten. An empty string means
		/// initialization succeeded.
		/// </summary>
		private static string staticerror="";
		
		/// <summary>
		/// Returns a nonzero address or throws. Callers assign the result only after it returns, so
		/// a failed lookup leaves the cached field at 0 and the next call tries again.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int proc=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
			if (proc==0)
				throw new IXNEBEXBackgroundException("Function '" + entrypoint + "' not found in Dll '" + strDll_TUTILSBAC_ + "'! Errornumber: " + Marshal.GetLastWin32Error());
		
			return proc;
		}
		/// <summary>
		/// Frees the module and zeroes hmod_, so a second call does nothing. The cached entry
		/// addresses and the initialized flag keep their values.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (hmod_!=0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_=0;
			}
		}
		/// <summary>
		/// Native object owned by this wrapper; Dispose frees it whichever constructor set it.
		/// </summary>
		private IntPtr obj=IntPtr.Zero;
		/// <summary>
		/// Throws the stored startup message before any native call, so no create call is made with
		/// unresolved addresses.
		/// </summary>
		public IXNEBEXBackground()
		{
			if (staticerror!="")
				throw new Exception(staticerror);

			obj=CreateCTHBBackground(fpCreateCTHBBackground);
			InitInt();
		}
		/// <summary>
		/// Adopts an existing native pointer instead of creating one; Dispose will free it, so the
		/// caller hands over ownership.
		/// </summary>
		public IXNEBEXBackground(IntPtr obj)
		{
			if (staticerror!="")
				throw new Exception(staticerror);

			this.obj=obj;
			InitInt();
		}
		private void InitInt()
		{
		}

		/// <summary>
		/// Frees the native object once and clears obj, so repeated calls do nothing; later wrapper
		/// calls pass IntPtr.Zero to the native side.
		/// </summary>
		public void Dispose()
		{
			if (obj!= IntPtr.Zero)
			{
				FreeCTHBBackground(fpFreeCTHBBackground, obj);
				obj=IntPtr.Zero;
			}
		} //Dispose()

		#region SC
		/// <summary>
		/// Zero means success. Marshal.ThrowExceptionForHR throws only for negative codes, so hr =
		/// -1 raises the exception mapped from that code. A positive nonzero code such as 1 falls
		/// through to the next line and raises the class's own exception carrying the native error
		/// text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr!=0) 
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXBackgroundException(GetError());
			}
		}
		public string GetError()
		{
			if (IsStatusOk)
			{
				byte[] pchErrortext;
				// Fixed 1024-byte buffer handed to the native side, which must not write past it.
				pchErrortext = new byte[1024];
				GetError(fpGetError, obj,pchErrortext);
				// Decodes the whole buffer with Encoding.Default, so the result keeps the NUL
				// characters that follow the message text.
				string strError = System.Text.Encoding.Default.GetString(pchErrortext);
				return strError;
			}
			else
				return "Error occured after disposing!";
		}
		#endregion

		/// <summary>
		/// Returns the raw pointer without handing over ownership; after Dispose it returns
		/// IntPtr.Zero.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}
		
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get 
			{
				// Uses the runtime type, so for a derived class the assembly that declares that
				// class is named.
				Type type = this.GetType();
				return type.Assembly.FullName;
			}
		}

		#region function wrappers
		/// <summary>
		/// Each wrapper follows one pattern: resolve its entry on the first call, call through the
		/// dispatch import with obj, then pass the result code to SC.
		/// </summary>
		public void SetColor(int newVal )
		{
			if (fpSetColor==0)
				fpSetColor = GetProc("TUTILSBAC_SetColor");

			SC(SetColor(fpSetColor, obj,newVal));
		}
		public int GetColor()
		{
			if (fpGetColor==0)
				fpGetColor = GetProc("TUTILSBAC_GetColor");

			int pRetVal;
			SC(GetColor(fpGetColor, obj,out pRetVal));
			return pRetVal;
		}
		public void SetColorOn(bool newVal )
		{
			if (fpSetColorOn==0)
				fpSetColorOn = GetProc("TUTILSBAC_SetColorOn");

			SC(SetColorOn(fpSetColorOn, obj,newVal));
		}
		public bool GetColorOn()
		{
			if (fpGetColorOn==0)
				fpGetColorOn = GetProc("TUTILSBAC_GetColorOn");

			bool pRetVal;
			SC(GetColorOn(fpGetColorOn, obj,out pRetVal));
			return pRetVal;
		}
		public void SetGradient(bool newVal )
		{
			if (fpSetGradient==0)
				fpSetGradient = GetProc("TUTILSBAC_SetGradient");

			SC(SetGradient(fpSetGradient, obj,newVal));
		}
		public bool GetGradient()
		{
			if (fpGetGradient==0)
				fpGetGradient = GetProc("TUTILSBAC_GetGradient");

			bool pRetVal;
			SC(GetGradient(fpGetGradient, obj,out pRetVal));
			return pRetVal;
		}
		/// <summary>
		/// SC runs before the conversion, so CTHBCSUtils.TOITHBImageStandard only receives a
		/// pointer from a successful call.
		/// </summary>
		public IXNEBEXImageStandard GetPic()
		{
			if (fpGetPic==0)
				fpGetPic = GetProc("TUTILSBAC_GetPic");

			IntPtr pRetVal;
			SC(GetPic(fpGetPic, obj,out pRetVal));
			IXNEBEXImageStandard myIXNEBEXImageStandard = CTHBCSUtils.TOITHBImageStandard(pRetVal);
			return myIXNEBEXImageStandard;
		}
		public void SetPicKeepAspect(bool newVal )
		{
			if (fpSetPicKeepAspect==0)
				fpSetPicKeepAspect = GetProc("TUTILSBAC_SetPicKeepAspect");

			SC(SetPicKeepAspect(fpSetPicKeepAspect, obj,newVal));
		}
		public bool GetPicKeepAspect()
		{
			if (fpGetPicKeepAspect==0)
				fpGetPicKeepAspect = GetProc("TUTILSBAC_GetPicKeepAspect");

			bool pRetVal;
			SC(GetPicKeepAspect(fpGetPicKeepAspect, obj,out pRetVal));
			return pRetVal;
		}
		public void SetPicPosition(ixnebexPosition newVal )
		{
			if (fpSetPicPosition==0)
				fpSetPicPosition = GetProc("TUTILSBAC_SetPicPosition");

			SC(SetPicPosition(fpSetPicPosition, obj,newVal));
		}
		public ixnebexPosition GetPicPosition()
		{
			if (fpGetPicPosition==0)
				fpGetPicPosition = GetProc("TUTILSBAC_GetPicPosition");

			ixnebexPosition pRetVal;
			SC(GetPicPosition(fpGetPicPosition, obj,out pRetVal));
			return pRetVal;
		}
		public void SetPicStretch(ixnebexStretch newVal )
		{
			if (fpSetPicStretch==0)
				fpSetPicStretch = GetProc("TUTILSBAC_SetPicStretch");

			SC(SetPicStretch(fpSetPicStretch, obj,newVal));
		}
		public ixnebexStretch GetPicStretch()
		{
			if (fpGetPicStretch==0)
				fpGetPicStretch = GetProc("TUTILSBAC_GetPicStretch");

			ixnebexStretch pRetVal;
			SC(GetPicStretch(fpGetPicStretch, obj,out pRetVal));
			return pRetVal;
		}
		public void SetRefPic(IXNEBEXImageStandard spPicture )
		{
			if (fpSetRefPic==0)
				fpSetRefPic = GetProc("TUTILSBAC_SetRefPic");

			// The managed image is turned into a native pointer by the helper before the native
			// call.
			SC(SetRefPic(fpSetRefPic, obj,CTHBCSUtils.TOITHBImageStandardSp(spPicture)));
		}
		#endregion
		#region property wrappers

		/// <summary>
		/// Getters check library initialization before calling the wrapper; setters call the
		/// wrapper directly.
		/// </summary>
		[System.ComponentModel.Description("Background color ")]
		public int Color
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetColor();
			}
			set
			{
				SetColor( value);
			}
		}

		[System.ComponentModel.Description("enables or disables the background color ")]
		public bool ColorOn
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetColorOn();
			}
			set
			{
				SetColorOn( value);
			}
		}

		[System.ComponentModel.Description("returns or sets if a color gradient will be drawn ")]
		public bool Gradient
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetGradient();
			}
			set
			{
				SetGradient( value);
			}
		}

		[System.ComponentModel.Description("returns or sets if the  picture keeps its proportion ")]
		public bool PicKeepAspect
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetPicKeepAspect();
			}
			set
			{
				SetPicKeepAspect( value);
			}
		}

		[System.ComponentModel.Description("returns or sets the position of the background picture ")]
		public ixnebexPosition PicPosition
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetPicPosition();
			}
			set
			{
				SetPicPosition( value);
			}
		}

		[System.ComponentModel.Description("returns or sets the stretchmode of the background picture ")]
		public ixnebexStretch PicStretch
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetPicStretch();
			}
			set
			{
				SetPicStretch( value);
			}
		}

		/// <summary>
		/// Read-only; a picture is supplied through the write-only RefPic.
		/// </summary>
		[System.ComponentModel.Description("returns or sets a background image ")]
		public IXNEBEXImageStandard Pic
		{
			get
			{
				IXNEBEXBackground.VerifyDllInitialized();
				return GetPic();
			}
		}

		public IXNEBEXImageStandard RefPic
		{
			set
			{
				SetRefPic( value);
			}
		}
		#endregion
		/// <summary>
		/// The source wrapper is turned into its native pointer by the helper and passed along with
		/// this object's obj.
		/// </summary>
		public void CopyFrom(IXNEBEXBackground pSource )
		{
			if (fpCopyFrom==0)
				fpCopyFrom = GetProc("TUTILSBAC_CopyFrom");

			SC(CopyFrom(fpCopyFrom, obj,CTHBCSUtils.TOITHBBackgroundCpp(pSource)));
		}
		/// <summary>
		/// The native call receives the current values of the four variables, and the caller's
		/// variables hold whatever it writes back.
		/// </summary>
		public void GradientColorsGet(ref int crLT ,ref int crRT ,ref int crLB ,ref int crRB )
		{
			if (fpGradientColorsGet==0)
				fpGradientColorsGet = GetProc("TUTILSBAC_GradientColorsGet");

			SC(GradientColorsGet(fpGradientColorsGet, obj,ref crLT , ref crRT , ref crLB , ref crRB ));
		}
		public void GradientColorsSet(int crLT ,int crRT ,int crLB ,int crRB )
		{
			if (fpGradientColorsSet==0)
				fpGradientColorsSet = GetProc("TUTILSBAC_GradientColorsSet");

			SC(GradientColorsSet(fpGradientColorsSet, obj,crLT,crRT,crLB,crRB));
		}
	}//class
	/// <summary>
	/// Thrown by the loader, GetProc and SC of IXNEBEXViewDynamicDrawing, though it is declared
	/// here.
	/// </summary>
	public class IXNEBEXViewDynamicDrawingException : Exception
	{
		public IXNEBEXViewDynamicDrawingException(string description) : base(description){}
	}
}// ns

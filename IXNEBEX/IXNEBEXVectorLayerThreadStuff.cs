/*
 * Wraps one native object from a second module behind a .NET class; apart from create, free and
 * error text, its only operation is reading an integer the library reports. It follows the same
 * pattern as the system-button wrapper: loading, version checking, eager lookup of the create,
 * free and error entries, lazy lookup of the rest, and error handling through SC. Its static state
 * is separate: its own module handle, cached addresses and saved load error.
 */
using Microsoft.Win32;
using System; 
using System.ComponentModel; 
using System.Drawing.Design;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
								
namespace IXNEBEX
{

  /// <summary>
  /// Owns the pointer in obj; Dispose frees it through the free entry, and there is no finalizer.
  /// </summary>
  public class IXNEBEXVectorLayerThreadStuff : IDisposable
  {
		#region Dllimports

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern IntPtr CreateCTHBVectorLayerThreadStuff(int fp) ;
		

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int FreeCTHBVectorLayerThreadStuff(int fp,IntPtr obj) ;
		

		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		public static extern int GetError(int fp,IntPtr obj,Byte []lpszError ) ;
		
		/// <summary>
		/// The native call fills the out int and GetPtrInternal returns it unchanged; this
		/// signature fixes its width at 32 bits.
		/// </summary>
		[DllImport("TDllAP10", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, EntryPoint = "TDLLUTILS_InvokeFunc")]
		private static extern int GetPtrInternal(int fp, IntPtr obj, out int pRetVal ) ;
		
		#endregion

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

		private bool IsObjectCreated
		{
			get
			{
				return (obj!=IntPtr.Zero);
			}
		}

		private bool IsStatusOk
		{
			get
			{
				return (IsDllInitialized && IsObjectCreated);
			}
		}
		//members
		static private string										strDll_TVECLTS_=@"TVecAP50.dll";
		/// <summary>
		/// Handle for this class's module, independent of the one held by IXNEBEXSystemButton, so
		/// each class's FreeStaticResources releases only its own module.
		/// </summary>
		static private int												hmod_=0;
		static private bool											bIsDllInitialized_=false;
		static private int fpCreateCTHBVectorLayerThreadStuff=0;
		static private int fpFreeCTHBVectorLayerThreadStuff=0;
		static private int fpGetError=0;
		static private int fpSetError=0;
		static private int fpAddIXNEBEXVectorLayerThreadStuffEvents=0;
		static private int fpRemoveIXNEBEXVectorLayerThreadStuffEvents=0;
		static private int fpGetPtrInternal=0;
		static private bool HasEvents
		{
			get
			{
				return false;		
			}
		}
		/// <summary>
		/// Carries the static constructor's failure message to both instance constructors, which
		/// rethrow it as a plain Exception.
		/// </summary>
		static private string										staticerror="";

		// Static Constructor 
		static IXNEBEXVectorLayerThreadStuff()
		{
			try
			{

				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVECLTS_);
				if (0 == hmod_)
				{
					throw new IXNEBEXVectorLayerThreadStuffException("Dll '"+strDll_TVECLTS_+"' not found!");
				}
					// check the fileversion
					string strFileName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
					// Same dotted-prefix rule as the other wrapper: the third version component
					// must match exactly.
					string strExpectedFileVerion="5.0.3.";
					FileVersionInfo fi=FileVersionInfo.GetVersionInfo(strFileName);
					if(null==fi)
						throw new Exception("Can't retrieve fileversion of dll '"+strFileName+"'!");
					if(!fi.FileVersion.StartsWith(strExpectedFileVerion))
						throw new Exception("Require version '"+strExpectedFileVerion+"' of dll '"+strFileName+"'!");


				fpCreateCTHBVectorLayerThreadStuff = GetProc("TVECLTS_CreateCTHBVectorLayerThreadStuff");
				fpFreeCTHBVectorLayerThreadStuff = GetProc("TVECLTS_FreeCTHBVectorLayerThreadStuff");
				fpGetError = GetProc("TVECLTS_GetError");
				fpSetError = GetProc("TVECLTS_SetError");

					if(HasEvents)
					{
						fpAddIXNEBEXVectorLayerThreadStuffEvents = GetProc("TVECLTS_AddIXNEBEXVectorLayerThreadStuffEvents");
						fpRemoveIXNEBEXVectorLayerThreadStuffEvents = GetProc("TVECLTS_RemoveIXNEBEXVectorLayerThreadStuffEvents");
					}
			
				// Reached only when the load, the version check and every eager lookup above
				// succeeded.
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

	  static private int GetProc(string entrypoint)
		{
			int rva = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (0 == rva)
			{	
				throw new IXNEBEXVectorLayerThreadStuffException("Function '"+entrypoint+"' not found in Dll '"+strDll_TVECLTS_+"'! Errornumber: "+Marshal.GetLastWin32Error().ToString());	
			}
			return rva;
		}

		static public void FreeStaticResources()
		{
			if(hmod_ != 0)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}


		/// <summary>
		/// obj is zeroed after freeing, so a repeat call skips the native free.
		/// </summary>
		public void Dispose()
		{ 
			if(obj!=IntPtr.Zero)
			{ 
				FreeCTHBVectorLayerThreadStuff(fpFreeCTHBVectorLayerThreadStuff,obj);
				obj=IntPtr.Zero;
			}
		}

	  private IntPtr obj=IntPtr.Zero;
		public IXNEBEXVectorLayerThreadStuff()
		{ 
		  if(staticerror!="")
			throw new Exception( staticerror);
		  obj = CreateCTHBVectorLayerThreadStuff(fpCreateCTHBVectorLayerThreadStuff );
		  InitInt();
		}


		/// <summary>
		/// Adopts an existing pointer; Dispose will free it, so the caller must not free it
		/// separately.
		/// </summary>
		public IXNEBEXVectorLayerThreadStuff(IntPtr obj)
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
		/// Zero means success; negative codes throw through Marshal.ThrowExceptionForHR, and
		/// positive nonzero codes reach the custom exception with GetError's text.
		/// </summary>
		public void SC(int hr)
		{
			if(0!=hr)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXVectorLayerThreadStuffException(GetError());
			}
		}

		/// <summary>
		/// Decodes a 1024-byte buffer with Encoding.Default, or returns a fixed message when obj is
		/// zero or the module failed to load.
		/// </summary>
		public string GetError()
		{
			if(IsStatusOk)
			{
				Byte []lpsError=new Byte[1024];
				GetError(fpGetError,obj,lpsError);
				string strdelphierr=Encoding.Default.GetString(lpsError);
				return strdelphierr; 
			}
			else
				return "Error occured after disposing!" ;
		}


		public IntPtr GetPtr()
		{
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
		get { return GetType().Assembly.FullName; }
		}




		/// <summary>
		/// Looks up its entry on the first call and caches it in a static field shared by all
		/// instances.
		/// </summary>
		public int GetPtrInternal()
		{
			
			if(0 == fpGetPtrInternal)
			{
				fpGetPtrInternal = GetProc("TVECLTS_GetPtrInternal");
			}

			int retval;	  
			SC(GetPtrInternal(fpGetPtrInternal, obj, out retval)); 
			return retval;
		}

		/// <summary>
		/// Read-only; the getter checks the load flag and then makes a native call on every read.
		/// </summary>
		[Description("Returns a pointer to the internal cpp object ")]
		public int PtrInternal
		{
			get
			{
				VerifyDllInitialized();
				return this.GetPtrInternal(); 
			
			}
		}

  }
 
}

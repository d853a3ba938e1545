/*
 * Wraps a native image drawer, held as the handle obj, whose library is loaded once by the static
 * constructor. Every native call goes through the single export TDLLUTILS_InvokeFunc of TDllAP10,
 * with an entry-point address from TVieAP50.dll as its first argument. If loading, the version
 * check or the four eager lookups fail, the message is stored in staticerror and both instance
 * constructors throw it. Each public method looks up its own entry point on first use, calls
 * through the shared export, and passes the returned code to SC. Dispose frees the native object,
 * after which GetError returns a fixed message.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices; // For DllImport
using System.Diagnostics;
using System.Windows.Forms;

namespace IXNEBEX
{
	#region Exceptions

	public class IXNEBEXImageDXDrawerException : System.Exception
	{
		public IXNEBEXImageDXDrawerException(string description): base(description)
		{ 
		}
	}

	#endregion
	public class IXNEBEXImageDXDrawer : System.IDisposable
	{
		private static string strDll_TVIEWDXDRAW_ = "TVieAP50.dll";
		/// <summary>
		/// Module handle returned by CTHBCSUtils.LoadLibrary; 0 means the library was never loaded
		/// or FreeStaticResources has released it.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Set only as the last statement of the static constructor's try block, so it is true only
		/// when the load, the version check and all four eager lookups succeeded.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// These addresses are passed as the first argument of TDLLUTILS_InvokeFunc. The create,
		/// free and error entries are resolved in the static constructor; the others below start at
		/// 0.
		/// </summary>
		private static int fpCreateCTHBImageDXDrawer = 0;
		private static int fpFreeCTHBImageDXDrawer = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;

		// Events:
		private static int fpAddIXNEBEXImageDXDrawerEvents = 0;
		private static int fpRemoveIXNEBEXImageDXDrawerEvents = 0;

		// Methods:
		 
		private static int fpSetBackColor = 0;
		/// <summary>
		/// Method entry points stay 0 until the matching wrapper method first runs. That method
		/// resolves the address and caches it in this static field, where all instances share it.
		/// </summary>
		private static int fpGetBackColor = 0;
		private static int fpSetBackColorOn = 0;
		private static int fpGetBackColorOn = 0;
		private static int fpGetDPI_X = 0;
		private static int fpGetDPI_Y = 0;
		private static int fpGetHasPicture = 0;
		private static int fpGetHeight = 0;
		private static int fpGetWidth = 0;
		private static int fpRender = 0;
		private static int fpRenderAligned = 0;
		private static int fpRenderAlignedWithClipping = 0;
		private static int fpRenderFloat = 0;
		private static int fpRenderWithClipping = 0;

		#region Dll Imports

		// The CharSet determines how Strings and Chars are marshalled to ANSI or UNICODE
		// CharSet.Ansi marshals Strings and Chars to 8-bit characters

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern IntPtr CreateCTHBImageDXDrawer(int fp);
	
		/// <summary>
		/// Every import binds to the same native export under a different managed signature; fp
		/// selects the native function and obj is the instance it acts on.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			public static extern int FreeCTHBImageDXDrawer(int fp, IntPtr obj);

		/// <summary>
		/// The caller owns the buffer; GetError below supplies 1024 bytes.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc",CharSet=CharSet.Ansi)]
			public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int SetBackColor (int fp, IntPtr obj ,int newVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetBackColor (int fp, IntPtr obj ,out int pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int SetBackColorOn (int fp, IntPtr obj ,bool newVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetBackColorOn (int fp, IntPtr obj ,out bool pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetDPI_X (int fp, IntPtr obj ,out int pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetDPI_Y (int fp, IntPtr obj ,out int pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetHasPicture (int fp, IntPtr obj ,out bool pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetHeight (int fp, IntPtr obj ,out int pRetVal);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int GetWidth (int fp, IntPtr obj ,out int pRetVal);

		/// <summary>
		/// The IntPtr arguments are built by CTHBCSUtils helpers from the managed session,
		/// rectangle and clip objects in the public Render methods.
		/// </summary>
		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int Render (int fp, IntPtr obj ,IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, IntPtr rcDst);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int RenderAligned (int fp, IntPtr obj ,IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, IntPtr rcDst, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int RenderAlignedWithClipping (int fp, IntPtr obj ,IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, IntPtr rcDst, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch, IntPtr spClip);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int RenderFloat (int fp, IntPtr obj ,IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, IntPtr rcDst);

		[DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
			static extern int RenderWithClipping (int fp, IntPtr obj ,IntPtr spDx, ixnebexGraphicsUnit thbguDestRect, IntPtr rcDst, IntPtr spClip);

		#endregion

		
		/// <summary>
		/// Throws when the static constructor did not complete. Every property getter calls it; the
		/// setters and the public methods do not.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if (false == IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}

		private static bool IsDllInitialized
		{
			get { return bIsDllInitialized_; }
		}

		private bool IsObjectCreated
		{
			get { return (obj != IntPtr.Zero); }
		}

		/// <summary>
		/// True only while the library is initialized and this wrapper still holds a native object,
		/// that is, before Dispose.
		/// </summary>
		private bool IsStatusOk
		{
			get { return IsDllInitialized && IsObjectCreated; }
		}

		/// <summary>
		/// Constant false, so the static constructor never resolves the event entry points and
		/// their fields stay 0.
		/// </summary>
		private static bool HasEvents
		{
			get { return false; }
		}

/// <summary>
/// Holds the message of any exception caught in the static constructor; a non-empty value makes
/// both instance constructors throw it.
/// </summary>
private static string staticerror = "";

/// <summary>
/// The order matters: hmod_ must be valid before the file name and version can be read, and the
/// flag is set last so that any earlier throw leaves it false.
/// </summary>
static IXNEBEXImageDXDrawer()
{
try
{
	hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVIEWDXDRAW_);
	if (0 == hmod_)
	{
		throw new IXNEBEXImageDXDrawerException("Dll '" + strDll_TVIEWDXDRAW_ + "' not found!");
	}

	string strDllFullName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
	string strVersion = "5.0.3.";
	FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(strDllFullName);

	if (null == fvi)
	{
		throw new Exception("Can't retrieve fileversion of dll '" + strDllFullName + "'!");
	}

	if (false == fvi.FileVersion.StartsWith(strVersion))
	{
		throw new Exception("Require version '" + strVersion + "' of dll '" + strDllFullName + "'!");
	}

	// A 0 address makes GetProc throw, which skips the remaining lookups and the flag assignment;
	// the catch below records the message.
	fpCreateCTHBImageDXDrawer = GetProc( "TVIEWDXDRAW_CreateCTHBImageDXDrawer" );
	fpFreeCTHBImageDXDrawer = GetProc( "TVIEWDXDRAW_FreeCTHBImageDXDrawer" );
	fpGetError = GetProc( "TVIEWDXDRAW_GetError" );
	fpSetError = GetProc( "TVIEWDXDRAW_SetError" );
	
	if (HasEvents)
	{
		fpAddIXNEBEXImageDXDrawerEvents = GetProc( "TVIEWDXDRAW_AddIXNEBEXImageDXDrawerEvents" );
		fpRemoveIXNEBEXImageDXDrawerEvents = GetProc( "TVIEWDXDRAW_RemoveIXNEBEXImageDXDrawerEvents" );
	}


	bIsDllInitialized_ = true;
}
catch(Exception e)
{
	// The exception is caught here so that it does not leave the static constructor as a
	// TypeInitializationException; it is reported instead when an instance is constructed.
	staticerror = e.Message;
}

}

		/// <summary>
		/// Looks up the named export in hmod_. On a 0 result it throws, with the entry-point name,
		/// the DLL name and Marshal.GetLastWin32Error in the message.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int rc = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if (0 == rc)
			{
				throw new IXNEBEXImageDXDrawerException(
					"Function '" + entrypoint + "' not found in Dll '" + strDll_TVIEWDXDRAW_ +
					"'! Errornumber: " + Marshal.GetLastWin32Error());
			}
			return rc;
		}

		/// <summary>
		/// Unloads the library and sets hmod_ to 0, so a second call does nothing.
		/// </summary>
		public static void FreeStaticResources()
		{
			if (0 != hmod_)
			{
				CTHBCSUtils.FreeLibrary(hmod_);
				hmod_ = 0;
			}
		}

		/// <summary>
		/// Native instance handle; IntPtr.Zero means no object or one already freed by Dispose.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		public IXNEBEXImageDXDrawer()
		{
		if (staticerror != "") 
		{
			throw new Exception(staticerror);
		}

			// The handle returned here belongs to this wrapper and is released by Dispose.
			obj = CreateCTHBImageDXDrawer(fpCreateCTHBImageDXDrawer);

			InitInt();
		}

		/// <summary>
		/// Wraps an existing native handle. Dispose frees it the same way as one created above, so
		/// the wrapper takes ownership.
		/// </summary>
		public IXNEBEXImageDXDrawer(IntPtr obj)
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
		/// Frees the native object at most once. Setting obj to zero turns later calls into no-ops
		/// and makes GetError return its fixed message.
		/// </summary>
		public void Dispose()
		{
			if (obj != IntPtr.Zero)
			{
				FreeCTHBImageDXDrawer(fpFreeCTHBImageDXDrawer, obj);
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Zero means success. A negative code makes ThrowExceptionForHR throw the matching .NET
		/// exception. A positive non-zero code such as 1 does not throw there, so it reaches the
		/// next line and becomes an IXNEBEXImageDXDrawerException that carries the native error
		/// text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr !=0)
			{
				Marshal.ThrowExceptionForHR(hr);
				throw new IXNEBEXImageDXDrawerException( this.GetError() );
			}
		}

		public string GetError()
		{
			if ( ! IsStatusOk)
			{
				return "Error occured after disposing!";
			}

			// The native side fills a fixed 1024-byte buffer, and the whole array is decoded with
			// Encoding.Default.
			byte[] lpszError = new byte[1024];
			GetError(fpGetError, obj, lpszError);
			string strError = System.Text.Encoding.Default.GetString(lpszError);
			return strError;
		}

		/// <summary>
		/// Returns the raw handle without passing on ownership; the handle is no longer valid after
		/// Dispose.
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

	[Description("returns the full qualified assembly name")]
    public string AssemblyVersion 
       {
          get{ return this.GetType().Assembly.FullName; }
        } 

		#region Methods
		/// <summary>
		/// On the first call the entry point is resolved and cached. A missing export throws from
		/// GetProc before any native call is made.
		/// </summary>
		public void SetBackColor(int newVal)
		{
			if ( 0 == fpSetBackColor ) 
			{
				fpSetBackColor = GetProc( "TVIEWDXDRAW_SetBackColor" );
			}
		

						
			SC( SetBackColor( fpSetBackColor, obj, newVal) );
		

		}
	
		/// <summary>
		/// Getter pattern: the native call writes retVal through the out parameter, and SC throws
		/// on any non-zero code, so retVal is returned only after a zero result.
		/// </summary>
		public int GetBackColor()
		{
			if ( 0 == fpGetBackColor ) 
			{
				fpGetBackColor = GetProc( "TVIEWDXDRAW_GetBackColor" );
			}
		
			int retVal;
		

			
			SC( GetBackColor( fpGetBackColor, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public void SetBackColorOn(bool newVal)
		{
			if ( 0 == fpSetBackColorOn ) 
			{
				fpSetBackColorOn = GetProc( "TVIEWDXDRAW_SetBackColorOn" );
			}
		

						
			SC( SetBackColorOn( fpSetBackColorOn, obj, newVal ) );
		

		}
	
		public bool GetBackColorOn()
		{
			if ( 0 == fpGetBackColorOn ) 
			{
				fpGetBackColorOn = GetProc( "TVIEWDXDRAW_GetBackColorOn" );
			}
		
			bool retVal;
		

			
			SC( GetBackColorOn( fpGetBackColorOn, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public int GetDPI_X()
		{
			if ( 0 == fpGetDPI_X ) 
			{
				fpGetDPI_X = GetProc( "TVIEWDXDRAW_GetDPI_X" );
			}
		
			int retVal;
		

			
			SC( GetDPI_X( fpGetDPI_X, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public int GetDPI_Y()
		{
			if ( 0 == fpGetDPI_Y ) 
			{
				fpGetDPI_Y = GetProc( "TVIEWDXDRAW_GetDPI_Y" );
			}
		
			int retVal;
		

			
			SC( GetDPI_Y( fpGetDPI_Y, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public bool GetHasPicture()
		{
			if ( 0 == fpGetHasPicture ) 
			{
				fpGetHasPicture = GetProc( "TVIEWDXDRAW_GetHasPicture" );
			}
		
			bool retVal;
		

			
			SC( GetHasPicture( fpGetHasPicture, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public int GetHeight()
		{
			if ( 0 == fpGetHeight ) 
			{
				fpGetHeight = GetProc( "TVIEWDXDRAW_GetHeight" );
			}
		
			int retVal;
		

			
			SC( GetHeight( fpGetHeight, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public int GetWidth()
		{
			if ( 0 == fpGetWidth ) 
			{
				fpGetWidth = GetProc( "TVIEWDXDRAW_GetWidth" );
			}
		
			int retVal;
		

			
			SC( GetWidth( fpGetWidth, obj,  out retVal ) );
		
		
			return retVal;
		}
	
		public void Render(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, IXNEBEXRect rcDst)
		{
			if ( 0 == fpRender ) 
			{
				fpRender = GetProc( "TVIEWDXDRAW_Render" );
			}
		

						
			// The session and destination rectangle are converted by CTHBCSUtils into native
			// pointers on each call.
			SC( Render( fpRender, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, CTHBCSUtils.IXNEBEXRectToCRect(rcDst)) );
		

		}
	
		public void RenderAligned(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, IXNEBEXRect rcDst, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch)
		{
			if ( 0 == fpRenderAligned ) 
			{
				fpRenderAligned = GetProc( "TVIEWDXDRAW_RenderAligned" );
			}
		

										
			// Same as Render, except that KeepAspect, Position and Stretch are passed through
			// unchanged to control how the image is fitted into rcDst.
			SC( RenderAligned( fpRenderAligned, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, CTHBCSUtils.IXNEBEXRectToCRect(rcDst), KeepAspect, Position, Stretch) );
		

		}
	
		public void RenderAlignedWithClipping(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, IXNEBEXRect rcDst, bool KeepAspect, ixnebexPosition Position, ixnebexStretch Stretch, IXNEBEXClipRegionHierarchy spClip)
		{
			if ( 0 == fpRenderAlignedWithClipping ) 
			{
				fpRenderAlignedWithClipping = GetProc( "TVIEWDXDRAW_RenderAlignedWithClipping" );
			}
		

													
			// Adds a clip hierarchy, converted by TOITHBClipRegionHierarchySp, to the arguments of
			// RenderAligned.
			SC( RenderAlignedWithClipping( fpRenderAlignedWithClipping, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, CTHBCSUtils.IXNEBEXRectToCRect(rcDst), KeepAspect, Position, Stretch, CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip)) );
		

		}
	
		public void RenderFloat(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, IXNEBEXRectf rcDst)
		{
			if ( 0 == fpRenderFloat ) 
			{
				fpRenderFloat = GetProc( "TVIEWDXDRAW_RenderFloat" );
			}
		

						
			// Uses the floating-point rectangle conversion IXNEBEXRectfToCRectf in place of the
			// integer one.
			SC( RenderFloat( fpRenderFloat, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, CTHBCSUtils.IXNEBEXRectfToCRectf(rcDst)) );
		

		}
	
		public void RenderWithClipping(IXNEBEXDirectXSession spDx, ixnebexGraphicsUnit thbguDestRect, IXNEBEXRect rcDst, IXNEBEXClipRegionHierarchy spClip)
		{
			if ( 0 == fpRenderWithClipping ) 
			{
				fpRenderWithClipping = GetProc( "TVIEWDXDRAW_RenderWithClipping" );
			}
		

							
			// Clipped variant of Render, without the alignment options.
			SC( RenderWithClipping( fpRenderWithClipping, obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), thbguDestRect, CTHBCSUtils.IXNEBEXRectToCRect(rcDst), CTHBCSUtils.TOITHBClipRegionHierarchySp(spClip)) );
		

		}
	
		#endregion
	

		#region Properties

	/// <summary>
	/// Getters check the static initialization before the native call; setters go straight to the
	/// Set methods.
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
				SetBackColor(value);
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
				SetBackColorOn(value);
			}
		} 
	/// <summary>
	/// Each read of a property is a fresh native call; no value is cached on the managed side.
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
	[Description("dimension of the image in pixel ")]
		public int Width
		{
			get 
			{
				VerifyDllInitialized();
				return GetWidth();
			}
		} 

		
		#endregion

	}

}

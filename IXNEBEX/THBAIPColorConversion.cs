/*
 * Wraps one native color-conversion object from a separately loaded native library and exposes its
 * operations as instance methods. The static constructor loads the library once, checks its file
 * version and resolves the creation, release and error entry points into shared static fields.
 * Each instance owns one native object pointer, created on construction or adopted from a caller,
 * and released by Dispose. Every operation resolves its own entry point on first use and caches it
 * for all instances. It then calls that entry point and passes the returned status to SC, which
 * turns a nonzero status into an exception.
 */
namespace IXNEBEX
{
	using System;

	public class THBAIPColorConversion : IDisposable
	{
		//---------IXNEBEX----------- VerifyDllInitialized---begin---------------------
		private static void VerifyDllInitialized()
		{
			if ( !IsDllInitialized )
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
				// Non-zero from construction until Dispose clears it; a zero pointer passed to the
				// IntPtr constructor also counts as not created.
				return (obj != IntPtr.Zero);
			}
		}

		private bool IsStatusOk
		{
			get
			{
				// GetError depends on this so it never queries the native error text through a
				// pointer that Dispose has already released.
				return ( IsDllInitialized && IsObjectCreated );
			}
		}

		private static bool HasEvents
		{
			get
			{
				// Because this is false, the static constructor skips the two event entry points,
				// and their address fields stay zero.
				return false; //no events in this documentation;
			}
		}
		//---------IXNEBEX----------- VerifyDllInitialized---end-----------------------
		//---------IXNEBEX----------- static THBAIPColorConversion-----begin-------------
		private static string strDll_TAIPCOL_ = "TImEAP50.dll";
		/// <summary>
		/// Module handle returned by LoadLibrary; zero means the library is not loaded or
		/// FreeStaticResources has released it.
		/// </summary>
		private static int hmod_ = 0;
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Each fp field holds a resolved function address, and zero means not yet resolved. The
		/// static constructor fills the first four; the operation fields are filled on the first
		/// call of the matching method and then shared by every instance.
		/// </summary>
		private static int fpCreateCTHBAIPColorConversion = 0;
		private static int fpFreeCTHBAIPColorConversion = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddTHBAIPColorConversionEvents = 0;
		private static int fpRemoveTHBAIPColorConversionEvents = 0;
		private static int fpCMYtoRGB = 0;
		private static int fpConvertTo1Bit = 0;
		private static int fpConvertTo1BitIE = 0;
		private static int fpGammaCorrection = 0;
		private static int fpGrayscale = 0;
		private static int fpGrayscale8Bit = 0;
		private static int fpGrayscale8BitIE = 0;
		private static int fpGrayscaleIE = 0;
		private static int fpHDRScaleDown = 0;
		private static int fpRGBtoCMY = 0;
		private static int fpRGBtoXYZ = 0;
		private static int fpRGBtoYCC = 0;
		private static int fpRGBtoYUV = 0;
		private static int fpScaleToGray = 0;
		private static int fpScaleToGrayIE = 0;
		private static int fpXYZtoRGB = 0;
		private static int fpYCCtoRGB = 0;
		private static int fpYUVtoRGB = 0;
		/// <summary>
		/// Holds the message of any failure in the static constructor; both instance constructors
		/// throw it, because an exception cannot usefully escape a static constructor.
		/// </summary>
		private static string staticerror = "";
		
		/// <summary>
		/// Every extern below binds the same exported entry point under a different signature; the
		/// first argument is an address obtained through GetProc, followed by that function's own
		/// arguments.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBAIPColorConversion(int fp);
		
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBAIPColorConversion(int fp, IntPtr obj);
		
		/// <summary>
		/// The native side writes the error text into the caller-supplied byte buffer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);
		
		/// <summary>
		/// Takes no source image, unlike most operations, so it acts only on the object passed as
		/// obj.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int CMYtoRGB(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ConvertTo1Bit(int fp, IntPtr obj, IntPtr spSrc, int nDitherThreshold);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ConvertTo1BitIE(int fp, IntPtr obj, IntPtr spSrc, int nDitherThreshold);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GammaCorrection(int fp, IntPtr obj, bool bInvert);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Grayscale(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Grayscale8Bit(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int Grayscale8BitIE(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GrayscaleIE(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int HDRScaleDown(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int RGBtoCMY(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int RGBtoXYZ(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int RGBtoYCC(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int RGBtoYUV(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ScaleToGray(int fp, IntPtr obj, IntPtr spSrc, bool bFast);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int ScaleToGrayIE(int fp, IntPtr obj, IntPtr spSrc, bool bFast);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int XYZtoRGB(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int YCCtoRGB(int fp, IntPtr obj, IntPtr spSrc);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int YUVtoRGB(int fp, IntPtr obj, IntPtr spSrc);
		
		#region --- static constructor ---
		// static constructor
		static THBAIPColorConversion()
		{
			try
			{
				// Cast to int, so zero is the only failure value checked here.
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TAIPCOL_);
				if ( hmod_==0 )
				{
					throw new THBAIPColorConversionException("Dll '" + strDll_TAIPCOL_ + "' not found!");
				}
				// The full path of the module actually loaded is used for the version check,
				// rather than the bare name passed to LoadLibrary.
				string strModuleName = CTHBCSUtils.GetModuleFileName( (IntPtr)hmod_ );

				string strRequiredPatchversion = "";

				
                string strRequiredVersion = "5.0.3.";

				//assemblies have no file version => get from fileversioninfo
				System.Diagnostics.FileVersionInfo myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strModuleName);
				if ( myFileVersionInfo == null )
				{
					throw new Exception("Can't retrieve fileversion of dll '" + strModuleName + "'!");
				}
				if ( !myFileVersionInfo.FileVersion.StartsWith( strRequiredVersion ) )
				{
					throw new Exception("Require version '" + strRequiredVersion + "' of dll '" + strModuleName + "'!");
				}

				// The suffix is appended only to these constructor-time names; the operation
				// methods resolve their names without it.
				fpCreateCTHBAIPColorConversion = GetProc("TAIPCOL_CreateCTHBAIPColorConversion" + strRequiredPatchversion );
				fpFreeCTHBAIPColorConversion = GetProc("TAIPCOL_FreeCTHBAIPColorConversion" + strRequiredPatchversion );
				fpGetError = GetProc("TAIPCOL_GetError" + strRequiredPatchversion );
				fpSetError = GetProc("TAIPCOL_SetError" + strRequiredPatchversion );
				if (HasEvents)
				{
					fpAddTHBAIPColorConversionEvents = GetProc("TAIPCOL_AddTHBAIPColorConversionEvents" + strRequiredPatchversion);
					fpRemoveTHBAIPColorConversionEvents = GetProc("TAIPCOL_RemoveTHBAIPColorConversionEvents" + strRequiredPatchversion);
				}
				
				// This is set only after loading, the version check and all four lookups succeed,
				// so any earlier throw leaves it false.
				bIsDllInitialized_ = true;
			}
			catch (Exception e) 
			{
				// The message is kept for the instance constructors; the static fields keep
				// whatever values were assigned before the failure.
				staticerror = e.Message; //unable to report as exception
			}
		} //static THBAIPColorConversion()

		/// <summary>
		/// Looks up an export in the module held by hmod_ and throws THBAIPColorConversionException
		/// with the Win32 error number when the result is zero, so callers never cache a zero
		/// address.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = 0;
			fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if ( fp == 0 )
			{
				throw new THBAIPColorConversionException("Function '" + entrypoint + "' not found in Dll '" + strDll_TAIPCOL_ + "'!" +
					" Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error() );
			}
			return fp;
		}

		// should be called from the user to free the DLL
		public static void FreeStaticResources()
		{
			// The check makes repeated calls harmless. Only hmod_ is cleared; the cached addresses
			// and bIsDllInitialized_ keep their values.
			if ( hmod_ != 0 )
			{
				CTHBCSUtils.FreeLibrary( hmod_ );
				hmod_ = 0;
			}
		}
		#endregion //--- static constructor ---
		//---------IXNEBEX----------- static THBAIPColorConversion-----end---------------
		//---------IXNEBEX----------- instance THBAIPColorConversion--------begin--------
		private IntPtr obj = System.IntPtr.Zero;

		public THBAIPColorConversion()
		{
			// Any static initialization failure surfaces here, on each construction attempt, as a
			// plain Exception carrying the stored message.
			if ( staticerror != "" )
			{
				throw new System.Exception( staticerror );
			}
			// The native object comes from the creation entry point resolved in the static
			// constructor.
			obj = CreateCTHBAIPColorConversion(fpCreateCTHBAIPColorConversion);

			InitInt();
		}
		
		// create from IntPtr
		public THBAIPColorConversion(IntPtr obj)
		{
			if ( staticerror != "" )
			{
				throw new System.Exception( staticerror );
			}
			// The adopted pointer is released by Dispose like any created one, so ownership passes
			// to this instance.
			this.obj = obj;
			InitInt();
		}
		
		// initialize 
		private void InitInt()
		{
		}
		
		// end of constructors and initialization

		public void Dispose()
		{
			// Zeroing the pointer after freeing makes a second Dispose do nothing and makes
			// IsStatusOk false afterwards.
			if (obj!=IntPtr.Zero)
			{
				FreeCTHBAIPColorConversion(fpFreeCTHBAIPColorConversion, obj);
				obj = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Zero means success. Marshal.ThrowExceptionForHR throws only for failure HRESULTs
		/// (negative values). A positive nonzero status falls through to the next line, which
		/// throws with the native error text.
		/// </summary>
		public void SC(int hr)
		{
			if (hr != 0)
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
				throw new THBAIPColorConversionException( GetError() );
			}
		}

		public string GetError()
		{
			// After Dispose, or if initialization failed, this returns fixed text instead of
			// calling into the native side.
			if ( IsStatusOk )
			{
				// The native side writes into a fixed 1024-byte buffer, which is decoded with the
				// system default ANSI code page.
				byte[] szError = new byte[1024];
				GetError(fpGetError, obj, szError );
				string strError = System.Text.Encoding.Default.GetString( szError );
				return strError;
			}
			else
			{
				return "Error occured after disposing!";
			}
		}

		/// <summary>
		/// return the internal pointer to THBAIPColorConversion 
		/// </summary>
		public IntPtr GetPtr()
		{
			return obj;
		}

		#region methods
		#region collseeIDM_CMYTORGB_begin
		/// <summary>
		/// Each operation below follows the same pattern: on the first call, resolve the address
		/// and cache it statically; then invoke it and let SC convert the status. A missing export
		/// throws from GetProc before any native call.
		/// </summary>
		public void CMYtoRGB()
		{
			if (fpCMYtoRGB==0)
			{
				fpCMYtoRGB = GetProc("TAIPCOL_CMYtoRGB");
			}

			SC ( CMYtoRGB(fpCMYtoRGB, obj) );
		}
		#endregion //collseeIDM_CMYTORGB_end
		
		#region collseeIDM_CONVERTTO1BIT_begin
		/// <summary>
		/// The source image is converted to a native pointer by CTHBCSUtils. nDitherThreshold is
		/// passed through unchanged, without range checks.
		/// </summary>
		public void ConvertTo1Bit(IXNEBEXAdvancedImgProc spSrc, int nDitherThreshold)
		{
			if (fpConvertTo1Bit==0)
			{
				fpConvertTo1Bit = GetProc("TAIPCOL_ConvertTo1Bit");
			}

			SC ( ConvertTo1Bit(fpConvertTo1Bit, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc), nDitherThreshold) );
		}
		#endregion //collseeIDM_CONVERTTO1BIT_end
		
		#region collseeIDM_CONVERTTO1BITIE_begin
		/// <summary>
		/// Same as ConvertTo1Bit, but takes an image-edit source and converts it with the matching
		/// CTHBCSUtils helper.
		/// </summary>
		public void ConvertTo1BitIE(IXNEBEXImageEdit spSrc, int nDitherThreshold)
		{
			if (fpConvertTo1BitIE==0)
			{
				fpConvertTo1BitIE = GetProc("TAIPCOL_ConvertTo1BitIE");
			}

			SC ( ConvertTo1BitIE(fpConvertTo1BitIE, obj, CTHBCSUtils.TOITHBImageEditSp(spSrc), nDitherThreshold) );
		}
		#endregion //collseeIDM_CONVERTTO1BITIE_end
		
		#region collseeIDM_GAMMACORRECTION_begin
		/// <summary>
		/// bInvert is marshalled with the default bool marshalling and passed through without
		/// interpretation.
		/// </summary>
		public void GammaCorrection(bool bInvert)
		{
			if (fpGammaCorrection==0)
			{
				fpGammaCorrection = GetProc("TAIPCOL_GammaCorrection");
			}

			SC ( GammaCorrection(fpGammaCorrection, obj, bInvert) );
		}
		#endregion //collseeIDM_GAMMACORRECTION_end
		
		#region collseeIDM_GRAYSCALE_begin
		/// <summary>
		/// The IE-suffixed variants of this and the later operations differ only in source type and
		/// entry point name.
		/// </summary>
		public void Grayscale(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpGrayscale==0)
			{
				fpGrayscale = GetProc("TAIPCOL_Grayscale");
			}

			SC ( Grayscale(fpGrayscale, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_GRAYSCALE_end
		
		#region collseeIDM_GRAYSCALE8BIT_begin
		public void Grayscale8Bit(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpGrayscale8Bit==0)
			{
				fpGrayscale8Bit = GetProc("TAIPCOL_Grayscale8Bit");
			}

			SC ( Grayscale8Bit(fpGrayscale8Bit, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_GRAYSCALE8BIT_end
		
		#region collseeIDM_GRAYSCALE8BITIE_begin
		public void Grayscale8BitIE(IXNEBEXImageEdit spSrc)
		{
			if (fpGrayscale8BitIE==0)
			{
				fpGrayscale8BitIE = GetProc("TAIPCOL_Grayscale8BitIE");
			}

			SC ( Grayscale8BitIE(fpGrayscale8BitIE, obj, CTHBCSUtils.TOITHBImageEditSp(spSrc)) );
		}
		#endregion //collseeIDM_GRAYSCALE8BITIE_end
		
		#region collseeIDM_GRAYSCALEIE_begin
		public void GrayscaleIE(IXNEBEXImageEdit spSrc)
		{
			if (fpGrayscaleIE==0)
			{
				fpGrayscaleIE = GetProc("TAIPCOL_GrayscaleIE");
			}

			SC ( GrayscaleIE(fpGrayscaleIE, obj, CTHBCSUtils.TOITHBImageEditSp(spSrc)) );
		}
		#endregion //collseeIDM_GRAYSCALEIE_end
		
		#region collseeIDM_HDRSCALEDOWN_begin
		public void HDRScaleDown(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpHDRScaleDown==0)
			{
				fpHDRScaleDown = GetProc("TAIPCOL_HDRScaleDown");
			}

			SC ( HDRScaleDown(fpHDRScaleDown, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_HDRSCALEDOWN_end
		
		#region collseeIDM_RGBTOCMY_begin
		/// <summary>
		/// Like CMYtoRGB, this passes no source image and acts only on obj.
		/// </summary>
		public void RGBtoCMY()
		{
			if (fpRGBtoCMY==0)
			{
				fpRGBtoCMY = GetProc("TAIPCOL_RGBtoCMY");
			}

			SC ( RGBtoCMY(fpRGBtoCMY, obj) );
		}
		#endregion //collseeIDM_RGBTOCMY_end
		
		#region collseeIDM_RGBTOXYZ_begin
		public void RGBtoXYZ(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpRGBtoXYZ==0)
			{
				fpRGBtoXYZ = GetProc("TAIPCOL_RGBtoXYZ");
			}

			SC ( RGBtoXYZ(fpRGBtoXYZ, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_RGBTOXYZ_end
		
		#region collseeIDM_RGBTOYCC_begin
		public void RGBtoYCC(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpRGBtoYCC==0)
			{
				fpRGBtoYCC = GetProc("TAIPCOL_RGBtoYCC");
			}

			SC ( RGBtoYCC(fpRGBtoYCC, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_RGBTOYCC_end
		
		#region collseeIDM_RGBTOYUV_begin
		public void RGBtoYUV(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpRGBtoYUV==0)
			{
				fpRGBtoYUV = GetProc("TAIPCOL_RGBtoYUV");
			}

			SC ( RGBtoYUV(fpRGBtoYUV, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_RGBTOYUV_end
		
		#region collseeIDM_SCALETOGRAY_begin
		/// <summary>
		/// bFast is passed through to the native function unchanged.
		/// </summary>
		public void ScaleToGray(IXNEBEXAdvancedImgProc spSrc, bool bFast)
		{
			if (fpScaleToGray==0)
			{
				fpScaleToGray = GetProc("TAIPCOL_ScaleToGray");
			}

			SC ( ScaleToGray(fpScaleToGray, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc), bFast) );
		}
		#endregion //collseeIDM_SCALETOGRAY_end
		
		#region collseeIDM_SCALETOGRAYIE_begin
		/// <summary>
		/// Image-edit counterpart of ScaleToGray, with the same bFast pass-through.
		/// </summary>
		public void ScaleToGrayIE(IXNEBEXImageEdit spSrc, bool bFast)
		{
			if (fpScaleToGrayIE==0)
			{
				fpScaleToGrayIE = GetProc("TAIPCOL_ScaleToGrayIE");
			}

			SC ( ScaleToGrayIE(fpScaleToGrayIE, obj, CTHBCSUtils.TOITHBImageEditSp(spSrc), bFast) );
		}
		#endregion //collseeIDM_SCALETOGRAYIE_end
		
		#region collseeIDM_XYZTORGB_begin
		public void XYZtoRGB(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpXYZtoRGB==0)
			{
				fpXYZtoRGB = GetProc("TAIPCOL_XYZtoRGB");
			}

			SC ( XYZtoRGB(fpXYZtoRGB, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_XYZTORGB_end
		
		#region collseeIDM_YCCTORGB_begin
		public void YCCtoRGB(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpYCCtoRGB==0)
			{
				fpYCCtoRGB = GetProc("TAIPCOL_YCCtoRGB");
			}

			SC ( YCCtoRGB(fpYCCtoRGB, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_YCCTORGB_end
		
		#region collseeIDM_YUVTORGB_begin
		/// <summary>
		/// Last of the lazily resolved operations; it follows the same resolve, invoke and check
		/// order.
		/// </summary>
		public void YUVtoRGB(IXNEBEXAdvancedImgProc spSrc)
		{
			if (fpYUVtoRGB==0)
			{
				fpYUVtoRGB = GetProc("TAIPCOL_YUVtoRGB");
			}

			SC ( YUVtoRGB(fpYUVtoRGB, obj, CTHBCSUtils.TOITHBAdvancedImgProcSp(spSrc)) );
		}
		#endregion //collseeIDM_YUVTORGB_end
		#endregion
		[System.ComponentModel.Description("returns the full qualified assembly name")]
		public string AssemblyVersion
		{
			get
			{
				// GetType() returns the runtime type, so for a derived class this reports the
				// assembly that declares the subclass.
				return this.GetType().Assembly.FullName;
			}
		}
		//---------IXNEBEX----------- instance THBAIPColorConversion----------end--------
	} //public class THBAIPColorConversion
} //namespace IXNEBEX

/*
 * Converts lengths between pixels and two device-independent units: himetric, at 2540 per inch,
 * and twips, at 1440 per inch. It also maps a rectangle given in a chosen graphics unit to pixels.
 * Every public overload passes its values to a private *Int worker, which asks GetDpi for pixels
 * per inch and applies the MAP_* formulas to an X and a Y value. Plain overloads use the screen
 * DPI, overloads taking a Graphics use that device's DPI, and Ex overloads use DPI values supplied
 * by the caller. All results are integers truncated toward zero.
 */
using System;
using System.Drawing;

namespace IXNEBEX
{
	public class CnvDotNet
	{
		#region Conversion between hiMetric logical unit and pixels
		
		private const int TWIPS_PER_INCH  = 1440;
		private const int HIMETRIC_PER_INCH = 2540;
		
		private static  int MAP_PIX_TO_LOGTWIPS(int pix, int nPixelsPerInch)
		{
			// The product is taken in long so large inputs do not overflow int before the
			// division. For example, 96 px at 96 dpi gives 1440*96/96 = 1440 twips. nPixelsPerInch
			// must be nonzero, or the integer division throws DivideByZeroException.
			return (int)(((long)TWIPS_PER_INCH * pix)/nPixelsPerInch);
		}
		private static  int MAP_LOGTWIPS_TO_PIX(int twips, int nPixelsPerInch)
		{
			return (int)(((long)nPixelsPerInch * twips) / (long)TWIPS_PER_INCH);
		}


		private static  int MAP_PIX_TO_LOGHIM(int pix, int nPixelsPerInch)
		{
			return (int)(((long)HIMETRIC_PER_INCH * pix)/nPixelsPerInch);
		}
		private static  int MAP_LOGHIM_TO_PIX(int hm, int nPixelsPerInch)
		{
			// Example at 96 dpi: 1000 himetric gives 96000/2540 = 37.79, which truncates to 37 px.
			return (int)(((long)nPixelsPerInch * hm) / (long)HIMETRIC_PER_INCH);
		}

		public static System.Drawing.Size HiMetricToPixel(System.Drawing.Size hm)
		{
			int width = hm.Width;
			int height = hm.Height;
			HiMetricToPixelInt(false, null, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static System.Drawing.Size HiMetricToPixel(System.Drawing.Size hm, System.Drawing.Graphics dc)
		{
			int width = hm.Width;
			int height = hm.Height;
			HiMetricToPixelInt(false, dc, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static void HiMetricToPixel(ref int hmX, ref int hmY)
		{
			HiMetricToPixelInt(false, null, 0, 0, ref hmX, ref hmY);
		}
		public static void HiMetricToPixel(ref int hmX, ref int hmY, System.Drawing.Graphics dc)
		{
			HiMetricToPixelInt(false, dc, 0,0, ref hmX, ref hmY);
		}

		/// <summary>
		/// The corner is converted as a point and the extent as a size, separately. Left and Top
		/// are set before Width and Height, so Right and Bottom are rebuilt from the new corner.
		/// Example at 96 dpi: (2540,0,5080,2540) becomes (96,0,192,96).
		/// </summary>
		public static IXNEBEX.CRect HiMetricToPixel(IXNEBEX.CRect rc)
		{
			IXNEBEX.CRect ret = rc;
			int x = ret.Left;
			int y = ret.Top;
			HiMetricToPixelInt(false, null, 0,0, ref x, ref y);
			int cx = ret.Width;
			int cy = ret.Height;
			HiMetricToPixelInt(false, null, 0,0, ref cx, ref cy);
			ret.Left = x;
			ret.Top = y;
			ret.Width = cx;
			ret.Height = cy;
			return ret;
		}

		/// <summary>
		/// dpiX and dpiY are used exactly as given, without consulting any device, and must be
		/// nonzero.
		/// </summary>
		public static void HiMetricToPixelEx(int dpiX, int dpiY, ref int hmX, ref int hmY)
		{
			HiMetricToPixelInt(true, null, dpiX, dpiY, ref hmX, ref hmY);
		}
		public static IXNEBEX.CRect HiMetricToPixelEx(int dpiX, int dpiY, IXNEBEX.CRect rc)
		{
			IXNEBEX.CRect ret = rc;
			int x = ret.Left;
			int y = ret.Top;
			HiMetricToPixelInt(true, null, dpiX, dpiY, ref x, ref y);
			int cx = ret.Width;
			int cy = ret.Height;
			HiMetricToPixelInt(true, null, dpiX, dpiY, ref cx, ref cy);
			ret.Left = x;
			ret.Top = y;
			ret.Width = cx;
			ret.Height = cy;
			return ret;
		}

		/// <summary>
		/// bUseDPI selects the caller's DPI; otherwise dc supplies it, or the screen does when dc
		/// is null. X and Y use separate DPI values, so devices with different horizontal and
		/// vertical resolution convert correctly.
		/// </summary>
		private static void HiMetricToPixelInt(bool bUseDPI, System.Drawing.Graphics dc, 
			int dpiX, int dpiY, ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;
			GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);

			x = MAP_LOGHIM_TO_PIX(x, nPixelsPerInchX);
			y = MAP_LOGHIM_TO_PIX(y, nPixelsPerInchY);
		}


		public static System.Drawing.Size PixelToHiMetric(System.Drawing.Size px)
		{
			int width = px.Width;
			int height = px.Height;
			PixelToHiMetricInt(false, null, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static System.Drawing.Size PixelToHiMetric(System.Drawing.Size px, System.Drawing.Graphics dc)
		{
			int width = px.Width;
			int height = px.Height;
			PixelToHiMetricInt(false, dc, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static void PixelToHiMetric(ref int pxX, ref int pxY)
		{
			PixelToHiMetricInt(false, null, 0,0, ref pxX, ref pxY);
		}
		public static void PixelToHiMetric(ref int pxX, ref int pxY, System.Drawing.Graphics dc)
		{
			PixelToHiMetricInt(false, dc, 0,0, ref pxX, ref pxY);
		}

		public static IXNEBEX.CRect PixelToHiMetric(IXNEBEX.CRect rc)
		{
			IXNEBEX.CRect ret = rc;
			int x = ret.Left;
			int y = ret.Top;
			PixelToHiMetricInt(false, null, 0,0, ref x, ref y);
			int cx = ret.Width;
			int cy = ret.Height;
			PixelToHiMetricInt(false, null, 0,0, ref cx, ref cy);
			ret.Left = x;
			ret.Top = y;
			ret.Width = cx;
			ret.Height = cy;
			return ret;
		}

		public static void PixelToHiMetricEx(int dpiX, int dpiY, ref int pxX, ref int pxY)
		{
			PixelToHiMetricInt(true, null, dpiX,dpiY, ref pxX, ref pxY);
		}
		public static System.Drawing.Size PixelToHiMetricEx(int dpiX, int dpiY, System.Drawing.Size px)
		{
			int width = px.Width;
			int height = px.Height;
			PixelToHiMetricInt(true, null, dpiX,dpiY, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}

		private static void PixelToHiMetricInt(bool bUseDPI, System.Drawing.Graphics dc, 
			int dpiX, int dpiY, ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;
			GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);

			// Example at 96 dpi: 37 px gives 2540*37/96 = 978 himetric. A round trip from 1000
			// himetric therefore loses 22 to truncation.
			x = MAP_PIX_TO_LOGHIM(x, nPixelsPerInchX);
			y = MAP_PIX_TO_LOGHIM(y, nPixelsPerInchY);
		}

		
		#endregion
		#region Conversion between twips logical unit and pixels
		public static System.Drawing.Size TwipsToPixel(System.Drawing.Size tw)
		{
			int width = tw.Width;
			int height = tw.Height;
			TwipsToPixelInt(false, null, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static System.Drawing.Size TwipsToPixel(System.Drawing.Size tw, System.Drawing.Graphics dc)
		{
			int width = tw.Width;
			int height = tw.Height;
			TwipsToPixelInt(false, dc, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static void TwipsToPixel(ref int twX, ref int twY)
		{
			TwipsToPixelInt(false, null, 0,0, ref twX, ref twY);
		}
		public static void TwipsToPixel(ref int twX, ref int twY, System.Drawing.Graphics dc)
		{
			TwipsToPixelInt(false, dc, 0,0, ref twX, ref twY);
		}
		public static void TwipsToPixelEx(int dpiX, int dpiY, ref int twX, ref int twY)
		{
			TwipsToPixelInt(true, null, dpiX,dpiY, ref twX, ref twY);
		}

		/// <summary>
		/// Follows the same pattern as the himetric worker, with 1440 units per inch.
		/// </summary>
		private static void TwipsToPixelInt(bool bUseDPI, System.Drawing.Graphics dc, 
			int dpiX, int dpiY, ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;
			GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			x = MAP_LOGTWIPS_TO_PIX(x, nPixelsPerInchX);
			y = MAP_LOGTWIPS_TO_PIX(y, nPixelsPerInchY);
		}



		public static System.Drawing.Size PixelToTwips(System.Drawing.Size px)
		{
			int width = px.Width;
			int height = px.Height;
			PixelToTwipsInt(false, null, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static System.Drawing.Size PixelToTwips(System.Drawing.Size px, System.Drawing.Graphics dc)
		{
			int width = px.Width;
			int height = px.Height;
			PixelToTwipsInt(false, dc, 0,0, ref width, ref height);
			return new System.Drawing.Size(width,height);
		}
		public static void PixelToTwips(ref int pxX, ref int pxY)
		{
			PixelToTwipsInt(false, null, 0,0, ref pxX, ref pxY);
		}
		public static void PixelToTwips(ref int pxX, ref int pxY, System.Drawing.Graphics dc)
		{
			PixelToTwipsInt(false, dc, 0,0, ref pxX, ref pxY);
		}
		public static void PixelToTwipsEx(int dpiX, int dpiY, ref int pxX, ref int pxY)
		{
			PixelToTwipsInt(true, null, dpiX,dpiY, ref pxX, ref pxY);
		}

		private static void PixelToTwipsInt(bool bUseDPI, System.Drawing.Graphics dc, 
			int dpiX, int dpiY, ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;
			GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			x = MAP_PIX_TO_LOGTWIPS(x, nPixelsPerInchX);
			y = MAP_PIX_TO_LOGTWIPS(y, nPixelsPerInchY);
		}

		#endregion
		
		#region GraphicsUnit conversion
		/// <summary>
		/// Each value is first scaled by the unit's factor into twips or himetric, then converted
		/// to pixels with dc's DPI. Pixel units pass through scaled by 1. When the unit has no
		/// base, as with World or an unlisted value, the rectangle is returned unchanged. Example
		/// at 96 dpi in Point units: Left 72 becomes 1440 twips, then 96 px.
		/// </summary>
		public static IXNEBEX.CRect GraphicsUnitToPixel(IXNEBEX.CRect  rc, IXNEBEXGraphicsUnitType gu, 
			System.Drawing.Graphics dc)
		{
			double dFactor;
			GraphicsUnitBaseUnit bu;
			IXNEBEX.CRect ret = rc;
			if(GetGraphicsUnitDetails(gu, out dFactor, out bu) == true)
			{
				int x, y, cx, cy;
				// The cast truncates here, before the pixel conversion truncates again, so
				// fractional factors such as 4.8 are rounded down twice.
				x = (int)(ret.Left * dFactor);
				y = (int)(ret.Top * dFactor);
				if (bu == GraphicsUnitBaseUnit.Himetric)
				{
					CnvDotNet.HiMetricToPixelInt(false, dc, 0, 0, ref x, ref y);
				}
				else if (bu == GraphicsUnitBaseUnit.Inch)
				{
					CnvDotNet.TwipsToPixelInt(false, dc, 0, 0, ref x, ref y);
				}
				cx = (int)(ret.Width * dFactor);
				cy = (int)(ret.Height * dFactor);
				if (bu == GraphicsUnitBaseUnit.Himetric)
				{
					CnvDotNet.HiMetricToPixelInt(false, dc, 0, 0, ref cx, ref cy);
				}
				else if (bu == GraphicsUnitBaseUnit.Inch)
				{
					CnvDotNet.TwipsToPixelInt(false, dc, 0, 0, ref cx, ref cy);
				}
				// The corner is set first and the extent second, so Right and Bottom follow the
				// converted Left and Top.
				ret.Left = x;
				ret.Top = y;
				ret.Width = cx;
				ret.Height = cy;
			}
			return ret;
		}

		/// <summary>
		/// Names the unit that a factor converts into. Inch means the scaled value is in twips and
		/// goes through TwipsToPixelInt. Himetric goes through HiMetricToPixelInt. Pixel needs no
		/// DPI step, and None means no conversion is possible.
		/// </summary>
		enum GraphicsUnitBaseUnit
		{
			None,
			Pixel,
			Inch,
			Himetric
		};
		/// <summary>
		/// Each true case gives the number of twips or himetric per source unit. World and any
		/// unlisted value return false with dFactor 1 and bu None, and the caller then skips
		/// conversion.
		/// </summary>
		static bool GetGraphicsUnitDetails(IXNEBEXGraphicsUnitType gu, out double dFactor, out GraphicsUnitBaseUnit bu)
		{
			bool bRet = true;
            dFactor = 1;
			bu = GraphicsUnitBaseUnit.None;
			switch (gu.Value)
			{
				case ixnebexGraphicsUnitEnum.Display:
					// 1 display = 1/75 inch = 1440/75 twips = 19.2
					dFactor = 19.200000000000003;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Point:
					// 1 point = 1/72 inch = 1440/72 twips
					dFactor = 20;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Document:
					// 1 document unit = 1/300 inch = 1440/300 twips = 4.8
					dFactor = 4.800000000000001;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Inch:
					// 1 inch = 1440 twips
					dFactor = TWIPS_PER_INCH;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Millimeter:
					// 1 millimeter = 100 himetrics
					dFactor = 100;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.Pixel:
					dFactor = 1;
					bu = GraphicsUnitBaseUnit.Pixel;
					break;
				case ixnebexGraphicsUnitEnum.World:
					dFactor = 1;
					bu = GraphicsUnitBaseUnit.None;
					bRet = false;
					break;
				//Specifies the unit of measure for the given print device.
				case ixnebexGraphicsUnitEnum.PrinterDisplay:
					// 1 printerdisplay = 1/100 inch = (1440/100) twips = 14.4
					dFactor = 14.4;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.HundredthsOfAMillimeter:
					// 1 hundredthsofamillimeter = 1  himetric
					dFactor = 1;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.TenthsOfAMillimeter:
					// 1 tenthsofamillimeter = 10 himetrics
					dFactor = 10;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.ThousandthsOfAnInch:
					// 1 thousandthsofaninch = 1/1000 inch = (1440 / 1000) twips = 1.44
					dFactor = 1.44;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Twips:
					// 1 twips = 1 logtwips
					dFactor = 1;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				default:
					bRet = false;
					break;
			}
			return bRet;
		}
		#endregion

		private static void GetDpi(bool bUseDPI, System.Drawing.Graphics dc, 
                                int dpiX, int dpiY, out int nPixelsPerInchX, out int nPixelsPerInchY)
		{
			if (bUseDPI)
			{
				nPixelsPerInchX = dpiX;
				nPixelsPerInchY = dpiY;
			}
			else
			{
				if (dc == null)
				{
					// With no device given, a Graphics for the desktop (handle zero) is created
					// only to read the screen DPI and is disposed right away.
					System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
					// Fractional DPI values are truncated to int here, before any conversion uses
					// them.
					nPixelsPerInchX = (int)g.DpiX;
					nPixelsPerInchY = (int)g.DpiY;
                    g.Dispose();
				}
				else
				{
					nPixelsPerInchX = (int)dc.DpiX;
					nPixelsPerInchY = (int)dc.DpiY;
				}
			}

		}
	}
}

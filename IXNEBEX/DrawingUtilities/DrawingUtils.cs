/*
 * Converts sizes, points and rectangles between pixels and two fixed-resolution units, himetric
 * (hundredths of a millimetre, 2540 per inch) and twips (1440 per inch), using integer arithmetic.
 * Each public overload copies its values into locals and hands them to a private worker, which
 * gets a DPI pair from GetDpi and applies a MAP_ helper to each axis. The DPI is passed in
 * directly by the Ex overloads, read from a given Graphics, or read from the screen when none is
 * given. GraphicsUnitToPixel first scales by a unit factor into twips or himetric and then uses
 * the same workers. DrawingUtils holds separate helpers that draw a cursor into a bitmap, order
 * two corner points, and measure text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IXNEBEX.DrawingUtilities
{
	/// <summary>
	/// Some cross-mapping utilities.
	/// </summary>
	public class Cnv
	{
		private const int TWIPS_PER_INCH = 1440;
		private const int HIMETRIC_PER_INCH = 2540;

		/// <summary>
		/// The product is formed in long so a large pixel count times 1440 cannot overflow int
		/// before the division, and the division truncates toward zero. Example: 96 px at 96 dpi
		/// gives 1440*96/96 = 1440 twips. A DPI of zero throws DivideByZeroException.
		/// </summary>
		private static int MAP_PIX_TO_LOGTWIPS(int pix,int nPixelsPerInch)
		{
			return (int)((long)TWIPS_PER_INCH*(long)pix / (long)nPixelsPerInch);
		}

		/// <summary>
		/// Example: 1440 twips at 96 dpi gives 96*1440/1440 = 96 px, but 10 twips gives 960/1440 =
		/// 0, so small values truncate to zero.
		/// </summary>
		private static int MAP_LOGTWIPS_TO_PIX(int twips,int nPixelsPerInch)
		{
			return (int)((long)nPixelsPerInch * (long)twips / (long)TWIPS_PER_INCH);
		}

		/// <summary>
		/// Example: 96 px at 96 dpi gives 2540*96/96 = 2540 himetric.
		/// </summary>
		private static int MAP_PIX_TO_LOGHIM(int pix,int nPixelsPerInch)
		{
			return (int)((long)HIMETRIC_PER_INCH*(long)pix / (long)nPixelsPerInch);
		}

		/// <summary>
		/// Example: 100 himetric at 96 dpi gives 9600/2540 = 3 px, with 3.78 truncated down.
		/// </summary>
		private static int MAP_LOGHIM_TO_PIX(int hm,int nPixelsPerInch)
		{
			return (int)((long)nPixelsPerInch*(long)hm / (long)HIMETRIC_PER_INCH);
		}

		/// <summary>
		/// With no Graphics and no explicit DPI, the screen DPI is used.
		/// </summary>
		public static Size HiMetricToPixel(Size hm)
		{
			int cx = hm.Width;
			int cy = hm.Height;
			HiMetricToPixelInt(false,null,0,0,ref cx, ref cy);

			return new Size(cx,cy);
		}
		public static Size HiMetricToPixel(Size hm,Graphics dc)
		{
			int cx = hm.Width;
			int cy = hm.Height;
			HiMetricToPixelInt(false,dc,0,0,ref cx, ref cy);
			return new Size(cx,cy);
		}
		public static void HiMetricToPixel(ref int hmX, ref int hmY)
		{
			HiMetricToPixelInt(false,null,0,0,ref hmX, ref hmY);

		}
		public static void HiMetricToPixel(ref int hmX, ref int hmY,Graphics dc)
		{
			HiMetricToPixelInt(false,dc,0,0,ref hmX,ref hmY);
		}
		/// <summary>
		/// Position and size are converted as two separate pairs rather than converting the right
		/// and bottom edges. Each pair therefore truncates on its own.
		/// </summary>
		public static CRect HiMetricToPixel(CRect rc)
		{
			CRect rcRet = rc;
			int x1 = rcRet.Left;
			int y1 = rcRet.Top;

			HiMetricToPixelInt(false,null,0,0,ref x1,ref y1);
            int width = rcRet.Width;
			int height = rcRet.Height;

			HiMetricToPixelInt(false,null,0,0,ref width,ref height);

			rcRet.Left = x1;
			rcRet.Top = y1;
			rcRet.Width = width;
			rcRet.Height = height;

			return rcRet;
		}
		/// <summary>
		/// The caller's DPI values are used as given, so a zero DPI makes the conversion divide by
		/// zero.
		/// </summary>
		public static void HiMetricToPixelEx(int dpiX,int dpiY,ref int hmX, ref int hmY)
		{
			HiMetricToPixelInt(true,null,dpiX,dpiY,ref hmX, ref hmY);
		}
		public static CRect HiMetricToPixelEx(int dpiX,int dpiY,CRect rc)
		{
			CRect rcRet = rc;
			int x1 = rcRet.Left;
			int y1 = rcRet.Top;

			HiMetricToPixelInt(true,null,dpiX,dpiY,ref x1,ref y1);
			int width = rcRet.Width;
			int height = rcRet.Height;

			HiMetricToPixelInt(true,null,dpiX,dpiY,ref width,ref height);

			rcRet.Left = x1;
			rcRet.Top = y1;
			rcRet.Width = width;
			rcRet.Height = height;

			return rcRet;
		}
		/// <summary>
		/// The catch rethrows unchanged, so any exception from GetDpi reaches the caller. x is
		/// scaled by the horizontal DPI and y by the vertical DPI.
		/// </summary>
		private static void HiMetricToPixelInt(bool bUseDPI,Graphics dc,int dpiX,int dpiY,ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;

			try
			{
				GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			}
			catch
			{
				throw;
			}
			x = MAP_LOGHIM_TO_PIX(x, nPixelsPerInchX);
			y = MAP_LOGHIM_TO_PIX(y, nPixelsPerInchY);
		}

		/// <summary>
		/// A round trip is lossy because of truncation. Example: 1 px at 96 dpi gives 2540/96 = 26
		/// himetric, and 26 himetric converts back to 96*26/2540 = 0 px.
		/// </summary>
		public static Size PixelToHiMetric(Size px)
		{
			int cx = px.Width;
			int cy = px.Height;
			PixelToHiMetricInt(false,null,0,0,ref cx, ref cy);

			return new Size(cx,cy);
		}
		public static Size PixelToHiMetric(Size px,Graphics dc)
		{
			int cx = px.Width;
			int cy = px.Height;
			PixelToHiMetricInt(false,dc,0,0,ref cx, ref cy);
			return new Size(cx,cy);
		}
		public static void PixelToHiMetric(ref int pxX, ref int pxY)
		{
			PixelToHiMetricInt(false,null,0,0,ref pxX, ref pxY);

		}
		public static void PixelToHiMetric(ref int pxX, ref int pxY,Graphics dc)
		{
			PixelToHiMetricInt(false,dc,0,0,ref pxX,ref pxY);
		}
		public static CRect PixelToHiMetric(CRect rc)
		{
			CRect rcRet = rc;
			int x1 = rcRet.Left;
			int y1 = rcRet.Top;

			PixelToHiMetricInt(false,null,0,0,ref x1,ref y1);
			int width = rcRet.Width;
			int height = rcRet.Height;

			PixelToHiMetricInt(false,null,0,0,ref width,ref height);

			rcRet.Left = x1;
			rcRet.Top = y1;
			rcRet.Width = width;
			rcRet.Height = height;

			return rcRet;
		}
		public static void PixelToHiMetricEx(int dpiX,int dpiY,ref int pxX, ref int pxY)
		{
			PixelToHiMetricInt(true,null,dpiX,dpiY,ref pxX, ref pxY);
		}
		public static Size PixelToHiMetricEx(int dpiX,int dpiY,Size px)
		{
			int cx = px.Width;
			int cy = px.Height;
			PixelToHiMetricInt(true,null,dpiX,dpiY,ref cx, ref cy);

			return new Size(cx,cy);
		}
		private static void PixelToHiMetricInt(bool bUseDPI,Graphics dc,int dpiX,int dpiY,ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;

			try
			{
				GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			}
			catch
			{
				throw;
			}
			x = MAP_PIX_TO_LOGHIM(x, nPixelsPerInchX);
			y = MAP_PIX_TO_LOGHIM(y, nPixelsPerInchY);
		}

		/// <summary>
		/// Converts twips to pixels at screen DPI. The Size overload taking a Graphics uses that
		/// context's DPI instead.
		/// </summary>
		public static Size TwipsToPixel(Size tw)
		{
			int cx = tw.Width;
			int cy = tw.Height;
			TwipsToPixelInt(false,null,0,0,ref cx, ref cy);

			return new Size(cx,cy);
		}
		public static Size TwipsToPixel(Size tw,Graphics dc)
		{
			int cx = tw.Width;
			int cy = tw.Height;
			TwipsToPixelInt(false,dc,0,0,ref cx, ref cy);
			return new Size(cx,cy);
		}
		public static void TwipsToPixel(ref int twX, ref int twY)
		{
			TwipsToPixelInt(false,null,0,0,ref twX, ref twY);
		}
		public static void TwipsToPixel(ref int twX, ref int twY,Graphics dc)
		{
			TwipsToPixelInt(false,dc,0,0,ref twX,ref twY);
		}
		public static void TwipsToPixelEx(int dpiX,int dpiY,ref int twX, ref int twY)
		{
			TwipsToPixelInt(true,null,dpiX,dpiY,ref twX, ref twY);
		}
		/// <summary>
		/// Follows the same order as the himetric worker: get the DPI pair, then scale each axis
		/// with its own DPI.
		/// </summary>
		private static void TwipsToPixelInt(bool bUseDPI,Graphics dc,int dpiX,int dpiY,ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;

			try
			{
				GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			}
			catch
			{
				throw;
			}

			x = MAP_LOGTWIPS_TO_PIX(x, nPixelsPerInchX);
			y = MAP_LOGTWIPS_TO_PIX(y, nPixelsPerInchY);
		}
		/// <summary>
		/// Inverse of TwipsToPixel. Example: 1 px at 96 dpi gives 1440/96 = 15 twips.
		/// </summary>
		public static Size PixelToTwips(Size px)
		{
			int cx = px.Width;
			int cy = px.Height;
			PixelToTwipsInt(false,null,0,0,ref cx, ref cy);

			return new Size(cx,cy);
		}
		public static Size PixelToTwips(Size px,Graphics dc)
		{
			int cx = px.Width;
			int cy = px.Height;
			PixelToTwipsInt(false,dc,0,0,ref cx, ref cy);
			return new Size(cx,cy);
		}
		public static void PixelToTwips(ref int pxX, ref int pxY)
		{
			PixelToTwipsInt(false,null,0,0,ref pxX, ref pxY);

		}
		public static void PixelToTwips(ref int pxX, ref int pxY,Graphics dc)
		{
			PixelToTwipsInt(false,dc,0,0,ref pxX,ref pxY);
		}
		public static void PixelToTwipsEx(int dpiX,int dpiY,ref int pxX, ref int pxY)
		{
			PixelToTwipsInt(true,null,dpiX,dpiY,ref pxX, ref pxY);
		}
		private static void PixelToTwipsInt(bool bUseDPI,Graphics dc,int dpiX,int dpiY,ref int x, ref int y)
		{
			int nPixelsPerInchX, nPixelsPerInchY;

			try
			{
				GetDpi(bUseDPI, dc, dpiX, dpiY, out nPixelsPerInchX, out nPixelsPerInchY);
			}
			catch
			{
				throw;
			}

			x = MAP_PIX_TO_LOGTWIPS(x, nPixelsPerInchX);
			y = MAP_PIX_TO_LOGTWIPS(y, nPixelsPerInchY);
		}

		/// <summary>
		/// Get "Graphics Unit" to Pixel
		/// </summary>
		/// <param name="rc"></param>
		/// <param name="gu"></param>
		/// <param name="dc">May be null if the default dpi is to be used</param>
		/// <returns></returns>
		public static CRect GraphicsUnitToPixel(CRect rc, IXNEBEXGraphicsUnitType gu,Graphics dc)
		{
			// If GetGraphicsUnitDetails returns false (World or an unknown unit), the rectangle is
			// returned with no conversion.
			double dFactor=0.0;
			GraphicsUnitBaseUnit bu=GraphicsUnitBaseUnit.None;
			CRect rcRet = rc;

			if (GetGraphicsUnitDetails(gu, out dFactor, out bu) == true)
			{
				// The value is cast to int after multiplying by the factor, so fractions are
				// dropped before the DPI conversion truncates again. Example: Point with Left 10
				// gives 200 twips, and at 96 dpi that is 96*200/1440 = 13 px.
				int x = (int)(rcRet.Left*dFactor);
				int y = (int)(rcRet.Top*dFactor);

				// A Pixel base unit matches neither branch, so with its factor of 1 the values
				// pass through unchanged.
				if (bu == GraphicsUnitBaseUnit.Himetric)
				{
					HiMetricToPixelInt(false,dc,0,0,ref x,ref y);
				}
				else if (bu == GraphicsUnitBaseUnit.Inch)
				{
					TwipsToPixelInt(false,dc,0,0,ref x,ref y);
				}

				int width = (int)(rcRet.Width*dFactor);
				int height = (int)(rcRet.Height*dFactor);

				if (bu == GraphicsUnitBaseUnit.Himetric)
				{
					HiMetricToPixelInt(false,dc,0,0,ref width,ref height);
				}
				else if (bu == GraphicsUnitBaseUnit.Inch)
				{
					TwipsToPixelInt(false,dc,0,0,ref width,ref height);
				}

				rcRet.Left = x;
				rcRet.Top = y;
				rcRet.Width = width;
				rcRet.Height = height;
			}

			return rcRet;
		}

		/// <summary>
		/// Sets dFactor, the multiplier that takes a value in unit gu to its base unit. An Inch
		/// base means the result is in twips, and a Himetric base means hundredths of a millimetre.
		/// Returns false when no conversion applies.
		/// </summary>
		private static bool GetGraphicsUnitDetails(IXNEBEXGraphicsUnitType gu,out double dFactor,out GraphicsUnitBaseUnit bu)
		{
			bool bRet = true;
			dFactor = 1.0;
			bu = GraphicsUnitBaseUnit.None;
			switch(gu.Value)
			{
				case ixnebexGraphicsUnitEnum.Display:
					dFactor = 19.200000000000003;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				// 20 twips per point.
				case ixnebexGraphicsUnitEnum.Point:
					dFactor = 20.0;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Document:
					dFactor = 4.800000000000001;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Inch:
					// 1440 twips per inch.
					dFactor = (double)TWIPS_PER_INCH;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Millimeter:
					// 100 hundredths of a millimetre per millimetre.
					dFactor = 100.0;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.Pixel:
					dFactor = 1.0;
					bu = GraphicsUnitBaseUnit.Pixel;
					break;
				// World has no fixed size, so the method returns false and the caller leaves the
				// rectangle untouched.
				case ixnebexGraphicsUnitEnum.World:
					dFactor = 1.0;
					bu = GraphicsUnitBaseUnit.None;
					bRet = false;
					break;
				case ixnebexGraphicsUnitEnum.PrinterDisplay:
					dFactor = 14.4;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.HundredthsOfAMillimeter:
					dFactor = 1.0;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.TenthsOfAMillimeter:
					dFactor = 10.0;
					bu = GraphicsUnitBaseUnit.Himetric;
					break;
				case ixnebexGraphicsUnitEnum.ThousandthsOfAnInch:
					// 1440 twips per inch divided by 1000.
					dFactor = 1.44;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				case ixnebexGraphicsUnitEnum.Twips:
					dFactor = 1.0;
					bu = GraphicsUnitBaseUnit.Inch;
					break;
				default:
					bRet = false;
					break;
			}
			return bRet;
		}

		/// <summary>
		/// Explicit values take priority when bUseDPI is set, even if they are zero. Otherwise the
		/// DPI is read from dc. If dc is null, a screen Graphics is created from a null window
		/// handle, read, and disposed on every call. The float DPI is truncated to int.
		/// </summary>
		private static void GetDpi(bool bUseDPI,Graphics dc, int dpiX,int dpiY, 
			out int nPixelsPerInchX,out int nPixelsPerInchY)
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
					Graphics dc2 = Graphics.FromHwnd(IntPtr.Zero);
					nPixelsPerInchX = (int)dc2.DpiX;
					nPixelsPerInchY = (int)dc2.DpiY;
					dc2.Dispose();
				}
				else
				{
					nPixelsPerInchX = (int)dc.DpiX;
					nPixelsPerInchY = (int)dc.DpiY;
				}
			}
		}

		/// <summary>
		/// Inch marks values already scaled to twips, not inches.
		/// </summary>
		private enum GraphicsUnitBaseUnit
		{
			None,
			Pixel,
			Inch,
			Himetric
		}
	}
}

namespace IXNEBEX.DrawingUtilities
{
	/// <summary>
	/// Contains helper function to draw on a device context (DC).
	/// </summary>
	internal class DrawingUtils
	{
		/// <summary>
		/// Converts a cursor into a bitmap.
		/// </summary>
		/// <param name="dc">Is used to determine the correct color depth of the created bitmap.</param>
		/// <param name="cur">Cursor to convert</param>
		/// <returns>The new bitmap.</returns>
		public static Bitmap ConvertCursorToBitmap(Graphics dc, Cursor cur)
		{
			Bitmap bmpRet;
			Size sz = cur.Size;
			// The Graphics is used only to set the new bitmap's resolution. The caller owns the
			// returned bitmap and must dispose it.
			bmpRet = new Bitmap(sz.Width, cur.Size.Height, dc);
			Graphics dc2 = Graphics.FromImage(bmpRet);
			Rectangle rc;

			rc = Rectangle.FromLTRB(0, 0, cur.Size.Width, cur.Size.Height);
			// The cursor is drawn over the full bitmap area at the origin, and the temporary
			// Graphics is disposed before returning.
			cur.Draw(dc2, rc);
			dc2.Dispose();

			return bmpRet;
		}

		/// <summary>
		/// This function ensures that pt0.X is lower than pt1.X and that 
		/// pt0.Y is lower the pt1.Y. This might be useful to prepare 
		/// rectangles for Win32 GDI functions that insist on this 
		/// convention.
		/// </summary>
		/// <param name="pt0"></param>
		/// <param name="pt1"></param>
		public static void FromUpperLeftToLowerRight(ref Point pt0, ref Point pt1)
		{
			// Ordering is left to CRect. After it runs, pt0 receives Left and Top and pt1 receives
			// Right and Bottom, so both points change in place through ref.
			CRect rc = new CRect(pt0.X, pt0.Y, pt1.X, pt1.Y);
			rc.FromUpperLeftToLowerRight();
			pt0.X = rc.Left;
			pt1.X = rc.Right;
			pt0.Y = rc.Top;
			pt1.Y = rc.Bottom;
		}

		/// <summary>
		/// This function ensures that pt0.X is lower than pt1.X and that 
		/// pt0.Y is lower the pt1.Y. This might be useful to prepare 
		/// rectangles for Win32 GDI functions that insist on this 
		/// convention.
		/// </summary>
		/// <param name="pt0"></param>
		/// <param name="pt1"></param>
		public static void FromUpperLeftToLowerRight(ref CPointd pt0, ref CPointd pt1)
		{
			// Double-precision counterpart that uses CRectd, so the coordinates are not rounded.
			CRectd rc = new CRectd(pt0.X, pt0.Y, pt1.X, pt1.Y);
			rc.FromUpperLeftToLowerRight();
			pt0.X = rc.Left;
			pt1.X = rc.Right;
			pt0.Y = rc.Top;
			pt1.Y = rc.Bottom;
		}

		/// <summary>
		/// Quick review of a text.
		/// </summary>
		/// <param name="dc"></param>
		/// <param name="text"></param>
		/// <param name="font"></param>
		/// <returns></returns>
		public static Rectangle MeasureString(Graphics dc, string text, Font font)
		{
			// 9999 is passed as the layout width, so text wider than that wraps onto more lines.
			// The float size is truncated to int, and the rectangle always starts at 0,0.
			SizeF size = dc.MeasureString(text, font, 9999);
			return new Rectangle(0, 0, (int)size.Width, (int)size.Height);
		}
	}
}

/*
 * Checks the pixel, himetric and twips conversions in both directions at given horizontal and
 * vertical resolutions. Also checks that rectangles in graphics units are converted to pixels
 * using a Graphics object's resolution.
 */
using System.Drawing;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	public class CnvDotNetTests
	{
		[Fact]
		public void HiMetricTwipsAndPixelsConvertAtTheGivenDpi()
		{
			// 1 inch = 2540 himetric = 1440 twips
			int x = 96, y = 48;
			// 96 px at 96 dpi is 1 inch, 2540 himetric; 48 px at 192 dpi is a quarter inch, 635.
			CnvDotNet.PixelToHiMetricEx(96, 192, ref x, ref y);
			Assert.Equal(new[] { 2540, 635 }, new[] { x, y });
			CnvDotNet.HiMetricToPixelEx(96, 192, ref x, ref y);
			Assert.Equal(new[] { 96, 48 }, new[] { x, y });

			Assert.Equal(new Size(1270, 2540), CnvDotNet.PixelToHiMetricEx(120, 60, new Size(60, 60)));

			// Each side uses 100 dpi: 254 himetric is 0.1 inch, 10 px; 5588 is 2.2 inches, 220 px.
			CRect rc = CnvDotNet.HiMetricToPixelEx(100, 100, new CRect(254, 508, 2794, 5588));
			Assert.Equal(new[] { 10, 20, 110, 220 }, new[] { rc.Left, rc.Top, rc.Right, rc.Bottom });

			x = 60; y = 30;
			// 60 px at 120 dpi is half an inch, 720 twips; 30 px at 96 dpi is 0.3125 inch, 450
			// twips.
			CnvDotNet.PixelToTwipsEx(120, 96, ref x, ref y);
			Assert.Equal(new[] { 720, 450 }, new[] { x, y });
			CnvDotNet.TwipsToPixelEx(120, 96, ref x, ref y);
			Assert.Equal(new[] { 60, 30 }, new[] { x, y });
		}

		[Fact]
		public void GraphicsUnitsConvertThroughTheirBaseUnit()
		{
			using (Bitmap bmp = new Bitmap(4, 4))
			{
				bmp.SetResolution(254, 144);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					// millimeters go through himetric: 10 mm at 254 dpi = 100 pixels
					CRect mm = CnvDotNet.GraphicsUnitToPixel(new CRect(10, 5, 20, 15), new IXNEBEXGraphicsUnitType(ixnebexGraphicsUnitEnum.Millimeter), g);
					// 5 mm and 10 mm at 144 dpi are 28.35 and 56.69 px; the expected 28 and 56
					// keep only the whole pixels.
					Assert.Equal(new[] { 100, 28, 100, 56 }, new[] { mm.Left, mm.Top, mm.Width, mm.Height });

					// points go through twips: 72 points = 1 inch
					CRect pt = CnvDotNet.GraphicsUnitToPixel(new CRect(72, 72, 144, 144), new IXNEBEXGraphicsUnitType(GraphicsUnit.Point), g);
					Assert.Equal(new[] { 254, 144, 254, 144 }, new[] { pt.Left, pt.Top, pt.Width, pt.Height });

					// world units have no base unit: the rectangle stays as it is
					CRect w = CnvDotNet.GraphicsUnitToPixel(new CRect(1, 2, 3, 4), new IXNEBEXGraphicsUnitType(ixnebexGraphicsUnitEnum.World), g);
					Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { w.Left, w.Top, w.Right, w.Bottom });
				}
			}
		}
	}
}

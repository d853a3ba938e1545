/*
 * Exercises the geometry and drawing layer against real GDI+ bitmaps. Geometries are written to
 * XML and to "typeNumber|data" strings, then read back. They are also drawn through a
 * ten-pixels-per-unit mapping onto white bitmaps whose pixels are sampled. Borders, gradients,
 * unit conversion and rendering-quality settings are checked by their effect on a Graphics or on
 * the numbers they return. Small static helpers build point lists, flatten a geometry into a
 * comparable string, create white canvases and count dark pixels. Each test builds its own
 * objects, so the tests share no state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Xml;
using IXNEBEX;
using IXNEBEX.DrawingUtilities;
using IXNEBEX.Geometry;
using IXNEBEX.IXNEBEXImage;
using Xunit;

namespace IXNEBEX.Tests
{
	public class FertigDrawingTests
	{
		// world unit = 10 pixels
		class ScaleMapping : ICoordMapping
		{
			/// <summary>
			/// Multiplies each coordinate by 10 and rounds to the nearest integer, so world (1,1)
			/// lands on pixel (10,10) and (8,8) on (80,80); y is not flipped, so a larger world y
			/// is lower on the bitmap.
			/// </summary>
			public void WorldToScreen(double wx, double wy, out int sx, out int sy)
			{
				sx = (int)Math.Round(wx * 10);
				sy = (int)Math.Round(wy * 10);
			}
		}

		/// <summary>
		/// Reads the arguments as consecutive x,y pairs, so Pts(0, 0, 5.5, 5) gives two points
		/// (0,0) and (5.5,5); the count must be even, otherwise xy[i + 1] runs past the end on the
		/// last pair.
		/// </summary>
		static ArrayList Pts(params double[] xy)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < xy.Length; i += 2)
				list.Add(new PointGeometry(xy[i], xy[i + 1]));
			return list;
		}

		/// <summary>
		/// The "R" format prints each double so it parses back to the same value, so 5.5 and
		/// 5.4999999 give different strings; two geometries compare equal only if their Type and
		/// every coordinate match exactly.
		/// </summary>
		static string PointsOf(GeometryBase g)
		{
			return g.Type + ":" + string.Join(" ", g.ToPoints().Select(p => p.X.ToString("R") + ";" + p.Y.ToString("R")));
		}

		/// <summary>
		/// Starts from white so that any pixel differing from white afterwards was painted by the
		/// draw call under test.
		/// </summary>
		static Bitmap White(int w, int h)
		{
			Bitmap bmp = new Bitmap(w, h);
			using (Graphics g = Graphics.FromImage(bmp))
				g.Clear(Color.White);
			return bmp;
		}

		/// <summary>
		/// Right and Bottom are exclusive; a pixel counts as dark when its HSL brightness is below
		/// 0.5, so black text counts and white background does not.
		/// </summary>
		static int DarkPixels(Bitmap bmp, Rectangle rc)
		{
			int n = 0;
			for (int y = rc.Top; y < rc.Bottom; y++)
				for (int x = rc.Left; x < rc.Right; x++)
					if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) n++;
			return n;
		}

		[Fact]
		public void GeometriesOfEachKindSurviveXmlAndStringRoundTrip()
		{
			// A single lime pixel at (1,1) lets the read-back Image be checked for pixel content,
			// not just for being present.
			Bitmap symbol = new Bitmap(3, 3);
			symbol.SetPixel(1, 1, Color.Lime);
			GeometryStyle style = new GeometryStyle();
			style.Id = 7;
			style.Pen = new Pen(Color.Navy, 3) { DashStyle = DashStyle.Dash };
			style.Brush = new HatchBrush(HatchStyle.Cross, Color.Green, Color.White);
			style.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
			style.PenHighlightCol = Color.Orange;
			style.HotSpot = new Point(4, 5);
			style.Image = symbol;

			// Non-default position, alignment and a 30 degree angle make sure the round trip
			// carries these values rather than falling back to defaults.
			TextGeometry text = new TextGeometry(5.5, 6.25, "label", 30) { Position = ixnebexPosition.ixnebexPosRD, Align = ixnebexAlign.Right };
			GeometryBase[] geoms = {
				new PointGeometry(1.5, 2.25) { Style = style },
				new RotatedPointGeometry(3, 4, 45),
				text,
				new LineGeometry(0, 0.5, 10, 20),
				new LineStringGeometry(Pts(0, 0, 5.5, 5, 10, 0)),
				new RectangleGeometry(1, 2, 3.5, 4),
				new PolygonGeometry(Pts(0, 0, 10, 0, 10, 10.5, 0, 0)),
				new EllipseGeometry(1, 2, 3, 4.75),
			};
			// Ids 100 to 107 are distinct, so a reader that drops or swaps the Id fails the
			// comparison.
			for (int i = 0; i < geoms.Length; i++) geoms[i].Id = 100 + i;

			foreach (GeometryBase g in geoms) {
				GeometryBase back = RoundTrip(g, false);
				Assert.Equal(PointsOf(g), PointsOf(back));
				Assert.Equal(new object[] { g.Id, g.PrimitiveType }, new object[] { back.Id, back.PrimitiveType });
			}
			TextGeometry textBack = (TextGeometry)RoundTrip(text, false);
			Assert.Equal(new object[] { "label", 30.0, ixnebexPosition.ixnebexPosRD, ixnebexAlign.Right },
				new object[] { textBack.Text, textBack.Angle, textBack.Position, textBack.Align });
			Assert.Equal(45.0, ((RotatedPointGeometry)RoundTrip(geoms[1], false)).Angle);

			// With writeGeometryStyleIdOnly false the whole style is written, so pen, hatch brush,
			// font size in points, highlight colour, hot spot and the image pixel must all come
			// back.
			GeometryStyle s = RoundTrip(geoms[0], false).Style;
			Assert.Equal(new object[] { Color.Navy.ToArgb(), 3f, DashStyle.Dash, HatchStyle.Cross, Color.Green.ToArgb(), 12f, FontStyle.Bold, Color.Orange.ToArgb(), new Point(4, 5), Color.Lime.ToArgb() },
				new object[] { s.Pen.Color.ToArgb(), s.Pen.Width, s.Pen.DashStyle, ((HatchBrush)s.Brush).HatchStyle, ((HatchBrush)s.Brush).ForegroundColor.ToArgb(),
					s.Font.SizeInPoints, s.Font.Style, s.PenHighlightCol.ToArgb(), s.HotSpot, ((Bitmap)s.Image).GetPixel(1, 1).ToArgb() });
			// With the flag true only the style's Id 7 is written, so the read-back style has no
			// pen.
			s = RoundTrip(geoms[0], true).Style;
			Assert.Equal(7, s.Id);
			Assert.Null(s.Pen);
			// a font in pixels keeps its size
			style.Font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Regular, GraphicsUnit.Pixel);
			// The font is given in pixels; comparing SizeInPoints shows the writer keeps the size
			// itself and not just the number 16 in some other unit.
			Assert.Equal(style.Font.SizeInPoints, RoundTrip(geoms[0], false).Style.Font.SizeInPoints);

			// "typeNumber|data" strings as callers store them
			string[] strings = { "1|3;4", "2|3;4", "8|label|5;6", "3|0;0|10;20", "4|0;0|5;5|10;0", "5|1;2;3;4", "6|0;0|10;0|10;10|0;0", "7|1;2;3;4" };
			GeometryBase[] expected = {
				new PointGeometry(3, 4), new RotatedPointGeometry(3, 4), new TextGeometry(5, 6, "label"), new LineGeometry(0, 0, 10, 20),
				new LineStringGeometry(Pts(0, 0, 5, 5, 10, 0)), new RectangleGeometry(1, 2, 3, 4),
				new PolygonGeometry(Pts(0, 0, 10, 0, 10, 10, 0, 0)), new EllipseGeometry(1, 2, 3, 4),
			};
			for (int i = 0; i < strings.Length; i++)
				Assert.Equal(PointsOf(expected[i]), PointsOf(GeometryBase.FromString(strings[i])));
			Assert.Equal("label", ((TextGeometry)GeometryBase.FromString(strings[2])).Text);
		}

		// a geometry writes a sequence of elements: the caller wraps them in its own element
		static GeometryBase RoundTrip(GeometryBase g, bool writeGeometryStyleIdOnly)
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter xw = new XmlTextWriter(sw);
			xw.WriteStartElement("Geometry");
			g.ToXML(xw, writeGeometryStyleIdOnly);
			xw.WriteEndElement();
			xw.Flush();
			XmlTextReader xr = new XmlTextReader(new StringReader(sw.ToString()));
			xr.ReadStartElement("Geometry");
			GeometryBase back = GeometryBase.FromXML(xr);
			xr.ReadEndElement();
			return back;
		}

		[Fact]
		public void GeometryDrawnThroughMappingPaintsItsPixelsAndHighlightsInTheHighlightColour()
		{
			ScaleMapping mapping = new ScaleMapping();
			GeometryStyle style = new GeometryStyle() { Pen = new Pen(Color.Black, 3), Brush = new SolidBrush(Color.Blue), PenHighlightCol = Color.Red };
			RectangleGeometry rect = new RectangleGeometry(1, 1, 5, 5) { Style = style };
			Bitmap symbol = new Bitmap(4, 4), symbolHi = new Bitmap(4, 4);
			using (Graphics g = Graphics.FromImage(symbol)) g.Clear(Color.Lime);
			using (Graphics g = Graphics.FromImage(symbolHi)) g.Clear(Color.Yellow);
			// The point at world (8,8) maps to screen (80,80), and pixel (82,82) is expected to
			// lie inside its 4x4 symbol: lime normally and yellow when highlighted.
			PointGeometry point = new PointGeometry(8, 8) { Style = new GeometryStyle() { Pen = new Pen(Color.Black, 1), Image = symbol, ImageHighlighted = symbolHi } };

			foreach (bool highlight in new[] { false, true }) {
				using (Bitmap bmp = White(100, 100))
				using (Graphics g = Graphics.FromImage(bmp)) {
					// The rectangle starts at world (1,1), which is screen (10,10). Pixel (30,30)
					// is inside the fill, (10,30) lies on the left edge under the 3-pixel pen, and
					// (70,30) is outside. When highlighted, both fill and outline take
					// PenHighlightCol (red).
					rect.Draw(g, new Rectangle(0, 0, 100, 100), mapping, highlight, false, null, false);
					point.Draw(g, new Rectangle(0, 0, 100, 100), mapping, highlight, false, null, false);
					Assert.Equal((highlight ? Color.Red : Color.Blue).ToArgb(), bmp.GetPixel(30, 30).ToArgb());
					Assert.Equal((highlight ? Color.Red : Color.Black).ToArgb(), bmp.GetPixel(10, 30).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(70, 30).ToArgb());
					Assert.Equal((highlight ? Color.Yellow : Color.Lime).ToArgb(), bmp.GetPixel(82, 82).ToArgb());
				}
				// the style is left as it was
				Assert.Equal(new[] { Color.Black.ToArgb(), Color.Blue.ToArgb() }, new[] { style.Pen.Color.ToArgb(), ((SolidBrush)style.Brush).Color.ToArgb() });
				Assert.Same(symbol, point.Style.Image);
			}
			// with no normal symbol the highlighted one is not kept; a geometry with no style is drawn highlighted too
			point.Style.Image = null;
			using (Bitmap bmp = White(100, 100))
			using (Graphics g = Graphics.FromImage(bmp)) {
				point.Draw(g, new Rectangle(0, 0, 100, 100), mapping, true, false, null, false);
				new RectangleGeometry(1, 1, 5, 5).Draw(g, new Rectangle(0, 0, 100, 100), mapping, true, false, null, false);
			}
			// Drawing highlighted must not move ImageHighlighted into the empty Image slot.
			Assert.Null(point.Style.Image);

			// a text lies on the side of its point given by its position
			GeometryStyle textStyle = new GeometryStyle() { Pen = new Pen(Color.Black, 1), Brush = new SolidBrush(Color.Black), Font = new Font(FontFamily.GenericSansSerif, 14) };
			// The anchor (5,5) is screen (50,50). A 4-pixel band around it is left out of both
			// counts. RD must put all dark pixels right of and below it, and LU all of them left
			// of and above it. The threshold of more than 20 pixels proves the text was drawn at
			// all.
			foreach (ixnebexPosition pos in new[] { ixnebexPosition.ixnebexPosRD, ixnebexPosition.ixnebexPosLU }) {
				using (Bitmap bmp = White(100, 100))
				using (Graphics g = Graphics.FromImage(bmp)) {
					new TextGeometry(5, 5, "XXX") { Style = textStyle, Position = pos }.Draw(g, new Rectangle(0, 0, 100, 100), mapping, false, false, null, false);
					int rightBelow = DarkPixels(bmp, Rectangle.FromLTRB(52, 52, 100, 100));
					int leftAbove = DarkPixels(bmp, Rectangle.FromLTRB(0, 0, 48, 48));
					Assert.True(pos == ixnebexPosition.ixnebexPosRD ? rightBelow > 20 && leftAbove == 0 : leftAbove > 20 && rightBelow == 0, pos + ": " + rightBelow + "/" + leftAbove);
				}
			}
		}

		[Fact]
		public void BorderOfEachEdgeStyleAndTwoColourGradientPaintTheBitmap()
		{
			Color sentinel = Color.Magenta;
			// Indexed by (int)style, so this relies on the four edge values casting to indices
			// below 5.
			int[] topLeft = new int[5];
			ixnebexEdge[] styles = { ixnebexEdge.ixnebexEdgeBumb, ixnebexEdge.ixnebexEdgeEtched, ixnebexEdge.ixnebexEdgeRaised, ixnebexEdge.ixnebexEdgeSunken };
			foreach (ixnebexEdge style in styles) {
				using (Bitmap bmp = new Bitmap(40, 40))
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.Clear(sentinel);
					CRect rc = new CRect(0, 0, 40, 40);
					// With width 0, an edge style takes 2 pixels from every side, so CRect
					// (0,0,40,40) comes back as (2,2,38,38) in its "(left,top,right,bottom)" form.
					// The corner pixels (0,0) and (39,39) must have been painted over the magenta
					// sentinel.
					new Border(style, Color.Black, 0, false, false, ixnebexBorderSides.All).DrawBorder(g, ref rc);
					Assert.Equal("(2,2,38,38)", rc.ToString());
					Assert.NotEqual(sentinel.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
					Assert.NotEqual(sentinel.ToArgb(), bmp.GetPixel(39, 39).ToArgb());
					topLeft[(int)style] = bmp.GetPixel(0, 0).ToArgb();
				}
			}
			// Raised and sunken must paint different colours at the top-left corner, so the two
			// styles are not drawn the same.
			Assert.NotEqual(topLeft[(int)ixnebexEdge.ixnebexEdgeRaised], topLeft[(int)ixnebexEdge.ixnebexEdgeSunken]);

			// no edge: only the forced right line; a wide border is a frame in its colour
			using (Bitmap bmp = new Bitmap(40, 40))
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.Clear(sentinel);
				CRect rc = new CRect(0, 0, 40, 40);
				// With no edge, only the right line selected by the fifth argument is drawn, one
				// pixel in the border colour at x=39. That shrinks only the right side by 1 and
				// leaves (0,0) at the sentinel.
				Border none = new Border(ixnebexEdge.ixnebexEdgeNone, Color.Blue, 0, false, true, ixnebexBorderSides.All);
				none.DrawBorder(g, ref rc);
				Assert.Equal("(0,0,39,40)", rc.ToString());
				Assert.Equal(new[] { Color.Blue.ToArgb(), sentinel.ToArgb() }, new[] { bmp.GetPixel(39, 20).ToArgb(), bmp.GetPixel(0, 0).ToArgb() });

				// an edge on the right side only
				g.Clear(sentinel);
				rc = new CRect(0, 0, 40, 40);
				// Limiting the sides to Right paints and insets only that side by 2; the left and
				// top pixels keep the sentinel.
				new Border(ixnebexEdge.ixnebexEdgeSunken, Color.Black, 0, false, false, ixnebexBorderSides.Right).DrawBorder(g, ref rc);
				Assert.Equal("(0,0,38,40)", rc.ToString());
				Assert.Equal(new[] { sentinel.ToArgb(), sentinel.ToArgb() }, new[] { bmp.GetPixel(0, 20).ToArgb(), bmp.GetPixel(20, 0).ToArgb() });
				Assert.NotEqual(sentinel.ToArgb(), bmp.GetPixel(39, 20).ToArgb());

				g.Clear(sentinel);
				rc = new CRect(0, 0, 40, 40);
				// A width of 3 gives a 3-pixel green frame and an inset of exactly 3, not 3 plus
				// the edge's 2. The middle stays unpainted.
				new Border(ixnebexEdge.ixnebexEdgeSunken, Color.Green, 3, false, false, ixnebexBorderSides.All).DrawBorder(g, ref rc);
				Assert.Equal("(3,3,37,37)", rc.ToString());
				Assert.Equal(new[] { Color.Green.ToArgb(), Color.Green.ToArgb(), sentinel.ToArgb() },
					new[] { bmp.GetPixel(1, 20).ToArgb(), bmp.GetPixel(38, 38).ToArgb(), bmp.GetPixel(20, 20).ToArgb() });
			}

			// a gradient point with an unnamed colour keeps it through its string
			PointCol point = new PointCol(new Point(10, 20), Color.FromArgb(16, 32, 48));
			Assert.Equal(Color.FromArgb(16, 32, 48).ToArgb(), PointCol.FromString(point.ToString()).Col.ToArgb());

			// The gradient runs from blue at the start to yellow at the end, left to right when
			// horizontal and top to bottom otherwise. The sample across the start line must equal
			// the start, so colour is constant across the gradient. The thresholds allow for
			// interpolation.
			GradientDrawer gradient = new GradientDrawer() { Style = ixnebexGradient.ixnebexGradientSimple, ColFrom = Color.Blue, ColTo = Color.Yellow };
			foreach (bool horizontal in new[] { true, false }) {
				gradient.Horizontal = horizontal;
				using (Bitmap bmp = new Bitmap(40, 40))
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.Clear(sentinel);
					gradient.DrawGradientToDc(g, new CRect(0, 0, 40, 40));
					Color start = horizontal ? bmp.GetPixel(0, 20) : bmp.GetPixel(20, 0);
					Color mid = bmp.GetPixel(20, 20);
					Color end = horizontal ? bmp.GetPixel(39, 20) : bmp.GetPixel(20, 39);
					Color across = horizontal ? bmp.GetPixel(0, 39) : bmp.GetPixel(39, 0);
					Assert.True(start.B > 200 && start.R < 40, "start " + start);
					Assert.True(end.R > 200 && end.G > 200 && end.B < 60, "end " + end);
					Assert.True(mid.R > 60 && mid.R < 200 && mid.B > 60 && mid.B < 200, "mid " + mid);
					Assert.Equal(start.ToArgb(), across.ToArgb());
				}
			}
		}

		[Fact]
		public void CnvConvertsBetweenPixelsHiMetricTwipsAndGraphicsUnits()
		{
			// 1 inch = 2540 himetric = 1440 twips
			int x = 96, y = 48;
			// The first two arguments act as horizontal and vertical DPI. 96 px at 96 DPI is 1
			// inch, giving 2540 himetric, and 48 px at 192 DPI is a quarter inch, giving 635; the
			// reverse call restores both.
			Cnv.PixelToHiMetricEx(96, 192, ref x, ref y);
			Assert.Equal(new[] { 2540, 635 }, new[] { x, y });
			Cnv.HiMetricToPixelEx(96, 192, ref x, ref y);
			Assert.Equal(new[] { 96, 48 }, new[] { x, y });
			x = 1440; y = 720;
			// 1440 twips at 120 DPI is 1 inch, giving 120 px, and 720 twips at 60 DPI is half an
			// inch, giving 30 px.
			Cnv.TwipsToPixelEx(120, 60, ref x, ref y);
			Assert.Equal(new[] { 120, 30 }, new[] { x, y });
			Cnv.PixelToTwipsEx(120, 60, ref x, ref y);
			Assert.Equal(new[] { 1440, 720 }, new[] { x, y });
			// Width 100 px at 100 DPI is 1 inch, giving 2540; height 100 px at 50 DPI is 2 inches,
			// giving 5080.
			Assert.Equal(new Size(2540, 5080), Cnv.PixelToHiMetricEx(100, 50, new Size(100, 100)));

			using (Bitmap bmp = new Bitmap(4, 4)) {
				// The Graphics takes its DpiX and DpiY of 120 from the bitmap. So 120 px is 1
				// inch, giving 2540 himetric, and 2880 twips is 2 inches, giving 240 px.
				bmp.SetResolution(120, 120);
				using (Graphics g = Graphics.FromImage(bmp)) {
					Assert.Equal(new Size(2540, 1270), Cnv.PixelToHiMetric(new Size(120, 60), g));
					Assert.Equal(new Size(120, 60), Cnv.HiMetricToPixel(new Size(2540, 1270), g));
					Assert.Equal(new Size(240, 12), Cnv.TwipsToPixel(new Size(2880, 144), g));

					Func<CRect, IXNEBEXGraphicsUnitType, string> px = (rc, gu) => Cnv.GraphicsUnitToPixel(rc, gu, g).ToString();
					// At 120 DPI, inches multiply by 120, and 72 points make one inch, so 72 gives
					// 120. 254 mm is 10 inches, giving 1200. Document units are 1/300 inch, so 300
					// gives 120, and 144 twips give 12. Pixel and World pass through unchanged.
					Assert.Equal("(120,120,360,240)", px(new CRect(1, 1, 3, 2), new IXNEBEXGraphicsUnitType(GraphicsUnit.Inch)));
					Assert.Equal("(120,120,240,240)", px(new CRect(72, 72, 144, 144), new IXNEBEXGraphicsUnitType(GraphicsUnit.Point)));
					Assert.Equal("(0,0,1200,600)", px(new CRect(0, 0, 254, 127), new IXNEBEXGraphicsUnitType(GraphicsUnit.Millimeter)));
					Assert.Equal("(0,0,120,120)", px(new CRect(0, 0, 300, 300), new IXNEBEXGraphicsUnitType(GraphicsUnit.Document)));
					Assert.Equal("(0,0,12,12)", px(new CRect(0, 0, 144, 144), new IXNEBEXGraphicsUnitType(ixnebexGraphicsUnitEnum.Twips)));
					Assert.Equal("(5,6,7,8)", px(new CRect(5, 6, 7, 8), new IXNEBEXGraphicsUnitType(GraphicsUnit.Pixel)));
					Assert.Equal("(5,6,7,8)", px(new CRect(5, 6, 7, 8), new IXNEBEXGraphicsUnitType(GraphicsUnit.World)));
				}
			}
		}

		[Fact]
		public void DrawingQualityAppliesItsChosenSettingsAndRestoresTheGraphics()
		{
			using (Bitmap bmp = new Bitmap(4, 4))
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.SmoothingMode = SmoothingMode.None;
				g.InterpolationMode = InterpolationMode.Bilinear;
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
				g.CompositingMode = CompositingMode.SourceOver;
				Func<object[]> settings = () => new object[] { g.SmoothingMode, g.InterpolationMode, g.TextRenderingHint, g.CompositingMode };
				object[] before = settings();

				DrawingQuality dq = new DrawingQuality() {
					SmoothingMode = SmoothingMode.AntiAlias, ApplySmoothingMode = true,
					InterpolationMode = InterpolationMode.NearestNeighbor, ApplyInterpolationMode = true,
					TextRenderingHint = TextRenderingHint.AntiAlias, ApplyTextRenderingHint = true,
					CompositingMode = CompositingMode.SourceCopy,
				};
				// CompositingMode is set but no apply flag is set for it, so it stays SourceOver;
				// only the three properties whose Apply flag is true change.
				dq.ApplyToGraphics(g);
				Assert.Equal(new object[] { SmoothingMode.AntiAlias, InterpolationMode.NearestNeighbor, TextRenderingHint.AntiAlias, CompositingMode.SourceOver }, settings());
				// RestoreGraphics must bring back the values the Graphics had before
				// ApplyToGraphics, including the one it never changed.
				dq.RestoreGraphics(g);
				Assert.Equal(before, settings());
			}
		}

		[Fact]
		public void MalformedGeometryStringsTakeTheErrorPath()
		{
			string[] malformed = {
				"3;4",                      // no type number
				"1|3;4;5",                  // point with three values
				"3|0;0|1;1|2;2",            // line with three points
				"5|1;2;3",                  // rectangle with three values
				"6|0;0|10;0|10;10",         // polygon not closed
				"6|0;0|0;0",                // polygon with too few points
				"8|label",                  // text without its point
			};
			foreach (string s in malformed)
				Assert.Throws<IXNEBEX.Geometry.IXNEBEXGeometryException>(() => GeometryBase.FromString(s));
			// An unknown type number returns null instead of throwing, unlike the malformed
			// strings above.
			Assert.Null(GeometryBase.FromString("99|1;2"));
			// The constructor enforces the minimum point count on its own, not only the string
			// parser.
			Assert.Throws<IXNEBEX.Geometry.IXNEBEXGeometryException>(() => new PolygonGeometry(Pts(0, 0, 1, 1)));
		}

		[Fact]
		public void RectangleAndEllipseStringsTakeTheClosingSeparatorLikeTheOtherKinds()
		{
			// A trailing "|" after the last field is accepted for single-field kinds as well.
			Assert.Equal(PointsOf(new PointGeometry(3, 4)), PointsOf(GeometryBase.FromString("1|3;4|")));
			Assert.Equal(PointsOf(new RectangleGeometry(1, 2, 3, 4)), PointsOf(GeometryBase.FromString("5|1;2;3;4|")));
			Assert.Equal(PointsOf(new EllipseGeometry(1, 2, 3, 4)), PointsOf(GeometryBase.FromString("7|1;2;3;4|")));
		}

		[Fact]
		public void LineStringsAndPolygonsKeepFractionalWorldCoordinates()
		{
			ScaleMapping mapping = new ScaleMapping();
			// At 10 px per unit, the polygon covers pixels 5 to 45 and the line lies at y=75. If
			// coordinates were cut to whole units, the polygon would cover pixels 0 to 40 and the
			// line would sit at y=70. Then (2,2) would be blue, (43,43) white, and (70,70) black,
			// so each sample pair tells the two outcomes apart.
			PolygonGeometry polygon = new PolygonGeometry(Pts(0.5, 0.5, 4.5, 0.5, 4.5, 4.5, 0.5, 4.5, 0.5, 0.5)) { Style = new GeometryStyle() { Brush = new SolidBrush(Color.Blue) } };
			LineStringGeometry line = new LineStringGeometry(Pts(5.5, 7.5, 9.5, 7.5)) { Style = new GeometryStyle() { Pen = new Pen(Color.Black, 3) } };
			Assert.Equal(new[] { 5.5, 7.5, 9.5, 7.5 }, line.ToPoints().SelectMany(p => new[] { p.X, p.Y }));
			using (Bitmap bmp = White(100, 100))
			using (Graphics g = Graphics.FromImage(bmp)) {
				polygon.Draw(g, new Rectangle(0, 0, 100, 100), mapping, false, false, null, false);
				line.Draw(g, new Rectangle(0, 0, 100, 100), mapping, false, false, null, false);
				Assert.Equal(new[] { Color.White.ToArgb(), Color.Blue.ToArgb() }, new[] { bmp.GetPixel(2, 2).ToArgb(), bmp.GetPixel(43, 43).ToArgb() });
				Assert.Equal(new[] { Color.White.ToArgb(), Color.Black.ToArgb() }, new[] { bmp.GetPixel(70, 70).ToArgb(), bmp.GetPixel(70, 75).ToArgb() });
			}
		}

		[Fact]
		public void BorderAndGradientRefuseOutOfRangeSizes()
		{
			Border border = new Border();
			// Width 21 and -1 are both refused, and the failed sets leave the default width of 0
			// in place.
			Assert.Throws<BorderException>(() => border.Width = 21);
			Assert.Throws<BorderException>(() => border.Width = -1);
			Assert.Equal(0, border.Width);

			GradientDrawer gradient = new GradientDrawer();
			Assert.ThrowsAny<ApplicationException>(() => gradient.Columns = 6);
			Assert.ThrowsAny<ApplicationException>(() => gradient.Rows = 1);
			// Columns 6 and Rows 1 were refused, while 3 columns are accepted. Rows keeps its
			// default of 2, and on that grid column index 2 and row index 1 give the point
			// (100,100).
			gradient.Columns = 3;
			Assert.Equal(new[] { 3, 2 }, new[] { gradient.Columns, gradient.Rows });
			Assert.Equal(new Point(100, 100), gradient.GetPositionPoint(2, 1));
		}
	}
}

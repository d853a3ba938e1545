/*
 * Hosts the image control on a 400 x 300 form with an 800 x 600 white picture carrying a red
 * marker, and drives it by handing mouse and key messages straight to its window procedure.
 * Results are read from the control's own painting: Marker finds the red square in a snapshot, so
 * zoom and scroll show up as the marker's place and size. The tests cover zooming, panning, region
 * commands, region clicks and hyperlinks, the property page and license, and limits such as zoom
 * range, picture edges, cancelled commands and regions without area.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IXNEBEX.Tests
{
	using IXNEBEX.Geometry;
	using IXNEBEX.IXNEBEXImage;

	/// <summary>
	/// The IXNEBEXImage control on a form, driven as a user drives it: mouse and keys reach it
	/// as window messages through its window procedure.
	/// </summary>
	[Collection("FenneRo")]
	public class FertigControlTests
	{
		// the control with a way to hand it window messages
		class DrivenImage : IXNEBEX.IXNEBEXImage.IXNEBEXImage
		{
			/// <summary>
			/// Message numbers and button flags of the Windows API, as WndProc receives them.
			/// </summary>
			const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_MOUSEMOVE = 0x200;
			const int WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_LBUTTONDBLCLK = 0x203;
			const int WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205, MK_LBUTTON = 1, MK_RBUTTON = 2;

			void Send(int msg, int wParam, int x, int y)
			{
				// lParam packs y in the high 16 bits and x in the low 16; for (305, 205) that is
				// 205 << 16 | 305.
				Message m = Message.Create(Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | (x & 0xFFFF)));
				// WndProc is protected, so only this subclass can call it; DoEvents afterwards
				// processes whatever the handler queued.
				WndProc(ref m);
				Application.DoEvents();
			}

			public void Move(int x, int y, bool leftDown = false) { Send(WM_MOUSEMOVE, leftDown ? MK_LBUTTON : 0, x, y); }

			public void Click(int x, int y)
			{
				// Moving first lets the control see the pointer at the spot before the press.
				Move(x, y);
				Send(WM_LBUTTONDOWN, MK_LBUTTON, x, y);
				Send(WM_LBUTTONUP, 0, x, y);
			}

			public void DoubleClick(int x, int y)
			{
				Click(x, y);
				// Follows the Windows order for a double click: down, up, double-click, up.
				Send(WM_LBUTTONDBLCLK, MK_LBUTTON, x, y);
				Send(WM_LBUTTONUP, 0, x, y);
			}

			public void RightClick(int x, int y)
			{
				Send(WM_RBUTTONDOWN, MK_RBUTTON, x, y);
				Send(WM_RBUTTONUP, 0, x, y);
			}

			public void Drag(int x0, int y0, int x1, int y1)
			{
				Move(x0, y0);
				Send(WM_LBUTTONDOWN, MK_LBUTTON, x0, y0);
				// The midpoint move with the left button flag makes the control see a drag in
				// progress before release.
				Move((x0 + x1) / 2, (y0 + y1) / 2, true);
				Move(x1, y1, true);
				Send(WM_LBUTTONUP, 0, x1, y1);
			}

			public void Key(Keys key)
			{
				Send(WM_KEYDOWN, (int)key, 0, 0);
				Send(WM_KEYUP, (int)key, 0, 0);
			}

			// what the control shows (its own painting, without the scroll bars)
			public Bitmap Snapshot()
			{
				Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					// Scroll bars are child controls, so calling OnPaint alone leaves them out of
					// the bitmap.
					OnPaint(new PaintEventArgs(g, ClientRectangle));
				}
				return bmp;
			}

			// the part of the control that shows the picture (no border, left of / above the scroll bars)
			public Rectangle ImageSpace
			{
				get
				{
					ScrollBar h = Controls.OfType<HScrollBar>().Single(), v = Controls.OfType<VScrollBar>().Single();
					// Visible scroll bars cut the area at the vertical bar's left and the
					// horizontal bar's top.
					return new Rectangle(0, 0, v.Visible ? v.Left : ClientSize.Width, h.Visible ? h.Top : ClientSize.Height);
				}
			}
		}

		// a white 800 x 600 picture with a red 10 x 10 marker whose upper left corner is at (x, y)
		static Bitmap Picture(int x, int y)
		{
			Bitmap bmp = new Bitmap(800, 600);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.FillRectangle(Brushes.Red, x, y, 10, 10);
			}
			return bmp;
		}

		// where the red marker is on the control (pixels at least half red: a zoomed picture has soft edges)
		static Rectangle Marker(DrivenImage img)
		{
			using (Bitmap bmp = img.Snapshot())
			{
				// r and b are exclusive edges; r staying -1 means no red pixel was found, which
				// gives an empty rectangle.
				int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
				Rectangle rc = img.ImageSpace;
				for (int y = rc.Top; y < rc.Bottom; y++)
					for (int x = rc.Left; x < rc.Right; x++)
					{
						Color c = bmp.GetPixel(x, y);
						// Thresholds instead of exact red accept the blended edge pixels of a
						// zoomed picture.
						if (c.R > 200 && c.G < 128 && c.B < 128)
						{
							l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x + 1); b = Math.Max(b, y + 1);
						}
					}
				return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r, b);
			}
		}

		// a 400 x 300 form with the control: no border, the picture's upper left corner in the upper left corner
		static void With(Action<DrivenImage> test, int markerX = 300, int markerY = 200)
		{
			using (Form form = new Form())
			using (Bitmap pic = Picture(markerX, markerY))
			{
				// An 800 x 600 picture in a 400 x 300 window can be scrolled both ways.
				form.ClientSize = new Size(400, 300);
				DrivenImage img = new DrivenImage();
				img.Dock = DockStyle.Fill;
				img.Border = new Border(ixnebexEdge.ixnebexEdgeNone, Color.Black, 0, false, false, ixnebexBorderSides.All);
				img.PicPosition = ixnebexPosition.ixnebexPosLU;
				form.Controls.Add(img);
				img.Picture = pic;
				form.Show();
				Application.DoEvents();
				try
				{
					test(img);
				}
				finally
				{
					// Closing in finally, then disposing through using, holds even when the test
					// fails; the picture is disposed after the form.
					form.Close();
				}
			}
		}

		static Point Center(Rectangle rc)
		{
			return new Point(rc.Left + rc.Width / 2, rc.Top + rc.Height / 2);
		}

		static void AssertNear(Point expected, Point actual, int tolerance = 1)
		{
			Assert.True(Math.Abs(expected.X - actual.X) <= tolerance && Math.Abs(expected.Y - actual.Y) <= tolerance,
				"expected about " + expected + ", got " + actual);
		}

		static string Points(GeometryBase geom)
		{
			return string.Join(" ", geom.ToPoints().Select(p => p.X + "," + p.Y));
		}

		#region one test per job
		[Fact]
		public void ZoomPlusClickDoublesTheZoomAroundTheClickedPoint()
		{
			With(img =>
			{
				// At zoom 1, unscrolled and with no border, picture and control pixels coincide.
				Assert.Equal(new Rectangle(300, 200, 10, 10), Marker(img));
				int changed = 0;
				img.ZoomFactorChanged += delegate { changed++; };

				img.StartCommand(ixnebexImgCommand.ZoomPlus);
				// Clicking the marker's centre (305, 205) doubles the zoom and brings that point
				// to the middle of the image area, with the marker 20 x 20.
				img.Click(305, 205);

				Assert.Equal(2.0, img.ZoomFactor);
				Assert.Equal(1, changed);
				Rectangle marker = Marker(img);
				AssertNear(new Point(20, 20), new Point(marker.Width, marker.Height));
				AssertNear(Center(img.ImageSpace), Center(marker));
				// zoom minus halves it again
				img.StartCommand(ixnebexImgCommand.ZoomMinus);
				img.Click(Center(marker).X, Center(marker).Y);
				Assert.Equal(1.0, img.ZoomFactor);
				AssertNear(new Point(10, 10), new Point(Marker(img).Width, Marker(img).Height));
			});
		}

		[Fact]
		public void PanDragScrollsThePictureWithTheMouse()
		{
			foreach (bool moveWithPreview in new[] { false, true })
			{
				With(img =>
				{
					img.MoveWithPreview = moveWithPreview;
					int changed = 0;
					img.ZoomFactorChanged += delegate { changed++; };
					img.StartCommand(ixnebexImgCommand.Pan);

					// Dragging by (-80, -50) moves the marker from (300, 200) to (220, 150),
					// whether or not a preview is shown while moving.
					img.Drag(250, 200, 170, 150);

					Assert.Equal(new Rectangle(220, 150, 10, 10), Marker(img));
					// A pan also raises ZoomFactorChanged, once per drag.
					Assert.Equal(1, changed);
					Assert.Equal(ixnebexImgCommand.Pan, img.ActiveCommand);
				});
			}
		}

		[Fact]
		public void RectangleCommandRaisesNewRegionAndFallsBackToTheDefaultCommand()
		{
			With(img =>
			{
				List<Region> regions = new List<Region>();
				img.NewRegion += (s, e) => regions.Add(e.Region);
				img.StartCommand(ixnebexImgCommand.RegionRectangle);

				img.Click(120, 40);
				img.Move(60, 90);
				img.Click(60, 90);

				Region region = Assert.Single(regions);
				Assert.IsType<RectangleGeometry>(region.Geometry);
				// Corners clicked upper-right then lower-left come back ordered as top-left 60,40
				// and bottom-right 120,90.
				Assert.Equal("60,40 120,90", Points(region.Geometry));
				Assert.Same(region, img.Regions.GetById(region.Id));
				Assert.Equal(ixnebexImgCommand.Select, img.ActiveCommand);
			});
		}

		[Fact]
		public void PolygonCommandRaisesNewRegionAndRestartsWhenAutoRestartIsOn()
		{
			With(img =>
			{
				List<Region> regions = new List<Region>();
				img.NewRegion += (s, e) => regions.Add(e.Region);
				img.Regions.CommandAutoRestart = true;
				img.StartCommand(ixnebexImgCommand.RegionPolygon);

				img.Click(10, 10);
				img.Click(110, 10);
				// The double click ends the polygon; its point appears once and the point list
				// closes back on the first point.
				img.DoubleClick(110, 80);
				// With auto restart on, the next clicks start a second polygon without a new
				// StartCommand.
				img.Click(200, 100);
				img.Click(260, 100);
				img.Click(260, 160);
				img.DoubleClick(200, 160);

				Assert.Equal(2, regions.Count);
				Assert.IsType<PolygonGeometry>(regions[0].Geometry);
				Assert.Equal("10,10 110,10 110,80 10,10", Points(regions[0].Geometry));
				Assert.Equal("200,100 260,100 260,160 200,160 200,100", Points(regions[1].Geometry));
				Assert.Equal(2, img.Regions.Count);
				Assert.Equal(ixnebexImgCommand.RegionPolygon, img.ActiveCommand);
			});
		}

		[Fact]
		public void ClickOnARegionOpensItsHyperlinkOrRaisesRegionClicked()
		{
			string dir = Path.Combine(Path.GetTempPath(), "FertigControlTests" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				// the link is a program that leaves a mark when it is opened
				string link = Path.Combine(dir, "link.sh"), mark = Path.Combine(dir, "opened");
				File.WriteAllText(link, "#!/bin/sh\ntouch '" + mark + "'\n");
				// chmod makes the script executable; this needs a POSIX system with chmod on the
				// path.
				Process.Start("chmod", "+x '" + link + "'").WaitForExit();
				With(img =>
				{
					Region withLink = new Region(new RectangleGeometry(10, 10, 100, 100));
					withLink.Hyperlink = link;
					img.Regions.Add(withLink);
					int plain = img.Regions.Add(new Region(new EllipseGeometry(200, 10, 300, 100)));
					List<int> clicked = new List<int>();
					img.RegionClicked += (s, e) => clicked.Add(e.Id);

					img.Click(50, 50);
					// Polls up to 50 times 100 ms, five seconds in all, because the opened program
					// runs apart from the test.
					for (int i = 0; i < 50 && !File.Exists(mark); i++)
						Thread.Sleep(100);
					Assert.True(File.Exists(mark), "the hyperlink was not opened");
					// A region with a hyperlink opens it and raises no RegionClicked.
					Assert.Empty(clicked);

					img.Click(250, 55);
					img.Click(205, 15);	// inside the ellipse's rectangle, outside the ellipse
					// Only the click inside the ellipse counts, and the event carries the id
					// returned by Add.
					Assert.Equal(new[] { plain }, clicked);
				});
			}
			finally
			{
				// Deletes the temporary folder and everything in it, even when the test fails.
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void PropertyPageSetsTheControlsPropertiesByName()
		{
			With(img =>
			{
				using (FormPropertyPage page = new FormPropertyPage(img, "General"))
				{
					page.Show();
					CheckBox scrolling = (CheckBox)page.Controls.Find("cbScrolling", true).Single();
					Assert.True(scrolling.Checked);
					scrolling.Checked = false;
					page.Controls.Find("tbHyperlinkUrl", true).Single().Text = "http://example.invalid/";
					((Button)page.Controls.Find("butOk", true).Single()).PerformClick();

					Assert.Equal(DialogResult.OK, page.DialogResult);
					Assert.False(img.Scrolling);
					Assert.Equal("http://example.invalid/", img.HyperlinkURL);
				}
				// the page has disposed its copies of the pictures: the control still shows its own
				Assert.Equal(new Rectangle(300, 200, 10, 10), Marker(img));
			});
		}

		[Fact]
		public void LicenseIsTheDemoVersionWithoutAVerifiedKey()
		{
			// Without a key the control is the demo with no error; an unverifiable key is also the
			// demo but sets ErrorMsg.
			IXNEBEXImageLicense none = new IXNEBEXImageLicense(null, null);
			Assert.True(none.IsDemoVersion());
			Assert.False(none.IsRegisteredImg());
			Assert.False(none.IsRegisteredRegionAddOn());
			Assert.Equal("", none.ErrorMsg);

			IXNEBEXImageLicense unverified = new IXNEBEXImageLicense(null, "NOT-A-KEY-0000");
			Assert.True(unverified.IsDemoVersion());
			Assert.False(unverified.IsRegisteredImg());
			Assert.NotEqual("", unverified.ErrorMsg);

			With(img =>
			{
				using (FormPropertyPage page = new FormPropertyPage(img, "License"))
				{
					Assert.Equal("This control is a limited demo version", page.Controls.Find("lblLicensedTo", true).Single().Text);
				}
			});
		}
		#endregion

		#region faults
		[Fact]
		public void ZoomStaysWithinItsLimits()
		{
			With(img =>
			{
				// Zero, 33 and NaN are outside the allowed range and are refused.
				Assert.Throws<ArgumentOutOfRangeException>(() => img.ZoomFactor = 0);
				Assert.Throws<ArgumentOutOfRangeException>(() => img.ZoomFactor = 33);
				Assert.Throws<ArgumentOutOfRangeException>(() => img.ZoomFactor = double.NaN);

				img.StartCommand(ixnebexImgCommand.ZoomPlus);
				for (int i = 0; i < 8; i++)
					img.Click(200, 150);
				// Eight doublings from 1 would reach 256; the zoom stops at 32 after five.
				Assert.Equal(32.0, img.ZoomFactor);

				img.StartCommand(ixnebexImgCommand.ZoomMinus);
				for (int i = 0; i < 12; i++)
					img.Click(200, 150);
				// Twelve halvings from 32 would pass 1/32; the zoom stops there after ten.
				Assert.Equal(1.0 / 32, img.ZoomFactor);
			});
		}

		[Fact]
		public void PanStopsAtThePicturesEdge()
		{
			With(img =>
			{
				img.StartCommand(ixnebexImgCommand.Pan);
				// Two drags of 340 pixels to the left ask for more scrolling than the 800-pixel
				// picture allows.
				img.Drag(350, 150, 10, 150);
				img.Drag(350, 150, 10, 150);
				// the picture's right edge (30 pixels right of the marker) is at the right of the window
				Assert.Equal(new Rectangle(img.ImageSpace.Right - 30, 200, 10, 10), Marker(img));
			}, 770, 200);
		}

		[Fact]
		public void EscapeOrRightClickCancelsARegionCommand()
		{
			With(img =>
			{
				int newRegions = 0;
				img.NewRegion += delegate { newRegions++; };

				img.StartCommand(ixnebexImgCommand.RegionRectangle);
				img.Click(20, 20);
				img.Key(Keys.Escape);
				Assert.Equal(ixnebexImgCommand.Select, img.ActiveCommand);
				// After the cancel the control is in Select mode, so this click starts no
				// rectangle.
				img.Click(80, 80);

				img.StartCommand(ixnebexImgCommand.RegionLine);
				img.Click(20, 20);
				// A right click cancels the line command the same way Escape cancelled the
				// rectangle.
				img.RightClick(80, 80);
				Assert.Equal(ixnebexImgCommand.Select, img.ActiveCommand);
				img.Click(80, 80);

				Assert.Equal(0, newRegions);
				Assert.Equal(0, img.Regions.Count);
			});
		}

		[Fact]
		public void RegionsWithoutAreaAreNotCreated()
		{
			With(img =>
			{
				int newRegions = 0;
				img.NewRegion += delegate { newRegions++; };
				img.Regions.CommandAutoRestart = true;

				img.StartCommand(ixnebexImgCommand.RegionRectangle);
				// The first two clicks at one point give a rectangle of no size; the next pair,
				// from (50,50) to (90,50), gives one of zero height, and auto restart keeps the
				// command running.
				img.Click(50, 50);
				img.Click(50, 50);
				img.Click(50, 50);
				img.Click(90, 50);
				img.StartCommand(ixnebexImgCommand.RegionPolygon);
				img.Click(10, 10);
				// Two polygon points give a line with no area, so no region follows.
				img.DoubleClick(60, 60);

				Assert.Equal(0, newRegions);
			});
		}
		#endregion
	}
}

/*
 * Shared helpers for the forms: locating the application and picture directories, reading and
 * writing whole text files, driving a view's progress bar, packing colors into ints, drawing an
 * image onto a panel, formatting mouse positions and applying ViewSettings to a view. The progress
 * helpers expect DoProgressOpen to run before DoProgress, since it sets the 0 to 100 range that
 * DoProgress scales into. Colors are packed with red in the low byte.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using IXNEBEX;

namespace FenneRo
{
	public class IXNEBEXUtils
	{
		public const string THBIMAGELICENSE  = "";
		public const string THBVECTORLICENSE = "";
	}

	public class Utils
	{
		public static string GetApplicationDir()
		{
			// Returns the folder of the running assembly with a trailing separator, so callers can
			// append a file name directly.
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
		}

		public static string GetPictureDir()
		{
			string appDir = Utils.GetApplicationDir();
			string picDir = Path.Combine(appDir, "..", "..", "Demos", "Pics") + Path.DirectorySeparatorChar;
			// Only the first candidate, two levels up and then Demos/Pics, is checked. The
			// fallback, three levels up and then Pics, is returned without checking that it
			// exists.
			if (Directory.Exists(picDir))
				return picDir;
			else
				return Path.Combine(appDir, "..", "..", "..", "Pics") + Path.DirectorySeparatorChar;
		}

		//***********************************************************************
		// SaveToFile
		//***********************************************************************
		public static void SaveToFile(string fileName, string text, bool overwrite)
		{
			FileStream fs;
			// Create replaces an existing file, while CreateNew throws an IOException if the file
			// is already there.
			if (overwrite)
				fs = new FileStream(fileName, FileMode.Create);
			else
				fs = new FileStream(fileName, FileMode.CreateNew);

			try
			{
				StreamWriter sw = new StreamWriter(fs);
				sw.Write(text);
				// Closing the writer flushes the text and also closes fs. The Close in finally
				// still runs if writing throws, and a second Close on the stream is harmless.
				sw.Close();
			}
			finally
			{
				fs.Close();
			}
		}

		//***********************************************************************
		// LoadFile
		//***********************************************************************
		public static string LoadFile(string fileName)
		{		
			string text;
			// FileMode.Open throws if the file is missing, and the whole content is read into one
			// string.
			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			try
			{
				StreamReader sr = new StreamReader(fs);
				text = sr.ReadToEnd();
				sr.Close();
			}
			finally
			{
				fs.Close();
			}
			return text;
		}

		#region Progressbar
		public static void DoProgress(IXNEBEXView view, double dPosition)
		{
			using (IXNEBEXViewUserInterface vui = view.UserInterface)
			{
				using (IXNEBEXProgressBar pb = vui.ProgressBarControl)
				{
					// dPosition is a fraction, scaled to the 0 to 100 range set in DoProgressOpen
					// and truncated, so 0.5 gives 50 and 0.999 gives 99.
					pb.Position = (int)(dPosition*100);
				}
			}
		}

		public static void DoProgressOpen(IXNEBEXView view)
		{
			IXNEBEXViewUserInterface vui = view.UserInterface;
			IXNEBEXControl ctrl = view.Style.ProgressBar.InterfaceITHBControl;
			ctrl.Width = 200;
			ctrl.Background.Gradient = true;
			ctrl.Background.GradientColorsSet(ToIXNEBEXColor(Color.White), ToIXNEBEXColor(Color.White),
				ToIXNEBEXColor(Color.Beige), ToIXNEBEXColor(Color.Beige));
			// Recreate runs after the style edits and before the bar control is fetched and given
			// its range.
			vui.Recreate();
			IXNEBEXProgressBar pb = vui.ProgressBarControl;
			pb.Min = 0;
			pb.Max = 100;
			vui.ProgressBar = true;
			vui.ProgressBarControl.InterfaceITHBControl.Visible = true;
		}

		public static void DoProgressClose(IXNEBEXView view)
		{
			view.UserInterface.ProgressBarControl.InterfaceITHBControl.Visible = false;
		}
		#endregion

		public static int ToIXNEBEXColor(Color col)
		{
			// Red goes in bits 0 to 7, green in 8 to 15 and blue in 16 to 23. Alpha is dropped, so
			// Color.White gives 16777215.
			return col.R + (col.G << 8) + (col.B << 16);
		}

		public static int ToIXNEBEXColor(int r, int g, int b)
		{
			return r + (g << 8) + (b << 16);
		}

		public static int RGB(int r, int g, int b)
		{
			// Same layout as ToIXNEBEXColor, e.g. RGB(255,102,51) = 255 + 102*256 + 51*65536 =
			// 3368703.
			return (b << 16) + (g << 8) + r;
		}

		public static int RGBA(int r, int g, int b, int a)
		{
			// Alpha goes in the top byte. For a of 128 or more the shift reaches the sign bit, so
			// RGBA(255,255,255,128) is -2130706433.
			return (a << 24) + (b << 16) + (g << 8) + r;
		}

		//*************************************************************************
		// DrawToPanel
		//*************************************************************************
		public static void DrawToPanel(Panel pan, IXNEBEXImageEdit ieImage)
		{
			using(Graphics gr = Graphics.FromHwnd(pan.Handle))
			{
				try
				{
					Rectangle rc = pan.ClientRectangle;
					// The HDC is released in finally, before the Graphics is disposed, even if
					// drawing fails. Any exception from drawing is caught and ignored by the outer
					// handler.
					IntPtr hdc = gr.GetHdc();
					try
					{
						// Draws the image centred and stretched on both axes into the panel's
						// client rectangle.
						ieImage.DrawPicAligned(hdc.ToInt32(),
							ixnebexGraphicsUnit.thbguPixel,
							rc.Left, rc.Top, rc.Right, rc.Bottom,
							true, // ignore panning
							ixnebexPosition.ixnebexPosCC, ixnebexStretch.ixnebexStretchBoth);
					}
					finally
					{
						gr.ReleaseHdc(hdc);
					}
				}
				catch (Exception)
				{

				}
			}
		}

		public static string MousePosToString(IXNEBEXView IXNEBEXView1, int x, int y)
		{
			IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory();
			// For x 10 and y 20 the result starts "ScreenPos: 10/20", followed by the world
			// position from the view's Cnv conversion in general number format.
			string s = "ScreenPos: " + x.ToString() + "/" + y.ToString();
			IXNEBEXSize scrPos = uf.CreateIXNEBEXSize(x, y);
			IXNEBEXSized worldPos = IXNEBEXView1.Cnv.ScreenPosToWorldPosSi(scrPos);
			return s + " WorldPos: " + String.Format("{0:G}/{1:G}",worldPos.CX, worldPos.CY);
		}

		public static void ApplyGlobalSettingsToIXNEBEXView(IXNEBEXView view, ViewSettings vs)
		{
			IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory();
			IXNEBEXCast cast = uf.CreateIXNEBEXCast();
			// The log file goes next to the executable, and the skin files come from
			// GetPictureDir.
			view.LogFile = GetApplicationDir() + "Log.txt";

			// Easy skin
			IXNEBEXImageList easyImages = uf.CreateIXNEBEXImageList(16, 16);
			easyImages.LoadFromFile(GetPictureDir() + "EasyFrameSkin.png", ixnebexImgFormat.thbifPNG);
			// load the bar sizes
			easyImages.LoadCustomSizeMapFromFile(GetPictureDir() + "EasyFrameSkinMap.txt");
			view.UserInterface.SkinImageList = easyImages;
			// scroller settings
			IXNEBEXControl ctrl = view.Style.ScrollBar.InterfaceITHBControl;
			ctrl.Background.Color = Utils.RGB(255, 255, 255);
			ctrl.Background.ColorOn = true;
			// Recreate follows the skin and scrollbar changes.
			view.UserInterface.Recreate();

			// The hardware and drawing providers are chosen from the flags in vs.
			if (vs.UseDirectX)
				view.HardwareProvider = ixnebexHardwareProvider.thbhpDirectX90c;
			else
				view.HardwareProvider = ixnebexHardwareProvider.thbhpNone;

			if (vs.UseGdiPlus)
				view.DrawingProvider = ixnebexDrawingProvider.thbdpGDIPlus;
			else
				view.DrawingProvider = ixnebexDrawingProvider.thbdpGDI;
		}

	}
}

using System;
using System.Drawing;

using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Line String Command in Img Control */
	internal class ImgLineStringCommand : LineStringCommandBase {
		private IXNEBEXImage Img;

		/** Constructor. Requires a pointer to ImgControl */
		public ImgLineStringCommand(IXNEBEXImage Img, Digitizer digi) : base(digi) {
			// Capture is taken from the start so a line string can be digitized without losing the
			// mouse. LineStringCreated releases it again.
			this.Img = Img;
			// Set command cursor
			cursor = Img.m_curAction;
			// Set pen and brush of digitizer
			this.lineStringDigitizer.Pen = Img.Regions.Pen;
			this.lineStringDigitizer.Brush = Img.Regions.Brush;
			// Add mouse capturing. this command is locking
			Img.Capture = true;
		}

		#region Events
		/** Notify command line string has been created */
		public override void LineStringCreated() {
			base.LineStringCreated();
			// Without a valid geometry no NewRegion event is raised, but capture is released all
			// the same.
			if(lineStringDigitizer.IsGeometryOk()) {
				// Raise NewRegion event with current geometry
				System.Collections.ArrayList pts = lineStringDigitizer.DetachPoints();
				LineStringGeometry geom = new LineStringGeometry(pts);
				NewRegionEventArgs e = new NewRegionEventArgs(new Region(geom));
				Img.OnNewRegion(e);
				//Redraw regions
				Img.Redraw();
			}
			// remove mouse capturing
			Img.Capture = false;
			// Restart command if flag is set
			if(Img.Regions.CommandAutoRestart) {
				// Auto restart keeps this command for another line string. Otherwise control
				// returns to the default command.
				lineStringDigitizer.Restart();
			}
			else {
				// No more clicks, return to standard
				Img.StartDefaultCommand();
			}
		}
		#endregion
	}
}

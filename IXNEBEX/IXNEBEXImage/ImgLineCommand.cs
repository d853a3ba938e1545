using System.Drawing;

using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Line Command in Img Control */
	internal class ImgLineCommand : LineCommandBase {
		private IXNEBEXImage Img;

		/** Constructor. Requires a pointer to ImgControl */
		public ImgLineCommand(IXNEBEXImage Img, Digitizer digi) : base(digi) {
			// Capture is taken as soon as the command starts, so mouse input still reaches the
			// control outside it. LineCreated gives it back.
			this.Img = Img;
			// Set command cursor
			cursor = Img.m_curAction;
			// Set pen and brush of digitizer
			this.lineDigitizer.Pen = Img.Regions.Pen;
			this.lineDigitizer.Brush = Img.Regions.Brush;
			// Add mouse capturing. this command is locking
			Img.Capture = true;
		}

		#region Events
		/** Notify command line has been created */
		public override void LineCreated() {
			base.LineCreated();
			// A refused geometry raises no event, but capture is still released and the command
			// restarts or ends.
			if(lineDigitizer.IsGeometryOk()) {
				// Raise NewRegion event with current geometry
				System.Collections.ArrayList pts = lineDigitizer.DetachPoints();
				LineGeometry geom = new LineGeometry(pts);
				NewRegionEventArgs e = new NewRegionEventArgs(new Region(geom));
				Img.OnNewRegion(e);
				//Redraw regions
				Img.Redraw();
			}
			// remove mouse capturing
			Img.Capture = false;
			// Restart command if flag is set
			if(Img.Regions.CommandAutoRestart) {
				// With auto restart the same command stays active for the next line. Otherwise the
				// default command replaces this one.
				lineDigitizer.Restart();
			}
			else {
				// No more clicks, return to standard
				Img.StartDefaultCommand();
			}
		}
		#endregion
	}
}

using System.Drawing;

using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Polygon Command in Img Control */
	internal class ImgPolygonCommand : PolygonCommandBase {
		private IXNEBEXImage Img;

		/** Constructor. Requires a pointer to ImgControl */
		public ImgPolygonCommand(IXNEBEXImage Img, Digitizer digi) : base(digi) {
			// Capture is held from the start until PolygonCreated, even while points are added
			// outside the control.
			this.Img = Img;
			// Set command cursor
			cursor = Img.m_curAction;
			// Set pen and brush of digitizer
			this.polygonDigitizer.Pen = Img.Regions.Pen;
			this.polygonDigitizer.Brush = Img.Regions.Brush;
			// Add mouse capturing. this command is locking
			Img.Capture = true;
		}

		#region Events
		/** Notify command polygon has been created */
		public override void PolygonCreated() {
			base.PolygonCreated();
			// An invalid polygon raises no event. Capture is still released and the command
			// restarts or ends.
			if(polygonDigitizer.IsGeometryOk()) {
				// Raise NewRegion event with current geometry
				System.Collections.ArrayList pts = polygonDigitizer.DetachPoints();
				PolygonGeometry geom = new PolygonGeometry(pts);
				NewRegionEventArgs e = new NewRegionEventArgs(new Region(geom));
				Img.OnNewRegion(e);
				//Redraw regions
				Img.Redraw();
			}
			// remove mouse capturing
			Img.Capture = false;
			// Restart command if flag is set
			if(Img.Regions.CommandAutoRestart) {
				// Auto restart keeps this command for the next polygon. Otherwise the default
				// command replaces it.
				polygonDigitizer.Restart();
			}
			else {
				// No more clicks, return to standard
				Img.StartDefaultCommand();
			}
		}
		#endregion
	}
}

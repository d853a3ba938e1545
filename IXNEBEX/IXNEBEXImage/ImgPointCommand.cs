using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Point Command in Img Control */
	internal class ImgPointCommand : PointCommandBase {
		private IXNEBEXImage Img;

		/** Constructor. Requires a pointer to ImgControl */
		public ImgPointCommand(IXNEBEXImage Img, Digitizer digi) : base(digi) { 
			// Capture is held from the start until PointCreated ends the command, so mouse input
			// stays with the control.
			this.Img = Img;
			// Set command cursor
			this.cursor = Img.m_curAction;
			// Set pen and brush of digitizer
			this.pointDigitizer.Pen = Img.Regions.Pen;
			this.pointDigitizer.Brush = Img.Regions.Brush;
			// Add mouse capturing. this command is locking
			Img.Capture = true;
		}

		#region Events
		/** Notify command point has been created */
		public override void PointCreated() {
			base.PointCreated();
			// Only a valid point raises NewRegion. Capture is released either way.
			if(pointDigitizer.IsGeometryOk()) {
				// Raise NewRegion event with current geometry
				NewRegionEventArgs e = new NewRegionEventArgs(new Region(new PointGeometry(pointDigitizer.DetachPoints())));
				Img.OnNewRegion(e);
				//Redraw regions
				Img.Redraw();
			}
			// remove mouse capturing
			Img.Capture = false;
			// Restart command if flag is set
			if(Img.Regions.CommandAutoRestart) {
				// Auto restart waits for the next point. Otherwise the default command takes over.
				pointDigitizer.Restart();
			}
			else {
				// No more clicks, return to standard
				Img.StartDefaultCommand();
			}
		}
		#endregion
	}
}

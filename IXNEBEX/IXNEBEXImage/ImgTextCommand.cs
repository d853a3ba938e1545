using System.Drawing;

using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Text command in Img Control */
	internal class ImgTextCommand : TextCommandBase {
		private IXNEBEXImage Img;

		/** Constructor. Requires a pointer to ImgControl */
		public ImgTextCommand(IXNEBEXImage Img, Digitizer digi) : base(digi) { 
			// Capture is held from the start until TextCreated, so mouse input stays with the
			// control.
			this.Img = Img;
			// Set command cursor
			cursor = Img.m_curAction;
			// Set pen and brush of digitizer
			textDigitizer.Pen = Img.Regions.Pen;
			textDigitizer.Brush = Img.Regions.Brush;
			// Only the text command passes a font on to its digitizer.
			textDigitizer.Font = Img.Regions.Font;
			// Add mouse capturing. this command is locking
			Img.Capture = true;
		}

		#region Events
		/** Notify command text has been created */
		public override void TextCreated() {
			base.TextCreated();
			// Without a valid geometry no event is raised. Capture is released in both cases.
			if(textDigitizer.IsGeometryOk()) {
				// Raise NewRegion event with current geometry
				System.Collections.ArrayList pts = textDigitizer.DetachPoints();
				TextGeometry geom = new TextGeometry(pts);
				NewRegionEventArgs e = new NewRegionEventArgs(new Region(geom));
				Img.OnNewRegion(e);
				//Redraw regions
				Img.Redraw();
			}
			// remove mouse capturing
			Img.Capture = false;
			// Restart command if flag is set
			if(Img.Regions.CommandAutoRestart) {
				// Auto restart keeps the text command active. Otherwise the default command is
				// started.
				textDigitizer.Restart();
			}
			else {
				// No more clicks, return to standard
				Img.StartDefaultCommand();
			}
		}
		#endregion
	}
}

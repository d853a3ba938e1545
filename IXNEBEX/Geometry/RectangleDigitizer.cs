using System.Drawing;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** Enters a rectangle by two corners; rubber band from the first corner to the mouse */
	internal class RectangleDigitizer : ShapeDigitizer {
		public RectangleDigitizer(Digitizer digi) : base(digi) { }

		/** Both corners have been entered */
		public bool IsGeometryReady() {
			return points.Count >= 2;
		}

		public override bool IsGeometryOk() {
			if(points.Count != 2) {
				return false;
			}
			CPointd pt0 = (CPointd)points[0], pt1 = (CPointd)points[1];
			// Both coordinates must differ, so the rectangle has nonzero width and height. A line
			// needs only one coordinate to differ.
			return pt0.X != pt1.X && pt0.Y != pt1.Y;
		}

		public override void Draw(Graphics dc) {
			Rectangle rc = RubberBandRect();
			// Fewer than two screen points give an empty rectangle, and nothing is drawn.
			if(!rc.IsEmpty) {
				if(brush != null) {
					dc.FillRectangle(brush, rc);
				}
				dc.DrawRectangle(pen, rc);
			}
		}
	}
}

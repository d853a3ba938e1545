using System.Drawing;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** Enters a line: start point, rubber band to the mouse, end point */
	internal class LineDigitizer : ShapeDigitizer {
		public LineDigitizer(Digitizer digi) : base(digi) { }

		/** Both points have been entered */
		public bool IsGeometryReady() {
			// Unlike IsGeometryOk, this is also true with more than two points.
			return points.Count >= 2;
		}

		public override bool IsGeometryOk() {
			if(points.Count != 2) {
				return false;
			}
			CPointd pt0 = (CPointd)points[0], pt1 = (CPointd)points[1];
			// Two equal points would give a line of zero length, which is rejected.
			return pt0.X != pt1.X || pt0.Y != pt1.Y;
		}

		public override void Draw(Graphics dc) {
			Point[] arrPt = ScreenPoints(true);
			if(arrPt.Length >= 2) {
				// Runs to the dynamic point when one is set, otherwise to the last accepted point.
				dc.DrawLine(pen, arrPt[0], arrPt[arrPt.Length - 1]);
			}
		}
	}
}

using System.Drawing;

namespace IXNEBEX.Geometry {
	/** Enters a single point; shows a cross at the mouse position */
	internal class PointDigitizer : ShapeDigitizer {
		public PointDigitizer(Digitizer digi) : base(digi) { }

		public override bool IsGeometryOk() {
			return points.Count == 1;
		}

		public override void Draw(Graphics dc) {
			// Only the mouse position gets a cross; the accepted point is not drawn.
			if(dynamicPoint != null) {
				DrawCross(dc, ToScreen(dynamicPoint));
			}
		}
	}
}

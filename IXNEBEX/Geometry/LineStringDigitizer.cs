using System.Drawing;

namespace IXNEBEX.Geometry {
	/** Enters a line string: one point per click, rubber band to the mouse */
	internal class LineStringDigitizer : ShapeDigitizer {
		public LineStringDigitizer(Digitizer digi) : base(digi) { }

		public override bool IsGeometryOk() {
			// Two accepted points are the least a line string takes.
			return points.Count >= 2;
		}

		public override void Draw(Graphics dc) {
			Point[] arrPt = ScreenPoints(true);
			// A first point alone, with no mouse position, draws nothing.
			if(arrPt.Length >= 2) {
				dc.DrawLines(pen, arrPt);
			}
		}
	}
}

using System.Collections;
using System.Drawing;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** Enters a polygon: one point per click, the area closed over the mouse position */
	internal class PolygonDigitizer : ShapeDigitizer {
		public PolygonDigitizer(Digitizer digi) : base(digi) { }

		public override bool IsGeometryOk() {
			// Counted before the ring is closed, so three distinct clicks are enough.
			return points.Count >= 3;
		}

		/** The points with the first point repeated at the end (closed ring) */
		public override ArrayList DetachPoints() {
			// The ring is closed before the base class converts and clears the points, because
			// PolygonGeometry rejects an open ring. For example, (0,0),(4,0),(4,3) become four
			// points ending in (0,0).
			if(points.Count > 0) {
				CPointd first = (CPointd)points[0], last = (CPointd)points[points.Count - 1];
				if(first.X != last.X || first.Y != last.Y) {
					points.Add(new CPointd(first.X, first.Y));
				}
			}
			return base.DetachPoints();
		}

		public override void Draw(Graphics dc) {
			Point[] arrPt = ScreenPoints(true);
			if(arrPt.Length == 2) {
				dc.DrawLine(pen, arrPt[0], arrPt[1]);
			}
			else if(arrPt.Length > 2) {
				if(brush != null) {
					dc.FillPolygon(brush, arrPt);
				}
				// DrawPolygon closes the outline itself, so no repeated point is needed while
				// entering.
				dc.DrawPolygon(pen, arrPt);
			}
		}
	}
}

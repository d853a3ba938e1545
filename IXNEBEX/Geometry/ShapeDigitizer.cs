using System.Collections;
using System.Drawing;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** Base of the digitizers: collects the points of a shape in world coordinates and draws
		the shape being entered as a rubber band up to the dynamic point (the mouse position) */
	internal abstract class ShapeDigitizer {
		/** The drawing surface */
		protected Digitizer digi;

		/** Accepted points (CPointd, world coordinates) */
		protected ArrayList points = new ArrayList();

		/** Current mouse position (world coordinates), null if unknown */
		protected CPointd dynamicPoint;

		/// <summary>
		/// Stays black unless replaced through the Pen property.
		/// </summary>
		protected Pen pen = new Pen(Color.Black);
		protected Brush brush;

		/** Constructor. Attaches to the drawing surface */
		public ShapeDigitizer(Digitizer digi) {
			// Each new digitizer attaches itself on construction; Restart attaches it again.
			this.digi = digi;
			digi.Attach(this);
		}

		/** Pen of the rubber band */
		public Pen Pen { get { return pen; } set { pen = value; } }

		/** Brush that fills the rubber band of areas (null: not filled) */
		public Brush Brush { set { brush = value; } }

		/** Accepts a point */
		public void AppendPoint(double x, double y) {
			points.Add(new CPointd(x, y));
			digi.Invalidate();
		}

		/** Moves the end of the rubber band */
		public void DynamicPoint(double x, double y) {
			// The position is kept even while detached, but a repaint happens only while attached.
			dynamicPoint = new CPointd(x, y);
			if(digi.IsAttached(this)) {
				digi.Invalidate();
			}
		}

		/** Tells whether the accepted points make a valid shape */
		public abstract bool IsGeometryOk();

		/** Returns the accepted points as PointGeometry list and forgets them */
		public virtual ArrayList DetachPoints() {
			// The caller gets new PointGeometry objects, and the digitizer keeps no points
			// afterwards.
			ArrayList list = new ArrayList();
			foreach(CPointd pt in points) {
				list.Add(new PointGeometry(pt.X, pt.Y));
			}
			points.Clear();
			return list;
		}

		/** Forgets the accepted points, ready for the next shape */
		public void Reset() {
			points.Clear();
			digi.Invalidate();
		}

		/** Starts a new shape and draws it on the surface again */
		public void Restart() {
			points.Clear();
			digi.Attach(this);
		}

		/** Removes the rubber band and the accepted points (command cancelled) */
		public void RestoreBackground() {
			points.Clear();
			dynamicPoint = null;
			digi.Invalidate();
		}

		/** Removes the rubber band after the shape has been used */
		public void ResetBackground() {
			// Keeps the accepted points; only the rubber band end is dropped.
			dynamicPoint = null;
			digi.Invalidate();
		}

		/** Draws the shape being entered */
		public abstract void Draw(Graphics dc);

		/** Accepted points and the dynamic point in control coordinates */
		protected Point[] ScreenPoints(bool withDynamicPoint) {
			// With 3 accepted points and a known mouse position there are 4 screen points, and the
			// mouse is always the last one.
			int count = points.Count + ((withDynamicPoint && dynamicPoint != null) ? 1 : 0);
			Point[] arrPt = new Point[count];
			for(int i = 0; i < points.Count; i++) {
				arrPt[i] = ToScreen((CPointd)points[i]);
			}
			if(count > points.Count) {
				arrPt[count - 1] = ToScreen(dynamicPoint);
			}
			return arrPt;
		}

		protected Point ToScreen(CPointd pt) {
			int x, y;
			digi.Mapping.WorldToScreen(pt.X, pt.Y, out x, out y);
			return new Point(x, y);
		}

		/** Draws a small cross (point marker) */
		protected void DrawCross(Graphics dc, Point pt) {
			// Arms of 5 pixels each way make an 11 by 11 pixel cross.
			dc.DrawLine(pen, pt.X - 5, pt.Y, pt.X + 5, pt.Y);
			dc.DrawLine(pen, pt.X, pt.Y - 5, pt.X, pt.Y + 5);
		}

		/** Rectangle between the first point and the dynamic point */
		protected Rectangle RubberBandRect() {
			// Spans the first point and the last screen point, which is the mouse position when it
			// is known.
			Point[] arrPt = ScreenPoints(true);
			if(arrPt.Length < 2) {
				return Rectangle.Empty;
			}
			Point pt0 = arrPt[0], pt1 = arrPt[arrPt.Length - 1];
			DrawingUtils.FromUpperLeftToLowerRight(ref pt0, ref pt1);
			return Rectangle.FromLTRB(pt0.X, pt0.Y, pt1.X, pt1.Y);
		}
	}
}

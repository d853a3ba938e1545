using System;
using System.Collections;
using System.Drawing;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry
{
	/// <summary>
	/// Erfasst eine Ellipse (oder einen Kreis) über zwei Ecken des umschließenden Rechtecks;
	/// zeigt die Ellipse von der ersten Ecke bis zur Mausposition.
	/// </summary>
	internal class EllipseDigitizer : ShapeDigitizer
	{
		private bool circle;

		public EllipseDigitizer(Digitizer digi)
			: base(digi)
		{
		}

		/// <summary>
		/// true: das umschließende Rechteck wird zum Quadrat (Kreis).
		/// </summary>
		public bool Circle
		{
			set { circle = value; }
		}

		/// <summary>
		/// Beide Ecken sind erfasst.
		/// </summary>
		public bool IsGeometryReady()
		{
			return points.Count >= 2;
		}

		public override bool IsGeometryOk()
		{
			if (points.Count != 2)
			{
				return false;
			}
			CPointd pt0 = (CPointd)points[0], pt1 = (CPointd)points[1];
			// Both X and Y must differ, because equal values give an ellipse of zero width or
			// height.
			return pt0.X != pt1.X && pt0.Y != pt1.Y;
		}

		/// <summary>
		/// Liefert die beiden Ecken; beim Kreis wird die zweite Ecke auf das Quadrat gesetzt.
		/// </summary>
		public override ArrayList DetachPoints()
		{
			if (circle && points.Count == 2)
			{
				// Squaring here makes the stored second corner match what Draw showed during the
				// drag.
				points[1] = SquareCorner((CPointd)points[0], (CPointd)points[1]);
			}
			return base.DetachPoints();
		}

		public override void Draw(Graphics dc)
		{
			if (points.Count == 0 || dynamicPoint == null)
			{
				return;
			}
			CPointd end = circle ? SquareCorner((CPointd)points[0], dynamicPoint) : dynamicPoint;
			Point pt0 = ToScreen((CPointd)points[0]), pt1 = ToScreen(end);
			// The corners are reordered so FromLTRB gets the upper-left first; otherwise dragging
			// up or left gives a negative width or height.
			DrawingUtils.FromUpperLeftToLowerRight(ref pt0, ref pt1);
			Rectangle rc = Rectangle.FromLTRB(pt0.X, pt0.Y, pt1.X, pt1.Y);
			if (brush != null)
			{
				dc.FillEllipse(brush, rc);
			}
			dc.DrawEllipse(pen, rc);
		}

		// zweite Ecke des Quadrats über der längeren Seite, in Richtung pt1
		private static CPointd SquareCorner(CPointd pt0, CPointd pt1)
		{
			// With pt0 (0,0) and pt1 (-3,5), the side is 5 and the corner is (-5,5); the sign of
			// each offset follows pt1.
			double side = Math.Max(Math.Abs(pt1.X - pt0.X), Math.Abs(pt1.Y - pt0.Y));
			return new CPointd(
				pt0.X + (pt1.X < pt0.X ? -side : side),
				pt0.Y + (pt1.Y < pt0.Y ? -side : side));
		}
	}
}

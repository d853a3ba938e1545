using System.Drawing;
using System.Drawing.Drawing2D;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry
{
    /// <summary>
    /// Erfasst einen Pfeil (z. B. die Verschiebung beim Pan): Startpunkt, Gummiband-Pfeil bis zur Maus, Endpunkt.
    /// </summary>
    internal class ArrowDigitizer : ShapeDigitizer
    {
        public ArrowDigitizer(Digitizer digi)
            : base(digi)
        {
        }

        public override bool IsGeometryOk()
        {
            // Exactly a start and an end point make an arrow.
            return points.Count == 2;
        }

        public override void Draw(Graphics dc)
        {
            Point[] arrPt = ScreenPoints(true);
            // Only the first and last point are used; with fewer than two points nothing is drawn.
            if (arrPt.Length >= 2)
            {
                // A clone, so the arrow cap never changes the shared pen.
                using (Pen arrowPen = (Pen)pen.Clone())
                {
                    arrowPen.EndCap = LineCap.ArrowAnchor;
                    dc.DrawLine(arrowPen, arrPt[0], arrPt[arrPt.Length - 1]);
                }
            }
        }
    }
}

using System.Drawing;

namespace IXNEBEX.Geometry
{
    /// <summary>
    /// Digitizer der Lupe: die Lupe zeigt sich im eigenen Fenster (FormMagnify),
    /// auf dem Control selbst wird nichts gezeichnet.
    /// </summary>
    internal class MagnificationDigitizer : ShapeDigitizer
    {
        public MagnificationDigitizer(Digitizer digi)
            : base(digi)
        {
        }

        /// <summary>
        /// Always false, so the magnifier never produces a geometry to hand on to a caller.
        /// </summary>
        public override bool IsGeometryOk()
        {
            return false;
        }

        public override void Draw(Graphics dc)
        {
        }
    }
}

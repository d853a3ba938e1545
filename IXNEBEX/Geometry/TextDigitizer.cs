using System.Drawing;

namespace IXNEBEX.Geometry {
	/** Enters the position of a text; shows a cross and a text sample at the mouse position */
	internal class TextDigitizer : ShapeDigitizer {
		private Font font;

		public TextDigitizer(Digitizer digi) : base(digi) { }

		/** Font of the text sample */
		public Font Font { set { font = value; } }

		public override bool IsGeometryOk() {
			// One click places the text.
			return points.Count == 1;
		}

		public override void Draw(Graphics dc) {
			if(dynamicPoint != null) {
				Point pt = ToScreen(dynamicPoint);
				DrawCross(dc, pt);
				// The sample needs both a font and the brush set through the base class.
				if(font != null && brush != null) {
					dc.DrawString("Text", font, brush, pt.X, pt.Y);
				}
			}
		}
	}
}

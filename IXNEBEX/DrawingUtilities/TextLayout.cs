namespace IXNEBEX.DrawingUtilities 
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// Measures, aligns and draws a text in a rectangle
	/// </summary>
	public class TextLayout 
	{
		private Graphics dc;
		private string text;
		private Font font;
		private Brush brush;
		// --- where the text lies relative to its anchor point: 
		// --- L/C/R = left of/centered on/right of it, U/C/D = above/centered on/below it
		private ixnebexPosition position;
		// --- alignment of the lines inside the text rectangle
		private ixnebexAlign align;
		// --- rotation in degrees around the center of the text rectangle
		private double angle;

		public TextLayout(Graphics dc, string text, Font font, Brush brush, ixnebexPosition position, ixnebexAlign align, double angle) 
		{
			this.dc = dc;
			this.text = text;
			this.font = font;
			this.brush = brush;
			this.position = position;
			this.align = align;
			this.angle = angle;
		}

		/// <summary>
		/// Sets only the horizontal line alignment; vertically the text starts at the top of the
		/// rectangle.
		/// </summary>
		private StringFormat CreateFormat() 
		{
			StringFormat format = new StringFormat();
			switch (align) {
				case ixnebexAlign.Center:
					format.Alignment = StringAlignment.Center;
					break;
				case ixnebexAlign.Right:
					format.Alignment = StringAlignment.Far;
					break;
				default:
					format.Alignment = StringAlignment.Near;
					break;
			}
			return format;
		}

		/// <summary>
		/// size of the text wrapped at the width of bounds, as rectangle at 0/0
		/// </summary>
		public Rectangle CalcTextSize(Rectangle bounds) 
		{
			using (StringFormat format = CreateFormat()) {
				// Wraps at bounds.Width with unbounded height; Ceiling keeps the rectangle from
				// being smaller than the text, e.g. 40.2 x 13.6 gives 41 x 14.
				SizeF size = dc.MeasureString(text, font, bounds.Width, format);
				return new Rectangle(0, 0, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
			}
		}

		/// <summary>
		/// moves a text rectangle calculated at 0/0 (the anchor point) as given by the position
		/// </summary>
		public Rectangle AlignText(Rectangle rc) 
		{
			int dx = 0;
			int dy = 0;
			// R positions leave dx at 0, so the text starts at the anchor; integer division, e.g.
			// width 41 gives dx -20.
			switch (position) {
				case ixnebexPosition.ixnebexPosLU:
				case ixnebexPosition.ixnebexPosLC:
				case ixnebexPosition.ixnebexPosLD:
					dx = -rc.Width;
					break;
				case ixnebexPosition.ixnebexPosCU:
				case ixnebexPosition.ixnebexPosCC:
				case ixnebexPosition.ixnebexPosCD:
					dx = -rc.Width / 2;
					break;
			}
			// D positions leave dy at 0, so the text starts below the anchor.
			switch (position) {
				case ixnebexPosition.ixnebexPosLU:
				case ixnebexPosition.ixnebexPosCU:
				case ixnebexPosition.ixnebexPosRU:
					dy = -rc.Height;
					break;
				case ixnebexPosition.ixnebexPosLC:
				case ixnebexPosition.ixnebexPosCC:
				case ixnebexPosition.ixnebexPosRC:
					dy = -rc.Height / 2;
					break;
			}
			rc.Offset(dx, dy);
			return rc;
		}

		/// <summary>
		/// draws the text into the rectangle
		/// </summary>
		public void DrawFieldText(Rectangle rc) 
		{
			using (StringFormat format = CreateFormat()) {
				// Without rotation the text is drawn with no transform.
				if (angle == 0.0) {
					dc.DrawString(text, font, brush, rc, format);
					return;
				}
				GraphicsState state = dc.Save();
				try {
					// Moving the origin to the center makes the rotation turn about the center;
					// the rectangle is then drawn centered on the origin.
					dc.TranslateTransform(rc.Left + rc.Width / 2.0f, rc.Top + rc.Height / 2.0f);
					dc.RotateTransform((float)angle);
					dc.DrawString(text, font, brush, new RectangleF(-rc.Width / 2.0f, -rc.Height / 2.0f, rc.Width, rc.Height), format);
				}
				finally {
					// Restores the transform even if DrawString throws.
					dc.Restore(state);
				}
			}
		}
	}
}

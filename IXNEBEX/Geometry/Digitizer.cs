using System.Drawing;
using System.Windows.Forms;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** The drawing surface of the digitizers: the control the shape being entered is drawn on.
		At most one shape digitizer is attached at a time; the control calls Draw when it paints */
	internal class Digitizer {
		/** Control the rubber band is drawn on */
		private Control ctl;

		/** Maps world (picture) coordinates to control coordinates */
		private ICoordMapping mapping;

		/** Area of the control that shows the picture */
		private CRect rcImageSpace = new CRect(0, 0, 0, 0);

		/** The shape digitizer attached */
		private ShapeDigitizer shape;

		public Digitizer(Control ctl, ICoordMapping mapping) {
			this.ctl = ctl;
			this.mapping = mapping;
		}

		/** Area of the control that shows the picture (control coordinates) */
		public CRect RcImageSpace { get { return rcImageSpace; } set { rcImageSpace = value; } }

		/** Maps world coordinates to control coordinates */
		public ICoordMapping Mapping { get { return mapping; } }

		/** Removes the shape being entered from the control */
		public void Detach() {
			// Repaints only if a shape was attached, so repeated Detach calls cause no repaint.
			if(shape != null) {
				shape = null;
				Invalidate();
			}
		}

		/** Makes the shape digitizer the one drawn on the control */
		public void Attach(ShapeDigitizer shape) {
			// Replaces any shape attached before; the repaint removes the old one from the screen.
			this.shape = shape;
			Invalidate();
		}

		/** Tells whether the shape digitizer is the one drawn on the control */
		public bool IsAttached(ShapeDigitizer shape) {
			return this.shape == shape;
		}

		/** Asks the control to paint again */
		public void Invalidate() {
			// Only marks the control for repainting; drawing happens later, when the control
			// paints and calls Draw.
			ctl.Invalidate();
		}

		/** Draws the shape being entered (called when the control paints) */
		public void Draw(Graphics dc) {
			if(shape != null) {
				// The shape never draws outside the picture area.
				dc.SetClip(rcImageSpace.ToRectangle());
				shape.Draw(dc);
				// Leaves dc with no clip at all, not with the clip it had before Draw.
				dc.ResetClip();
			}
		}
	}
}

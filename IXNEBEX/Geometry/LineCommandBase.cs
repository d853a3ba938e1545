using System.Windows;
using System.Windows.Forms;

namespace IXNEBEX.Geometry {
	/** The class handles the entry of a single line as command */
	internal class LineCommandBase : CommandManager {
		/** The line digitizer attached */
		protected LineDigitizer lineDigitizer;

		/** Constructor. The digitizer is provided by derived classes */
		public LineCommandBase(Digitizer digi) {
			// Each command wraps the supplied digitizer in its own LineDigitizer.
			lineDigitizer = new LineDigitizer(digi);
		}

		#region Mouse events

		/** Mouse Click event */
		public override void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// The base handler is empty here; it is called first so the override chain stays
			// intact.
			base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Fix main mouse button (left)
			if(Button == MouseButtons.Left) {
				// Try to get a snapped object at the current (dblWorldX, dblWorldY) location;
				GetSnappedWC(ref worldX, ref worldY);
				// Append point to digitizer
				lineDigitizer.AppendPoint(worldX, worldY);
				// Updates command text message
				UpdateCommandText();
				// Check if geometry is now ready
				if(lineDigitizer.IsGeometryReady()) {
					// Runs before Reset so the override still sees the digitized points.
					// UpdateCommandText has already run, so the message reflects the completed
					// line, not the reset digitizer.
					LineCreated();
					// The command stays active after a line is finished, so further lines can be
					// entered one after another.
					lineDigitizer.Reset();
				}
			}			
		}

		/** Mouse move event. Command must manage drawing of control data */
		public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Call base class event handler
			base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Update point and notify View
			lineDigitizer.DynamicPoint(worldX, worldY);
		}
		#endregion

		#region Other events

		/** Cancels command */
		public override void Cancel() {
			// Restore background and remove last drawn point
			lineDigitizer.RestoreBackground();
		}
		#endregion

		#region Notification events (Command Logic). To be overridden by derived commands

		/** Notifies command that a line has been created */
		public virtual void LineCreated() {}
		#endregion
	}
}

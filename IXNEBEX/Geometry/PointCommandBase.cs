using System.Windows;
using System.Windows.Forms;

namespace IXNEBEX.Geometry {
	/** The class handles the entry of a single point as command */
	internal class PointCommandBase : CommandManager {
		/** The point digitizer attached */
		protected PointDigitizer pointDigitizer;

		/** Constructor. The digitizer is provided by derived classes */
		public PointCommandBase(Digitizer digi) {
			// Each command wraps the supplied digitizer in its own PointDigitizer.
			pointDigitizer = new PointDigitizer(digi);
		}

		#region Mouse events

		/** Mouse move event. Command must manage drawing of control data */
		public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Call base class event handler
			base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Update point and notify View
			pointDigitizer.DynamicPoint(worldX, worldY);
		}

		/** Mouse Click event */
		public override void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// There is no readiness check: every left click appends, notifies, resets and updates
			// the text. Each click therefore yields exactly one point.
			base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Fix main mouse button (left)
			if(Button == MouseButtons.Left) {
				// Try to get a snapped object at the current (dblWorldX, dblWorldY) location;
				GetSnappedWC(ref worldX, ref worldY);
				// Append point to digitizer
				pointDigitizer.AppendPoint(worldX, worldY);
				// Notify current command of an accepted point
				PointCreated();
				// Restart Digitizer for new requests
				pointDigitizer.Reset();
				// Updates command text message
				UpdateCommandText();
			}
		}
		#endregion

		#region Other events

		/** Cancels command */
		public override void Cancel() {
			// Restore background and remove last drawn point
			pointDigitizer.RestoreBackground();
		}
		#endregion

		#region Notification events (Command Logic). To be overridden by derived commands

		/** Notifies command that a point has been inserted */
		public virtual void PointCreated() {}
		#endregion
	}
}

using System.Windows;
using System.Windows.Forms;

namespace IXNEBEX.Geometry {
	/** The class handles the entry of a text position as command */
	internal class TextCommandBase : CommandManager {
		/** The text digitizer attached */
		protected TextDigitizer textDigitizer;

		/** Constructor. The digitizer is provided by derived classes */
		public TextCommandBase(Digitizer digi) {
			// Each command wraps the supplied digitizer in its own TextDigitizer.
			textDigitizer = new TextDigitizer(digi);
		}

		#region Mouse events

		/** Mouse move event. Command must manage drawing of control data */
		[DoNotObfuscate]
		public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Call base class event handler
			base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Update point and notify View
			textDigitizer.DynamicPoint(worldX, worldY);
		}

		/** Mouse Click event */
		public override void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Every left click places a text position immediately: append, notify, reset, then
			// update the text. No readiness check is made.
			base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Fix main mouse button (left)
			if(Button == MouseButtons.Left) {
				// Try to get a snapped object at the current (dblWorldX, dblWorldY) location;
				GetSnappedWC(ref worldX, ref worldY);
				// Append point to digitizer
				textDigitizer.AppendPoint(worldX, worldY);
				// Notify current command of an accepted point
				TextCreated();
				// Restart Digitizer for new requests
				textDigitizer.Reset();
				// Updates command text message
				UpdateCommandText();
			}
		}
		#endregion

		#region Other events

		/** Cancels command */
		public override void Cancel() {
			// Restore background and remove last drawn point
			textDigitizer.RestoreBackground();
		}
		#endregion

		#region Notification events (Command Logic). To be overridden by derived commands

		/** Notifies command that a text has been inserted */
		public virtual void TextCreated() {}
		#endregion
	}
}

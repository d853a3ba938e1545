using System;
using System.Windows;
using System.Windows.Forms;

namespace IXNEBEX.Geometry {
	/** The class handles the entry of a line string as command */
	internal class LineStringCommandBase : CommandManager {
		/** The line string digitizer attached */
		protected LineStringDigitizer lineStringDigitizer;

		/** Constructor. The digitizer is provided by derived classes */
		public LineStringCommandBase(Digitizer digi) {
			// Each command wraps the supplied digitizer in its own LineStringDigitizer.
			lineStringDigitizer = new LineStringDigitizer(digi);
		}

		#region Mouse events

		/** Mouse Click event */
		public override void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// A click only appends a point. The line string is finished by a double-click, not
			// here.
			base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Fix main mouse button (left)
			if(Button == MouseButtons.Left) {
				// Try to get a snapped object at the current (dblWorldX, dblWorldY) location;
				GetSnappedWC(ref worldX, ref worldY);
				// Append point to digitizer
				lineStringDigitizer.AppendPoint(worldX, worldY);
				// Updates command text message
				UpdateCommandText();
			}			
		}

		/** Mouse move event. Command must manage drawing of control data */
		public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Call base class event handler
			base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Update point and notify View
			lineStringDigitizer.DynamicPoint(worldX, worldY);
		}
		
		/** Mouse Double Click event */
		public override void MouseDblClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// The base handler is empty here; it is called first so the override chain stays
			// intact.
			base.MouseDblClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// Only a left double-click finishes the string. No minimum point count is checked, so
			// any such check belongs in LineStringCreated.
			if(Button == MouseButtons.Left) {
				// Finish line string
				LineStringCreated();
				// Reset comes after notification so the override can still read the points. The
				// text update comes after it, so the message describes a fresh start.
				lineStringDigitizer.Reset();
				// Updates command text message
				UpdateCommandText();
			}
		}
		
		#endregion

		#region Other events

		/** Cancels command */
		public override void Cancel() {
			// Restore background and remove last drawn point
			lineStringDigitizer.RestoreBackground();
		}
		#endregion

		#region Notification events (Command Logic). To be overridden by derived commands

		/** Notifies command that a line string has been created */
		public virtual void LineStringCreated() {}
		#endregion
	}
}

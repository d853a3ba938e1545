using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage {
	/** Standard command handler in Img Control */
	internal class ImgCommand : Command {
		/// <summary>
		/// The image control that this handler updates and restarts commands on.
		/// </summary>
		private IXNEBEXImage Img;

		public ImgCommand(IXNEBEXImage Img) {
			this.Img = Img;
		}

		/** Attaches to command manager */
		public override void Attach(CommandManager cmd) {
			// The control is updated only after base.Attach has cancelled any previous manager and
			// stored the new one.
			base.Attach(cmd);
			Img.Regions.HideToolTip();
			Img.SetMousePointer();
		}
		
		/** Mouse down event. Command must manage drawing of control data */
		public override void MouseDown(System.Windows.Forms.MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// The manager receives the button-down first, before the default command can replace
			// it.
			base.MouseDown(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
			// A right-button down restarts the default command only while a manager is attached
			// and its flag allows it.
			if(this.cmd != null && this.cmd.RightButtonCancelsCommand && Button == System.Windows.Forms.MouseButtons.Right) {
				Img.StartDefaultCommand();
			}
		}

		/** Mouse move event. Command must manage drawing of control data */
		public override void MouseMove(System.Windows.Forms.MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			// Forwarding only; nothing is added here.
			base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		/** Mouse up event. Command must manage drawing of control data */
		public override void MouseUp(System.Windows.Forms.MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			base.MouseUp(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		/** Key Up event */
		public override void KeyUp(int KeyCode) {
			base.KeyUp(KeyCode);
			// 27 is the Escape key code. Escape is gated by the same flag as the right button, so
			// both cancel or neither does.
			if(this.cmd != null && this.cmd.RightButtonCancelsCommand && KeyCode == 27) {
				Img.StartDefaultCommand();
			}
		}
	}
}

using System.Windows.Forms;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** Represents any editing interaction combining mouse/key events */
	internal class Command {
		/** Used by command implementations to access command system */
		protected CommandManager cmd;

		/** Attaches to a command management system */
		public virtual void Attach(CommandManager cmd) { 
			// Cancels and drops any previously attached manager first, so at most one manager
			// receives events. Re-attaching the same manager also runs its Cancel.
			Detach();
			this.cmd = cmd;
		}
		
		/** Detaches from command management system */
		public void Detach() { 
			// Repeat calls do nothing: after the first call cmd is null, so Cancel is not called a
			// second time.
			if(cmd != null) {
				cmd.Cancel();
				cmd = null;
			}
		}
		
		/** Cancels and detaches command */
		public void Cancel() { 
			// Same as Detach: the manager's Cancel runs, then the link is cleared.
			Detach();
		}
		
		/** Tells whether the command is attached to manager */
		public bool IsAttached {
			get { return (cmd != null); }
		}

		/** Returns the attached command manager */
		public CommandManager AttachedCommand {
			get { return cmd; }
		}
		
		// All events below are forwared to command

		/** Notifies all mouse positions */
		public void SetMousePositions(CPoint posMouse, CPoint posMouseImageSpace, CPointd posMouseWorld, CPointd posMouseImageSpaceWorld) {
			// With no manager attached, the positions are discarded rather than kept for later.
			if(cmd != null) {
				cmd.PosMouse = posMouse;
				cmd.PosMouseImageSpace = posMouseImageSpace;
				cmd.PosMouseWorld = posMouseWorld;
				cmd.PosMouseImageSpaceWorld = posMouseImageSpaceWorld;
			}
		}
		
		/// <summary>
		/// Each forwarder below does nothing while no manager is attached.
		/// </summary>
		public virtual void MouseEnter() {
			if(cmd != null)
				cmd.MouseEnter();
		}

		public virtual void MouseLeave() {
			if(cmd != null)
				cmd.MouseLeave();
		}

		public virtual void MouseDown(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			if(cmd != null)
				cmd.MouseDown(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		/** Mouse move event. Command must manage drawing of control data */
		public virtual void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			if(cmd != null)
				cmd.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		public virtual void MouseUp(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			if(cmd != null)
				cmd.MouseUp(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		public virtual void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			if(cmd != null)
				cmd.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		public virtual void MouseDblClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {
			if(cmd != null)
				cmd.MouseDblClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
		}

		public virtual void KeyDown(int KeyCode) {
			if(cmd != null)
				cmd.KeyDown(KeyCode);
		}

		public virtual void KeyUp(int KeyCode) {
			if(cmd != null)
				cmd.KeyUp(KeyCode);
		}
	}
}

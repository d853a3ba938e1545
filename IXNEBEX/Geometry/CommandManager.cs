using System.Windows.Forms;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry {
	/** The class handles command processing. 
		Commands are command-line style actions, that simultaneously react to keyboard and mouse events */
	[DoNotObfuscate]
	internal class CommandManager {
		/// <summary>
		/// Defaults: the positions start as new empty points and cursor and command text are null.
		/// HasCommandText is false until text is set.
		/// </summary>
		public CommandManager() {

		}

		/** Last mouse position in main-window coordinates */
		protected CPoint posMouse = new CPoint();

		/** Last mouse position in control coordinates */
		protected CPoint posMouseImageSpace = new CPoint();

		/** Last mouse position in world space */
		protected CPointd posMouseWorld = new CPointd();

		/** Last mouse position in world space */
		protected CPointd posMouseImageSpaceWorld = new CPointd();

		/** Command Cursor */
		protected Cursor cursor;

		/** Set to true whenever command is ready for exec */
		private bool commandReady = false;

		/** Command text */
		private string commandText;

		/** Sets mouse positions */
		public CPoint PosMouse { get { return posMouse; } set { posMouse = value; } }
		/// <summary>
		/// Command.SetMousePositions writes all four positions together, and only while this
		/// manager is attached.
		/// </summary>
		public CPoint PosMouseImageSpace { get { return posMouseImageSpace; } set { posMouseImageSpace = value; } }
		public CPointd PosMouseWorld { get { return posMouseWorld; } set { posMouseWorld = value; } }
		public CPointd PosMouseImageSpaceWorld { get { return posMouseImageSpaceWorld; } set { posMouseImageSpaceWorld = value; } }
		/** Returns command mouse pointer */
		public Cursor Cursor { get { return cursor; } }

		/** Sets command text */
		public string CommandText { get { return commandText; } set { commandText = value; } }

		/** If true, a right-button mouse-click will cancel command  */
		private bool rightButtonCancelsCommand = true;
		/// <summary>
		/// There is no setter, and this class never assigns the field after it is initialized, so
		/// every manager reports true. ImgCommand reads this flag to decide whether a right-button
		/// down or key code 27 restarts the default command.
		/// </summary>
		public bool RightButtonCancelsCommand { get { return rightButtonCancelsCommand; } }

		// Stands for command start. All descendant must implement to new command
		public virtual void Start(int MousePointer) { }

		/** Cancels command */
		public virtual void Cancel() {}

		/** Notifies command that selection has been changed */
		public virtual void SelectionChanged() {}

		/** Updates commands text message */
		public virtual void UpdateCommandText() {}

		/** Tells whether command is ready to be executed (eg. lines have been digitized..) */
		public virtual bool IsCommandReady() { return commandReady; }

		/** Tells whether there is command text available */
		public bool HasCommandText() { return !string.IsNullOrEmpty(commandText); }

		// The default digitizing helper functionalities can be used to perform
		// elementary actions on the view. Mainly screen operations

		/** Start Automatic Panning in the view window */
		public void StartAutoPan() {}
		
		/** Tells whether there is a snapped point at current mouse position */
		public bool GetSnappedWC(ref double dblWorldX, ref double dblWorldY) { 
			// Returns false and leaves both coordinates unchanged, so the command bases append the
			// raw mouse position. A snapping override has to write the snapped values back through
			// the ref parameters.
			return false;
		}

		// --------------------  Command interface methods ----------------------

	
		/** called every time the mouse is entering the window */
		public virtual void MouseEnter() {}
		
		/** called every time the mouse is leaving the window */
		public virtual void MouseLeave() {}
		
		/** called every time a mouse-down is generated on Img */
		public virtual void MouseDown(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {}
		
		/** called every time a mouse-move is generated on Img */
		[DoNotObfuscate]
		public virtual void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {}

		/** called every time a mouse-up is generated on Img */
		public virtual void MouseUp(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {}

		/** called every time a mouse-click is generated on Img */
		public virtual void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {}

		/** called every time a mouse-dbl-click is generated on Img */
		public virtual void MouseDblClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ) {}

		/** called every time a key is pressed in Img */
		public virtual void KeyDown(int KeyCode) {}

		/** called every time a key is released */
		public virtual void KeyUp(int KeyCode) {}
	}
}

/*
 * Creates a visible, zero-sized native child window at position -1,-1 under the given parent
 * window as soon as it is constructed.
 */
namespace UtilityLibrary.Menus
{
	internal class FocusCatcher : System.Windows.Forms.NativeWindow
	{
		const int WS_CHILD   = 0x40000000;
		const int WS_VISIBLE = 0x10000000;

		public FocusCatcher(System.IntPtr hParent)
		{
			System.Windows.Forms.CreateParams p = new System.Windows.Forms.CreateParams();
			p.Caption = "NativeFocusCatcher";
			p.X = -1;
			p.Y = -1;
			p.Height = 0;
			p.Width = 0;
			p.Parent = hParent;
			p.Style = WS_CHILD | WS_VISIBLE;
			CreateHandle(p);
		}
	}
}

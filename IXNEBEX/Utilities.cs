namespace IXNEBEX
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;

	/// <summary>
	/// Some helper functions used by the geometries, the control and its property page.
	/// </summary>
	internal class Utilities
	{
		// exchanges the two values
		public static void Toggle(ref double d1, ref double d2)
		{
			double tmp = d1;
			d1 = d2;
			d2 = tmp;
		}

		// "x,y"
		public static string PointToString(Point pt)
		{
			return pt.X.ToString(CultureInfo.InvariantCulture) + "," + pt.Y.ToString(CultureInfo.InvariantCulture);
		}

		// reads a point written by PointToString ("x,y" or "x;y")
		public static Point PointFromString(string str)
		{
			// Either ',' or ';' separates the parts, so "3;4" gives (3,4), and "1,2,3" is rejected
			// because it has three parts.
			string [] arr = str.Split(new char[] {',', ';'});
			if (arr.Length != 2) {
				throw new FormatException ("Can't convert '" + str + "' to Point");
			}
			return new Point(
				int.Parse(arr[0].Trim(), CultureInfo.InvariantCulture),
				int.Parse(arr[1].Trim(), CultureInfo.InvariantCulture));
		}

		// opens the link with the program the system has for it (browser, mail program)
		public static void GotoURL(string url)
		{
			try {
				// Any failure to open the link is only traced and never reaches the caller.
				Process.Start(url);
			} catch (Exception ex) {
				Trace.WriteLine("Can't open '" + url + "': " + ex.Message);
			}
		}

		// low word of a message parameter (signed: mouse positions may be negative)
		public static int GetLoWord(IntPtr param)
		{
			// The cast to short sign-extends, so 0xFFFF gives -1 and positions left of or above
			// the window stay negative.
			return (short)(param.ToInt64() & 0xFFFF);
		}

		// high word of a message parameter (signed)
		public static int GetHiWord(IntPtr param)
		{
			// The value is shifted before masking; for example, 0x0005FFF0 gives 5.
			return (short)((param.ToInt64() >> 16) & 0xFFFF);
		}

		// the enum value selected in a combo box filled with enum names;
		// an item may also hold the name without the enum's prefix ("None" for "ixnebexGradientNone")
		public static object EnumTypeParse(Type enumType, ComboBox cb)
		{
			// When nothing is selected, the typed text is used.
			string text = (cb.SelectedItem != null) ? cb.SelectedItem.ToString() : cb.Text;
			string [] names = Enum.GetNames(enumType);
			foreach (string name in names) {
				if (name == text) {
					return Enum.Parse(enumType, name);
				}
			}
			// A suffix match is tried only for non-empty text, because every name ends with the
			// empty string; the first name in GetNames order wins.
			if (text.Length > 0) {
				foreach (string name in names) {
					if (name.EndsWith(text)) {
						return Enum.Parse(enumType, name);
					}
				}
			}
			throw new ArgumentException("'" + text + "' is no value of " + enumType.Name);
		}

		// index of the combo box item that shows the enum value, -1 if there is none
		public static int EnumTypeSelect(Enum value, ComboBox cb)
		{
			string name = value.ToString();
			for (int i = 0; i < cb.Items.Count; i++) {
				if (cb.Items[i].ToString() == name) {
					return i;
				}
			}
			for (int i = 0; i < cb.Items.Count; i++) {
				string item = cb.Items[i].ToString();
				// Empty items are skipped, since every name ends with the empty string and would
				// match the first empty item.
				if (item.Length > 0 && name.EndsWith(item)) {
					return i;
				}
			}
			return -1;
		}
	}
}

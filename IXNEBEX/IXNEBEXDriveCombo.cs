using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>
	/// A combo box that lists the drives of the computer. On a system without drive letters
	/// the only drive is the root folder "/".
	/// </summary>
	public class IXNEBEXDriveCombo : System.Windows.Forms.ComboBox
	{
		public IXNEBEXDriveCombo()
		{
			// Compared case-insensitively below, so a current root of "c:\" selects the drive
			// "C:\". If no drive matches, nothing is selected and Drive returns "".
			string strCurrentRoot = System.IO.Path.GetPathRoot(Directory.GetCurrentDirectory());
			string[] drives;
			// A '/' separator means there are no drive letters, so "/" is the only entry;
			// GetPathRoot also returns "/" there, so it gets selected.
			if (System.IO.Path.DirectorySeparatorChar == '/')
			{
				drives = new string[] { "/" };
			}
			else
			{
				DriveInfo[] infos = DriveInfo.GetDrives();
				drives = new string[infos.Length];
				for (int i = 0; i < infos.Length; i++)
				{
					drives[i] = infos[i].Name;
				}
			}
			foreach (string strDrive in drives)
			{
				int nIndex = Items.Add(strDrive);
				if (string.Compare(strDrive, strCurrentRoot, true) == 0)
				{
					SelectedIndex = nIndex;
				}
			}
		}

		/// <summary>
		/// root folder of the selected drive, e.g. "C:\" or "/"
		/// </summary>
		[Description("root folder of the selected drive")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Drive
		{
			get
			{
				return SelectedIndex < 0 ? "" : (string)Items[SelectedIndex];
			}
		}

		/// <summary>
		/// draws the drive names when the combo box is owner drawn
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is -1 when there is no item to draw, so only the background and focus are
			// painted.
			if (e.Index >= 0)
			{
				TextRenderer.DrawText(e.Graphics, (string)Items[e.Index], e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}

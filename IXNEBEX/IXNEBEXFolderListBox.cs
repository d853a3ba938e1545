using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>
	/// A list box that shows the folder Path with its parent folders and its sub folders.
	/// Selecting an entry makes it the Path that the list box returns, a double click opens it.
	/// </summary>
	public class IXNEBEXFolderListBox : System.Windows.Forms.ListBox
	{
		private string strPath_ = "";
		/// <summary>
		/// folders_ and levels_ run parallel to Items: index i in each of them describes the same
		/// entry.
		/// </summary>
		private ArrayList folders_ = new ArrayList();	// full path of every entry
		private ArrayList levels_ = new ArrayList();	// indent level of every entry
		private bool bFilling_ = false;

		public IXNEBEXFolderListBox()
		{
		}

		/// <summary>
		/// the opened folder, or the selected entry; an empty string opens the current folder
		/// </summary>
		[Description("the opened or selected folder")]
		public string Path
		{
			get
			{
				// A selected entry overrides the opened folder, so Path can differ from the value
				// last set.
				if (SelectedIndex >= 0)
				{
					return (string)folders_[SelectedIndex];
				}
				return strPath_;
			}
			set
			{
				string strPath = (value == null || value == "") ? Directory.GetCurrentDirectory() : value;
				if (!Directory.Exists(strPath))
				{
					throw new DirectoryNotFoundException("Folder '" + strPath + "' not found!");
				}
				strPath_ = System.IO.Path.GetFullPath(strPath);
				Fill();
			}
		}

		/// <summary>
		/// lists the parent folders, the opened folder and its sub folders; selects the opened folder
		/// </summary>
		private void Fill()
		{
			int nOpened = -1;
			bFilling_ = true;
			BeginUpdate();
			try
			{
				Items.Clear();
				folders_.Clear();
				levels_.Clear();

				ArrayList parents = new ArrayList();
				// Walks up to the root and inserts each folder at the front, so parents runs from
				// the root down to the opened folder. Example: "C:\a\b" gives "C:\" at level 0,
				// "a" at 1 and "b" at 2; its sub folders go at level 3.
				for (DirectoryInfo di = new DirectoryInfo(strPath_); di != null; di = di.Parent)
				{
					parents.Insert(0, di);
				}
				for (int i = 0; i < parents.Count; i++)
				{
					DirectoryInfo di = (DirectoryInfo)parents[i];
					// The root is shown by its full name, every other level by its own name only.
					AddFolder(di.Parent == null ? di.FullName : di.Name, di.FullName, i);
				}
				nOpened = parents.Count - 1;

				string[] subfolders;
				try
				{
					subfolders = Directory.GetDirectories(strPath_);
				}
				catch (UnauthorizedAccessException)
				{
					subfolders = new string[0];
				}
				Array.Sort(subfolders, StringComparer.OrdinalIgnoreCase);
				foreach (string strFolder in subfolders)
				{
					AddFolder(System.IO.Path.GetFileName(strFolder), strFolder, parents.Count);
				}
			}
			finally
			{
				EndUpdate();
				bFilling_ = false;
			}
			// Set after bFilling_ is cleared, so handlers are told that the opened folder is
			// selected.
			SelectedIndex = nOpened;
		}

		private void AddFolder(string strName, string strFullPath, int nLevel)
		{
			Items.Add(strName);
			folders_.Add(strFullPath);
			levels_.Add(nLevel);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!bFilling_)
			{
				base.OnSelectedIndexChanged(e);
			}
		}

		/// <summary>
		/// opens the double clicked folder
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (SelectedIndex >= 0)
			{
				// Refills the list with the clicked folder as the opened folder, which is then
				// selected again.
				Path = (string)folders_[SelectedIndex];
			}
		}

		/// <summary>
		/// draws the folder names indented by their level when the list box is owner drawn
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < levels_.Count)
			{
				Rectangle rc = e.Bounds;
				// 8 pixels per level: level 3 is drawn 24 pixels in. The width shrinks by the same
				// amount, so the right edge stays put.
				int nIndent = 8 * (int)levels_[e.Index];
				rc.X += nIndent;
				rc.Width -= nIndent;
				TextRenderer.DrawText(e.Graphics, (string)Items[e.Index], e.Font, rc, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}

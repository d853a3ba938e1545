using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>
	/// A list box that shows the files of the folder Path. With AddUpDirEntry the first entry ".."
	/// opens the parent folder.
	/// </summary>
	public class IXNEBEXFileListBox : System.Windows.Forms.ListBox
	{
		private const string UPDIRENTRY = "..";
		private string strPath_ = "";
		private bool bAddUpDirEntry_ = true;
		/// <summary>
		/// Set while Fill rebuilds the items, so selection changes caused by Items.Clear are not
		/// reported.
		/// </summary>
		private bool bFilling_ = false;

		public IXNEBEXFileListBox()
		{
		}

		/// <summary>
		/// the folder whose files are listed; an empty string lists the current folder
		/// </summary>
		[Description("the folder whose files are listed")]
		public string Path
		{
			get
			{
				return strPath_;
			}
			set
			{
				if (value != null && value != "" && !Directory.Exists(value))
				{
					throw new DirectoryNotFoundException("Folder '" + value + "' not found!");
				}
				// Kept as a full path for HasParent and FileNameAndPath. Fill replaces "" with the
				// current folder, so after any set the getter returns a real folder.
				strPath_ = (value == null || value == "") ? "" : System.IO.Path.GetFullPath(value);
				Fill();
			}
		}

		/// <summary>
		/// adds the entry ".." that opens the parent folder
		/// </summary>
		[Description("adds the entry \"..\" that opens the parent folder")]
		[DefaultValue(true)]
		public bool AddUpDirEntry
		{
			get
			{
				return bAddUpDirEntry_;
			}
			set
			{
				bAddUpDirEntry_ = value;
				Fill();
			}
		}

		/// <summary>
		/// full path of the selected file, an empty string if no file is selected
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FileNameAndPath
		{
			get
			{
				if (SelectedIndex < 0 || IsUpDirEntry(SelectedIndex))
				{
					return "";
				}
				return System.IO.Path.Combine(strPath_, (string)Items[SelectedIndex]);
			}
		}

		private bool IsUpDirEntry(int nIndex)
		{
			// ".." can only be at index 0, and Fill adds it under the same two conditions.
			return bAddUpDirEntry_ && nIndex == 0 && HasParent();
		}

		private bool HasParent()
		{
			// Parent is null at a root such as "C:\", so no ".." entry is offered there.
			return strPath_ != "" && new DirectoryInfo(strPath_).Parent != null;
		}

		/// <summary>
		/// lists the files of Path sorted by name, with no Path those of the current folder
		/// </summary>
		private void Fill()
		{
			bFilling_ = true;
			BeginUpdate();
			try
			{
				Items.Clear();
				if (strPath_ == "")
				{
					strPath_ = Directory.GetCurrentDirectory();
				}
				if (bAddUpDirEntry_ && HasParent())
				{
					Items.Add(UPDIRENTRY);
				}
				string[] files;
				try
				{
					files = Directory.GetFiles(strPath_);
				}
				catch (UnauthorizedAccessException)
				{
					// An unreadable folder lists nothing but "..", so the Path setter does not
					// throw for it.
					files = new string[0];
				}
				for (int i = 0; i < files.Length; i++)
				{
					files[i] = System.IO.Path.GetFileName(files[i]);
				}
				// Sorted by name, ignoring case: "b.txt" comes after "A.txt".
				Array.Sort(files, StringComparer.OrdinalIgnoreCase);
				foreach (string strFile in files)
				{
					Items.Add(strFile);
				}
			}
			finally
			{
				EndUpdate();
				bFilling_ = false;
			}
		}

		/// <summary>
		/// the entry ".." opens the parent folder, any other entry is reported as selected
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (bFilling_)
			{
				return;
			}
			if (SelectedIndex >= 0 && IsUpDirEntry(SelectedIndex))
			{
				// Setting Path refills the list, so selecting ".." is never reported to handlers.
				Path = new DirectoryInfo(strPath_).Parent.FullName;
				return;
			}
			base.OnSelectedIndexChanged(e);
		}
	}
}

/*
 * Browses image files with a drive combo, a folder list and a file list that pass paths along, and
 * shows the selected file in a view. A drive choice sets the folder list path, a folder selection
 * sets the file list path, and a file selection loads that file as the view's only layer. The
 * picture shown is kept in pic_ and released only after a newer one has replaced it, or in
 * Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormBrowser.
	/// </summary>
	public class FormBrowser : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbFiles;
		private IXNEBEX.IXNEBEXDriveCombo ixnebexDriveCombo1;
		private IXNEBEX.IXNEBEXFolderListBox ixnebexFolderListBox1;
		private IXNEBEX.IXNEBEXFileListBox ixnebexFileListBox1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// IXNEBEXView component to display images
		/// </summary>
		private IXNEBEX.IXNEBEXView ixnebexView1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		ViewSettings vs_ = null;
		/// <summary>
		/// Picture whose layer the view shows; null until a file loads.
		/// </summary>
		IXNEBEX.IXNEBEXImageStandard pic_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormBrowser.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormBrowser( ViewSettings vs )
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try
				{
				// copy global setting
				vs_ = vs;

				ixnebexView1.License = IXNEBEXUtils.THBIMAGELICENSE;

				Utils.ApplyGlobalSettingsToIXNEBEXView( ixnebexView1, vs_ );
				
				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				ixnebexView1.PopupMenu.Enabled = true;

				// start in the picture folder
				ixnebexFolderListBox1.Path = Utils.GetPictureDir();
				// Both lists start at the same folder, so files are listed before any folder is
				// clicked.
				ixnebexFileListBox1.Path = Utils.GetPictureDir();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		#endregion Constructor

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if( disposing )
				{
				if (components != null) 
					{
					components.Dispose();
					}
				}

			if(pic_ != null)
				{
				pic_.Dispose();
				pic_ = null;
				}

			// release VS layout componentens, this would release all ixnebexView controls
			if(ixnebexView1 != null)
				{
				ixnebexView1.Dispose();
				ixnebexView1 = null;
				}

			base.Dispose( disposing );
			}

		#endregion Dispose

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbFiles = new System.Windows.Forms.GroupBox();
			this.ixnebexFileListBox1 = new IXNEBEX.IXNEBEXFileListBox();
			this.ixnebexFolderListBox1 = new IXNEBEX.IXNEBEXFolderListBox();
			this.ixnebexDriveCombo1 = new IXNEBEX.IXNEBEXDriveCombo();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbFiles.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFiles
			// 
			this.gbFiles.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.ixnebexFileListBox1,
																				  this.ixnebexFolderListBox1,
																				  this.ixnebexDriveCombo1});
			this.gbFiles.Location = new System.Drawing.Point(8, 8);
			this.gbFiles.Name = "gbFiles";
			this.gbFiles.Size = new System.Drawing.Size(168, 488);
			this.gbFiles.TabIndex = 0;
			this.gbFiles.TabStop = false;
			this.gbFiles.Text = "Files";
			// 
			// ixnebexFileListBox1
			// 
			this.ixnebexFileListBox1.AddUpDirEntry = false;
			this.ixnebexFileListBox1.Location = new System.Drawing.Point(8, 192);
			this.ixnebexFileListBox1.Name = "ixnebexFileListBox1";
			this.ixnebexFileListBox1.Size = new System.Drawing.Size(152, 288);
			this.ixnebexFileListBox1.TabIndex = 2;
			this.ixnebexFileListBox1.SelectedIndexChanged += new System.EventHandler(this.ixnebexFileListBox1_SelectedIndexChanged);
			// 
			// ixnebexFolderListBox1
			// 
			this.ixnebexFolderListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ixnebexFolderListBox1.ItemHeight = 16;
			this.ixnebexFolderListBox1.Location = new System.Drawing.Point(8, 48);
			this.ixnebexFolderListBox1.Name = "ixnebexFolderListBox1";
			this.ixnebexFolderListBox1.Path = "";
			this.ixnebexFolderListBox1.Size = new System.Drawing.Size(152, 136);
			this.ixnebexFolderListBox1.TabIndex = 1;
			this.ixnebexFolderListBox1.SelectedIndexChanged += new System.EventHandler(this.ixnebexFolderListBox1_ClickFolder);
			// 
			// ixnebexDriveCombo1
			// 
			this.ixnebexDriveCombo1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ixnebexDriveCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ixnebexDriveCombo1.ItemHeight = 16;
			this.ixnebexDriveCombo1.Location = new System.Drawing.Point(8, 20);
			this.ixnebexDriveCombo1.Name = "ixnebexDriveCombo1";
			this.ixnebexDriveCombo1.Size = new System.Drawing.Size(152, 22);
			this.ixnebexDriveCombo1.TabIndex = 0;
			this.ixnebexDriveCombo1.SelectedIndexChanged += new System.EventHandler(this.ixnebexDriveCombo1_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbFiles});
			this.panel1.Location = new System.Drawing.Point(376, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 504);
			this.panel1.TabIndex = 5;
			// 
			// ixnebexView1
			// 
			this.ixnebexView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ixnebexView1.Location = new System.Drawing.Point(8, 16);
			this.ixnebexView1.Name = "ixnebexView1";
			this.ixnebexView1.Size = new System.Drawing.Size(360, 496);
			this.ixnebexView1.TabIndex = 6;
			this.ixnebexView1.Text = "ixnebexView1";
			// 
			// FormBrowser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormBrowser";
			this.Text = "Simple Browser";
			this.gbFiles.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ixnebexFileListBox

		private void ixnebexDriveCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			ixnebexFolderListBox1.Path = ixnebexDriveCombo1.Drive;
			}

		private void ixnebexFolderListBox1_ClickFolder(object sender, System.EventArgs e)
			{
			ixnebexFileListBox1.Path = ixnebexFolderListBox1.Path;
			}

		/// <summary>
		/// Load the selected file into the view
		/// </summary>
		private void ixnebexFileListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			IXNEBEX.IXNEBEXImageStandard pic = null;
			try
				{
				pic = new IXNEBEX.IXNEBEXImageStandard();
				pic.LoadPictureFromFile( ixnebexFileListBox1.FileNameAndPath, IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				IXNEBEX.IXNEBEXViewLayer layer1 = pic.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				ixnebexView1.Layers.ClearAndAdd( layer1 );
				// The old picture is released only after ClearAndAdd has replaced its layer in the
				// view.
				if(pic_ != null)
					pic_.Dispose();
				pic_ = pic;
				// Zoom.Fit runs for each new file, so each picture starts fitted to the view.
				ixnebexView1.Zoom.Fit();
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				// If loading fails, pic is new and is released while the previous pic_ and its
				// layer stay shown; if a later step such as Redraw fails, pic already is pic_ and
				// is kept.
				if(pic != null && pic != pic_)
					pic.Dispose();
				MessageBox.Show( "Can't load file '" + ixnebexFileListBox1.FileNameAndPath + "'! " + ex.Message );
				}
			}

		#endregion ixnebexFileListBox
		}
	}

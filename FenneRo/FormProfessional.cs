/*
 * A file browser that shows image files one frame at a time. Choosing a drive sets the folder
 * list, and choosing a folder sets the file list. Selecting a file loads its first frame into the
 * view through one shared image editor and shows its file name, size and DPI. The Prev and Next
 * buttons then step through the frames. The fields fileName_, frameIndex_ and frameCount_ hold
 * this browsing state, and LoadFrame reads them, so callers set them before calling it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormProfessional.
	/// </summary>
	public class FormProfessional : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbFiles;
		private IXNEBEX.IXNEBEXDriveCombo ixnebexDriveCombo1;
		private IXNEBEX.IXNEBEXFolderListBox ixnebexFolderListBox1;
		private IXNEBEX.IXNEBEXFileListBox ixnebexFileListBox1;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.GroupBox gbFrames;
		private System.Windows.Forms.Button butPrevFrame;
		private System.Windows.Forms.Button butNextFrame;
		private System.Windows.Forms.Label lbFrame;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// IXNEBEXView component to display images
		/// </summary>
		private IXNEBEX.IXNEBEXView ixnebexView1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reference to the settings passed in, used once to configure the view.
		/// </summary>
		ViewSettings vs_ = null;
		/// <summary>
		/// One editor reused for every file and frame; the view displays its layer, and Dispose
		/// releases it.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit ie_ = null;
		/// <summary>
		/// Stays empty until a file is selected; the frame buttons check for this and do nothing
		/// until then.
		/// </summary>
		string fileName_ = "";
		/// <summary>
		/// Zero-based frame index, kept in 0..frameCount_-1 by the button handlers.
		/// </summary>
		int frameIndex_ = 0;
		/// <summary>
		/// Frame count of the current file, never below 1 once a file is loaded.
		/// </summary>
		int frameCount_ = 0;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormProfessional.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormProfessional( ViewSettings vs )
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Any setup failure is reported in a message box, and the form is still created.
			try
				{
				// copy global setting
				vs_ = vs;

				ixnebexView1.License = IXNEBEXUtils.THBIMAGELICENSE;

				Utils.ApplyGlobalSettingsToIXNEBEXView( ixnebexView1, vs_ );
				
				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				ixnebexView1.PopupMenu.Enabled = true;

				// Created only after the view setup succeeds; if an earlier step throws, ie_ stays
				// null.
				ie_ = new IXNEBEX.IXNEBEXImageEdit();

				// start in the picture folder
				ixnebexFolderListBox1.Path = Utils.GetPictureDir();
				// Sets the file list directly, so it shows the picture folder's files without
				// waiting for a folder selection.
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

			// Runs outside the disposing check, so the editor is released on both dispose paths;
			// setting it to null makes a second Dispose skip it.
			if(ie_ != null)
				{
				ie_.Dispose();
				ie_ = null;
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
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.lbInfo = new System.Windows.Forms.Label();
			this.gbFrames = new System.Windows.Forms.GroupBox();
			this.lbFrame = new System.Windows.Forms.Label();
			this.butNextFrame = new System.Windows.Forms.Button();
			this.butPrevFrame = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbFiles.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbFrames.SuspendLayout();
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
			this.gbFiles.Size = new System.Drawing.Size(168, 280);
			this.gbFiles.TabIndex = 0;
			this.gbFiles.TabStop = false;
			this.gbFiles.Text = "Files";
			// 
			// ixnebexFileListBox1
			// 
			this.ixnebexFileListBox1.AddUpDirEntry = false;
			this.ixnebexFileListBox1.Location = new System.Drawing.Point(8, 152);
			this.ixnebexFileListBox1.Name = "ixnebexFileListBox1";
			this.ixnebexFileListBox1.Size = new System.Drawing.Size(152, 120);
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
			this.ixnebexFolderListBox1.Size = new System.Drawing.Size(152, 100);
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
			// gbInfo
			// 
			this.gbInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lbInfo});
			this.gbInfo.Location = new System.Drawing.Point(8, 296);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(168, 112);
			this.gbInfo.TabIndex = 1;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "Image properties";
			// 
			// lbInfo
			// 
			this.lbInfo.Location = new System.Drawing.Point(8, 20);
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.Size = new System.Drawing.Size(152, 84);
			this.lbInfo.TabIndex = 0;
			// 
			// gbFrames
			// 
			this.gbFrames.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lbFrame,
																				   this.butNextFrame,
																				   this.butPrevFrame});
			this.gbFrames.Location = new System.Drawing.Point(8, 416);
			this.gbFrames.Name = "gbFrames";
			this.gbFrames.Size = new System.Drawing.Size(168, 80);
			this.gbFrames.TabIndex = 2;
			this.gbFrames.TabStop = false;
			this.gbFrames.Text = "Frames";
			// 
			// lbFrame
			// 
			this.lbFrame.Location = new System.Drawing.Point(8, 56);
			this.lbFrame.Name = "lbFrame";
			this.lbFrame.Size = new System.Drawing.Size(152, 16);
			this.lbFrame.TabIndex = 2;
			// 
			// butNextFrame
			// 
			this.butNextFrame.Location = new System.Drawing.Point(88, 24);
			this.butNextFrame.Name = "butNextFrame";
			this.butNextFrame.Size = new System.Drawing.Size(72, 24);
			this.butNextFrame.TabIndex = 1;
			this.butNextFrame.Text = "Next >";
			this.butNextFrame.Click += new System.EventHandler(this.butNextFrame_Click);
			// 
			// butPrevFrame
			// 
			this.butPrevFrame.Location = new System.Drawing.Point(8, 24);
			this.butPrevFrame.Name = "butPrevFrame";
			this.butPrevFrame.Size = new System.Drawing.Size(72, 24);
			this.butPrevFrame.TabIndex = 0;
			this.butPrevFrame.Text = "< Prev";
			this.butPrevFrame.Click += new System.EventHandler(this.butPrevFrame_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbFiles,
																				 this.gbInfo,
																				 this.gbFrames});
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
			// FormProfessional
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormProfessional";
			this.Text = "Browser";
			this.gbFiles.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbFrames.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ixnebexFileListBox

		/// <summary>
		/// First link of the chain drive → folder → file list.
		/// </summary>
		private void ixnebexDriveCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			ixnebexFolderListBox1.Path = ixnebexDriveCombo1.Drive;
			}

		/// <summary>
		/// Hooked to the folder list's SelectedIndexChanged; copies the chosen folder's path to the
		/// file list.
		/// </summary>
		private void ixnebexFolderListBox1_ClickFolder(object sender, System.EventArgs e)
			{
			ixnebexFileListBox1.Path = ixnebexFolderListBox1.Path;
			}

		/// <summary>
		/// Load the selected file and show its properties
		/// </summary>
		private void ixnebexFileListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			try
				{
				fileName_ = ixnebexFileListBox1.FileNameAndPath;
				// Forces a count of at least 1; a file reporting 0 frames becomes 1 ("Frame 1 of
				// 1"), and a 3-page file gives 3.
				frameCount_ = Math.Max( 1, ie_.GetFrameCount( fileName_ ) );
				// Reset before LoadFrame, which reads frameIndex_ to choose the frame.
				frameIndex_ = 0;
				LoadFrame();
				// Fits the zoom only when a new file is chosen; frame steps keep the current zoom.
				ixnebexView1.Zoom.Fit();
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( "Can't load file '" + ixnebexFileListBox1.FileNameAndPath + "'! " + ex.Message );
				}
			}

		#endregion ixnebexFileListBox

		#region Event handlers

		/// <summary>
		/// Load frame frameIndex_ of the current file into the view
		/// </summary>
		private void LoadFrame()
			{
			// The frame index is set before loading so the load picks that frame.
			ie_.FrameIndex = frameIndex_;
			ie_.LoadPictureFromFile( fileName_, IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

			IXNEBEX.IXNEBEXViewLayer layer1 = ie_.InterfaceITHBViewLayer;
			layer1.Name = "Layer0";

			// Replaces any previous layer, so only the current frame is shown.
			ixnebexView1.Layers.ClearAndAdd( layer1 );

			lbInfo.Text = String.Format( "{0}\nWidth: {1}\nHeight: {2}\nDPI: {3} x {4}",
				System.IO.Path.GetFileName( fileName_ ), ie_.Width, ie_.Height, ie_.DPI_X, ie_.DPI_Y );
			// Shows the frame number 1-based: index 0 of 3 frames reads "Frame 1 of 3".
			lbFrame.Text = String.Format( "Frame {0} of {1}", frameIndex_ + 1, frameCount_ );
			}

		/// <summary>
		/// Previous frame
		/// </summary>
		private void butPrevFrame_Click(object sender, System.EventArgs e)
			{
			try
				{
				// With no file, or already at index 0, nothing changes, but the view is still
				// redrawn.
				if( fileName_ != "" && frameIndex_ > 0 )
					{
					frameIndex_--;
					LoadFrame();
					}
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Next frame
		/// </summary>
		private void butNextFrame_Click(object sender, System.EventArgs e)
			{
			try
				{
				// The upper bound is frameCount_-1; with 3 frames, a click at index 2 does
				// nothing.
				if( fileName_ != "" && frameIndex_ < frameCount_ - 1 )
					{
					frameIndex_++;
					LoadFrame();
					}
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}
		#endregion Event handlers
		}
	}

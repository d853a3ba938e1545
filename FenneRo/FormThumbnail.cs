/*
 * Builds a thumbnail strip from the .jpg files in the picture folder and shows the selected
 * picture in full. The constructor sorts the file names, then makes one small editor and one 64x64
 * panel per file, with progress shown on the view, and finally displays the first picture. thumbs_
 * and the panels in flpThumbs are parallel lists in the same order. The paint handler relies on
 * this, finding a panel's editor by the panel's index. A click reads the full path from the
 * panel's Tag and loads it into the shared editor ie_.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormThumbnail.
	/// </summary>
	public class FormThumbnail : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbThumbs;
		private System.Windows.Forms.FlowLayoutPanel flpThumbs;
		private System.Windows.Forms.Label lbFile;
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
		IXNEBEX.IXNEBEXImageEdit ie_ = null;
		/// <summary>
		/// One thumbnail editor per panel, in the same order as flpThumbs.Controls; Dispose
		/// releases each one.
		/// </summary>
		ArrayList thumbs_ = new ArrayList();

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormThumbnail.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormThumbnail( ViewSettings vs )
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

				ie_ = new IXNEBEX.IXNEBEXImageEdit();

				// Only .jpg files in the picture folder are listed, without subfolders.
				string[] files = Directory.GetFiles( Utils.GetPictureDir(), "*.jpg" );
				// Case-insensitive ordinal order: "a.jpg" comes before "B.jpg".
				Array.Sort( files, StringComparer.OrdinalIgnoreCase );

				// one small panel for each picture of the folder
				Utils.DoProgressOpen( ixnebexView1 );
				// The finally block closes the progress display even if a thumbnail fails; the
				// exception then reaches the outer catch, the remaining files are skipped, and no
				// picture is shown.
				try
					{
					for( int i = 0; i < files.Length; i++ )
						{
						AddThumb( files[i] );
						// The cast to double avoids integer division; with 4 files the progress
						// goes 0.25, 0.5, 0.75, 1.0.
						Utils.DoProgress( ixnebexView1, (i + 1) / (double)files.Length );
						}
					}
				finally
					{
					Utils.DoProgressClose( ixnebexView1 );
					}

				// An empty folder leaves the view blank.
				if( files.Length > 0 )
					ShowPicture( files[0] );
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

			// Thumbnail editors are released on both dispose paths, and the list is then emptied.
			foreach( IXNEBEX.IXNEBEXImageEdit ie in thumbs_ )
				ie.Dispose();
			thumbs_.Clear();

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
			this.gbThumbs = new System.Windows.Forms.GroupBox();
			this.lbFile = new System.Windows.Forms.Label();
			this.flpThumbs = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbThumbs.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbThumbs
			// 
			this.gbThumbs.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lbFile,
																				   this.flpThumbs});
			this.gbThumbs.Location = new System.Drawing.Point(8, 8);
			this.gbThumbs.Name = "gbThumbs";
			this.gbThumbs.Size = new System.Drawing.Size(168, 488);
			this.gbThumbs.TabIndex = 0;
			this.gbThumbs.TabStop = false;
			this.gbThumbs.Text = "Thumbnails";
			// 
			// lbFile
			// 
			this.lbFile.Location = new System.Drawing.Point(8, 464);
			this.lbFile.Name = "lbFile";
			this.lbFile.Size = new System.Drawing.Size(152, 16);
			this.lbFile.TabIndex = 1;
			// 
			// flpThumbs
			// 
			this.flpThumbs.AutoScroll = true;
			this.flpThumbs.Location = new System.Drawing.Point(8, 24);
			this.flpThumbs.Name = "flpThumbs";
			this.flpThumbs.Size = new System.Drawing.Size(152, 432);
			this.flpThumbs.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbThumbs});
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
			// FormThumbnail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormThumbnail";
			this.Text = "Thumbnails";
			this.gbThumbs.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Thumbnails

		/// <summary>
		/// Load a small version of a picture and show it in a new panel
		/// </summary>
		private void AddThumb( string fileName )
			{
			IXNEBEX.IXNEBEXImageEdit ie = new IXNEBEX.IXNEBEXImageEdit();
			ie.FastThumbLoading = true;
			ie.FastThumbWidth = 64;
			ie.FastThumbHeight = 64;
			ie.LoadPictureFromFile( fileName, IXNEBEX.ixnebexImgFormat.thbifAutoDetect );
			// Added before its panel goes into flpThumbs, so the indexes line up; if the load
			// throws, neither is added, and the two lists stay parallel.
			thumbs_.Add( ie );

			Panel pan = new Panel();
			pan.BackColor = System.Drawing.Color.White;
			pan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pan.Size = new System.Drawing.Size(64, 64);
			pan.Name = Path.GetFileName( fileName );
			// The full path in Tag is what a click loads; Name holds only the file name.
			pan.Tag = fileName;
			pan.Paint += new System.Windows.Forms.PaintEventHandler(this.thumb_Paint);
			pan.Click += new System.EventHandler(this.thumb_Click);
			flpThumbs.Controls.Add( pan );
			}

		/// <summary>
		/// Load the full picture into the view
		/// </summary>
		private void ShowPicture( string fileName )
			{
			ie_.LoadPictureFromFile( fileName, IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

			IXNEBEX.IXNEBEXViewLayer layer1 = ie_.InterfaceITHBViewLayer;
			layer1.Name = "Layer0";

			ixnebexView1.Layers.ClearAndAdd( layer1 );
			// Fits each newly shown picture; the constructor path relies on the first paint
			// instead of an explicit Redraw.
			ixnebexView1.Zoom.Fit();

			lbFile.Text = Path.GetFileName( fileName );
			}

		#endregion Thumbnails

		#region Event handlers

		/// <summary>
		/// Draw a thumbnail
		/// </summary>
		private void thumb_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			Panel pan = (Panel)sender;
			// The panel's position in flpThumbs selects the same position in thumbs_; this holds
			// only while flpThumbs contains just these panels in the order they were added.
			Utils.DrawToPanel( pan, (IXNEBEX.IXNEBEXImageEdit)thumbs_[flpThumbs.Controls.IndexOf( pan )] );
			}

		/// <summary>
		/// Show the picture of the clicked thumbnail
		/// </summary>
		private void thumb_Click(object sender, System.EventArgs e)
			{
			try
				{
				// Tag holds the full path set in AddThumb.
				ShowPicture( (string)((Panel)sender).Tag );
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

/*
 * Shows a picture in an IXNEBEX view and renders the view's contents either into a small preview
 * image or onto a printer page. The constructor loads the picture as the view's only layer and
 * creates an empty image, iePreview_. The Preview button draws the view into that image at the
 * preview panel's size, and the panel's Paint handler paints it. The Print button shows a print
 * dialog bound to printDocument1. Its PrintPage handler converts the page margins to device pixels
 * and draws the view straight into the printer's device context.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormPrint.
	/// </summary>
	public class FormPrint : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbPreview;
		private System.Windows.Forms.Panel panPreview;
		private System.Windows.Forms.Button butPreview;
		private System.Windows.Forms.GroupBox gbPrint;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Panel panel1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintDialog printDialog1;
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
		/// Preview image that stays empty until the first Preview click. The Paint handler draws it
		/// on every repaint, whether or not it holds a picture yet.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit iePreview_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormPrint.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormPrint( ViewSettings vs )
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

				IXNEBEX.IXNEBEXImageEdit ixnebex = new IXNEBEX.IXNEBEXImageEdit();

				ixnebex.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				IXNEBEX.IXNEBEXViewLayer layer1 = ixnebex.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				ixnebexView1.Layers.ClearAndAdd( layer1 );

				// the view contents are drawn into this image for the preview
				iePreview_ = new IXNEBEX.IXNEBEXImageEdit();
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

			// Each field is nulled after disposal so a repeated Dispose call skips it.
			if(iePreview_ != null)
				{
				iePreview_.Dispose();
				iePreview_ = null;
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
			this.gbPreview = new System.Windows.Forms.GroupBox();
			this.butPreview = new System.Windows.Forms.Button();
			this.panPreview = new System.Windows.Forms.Panel();
			this.gbPrint = new System.Windows.Forms.GroupBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.gbPreview.SuspendLayout();
			this.gbPrint.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPreview
			// 
			this.gbPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butPreview,
																					this.panPreview});
			this.gbPreview.Location = new System.Drawing.Point(8, 8);
			this.gbPreview.Name = "gbPreview";
			this.gbPreview.Size = new System.Drawing.Size(168, 184);
			this.gbPreview.TabIndex = 0;
			this.gbPreview.TabStop = false;
			this.gbPreview.Text = "Preview";
			// 
			// butPreview
			// 
			this.butPreview.Location = new System.Drawing.Point(8, 152);
			this.butPreview.Name = "butPreview";
			this.butPreview.Size = new System.Drawing.Size(152, 24);
			this.butPreview.TabIndex = 1;
			this.butPreview.Text = "Preview";
			this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
			// 
			// panPreview
			// 
			this.panPreview.BackColor = System.Drawing.Color.White;
			this.panPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panPreview.Location = new System.Drawing.Point(8, 24);
			this.panPreview.Name = "panPreview";
			this.panPreview.Size = new System.Drawing.Size(152, 120);
			this.panPreview.TabIndex = 0;
			this.panPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panPreview_Paint);
			// 
			// gbPrint
			// 
			this.gbPrint.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.butPrint});
			this.gbPrint.Location = new System.Drawing.Point(8, 200);
			this.gbPrint.Name = "gbPrint";
			this.gbPrint.Size = new System.Drawing.Size(168, 56);
			this.gbPrint.TabIndex = 1;
			this.gbPrint.TabStop = false;
			this.gbPrint.Text = "Print";
			// 
			// butPrint
			// 
			this.butPrint.Location = new System.Drawing.Point(8, 24);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(152, 24);
			this.butPrint.TabIndex = 0;
			this.butPrint.Text = "Print...";
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbPreview,
																				 this.gbPrint});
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
			// printDocument1
			// 
			this.printDocument1.DocumentName = "IXNEBEXView";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// FormPrint
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormPrint";
			this.Text = "Print";
			this.gbPreview.ResumeLayout(false);
			this.gbPrint.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Draw the view contents into the preview image
		/// </summary>
		private void butPreview_Click(object sender, System.EventArgs e)
			{
			try
				{
				// The target size is the panel's size, 152 by 120 from the designer, so the
				// preview fills the panel. Invalidate then makes the Paint handler show the new
				// image.
				ixnebexView1.DrawToIXNEBEXImageEdit( iePreview_, panPreview.Width, panPreview.Height, false, null, true );
				panPreview.Invalidate();
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Show the preview image
		/// </summary>
		private void panPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			// Runs on every repaint of the panel, including before any preview has been drawn.
			Utils.DrawToPanel( panPreview, iePreview_ );
			}

		/// <summary>
		/// Choose a printer and print the view contents
		/// </summary>
		private void butPrint_Click(object sender, System.EventArgs e)
			{
			try
				{
				// printDialog1 is bound to printDocument1 in the designer, so the printer picked
				// in the dialog is the one Print uses. On Cancel nothing is printed, but the view
				// is still redrawn.
				if( printDialog1.ShowDialog( this ) == DialogResult.OK )
					printDocument1.Print();
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Draw the view contents into the margins of the printer page
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
			{
			// margins are given in 1/100 inch, the view draws in printer pixels
			Rectangle rcMargin = e.MarginBounds;
			// HasMorePages is never set, so the print job ends after this one page.
			IXNEBEX.IXNEBEXRect rc = new IXNEBEX.IXNEBEXRect();
			// Example: a 1-inch left margin is 100, and at 600 dpi this gives 100 * 600 / 100 =
			// 600 device pixels. The product is computed as a float and truncated by the cast.
			rc.Left = (int)(rcMargin.Left * e.Graphics.DpiX / 100);
			rc.Top = (int)(rcMargin.Top * e.Graphics.DpiY / 100);
			rc.Right = (int)(rcMargin.Right * e.Graphics.DpiX / 100);
			rc.Bottom = (int)(rcMargin.Bottom * e.Graphics.DpiY / 100);

			// The Graphics object cannot be drawn with while its HDC is held. ReleaseHdc in the
			// finally block hands it back even if DrawToDc throws.
			IntPtr hdc = e.Graphics.GetHdc();
			try
				{
				ixnebexView1.DrawToDc( hdc.ToInt32(), rc );
				}
			finally
				{
				e.Graphics.ReleaseHdc( hdc );
				}
			}
		#endregion Event handlers
		}
	}

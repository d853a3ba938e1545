/*
 * Loads one picture into an editable image and shows it as the only layer of a view. Buttons
 * change its pixels in place with the processor-optimized functions. The constructor creates ie_,
 * loads the picture and only then takes aip_ from ie_, so each operation works on the pixels the
 * view shows. After an operation the layer is marked dirty and the view redrawn. The Original
 * button reloads the file and reattaches aip_, which undoes all changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormAdvancedImgProc.
	/// </summary>
	public class FormAdvancedImgProc : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbOperations;
		private System.Windows.Forms.Button butThreshold;
		private System.Windows.Forms.Button butGrayscale;
		private System.Windows.Forms.Button butBrighten;
		private System.Windows.Forms.Button butOriginal;
		private System.Windows.Forms.Label lbStatus;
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
		/// Settings passed in by the caller and applied to the view in the constructor.
		/// </summary>
		ViewSettings vs_ = null;
		/// <summary>
		/// Editable image whose layer the view shows; owned by this form and released in Dispose.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit ie_ = null;
		/// <summary>
		/// Taken from ie_ and stays null until the constructor gets past LoadOriginal.
		/// </summary>
		IXNEBEX.IXNEBEXAdvancedImgProc aip_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormAdvancedImgProc.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormAdvancedImgProc( ViewSettings vs )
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
				ie_.UseEnterpriseEdition = true;

				LoadOriginal();

				// the processor optimized functions work on the pixels of ie_
				aip_ = ie_.AdvancedImgProc;
				aip_.License = IXNEBEXUtils.THBIMAGELICENSE;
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

			// aip_ is released before ie_, the image it was taken from.
			if(aip_ != null)
				{
				aip_.Dispose();
				aip_ = null;
				}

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
			this.gbOperations = new System.Windows.Forms.GroupBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.butOriginal = new System.Windows.Forms.Button();
			this.butBrighten = new System.Windows.Forms.Button();
			this.butGrayscale = new System.Windows.Forms.Button();
			this.butThreshold = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbOperations.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOperations
			// 
			this.gbOperations.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lbStatus,
																					   this.butOriginal,
																					   this.butBrighten,
																					   this.butGrayscale,
																					   this.butThreshold});
			this.gbOperations.Location = new System.Drawing.Point(8, 8);
			this.gbOperations.Name = "gbOperations";
			this.gbOperations.Size = new System.Drawing.Size(168, 176);
			this.gbOperations.TabIndex = 0;
			this.gbOperations.TabStop = false;
			this.gbOperations.Text = "Operations";
			// 
			// lbStatus
			// 
			this.lbStatus.Location = new System.Drawing.Point(8, 152);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(152, 16);
			this.lbStatus.TabIndex = 4;
			// 
			// butOriginal
			// 
			this.butOriginal.Location = new System.Drawing.Point(8, 120);
			this.butOriginal.Name = "butOriginal";
			this.butOriginal.Size = new System.Drawing.Size(152, 24);
			this.butOriginal.TabIndex = 3;
			this.butOriginal.Text = "Original";
			this.butOriginal.Click += new System.EventHandler(this.butOriginal_Click);
			// 
			// butBrighten
			// 
			this.butBrighten.Location = new System.Drawing.Point(8, 88);
			this.butBrighten.Name = "butBrighten";
			this.butBrighten.Size = new System.Drawing.Size(152, 24);
			this.butBrighten.TabIndex = 2;
			this.butBrighten.Text = "Brighten (+32)";
			this.butBrighten.Click += new System.EventHandler(this.butBrighten_Click);
			// 
			// butGrayscale
			// 
			this.butGrayscale.Location = new System.Drawing.Point(8, 56);
			this.butGrayscale.Name = "butGrayscale";
			this.butGrayscale.Size = new System.Drawing.Size(152, 24);
			this.butGrayscale.TabIndex = 1;
			this.butGrayscale.Text = "Grayscale";
			this.butGrayscale.Click += new System.EventHandler(this.butGrayscale_Click);
			// 
			// butThreshold
			// 
			this.butThreshold.Location = new System.Drawing.Point(8, 24);
			this.butThreshold.Name = "butThreshold";
			this.butThreshold.Size = new System.Drawing.Size(152, 24);
			this.butThreshold.TabIndex = 0;
			this.butThreshold.Text = "Threshold";
			this.butThreshold.Click += new System.EventHandler(this.butThreshold_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbOperations});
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
			// FormAdvancedImgProc
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormAdvancedImgProc";
			this.Text = "Advanced Image Processing";
			this.gbOperations.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Image processing

		/// <summary>
		/// Load the picture and show it
		/// </summary>
		private void LoadOriginal()
			{
			// Loads into the same ie_ on every call, so a second call replaces the edited pixels
			// with the file's.
			ie_.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

			IXNEBEX.IXNEBEXViewLayer layer1 = ie_.InterfaceITHBViewLayer;
			layer1.Name = "Layer0";

			// ClearAndAdd leaves this layer as the only one in the view.
			ixnebexView1.Layers.ClearAndAdd( layer1 );
			}

		/// <summary>
		/// The pixels of ie_ have been changed: draw them again
		/// </summary>
		private void ShowChanged( string operation )
			{
			// Marks the layer dirty because its pixels changed in place; the caller still has to
			// call Redraw.
			ie_.InterfaceITHBViewLayer.IsDirty = true;
			lbStatus.Text = operation + " done";
			}

		#endregion Image processing

		#region Event handlers

		/// <summary>
		/// Every pixel brighter than middle gray becomes white
		/// </summary>
		private void butThreshold_Click(object sender, System.EventArgs e)
			{
			try
				{
				Utils.DoProgressOpen( ixnebexView1 );
				// The inner finally closes the progress display even when the operation throws;
				// the exception then reaches the outer catch and is shown.
				try
					{
					Utils.DoProgress( ixnebexView1, 0.0 );
					aip_.Thresholding.GreaterThanVal( 128, 255 );
					Utils.DoProgress( ixnebexView1, 1.0 );
					}
				finally
					{
					Utils.DoProgressClose( ixnebexView1 );
					}
				// Reached only when the operation succeeded, so the status never reports a failed
				// one.
				ShowChanged( "Threshold" );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Convert to gray
		/// </summary>
		private void butGrayscale_Click(object sender, System.EventArgs e)
			{
			try
				{
				Utils.DoProgressOpen( ixnebexView1 );
				try
					{
					Utils.DoProgress( ixnebexView1, 0.0 );
					// Unlike the threshold and brighten operations, this one is handed ie_
					// explicitly.
					aip_.Color.GrayscaleIE( ie_ );
					Utils.DoProgress( ixnebexView1, 1.0 );
					}
				finally
					{
					Utils.DoProgressClose( ixnebexView1 );
					}
				ShowChanged( "Grayscale" );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Add 32 to every color value
		/// </summary>
		private void butBrighten_Click(object sender, System.EventArgs e)
			{
			try
				{
				Utils.DoProgressOpen( ixnebexView1 );
				try
					{
					Utils.DoProgress( ixnebexView1, 0.0 );
					aip_.Arithmetic.AddConstant( 32 );
					Utils.DoProgress( ixnebexView1, 1.0 );
					}
				finally
					{
					Utils.DoProgressClose( ixnebexView1 );
					}
				ShowChanged( "Brighten" );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Load the picture again, this undoes all operations
		/// </summary>
		private void butOriginal_Click(object sender, System.EventArgs e)
			{
			try
				{
				LoadOriginal();
				// Reattach follows the reload, so later operations act on the pixels just loaded.
				aip_.Reattach();
				// Cleared because the shown picture no longer has any operation applied.
				lbStatus.Text = "";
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

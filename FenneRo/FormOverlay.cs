/*
 * Shows one picture in an IXNEBEX view with a second picture layered above it, and lets the user
 * blend the two. The constructor loads both pictures from the picture directory. It makes the
 * lower one the view's only layer, then adds the upper one after it and keeps that image in
 * ieOverlay_. The slider handler changes that image's opacity and the check box handler sets or
 * clears its mask. Both handlers redraw the view, and any exception is shown in a message box
 * instead of being thrown on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormOverlay.
	/// </summary>
	public class FormOverlay : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbOverlay;
		private System.Windows.Forms.TrackBar tbOpacity;
		private System.Windows.Forms.Label lbOpacity;
		private System.Windows.Forms.CheckBox cbTransparent;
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
		/// Kept after construction because both handlers change it. It stays null if loading fails
		/// before it is assigned, and the handlers then end in their message box.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit ieOverlay_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormOverlay.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormOverlay( ViewSettings vs )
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

				// the picture below
				IXNEBEX.IXNEBEXImageEdit ixnebex = new IXNEBEX.IXNEBEXImageEdit();

				ixnebex.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				IXNEBEX.IXNEBEXViewLayer layer1 = ixnebex.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				// ClearAndAdd would drop any layer added before it, so it has to run ahead of the
				// Add below.
				ixnebexView1.Layers.ClearAndAdd( layer1 );

				// the picture on top, as second layer
				ieOverlay_ = new IXNEBEX.IXNEBEXImageEdit();
				ieOverlay_.LoadPictureFromFile( Utils.GetPictureDir() + "22.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );
				// Starts the overlay at the slider's designer value of 50, which matches the
				// "Opacity: 50%" label, because ValueChanged has not fired yet.
				ieOverlay_.Opacity = tbOpacity.Value;

				IXNEBEX.IXNEBEXViewLayer layer2 = ieOverlay_.InterfaceITHBViewLayer;
				layer2.Name = "Overlay";

				ixnebexView1.Layers.Add( layer2 );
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

			// Each field is set to null after disposal, so a repeated Dispose call skips it.
			if(ieOverlay_ != null)
				{
				ieOverlay_.Dispose();
				ieOverlay_ = null;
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
			this.gbOverlay = new System.Windows.Forms.GroupBox();
			this.cbTransparent = new System.Windows.Forms.CheckBox();
			this.lbOpacity = new System.Windows.Forms.Label();
			this.tbOpacity = new System.Windows.Forms.TrackBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbOverlay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbOpacity)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOverlay
			// 
			this.gbOverlay.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbTransparent,
																					this.lbOpacity,
																					this.tbOpacity});
			this.gbOverlay.Location = new System.Drawing.Point(8, 8);
			this.gbOverlay.Name = "gbOverlay";
			this.gbOverlay.Size = new System.Drawing.Size(168, 120);
			this.gbOverlay.TabIndex = 0;
			this.gbOverlay.TabStop = false;
			this.gbOverlay.Text = "Overlay";
			// 
			// cbTransparent
			// 
			this.cbTransparent.Location = new System.Drawing.Point(8, 88);
			this.cbTransparent.Name = "cbTransparent";
			this.cbTransparent.Size = new System.Drawing.Size(152, 24);
			this.cbTransparent.TabIndex = 2;
			this.cbTransparent.Text = "White is transparent";
			this.cbTransparent.CheckedChanged += new System.EventHandler(this.cbTransparent_CheckedChanged);
			// 
			// lbOpacity
			// 
			this.lbOpacity.Location = new System.Drawing.Point(8, 24);
			this.lbOpacity.Name = "lbOpacity";
			this.lbOpacity.Size = new System.Drawing.Size(152, 16);
			this.lbOpacity.TabIndex = 0;
			this.lbOpacity.Text = "Opacity: 50%";
			// 
			// tbOpacity
			// 
			this.tbOpacity.Location = new System.Drawing.Point(8, 40);
			this.tbOpacity.Maximum = 100;
			this.tbOpacity.Name = "tbOpacity";
			this.tbOpacity.Size = new System.Drawing.Size(152, 45);
			this.tbOpacity.TabIndex = 1;
			this.tbOpacity.TickFrequency = 10;
			this.tbOpacity.Value = 50;
			this.tbOpacity.ValueChanged += new System.EventHandler(this.tbOpacity_ValueChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbOverlay});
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
			// FormOverlay
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormOverlay";
			this.Text = "Overlay";
			this.gbOverlay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbOpacity)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Opacity of the picture on top
		/// </summary>
		private void tbOpacity_ValueChanged(object sender, System.EventArgs e)
			{
			try
				{
				// The slider runs from 0 to 100 with ticks every 10. A value of 70 sets opacity 70
				// and the label reads "Opacity: 70%".
				ieOverlay_.Opacity = tbOpacity.Value;
				lbOpacity.Text = String.Format( "Opacity: {0}%", tbOpacity.Value );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Make the white parts of the picture on top transparent
		/// </summary>
		private void cbTransparent_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				// White is passed as RGB 255, 255, 255. Unchecking clears the mask, so the overlay
				// goes back to being drawn without one.
				if( cbTransparent.Checked )
					ieOverlay_.GetMask().CreateMaskFromTransparentColor( Utils.ToIXNEBEXColor( 255, 255, 255 ) );
				else
					ieOverlay_.GetMask().Clear();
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

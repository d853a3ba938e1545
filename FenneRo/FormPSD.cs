/*
 * Composes two pictures onto a background as layers with an offset and an opacity, and lets the
 * user switch each layer on or off. The constructor builds both layers with CreateLayer and then
 * calls Compose. Compose reloads the background into ieDest_, draws every visible layer onto it in
 * order, and hands the result to the view as its only layer. Each check box change copies both
 * check states into the layers' Visible flags and composes again, so the picture shown is always
 * rebuilt from the files rather than edited in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormPSD.
	/// </summary>
	public class FormPSD : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbLayers;
		private System.Windows.Forms.CheckBox cbLayer1;
		private System.Windows.Forms.CheckBox cbLayer2;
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
		/// Target image the layers are drawn into. Compose overwrites it on every call.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit ieDest_ = null;
		IXNEBEX.THBPSDLayer layer1_ = null;
		IXNEBEX.THBPSDLayer layer2_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormPSD.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormPSD( ViewSettings vs )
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

				// the layers are drawn onto this picture
				ieDest_ = new IXNEBEX.IXNEBEXImageEdit();

				// The first layer sits at offset 20,20 with opacity 100 and the second at 60,60
				// with opacity 60. The second is drawn later, so it covers the first where they
				// overlap.
				layer1_ = CreateLayer( "18.jpg", 20, 20, 100 );
				layer2_ = CreateLayer( "22.jpg", 60, 60, 60 );

				Compose();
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

			// Layers are disposed before the target image and the view, and each field is nulled
			// so a repeated Dispose skips it.
			if(layer1_ != null)
				{
				layer1_.Dispose();
				layer1_ = null;
				}

			if(layer2_ != null)
				{
				layer2_.Dispose();
				layer2_ = null;
				}

			if(ieDest_ != null)
				{
				ieDest_.Dispose();
				ieDest_ = null;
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
			this.gbLayers = new System.Windows.Forms.GroupBox();
			this.cbLayer2 = new System.Windows.Forms.CheckBox();
			this.cbLayer1 = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbLayers.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbLayers
			// 
			this.gbLayers.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.cbLayer2,
																				   this.cbLayer1});
			this.gbLayers.Location = new System.Drawing.Point(8, 8);
			this.gbLayers.Name = "gbLayers";
			this.gbLayers.Size = new System.Drawing.Size(168, 80);
			this.gbLayers.TabIndex = 0;
			this.gbLayers.TabStop = false;
			this.gbLayers.Text = "Layers";
			// 
			// cbLayer2
			// 
			this.cbLayer2.Checked = true;
			this.cbLayer2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLayer2.Location = new System.Drawing.Point(8, 48);
			this.cbLayer2.Name = "cbLayer2";
			this.cbLayer2.Size = new System.Drawing.Size(152, 24);
			this.cbLayer2.TabIndex = 1;
			this.cbLayer2.Text = "22.jpg (opacity 60%)";
			this.cbLayer2.CheckedChanged += new System.EventHandler(this.cbLayer_CheckedChanged);
			// 
			// cbLayer1
			// 
			this.cbLayer1.Checked = true;
			this.cbLayer1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLayer1.Location = new System.Drawing.Point(8, 24);
			this.cbLayer1.Name = "cbLayer1";
			this.cbLayer1.Size = new System.Drawing.Size(152, 24);
			this.cbLayer1.TabIndex = 0;
			this.cbLayer1.Text = "18.jpg";
			this.cbLayer1.CheckedChanged += new System.EventHandler(this.cbLayer_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbLayers});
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
			// FormPSD
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormPSD";
			this.Text = "PSD Layer Drawing";
			this.gbLayers.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Layers

		/// <summary>
		/// Create a layer from a picture file
		/// </summary>
		private IXNEBEX.THBPSDLayer CreateLayer( string fileName, int xOffset, int yOffset, int opacity100 )
			{
			// Each layer gets its own image object loaded from the picture directory, and the file
			// name doubles as the layer name.
			IXNEBEX.IXNEBEXImageEdit ie = new IXNEBEX.IXNEBEXImageEdit();
			ie.LoadPictureFromFile( Utils.GetPictureDir() + fileName, IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

			IXNEBEX.THBPSDLayer layer = new IXNEBEX.THBPSDLayer();
			layer.IXNEBEXImageEdit = ie;
			layer.LayerName = fileName;
			layer.XOffset = xOffset;
			layer.YOffset = yOffset;
			layer.Opacity100 = opacity100;
			// New layers start visible, matching the check boxes, which the designer sets to
			// checked.
			layer.Visible = true;
			return layer;
			}

		/// <summary>
		/// Draw the visible layers onto the background picture and show the result
		/// </summary>
		private void Compose()
			{
			// Reloading the background first wipes out what earlier calls drew. Hiding a layer
			// therefore really removes it instead of leaving its old pixels behind.
			ieDest_.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

			// The order is fixed as layer1_ then layer2_. A null entry throws here, and both
			// callers catch that and show it.
			foreach( IXNEBEX.THBPSDLayer layer in new IXNEBEX.THBPSDLayer[] { layer1_, layer2_ } )
				{
				if( layer.Visible )
					{
					layer.InitLayer( null, new IXNEBEX.IXNEBEXRect() );
					layer.DrawLayer( ieDest_ );
					}
				}

			IXNEBEX.IXNEBEXViewLayer layer1 = ieDest_.InterfaceITHBViewLayer;
			layer1.Name = "Layer0";
			// Flagged dirty because the image under this view layer was just reloaded and drawn
			// over.
			layer1.IsDirty = true;

			ixnebexView1.Layers.ClearAndAdd( layer1 );
			}

		#endregion Layers

		#region Event handlers

		/// <summary>
		/// Show or hide a layer
		/// </summary>
		private void cbLayer_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				// Both flags are read from the boxes on every change, so one handler serves both
				// check boxes, whichever one raised the event.
				layer1_.Visible = cbLayer1.Checked;
				layer2_.Visible = cbLayer2.Checked;
				Compose();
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

/*
 * Shows a small picture in front of a view's background and lets check boxes and a combo box
 * change that background. The choices are a solid color, a four-color gradient, and a background
 * picture with a stretch mode. Every handler fetches the background of the view's main panel
 * through GetBackground, changes it and redraws. The background picture is loaded once in the
 * constructor and kept in picBackground_. The background only refers to it, so the form releases
 * it in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormBackground.
	/// </summary>
	public class FormBackground : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbBackground;
		private System.Windows.Forms.CheckBox cbColor;
		private System.Windows.Forms.CheckBox cbGradient;
		private System.Windows.Forms.GroupBox gbPicture;
		private System.Windows.Forms.CheckBox cbPicture;
		private System.Windows.Forms.ComboBox cbPicStretch;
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
		/// Loaded once and reused each time the picture check box is ticked.
		/// </summary>
		IXNEBEX.IXNEBEXImageStandard picBackground_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormBackground.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormBackground( ViewSettings vs )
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

				// a small picture in front, so that the background can be seen
				IXNEBEX.IXNEBEXImageEdit ixnebex = new IXNEBEX.IXNEBEXImageEdit();

				// Held only in a local variable; its layer, added below, is what the view shows.
				ixnebex.LoadPictureFromFile( Utils.GetPictureDir() + "18.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				IXNEBEX.IXNEBEXViewLayer layer1 = ixnebex.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				ixnebexView1.Layers.ClearAndAdd( layer1 );

				// the background picture
				picBackground_ = new IXNEBEX.IXNEBEXImageStandard();
				picBackground_.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				// Lists every value of the enum, so the combo box offers each stretch mode the
				// library defines.
				foreach( IXNEBEX.ixnebexStretch stretch in Enum.GetValues( typeof(IXNEBEX.ixnebexStretch) ) )
					cbPicStretch.Items.Add( stretch );
				// Selecting the current mode raises SelectedIndexChanged, which writes the same
				// mode back and redraws, so the combo box starts in step with the background.
				cbPicStretch.SelectedItem = GetBackground().PicStretch;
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

			// Released here because the background only refers to this picture and does not own
			// it.
			if(picBackground_ != null)
				{
				picBackground_.Dispose();
				picBackground_ = null;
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
			this.gbBackground = new System.Windows.Forms.GroupBox();
			this.cbGradient = new System.Windows.Forms.CheckBox();
			this.cbColor = new System.Windows.Forms.CheckBox();
			this.gbPicture = new System.Windows.Forms.GroupBox();
			this.cbPicStretch = new System.Windows.Forms.ComboBox();
			this.cbPicture = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbBackground.SuspendLayout();
			this.gbPicture.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbBackground
			// 
			this.gbBackground.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.cbGradient,
																					   this.cbColor});
			this.gbBackground.Location = new System.Drawing.Point(8, 8);
			this.gbBackground.Name = "gbBackground";
			this.gbBackground.Size = new System.Drawing.Size(168, 80);
			this.gbBackground.TabIndex = 0;
			this.gbBackground.TabStop = false;
			this.gbBackground.Text = "Background";
			// 
			// cbGradient
			// 
			this.cbGradient.Location = new System.Drawing.Point(8, 48);
			this.cbGradient.Name = "cbGradient";
			this.cbGradient.Size = new System.Drawing.Size(152, 24);
			this.cbGradient.TabIndex = 1;
			this.cbGradient.Text = "Gradient";
			this.cbGradient.CheckedChanged += new System.EventHandler(this.cbGradient_CheckedChanged);
			// 
			// cbColor
			// 
			this.cbColor.Location = new System.Drawing.Point(8, 24);
			this.cbColor.Name = "cbColor";
			this.cbColor.Size = new System.Drawing.Size(152, 24);
			this.cbColor.TabIndex = 0;
			this.cbColor.Text = "Color";
			this.cbColor.CheckedChanged += new System.EventHandler(this.cbColor_CheckedChanged);
			// 
			// gbPicture
			// 
			this.gbPicture.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbPicStretch,
																					this.cbPicture});
			this.gbPicture.Location = new System.Drawing.Point(8, 96);
			this.gbPicture.Name = "gbPicture";
			this.gbPicture.Size = new System.Drawing.Size(168, 88);
			this.gbPicture.TabIndex = 1;
			this.gbPicture.TabStop = false;
			this.gbPicture.Text = "Picture";
			// 
			// cbPicStretch
			// 
			this.cbPicStretch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPicStretch.Location = new System.Drawing.Point(8, 56);
			this.cbPicStretch.Name = "cbPicStretch";
			this.cbPicStretch.Size = new System.Drawing.Size(152, 21);
			this.cbPicStretch.TabIndex = 1;
			this.cbPicStretch.SelectedIndexChanged += new System.EventHandler(this.cbPicStretch_SelectedIndexChanged);
			// 
			// cbPicture
			// 
			this.cbPicture.Location = new System.Drawing.Point(8, 24);
			this.cbPicture.Name = "cbPicture";
			this.cbPicture.Size = new System.Drawing.Size(152, 24);
			this.cbPicture.TabIndex = 0;
			this.cbPicture.Text = "Background picture";
			this.cbPicture.CheckedChanged += new System.EventHandler(this.cbPicture_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbBackground,
																				 this.gbPicture});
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
			// FormBackground
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormBackground";
			this.Text = "Background";
			this.gbBackground.ResumeLayout(false);
			this.gbPicture.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Background of the main panel of the view
		/// </summary>
		private IXNEBEX.IXNEBEXBackground GetBackground()
			{
			// Looked up on each call rather than cached in a field.
			return ixnebexView1.MainPanel.InterfaceITHBControl.Background;
			}

		/// <summary>
		/// Solid background color
		/// </summary>
		private void cbColor_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				IXNEBEX.IXNEBEXBackground background = GetBackground();
				// The color is set on every change, so the check box only decides whether it is
				// used.
				background.Color = Utils.ToIXNEBEXColor( 255, 255, 192 );
				background.ColorOn = cbColor.Checked;
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Four corner gradient
		/// </summary>
		private void cbGradient_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				IXNEBEX.IXNEBEXBackground background = GetBackground();
				// The colors are set even when unchecking; only Gradient follows the check box.
				background.GradientColorsSet( Utils.ToIXNEBEXColor( 255, 255, 255 ), Utils.ToIXNEBEXColor( 255, 255, 255 ),
					Utils.ToIXNEBEXColor( 245, 245, 220 ), Utils.ToIXNEBEXColor( 245, 245, 220 ) );
				background.Gradient = cbGradient.Checked;
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Background picture
		/// </summary>
		private void cbPicture_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				// Unchecking sets RefPic to null but keeps picBackground_, so checking again
				// reuses the loaded picture without reading the file.
				if( cbPicture.Checked )
					GetBackground().RefPic = picBackground_;
				else
					GetBackground().RefPic = null;
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Stretch mode of the background picture
		/// </summary>
		private void cbPicStretch_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			try
				{
				// The cast holds because the items were added as enum values, not as strings.
				GetBackground().PicStretch = (IXNEBEX.ixnebexStretch)cbPicStretch.SelectedItem;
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

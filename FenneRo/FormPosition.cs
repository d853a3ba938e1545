/*
 * Shows one picture in an IXNEBEX view and lets the user choose where it sits in the view area,
 * how it is stretched and whether its aspect ratio is kept. The constructor loads the picture into
 * pic_ and makes it the view's only layer. It then fills both drop-down lists with every value of
 * the position and stretch enums and selects the values currently in effect. Each handler writes
 * one control's value back to the view or the picture and redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormPosition.
	/// </summary>
	public class FormPosition : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbPosition;
		private System.Windows.Forms.ComboBox cbPosition;
		private System.Windows.Forms.GroupBox gbStretch;
		private System.Windows.Forms.ComboBox cbStretch;
		private System.Windows.Forms.CheckBox cbKeepAspect;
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
		/// Picture whose stretch and aspect settings the handlers change. It has to be assigned
		/// before the lists are filled, because filling them already runs those handlers.
		/// </summary>
		IXNEBEX.IXNEBEXImageStandard pic_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormPosition.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormPosition( ViewSettings vs )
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

				// a small picture, so that its place in the view can be seen
				pic_ = new IXNEBEX.IXNEBEXImageStandard();
				pic_.LoadPictureFromFile( Utils.GetPictureDir() + "22.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				IXNEBEX.IXNEBEXViewLayer layer1 = pic_.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				ixnebexView1.Layers.ClearAndAdd( layer1 );

				// fill the lists with all values and show the current ones
				foreach( IXNEBEX.ixnebexPosition pos in Enum.GetValues( typeof(IXNEBEX.ixnebexPosition) ) )
					cbPosition.Items.Add( pos );
				foreach( IXNEBEX.ixnebexStretch stretch in Enum.GetValues( typeof(IXNEBEX.ixnebexStretch) ) )
					cbStretch.Items.Add( stretch );
				// Setting SelectedItem raises SelectedIndexChanged, so the handlers already run
				// here, writing the current values back and redrawing. Setting Checked raises
				// CheckedChanged only when the value differs from the designer's unchecked
				// default.
				cbPosition.SelectedItem = ixnebexView1.Scroll.ViewAreaPosition;
				cbStretch.SelectedItem = pic_.StretchPic;
				cbKeepAspect.Checked = pic_.KeepAspect;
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

			// pic_ is disposed and nulled before the view, so a repeated Dispose skips it.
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
			this.gbPosition = new System.Windows.Forms.GroupBox();
			this.cbPosition = new System.Windows.Forms.ComboBox();
			this.gbStretch = new System.Windows.Forms.GroupBox();
			this.cbKeepAspect = new System.Windows.Forms.CheckBox();
			this.cbStretch = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbPosition.SuspendLayout();
			this.gbStretch.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPosition
			// 
			this.gbPosition.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.cbPosition});
			this.gbPosition.Location = new System.Drawing.Point(8, 8);
			this.gbPosition.Name = "gbPosition";
			this.gbPosition.Size = new System.Drawing.Size(168, 56);
			this.gbPosition.TabIndex = 0;
			this.gbPosition.TabStop = false;
			this.gbPosition.Text = "View area position";
			// 
			// cbPosition
			// 
			this.cbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPosition.Location = new System.Drawing.Point(8, 24);
			this.cbPosition.Name = "cbPosition";
			this.cbPosition.Size = new System.Drawing.Size(152, 21);
			this.cbPosition.TabIndex = 0;
			this.cbPosition.SelectedIndexChanged += new System.EventHandler(this.cbPosition_SelectedIndexChanged);
			// 
			// gbStretch
			// 
			this.gbStretch.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbKeepAspect,
																					this.cbStretch});
			this.gbStretch.Location = new System.Drawing.Point(8, 72);
			this.gbStretch.Name = "gbStretch";
			this.gbStretch.Size = new System.Drawing.Size(168, 88);
			this.gbStretch.TabIndex = 1;
			this.gbStretch.TabStop = false;
			this.gbStretch.Text = "Stretch";
			// 
			// cbKeepAspect
			// 
			this.cbKeepAspect.Location = new System.Drawing.Point(8, 56);
			this.cbKeepAspect.Name = "cbKeepAspect";
			this.cbKeepAspect.Size = new System.Drawing.Size(152, 24);
			this.cbKeepAspect.TabIndex = 1;
			this.cbKeepAspect.Text = "Keep aspect";
			this.cbKeepAspect.CheckedChanged += new System.EventHandler(this.cbKeepAspect_CheckedChanged);
			// 
			// cbStretch
			// 
			this.cbStretch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStretch.Location = new System.Drawing.Point(8, 24);
			this.cbStretch.Name = "cbStretch";
			this.cbStretch.Size = new System.Drawing.Size(152, 21);
			this.cbStretch.TabIndex = 0;
			this.cbStretch.SelectedIndexChanged += new System.EventHandler(this.cbStretch_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbPosition,
																				 this.gbStretch});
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
			// FormPosition
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormPosition";
			this.Text = "Position";
			this.gbPosition.ResumeLayout(false);
			this.gbStretch.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Position of the picture in the view area
		/// </summary>
		private void cbPosition_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			try
				{
				// The cast holds because every item in the list is an ixnebexPosition. Position is
				// set on the view's scroll settings, not on the picture.
				ixnebexView1.Scroll.ViewAreaPosition = (IXNEBEX.ixnebexPosition)cbPosition.SelectedItem;
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Stretch mode of the picture
		/// </summary>
		private void cbStretch_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			try
				{
				// Unlike position, stretch and aspect are set on pic_ itself.
				pic_.StretchPic = (IXNEBEX.ixnebexStretch)cbStretch.SelectedItem;
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Keep the aspect ratio when stretching
		/// </summary>
		private void cbKeepAspect_CheckedChanged(object sender, System.EventArgs e)
			{
			try
				{
				pic_.KeepAspect = cbKeepAspect.Checked;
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

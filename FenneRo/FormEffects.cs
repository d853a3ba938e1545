using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormEffects.
	/// </summary>
	public class FormEffects : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbShadow;
		private System.Windows.Forms.CheckBox cbDrop;
		private System.Windows.Forms.Button butApply;
		private System.Windows.Forms.Button butClear;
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
		/// Keeps the original picture. Shadow results are shown in its place, and butClear_Click
		/// shows it again.
		/// </summary>
		IXNEBEX.IXNEBEXImageEdit ie_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormEffects.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormEffects( ViewSettings vs )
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

				// a small picture, so that the shadow around it can be seen
				ie_ = new IXNEBEX.IXNEBEXImageEdit();
				ie_.LoadPictureFromFile( Utils.GetPictureDir() + "18.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				ShowLayer( ie_ );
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
			this.gbShadow = new System.Windows.Forms.GroupBox();
			this.butClear = new System.Windows.Forms.Button();
			this.butApply = new System.Windows.Forms.Button();
			this.cbDrop = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbShadow.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbShadow
			// 
			this.gbShadow.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.butClear,
																				   this.butApply,
																				   this.cbDrop});
			this.gbShadow.Location = new System.Drawing.Point(8, 8);
			this.gbShadow.Name = "gbShadow";
			this.gbShadow.Size = new System.Drawing.Size(168, 88);
			this.gbShadow.TabIndex = 0;
			this.gbShadow.TabStop = false;
			this.gbShadow.Text = "Shadow";
			// 
			// butClear
			// 
			this.butClear.Location = new System.Drawing.Point(88, 56);
			this.butClear.Name = "butClear";
			this.butClear.Size = new System.Drawing.Size(72, 24);
			this.butClear.TabIndex = 2;
			this.butClear.Text = "Clear";
			this.butClear.Click += new System.EventHandler(this.butClear_Click);
			// 
			// butApply
			// 
			this.butApply.Location = new System.Drawing.Point(8, 56);
			this.butApply.Name = "butApply";
			this.butApply.Size = new System.Drawing.Size(72, 24);
			this.butApply.TabIndex = 1;
			this.butApply.Text = "Apply";
			this.butApply.Click += new System.EventHandler(this.butApply_Click);
			// 
			// cbDrop
			// 
			this.cbDrop.Checked = true;
			this.cbDrop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDrop.Location = new System.Drawing.Point(8, 24);
			this.cbDrop.Name = "cbDrop";
			this.cbDrop.Size = new System.Drawing.Size(152, 24);
			this.cbDrop.TabIndex = 0;
			this.cbDrop.Text = "Drop shadow (else inner)";
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbShadow});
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
			// FormEffects
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormEffects";
			this.Text = "Effects";
			this.gbShadow.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Show an image as the only layer of the view
		/// </summary>
		private void ShowLayer( IXNEBEX.IXNEBEXImageEdit ie )
			{
			IXNEBEX.IXNEBEXViewLayer layer1 = ie.InterfaceITHBViewLayer;
			layer1.Name = "Layer0";

			// ClearAndAdd leaves exactly one layer, either the original picture or the shadow
			// result.
			ixnebexView1.Layers.ClearAndAdd( layer1 );
			}

		/// <summary>
		/// Add a drop or inner shadow and show the picture with its shadow
		/// </summary>
		private void butApply_Click(object sender, System.EventArgs e)
			{
			try
				{
				// All shadow settings are written on every Apply, so a change of cbDrop takes
				// effect on the next Apply.
				IXNEBEX.IXNEBEXImageEditShadow shadow = ie_.GetShadow();
				shadow.Drop = cbDrop.Checked;
				// Angle 45 with Distance 10 and Size 10, in a dark gray of (64, 64, 64).
				shadow.Angle = 45;
				shadow.Distance = 10;
				shadow.Size = 10;
				shadow.Color = Utils.ToIXNEBEXColor( 64, 64, 64 );

				// The view shows shadow.Result instead of ie_.
				ShowLayer( shadow.Result );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Remove the shadow and show the picture alone
		/// </summary>
		private void butClear_Click(object sender, System.EventArgs e)
			{
			try
				{
				// The shadow is cleared before ie_ is shown again as the only layer.
				ie_.GetShadow().Clear();

				ShowLayer( ie_ );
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

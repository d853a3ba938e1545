/*
 * Windows Forms window that shows one picture in an IXNEBEXView control and lets the user scroll,
 * zoom and pan it. The constructor applies the shared ViewSettings, turns on the view's scroll,
 * preview-window and popup-menu features, loads a picture through an IXNEBEXImageEdit and passes
 * its view layer to Layers.ClearAndAdd. Button handlers either start an interactive mouse command
 * on the view, or change Zoom or Scroll directly and then call Redraw. The zoom handlers also call
 * UpdateZoomFactor, so tbZoomFactor shows the factor the view ends up with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormScroll.
	/// </summary>
	public class FormScroll : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbScrolling;
		private System.Windows.Forms.Button butScrollUp;
		private System.Windows.Forms.Button butScrollDown;
		private System.Windows.Forms.Button butScrollRight;
		private System.Windows.Forms.Button butScrollLeft;
		private System.Windows.Forms.Button butScrollCenter;
		private System.Windows.Forms.Button butScrollTopLeft;
		private System.Windows.Forms.TextBox tbScrollToX;
		private System.Windows.Forms.TextBox tbScrollToY;
		private System.Windows.Forms.Button butScrollTo;
		private System.Windows.Forms.GroupBox gbZoomManual;
		private System.Windows.Forms.GroupBox gbZoomVisual;
		private System.Windows.Forms.GroupBox gbPan;
		private System.Windows.Forms.Button butStartZoomPlus;
		private System.Windows.Forms.Button butStartZoomMinus;
		private System.Windows.Forms.Button butZoomWindow;
		private System.Windows.Forms.Button butStartZoom100;
		private System.Windows.Forms.Button butZoomPan;
		private System.Windows.Forms.TextBox tbZoomFactor;
		private System.Windows.Forms.Button butZoomSet;
		private System.Windows.Forms.Button butZoomFit;
		private System.Windows.Forms.Button butZoomPlus;
		private System.Windows.Forms.Button butZoomMinus;
		private System.Windows.Forms.Button butZoom100;
		private System.Windows.Forms.HScrollBar scrollZoom;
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
		/// Settings passed to the constructor; it stays null until the constructor's try block
		/// assigns it.
		/// </summary>
		ViewSettings vs_ = null;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormScroll.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormScroll( ViewSettings vs )
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Any exception from the setup steps is shown in a message box instead of propagating,
			// so the form is still built; steps after the one that fails are skipped.
			try
				{
				// copy global setting
				vs_ = vs;

				ixnebexView1.License = "";

				// Shared settings are applied first, so the three Enabled flags set next hold
				// whatever the settings did.
				Utils.ApplyGlobalSettingsToIXNEBEXView( ixnebexView1, vs_ );
				
				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				ixnebexView1.PopupMenu.Enabled = true;

				IXNEBEX.IXNEBEXImageEdit ixnebex = new IXNEBEX.IXNEBEXImageEdit();

				// The path is built by plain concatenation, so it only resolves if GetPictureDir's
				// result ends with a path separator.
				ixnebex.LoadPictureFromFile( Utils.GetPictureDir() + "bmw-z_01.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect );

				// The edit object's view-layer interface is what carries the loaded picture into
				// the view's layer list.
				IXNEBEX.IXNEBEXViewLayer layer1 = ixnebex.InterfaceITHBViewLayer;
				layer1.Name = "Layer0";

				ixnebexView1.Layers.ClearAndAdd( layer1 );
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

			// release VS layout componentens, this would release all ixnebexView controls
			if(ixnebexView1 != null)
				{
				// The view is disposed outside the disposing check, so it is released on either
				// path; nulling the field keeps a second Dispose call from disposing it again.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormScroll));
			this.gbScrolling = new System.Windows.Forms.GroupBox();
			this.butScrollTo = new System.Windows.Forms.Button();
			this.tbScrollToY = new System.Windows.Forms.TextBox();
			this.tbScrollToX = new System.Windows.Forms.TextBox();
			this.butScrollTopLeft = new System.Windows.Forms.Button();
			this.butScrollCenter = new System.Windows.Forms.Button();
			this.butScrollLeft = new System.Windows.Forms.Button();
			this.butScrollRight = new System.Windows.Forms.Button();
			this.butScrollDown = new System.Windows.Forms.Button();
			this.butScrollUp = new System.Windows.Forms.Button();
			this.gbZoomManual = new System.Windows.Forms.GroupBox();
			this.scrollZoom = new System.Windows.Forms.HScrollBar();
			this.butZoom100 = new System.Windows.Forms.Button();
			this.butZoomMinus = new System.Windows.Forms.Button();
			this.butZoomPlus = new System.Windows.Forms.Button();
			this.butZoomFit = new System.Windows.Forms.Button();
			this.butZoomSet = new System.Windows.Forms.Button();
			this.tbZoomFactor = new System.Windows.Forms.TextBox();
			this.gbZoomVisual = new System.Windows.Forms.GroupBox();
			this.butStartZoom100 = new System.Windows.Forms.Button();
			this.butZoomWindow = new System.Windows.Forms.Button();
			this.butStartZoomMinus = new System.Windows.Forms.Button();
			this.butStartZoomPlus = new System.Windows.Forms.Button();
			this.gbPan = new System.Windows.Forms.GroupBox();
			this.butZoomPan = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbScrolling.SuspendLayout();
			this.gbZoomManual.SuspendLayout();
			this.gbZoomVisual.SuspendLayout();
			this.gbPan.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbScrolling
			// 
			this.gbScrolling.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.butScrollTo,
																					  this.tbScrollToY,
																					  this.tbScrollToX,
																					  this.butScrollTopLeft,
																					  this.butScrollCenter,
																					  this.butScrollLeft,
																					  this.butScrollRight,
																					  this.butScrollDown,
																					  this.butScrollUp});
			this.gbScrolling.Location = new System.Drawing.Point(8, 8);
			this.gbScrolling.Name = "gbScrolling";
			this.gbScrolling.Size = new System.Drawing.Size(152, 192);
			this.gbScrolling.TabIndex = 0;
			this.gbScrolling.TabStop = false;
			this.gbScrolling.Text = "Scrolling";
			// 
			// butScrollTo
			// 
			this.butScrollTo.Location = new System.Drawing.Point(72, 160);
			this.butScrollTo.Name = "butScrollTo";
			this.butScrollTo.Size = new System.Drawing.Size(64, 24);
			this.butScrollTo.TabIndex = 8;
			this.butScrollTo.Text = "ScrollTo";
			this.butScrollTo.Click += new System.EventHandler(this.butScrollTo_Click);
			// 
			// tbScrollToY
			// 
			this.tbScrollToY.Location = new System.Drawing.Point(40, 160);
			this.tbScrollToY.Name = "tbScrollToY";
			this.tbScrollToY.Size = new System.Drawing.Size(32, 20);
			this.tbScrollToY.TabIndex = 7;
			this.tbScrollToY.Text = "0";
			// 
			// tbScrollToX
			// 
			this.tbScrollToX.Location = new System.Drawing.Point(8, 160);
			this.tbScrollToX.Name = "tbScrollToX";
			this.tbScrollToX.Size = new System.Drawing.Size(32, 20);
			this.tbScrollToX.TabIndex = 6;
			this.tbScrollToX.Text = "0";
			// 
			// butScrollTopLeft
			// 
			this.butScrollTopLeft.Location = new System.Drawing.Point(8, 24);
			this.butScrollTopLeft.Name = "butScrollTopLeft";
			this.butScrollTopLeft.Size = new System.Drawing.Size(24, 28);
			this.butScrollTopLeft.TabIndex = 5;
			this.butScrollTopLeft.Text = "-";
			this.butScrollTopLeft.Click += new System.EventHandler(this.butScrollTopLeft_Click);
			// 
			// butScrollCenter
			// 
			this.butScrollCenter.Location = new System.Drawing.Point(64, 72);
			this.butScrollCenter.Name = "butScrollCenter";
			this.butScrollCenter.Size = new System.Drawing.Size(24, 28);
			this.butScrollCenter.TabIndex = 4;
			this.butScrollCenter.Text = "-";
			this.butScrollCenter.Click += new System.EventHandler(this.butScrollCenter_Click);
			// 
			// butScrollLeft
			// 
			this.butScrollLeft.Image = ((System.Drawing.Image)(resources.GetObject("butScrollLeft.Image")));
			this.butScrollLeft.Location = new System.Drawing.Point(8, 64);
			this.butScrollLeft.Name = "butScrollLeft";
			this.butScrollLeft.Size = new System.Drawing.Size(40, 40);
			this.butScrollLeft.TabIndex = 3;
			this.butScrollLeft.Click += new System.EventHandler(this.butScrollLeft_Click);
			// 
			// butScrollRight
			// 
			this.butScrollRight.Image = ((System.Drawing.Image)(resources.GetObject("butScrollRight.Image")));
			this.butScrollRight.Location = new System.Drawing.Point(104, 64);
			this.butScrollRight.Name = "butScrollRight";
			this.butScrollRight.Size = new System.Drawing.Size(40, 40);
			this.butScrollRight.TabIndex = 2;
			this.butScrollRight.Click += new System.EventHandler(this.butScrollRight_Click);
			// 
			// butScrollDown
			// 
			this.butScrollDown.Image = ((System.Drawing.Image)(resources.GetObject("butScrollDown.Image")));
			this.butScrollDown.Location = new System.Drawing.Point(56, 112);
			this.butScrollDown.Name = "butScrollDown";
			this.butScrollDown.Size = new System.Drawing.Size(40, 40);
			this.butScrollDown.TabIndex = 1;
			this.butScrollDown.Click += new System.EventHandler(this.butScrollDown_Click);
			// 
			// butScrollUp
			// 
			this.butScrollUp.Image = ((System.Drawing.Image)(resources.GetObject("butScrollUp.Image")));
			this.butScrollUp.Location = new System.Drawing.Point(56, 24);
			this.butScrollUp.Name = "butScrollUp";
			this.butScrollUp.Size = new System.Drawing.Size(40, 40);
			this.butScrollUp.TabIndex = 0;
			this.butScrollUp.Click += new System.EventHandler(this.butScrollUp_Click);
			// 
			// gbZoomManual
			// 
			this.gbZoomManual.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.scrollZoom,
																					   this.butZoom100,
																					   this.butZoomMinus,
																					   this.butZoomPlus,
																					   this.butZoomFit,
																					   this.butZoomSet,
																					   this.tbZoomFactor});
			this.gbZoomManual.Location = new System.Drawing.Point(8, 208);
			this.gbZoomManual.Name = "gbZoomManual";
			this.gbZoomManual.Size = new System.Drawing.Size(168, 112);
			this.gbZoomManual.TabIndex = 1;
			this.gbZoomManual.TabStop = false;
			this.gbZoomManual.Text = "Zoom manual";
			// 
			// scrollZoom
			// 
			this.scrollZoom.LargeChange = 100;
			this.scrollZoom.Location = new System.Drawing.Point(8, 88);
			this.scrollZoom.Maximum = 2000;
			this.scrollZoom.Minimum = 10;
			this.scrollZoom.Name = "scrollZoom";
			this.scrollZoom.Size = new System.Drawing.Size(152, 17);
			this.scrollZoom.SmallChange = 10;
			this.scrollZoom.TabIndex = 6;
			this.scrollZoom.Value = 100;
			this.scrollZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollZoom_Scroll);
			// 
			// butZoom100
			// 
			this.butZoom100.Location = new System.Drawing.Point(88, 56);
			this.butZoom100.Name = "butZoom100";
			this.butZoom100.TabIndex = 5;
			this.butZoom100.Text = "100%";
			this.butZoom100.Click += new System.EventHandler(this.butZoom100_Click);
			// 
			// butZoomMinus
			// 
			this.butZoomMinus.Location = new System.Drawing.Point(48, 56);
			this.butZoomMinus.Name = "butZoomMinus";
			this.butZoomMinus.Size = new System.Drawing.Size(32, 23);
			this.butZoomMinus.TabIndex = 4;
			this.butZoomMinus.Text = "-";
			this.butZoomMinus.Click += new System.EventHandler(this.butZoomMinus_Click);
			// 
			// butZoomPlus
			// 
			this.butZoomPlus.Location = new System.Drawing.Point(8, 56);
			this.butZoomPlus.Name = "butZoomPlus";
			this.butZoomPlus.Size = new System.Drawing.Size(32, 23);
			this.butZoomPlus.TabIndex = 3;
			this.butZoomPlus.Text = "+";
			this.butZoomPlus.Click += new System.EventHandler(this.butZoomPlus_Click);
			// 
			// butZoomFit
			// 
			this.butZoomFit.Location = new System.Drawing.Point(88, 24);
			this.butZoomFit.Name = "butZoomFit";
			this.butZoomFit.Size = new System.Drawing.Size(32, 23);
			this.butZoomFit.TabIndex = 2;
			this.butZoomFit.Text = "Fit";
			this.butZoomFit.Click += new System.EventHandler(this.butZoomFit_Click);
			// 
			// butZoomSet
			// 
			this.butZoomSet.Location = new System.Drawing.Point(48, 24);
			this.butZoomSet.Name = "butZoomSet";
			this.butZoomSet.Size = new System.Drawing.Size(32, 23);
			this.butZoomSet.TabIndex = 1;
			this.butZoomSet.Text = "Set";
			this.butZoomSet.Click += new System.EventHandler(this.butZoomSet_Click);
			// 
			// tbZoomFactor
			// 
			this.tbZoomFactor.Location = new System.Drawing.Point(8, 24);
			this.tbZoomFactor.Name = "tbZoomFactor";
			this.tbZoomFactor.Size = new System.Drawing.Size(40, 20);
			this.tbZoomFactor.TabIndex = 0;
			this.tbZoomFactor.Text = "100";
			// 
			// gbZoomVisual
			// 
			this.gbZoomVisual.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.butStartZoom100,
																					   this.butZoomWindow,
																					   this.butStartZoomMinus,
																					   this.butStartZoomPlus});
			this.gbZoomVisual.Location = new System.Drawing.Point(8, 328);
			this.gbZoomVisual.Name = "gbZoomVisual";
			this.gbZoomVisual.Size = new System.Drawing.Size(168, 64);
			this.gbZoomVisual.TabIndex = 2;
			this.gbZoomVisual.TabStop = false;
			this.gbZoomVisual.Text = "Zoom Visual";
			// 
			// butStartZoom100
			// 
			this.butStartZoom100.Image = ((System.Drawing.Image)(resources.GetObject("butStartZoom100.Image")));
			this.butStartZoom100.Location = new System.Drawing.Point(128, 24);
			this.butStartZoom100.Name = "butStartZoom100";
			this.butStartZoom100.Size = new System.Drawing.Size(32, 32);
			this.butStartZoom100.TabIndex = 7;
			this.butStartZoom100.Click += new System.EventHandler(this.butStartZoom100_Click);
			// 
			// butZoomWindow
			// 
			this.butZoomWindow.Image = ((System.Drawing.Image)(resources.GetObject("butZoomWindow.Image")));
			this.butZoomWindow.Location = new System.Drawing.Point(88, 24);
			this.butZoomWindow.Name = "butZoomWindow";
			this.butZoomWindow.Size = new System.Drawing.Size(32, 32);
			this.butZoomWindow.TabIndex = 6;
			this.butZoomWindow.Click += new System.EventHandler(this.butZoomWindow_Click);
			// 
			// butStartZoomMinus
			// 
			this.butStartZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("butStartZoomMinus.Image")));
			this.butStartZoomMinus.Location = new System.Drawing.Point(48, 24);
			this.butStartZoomMinus.Name = "butStartZoomMinus";
			this.butStartZoomMinus.Size = new System.Drawing.Size(32, 32);
			this.butStartZoomMinus.TabIndex = 5;
			this.butStartZoomMinus.Click += new System.EventHandler(this.butStartZoomMinus_Click);
			// 
			// butStartZoomPlus
			// 
			this.butStartZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("butStartZoomPlus.Image")));
			this.butStartZoomPlus.Location = new System.Drawing.Point(8, 24);
			this.butStartZoomPlus.Name = "butStartZoomPlus";
			this.butStartZoomPlus.Size = new System.Drawing.Size(32, 32);
			this.butStartZoomPlus.TabIndex = 4;
			this.butStartZoomPlus.Click += new System.EventHandler(this.butStartZoomPlus_Click);
			// 
			// gbPan
			// 
			this.gbPan.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.butZoomPan});
			this.gbPan.Location = new System.Drawing.Point(8, 400);
			this.gbPan.Name = "gbPan";
			this.gbPan.Size = new System.Drawing.Size(48, 64);
			this.gbPan.TabIndex = 3;
			this.gbPan.TabStop = false;
			this.gbPan.Text = "Pan";
			// 
			// butZoomPan
			// 
			this.butZoomPan.Image = ((System.Drawing.Image)(resources.GetObject("butZoomPan.Image")));
			this.butZoomPan.Location = new System.Drawing.Point(8, 24);
			this.butZoomPan.Name = "butZoomPan";
			this.butZoomPan.Size = new System.Drawing.Size(32, 32);
			this.butZoomPan.TabIndex = 8;
			this.butZoomPan.Click += new System.EventHandler(this.butZoomPan_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbZoomManual,
																				 this.gbPan,
																				 this.gbZoomVisual,
																				 this.gbScrolling});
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
			this.ixnebexView1.Text = "ixnebexView2";
			// 
			// FormScroll
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormScroll";
			this.Text = "Scrolling/Zooming";
			this.gbScrolling.ResumeLayout(false);
			this.gbZoomManual.ResumeLayout(false);
			this.gbZoomVisual.ResumeLayout(false);
			this.gbPan.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Start zoom plus
		/// </summary>
		private void butStartZoomPlus_Click(object sender, System.EventArgs e)
			{
			// force start zoom plus command
			ixnebexView1.Commands.Start( IXNEBEX.ixnebexCommand.ZoomInPic );
			}

		/// <summary>
		/// Start zoom minus
		/// </summary>
		private void butStartZoomMinus_Click(object sender, System.EventArgs e)
			{
			// force start zoom minus command
			ixnebexView1.Commands.Start( IXNEBEX.ixnebexCommand.ZoomOutPic );
			}

		/// <summary>
		/// Start zoom window
		/// </summary>
		private void butZoomWindow_Click(object sender, System.EventArgs e)
			{
			// force zoom window command
			ixnebexView1.Commands.Start( IXNEBEX.ixnebexCommand.ZoomWindow );
			}

		/// <summary>
		/// zoom 100%
		/// </summary>
		private void butStartZoom100_Click(object sender, System.EventArgs e)
			{
			// Sets the factor directly instead of starting a mouse command, then refreshes the
			// text box before the repaint.
			ixnebexView1.Zoom.Factor = 100.0;
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Start scrolling mouse command
		/// </summary>
		private void butZoomPan_Click(object sender, System.EventArgs e)
			{
			// force pan command
			ixnebexView1.Commands.Start( IXNEBEX.ixnebexCommand.Pan );
			}

		/// <summary>
		/// Zoom+
		/// </summary>
		private void butZoomPlus_Click(object sender, System.EventArgs e)
			{
			// ZoomPlus gets a step of 10.0; the text box is then read back from Factor rather than
			// computed here, so it shows what the view applied.
			ixnebexView1.Zoom.ZoomPlus( 10.0 );
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Update zoom factor from current zoom value
		/// </summary>
		private void UpdateZoomFactor()
			{
			try
				{
				// "#0.##" keeps at least one integer digit and up to two decimals, then a percent
				// sign is added: 12.5 shows as 12.5%, 100.0 as 100%.
				tbZoomFactor.Text = String.Format( "{0:#0.##}%", ixnebexView1.Zoom.Factor );		
				}
			catch( Exception )
				{
				// If reading or formatting the factor throws, the box falls back to "0" without a
				// percent sign.
				tbZoomFactor.Text = "0";
				}
			}

		/// <summary>
		/// Zoom-
		/// </summary>
		private void butZoomMinus_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Zoom.ZoomMinus( 10.0 );
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Zoom 100%
		/// </summary>
		private void butZoom100_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Zoom.Factor = 100.0;
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Fit image into ixnebexView window
		/// </summary>
		private void butZoomFit_Click(object sender, System.EventArgs e)
			{
			// Fit lets the view choose the factor, which is why the box is refreshed from it
			// afterwards.
			ixnebexView1.Zoom.Fit();
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Manual set zoom factor
		/// </summary>
		private void butZoomSet_Click(object sender, System.EventArgs e)
			{
			try
				{
				// Stripping the percent sign lets text written by UpdateZoomFactor, such as
				// "150%", parse back to 150.
				string s = tbZoomFactor.Text.Replace( "%", "" ); 
				// Any exception from parsing or assigning is swallowed and Redraw is skipped.
				ixnebexView1.Zoom.Factor = double.Parse( s );
				ixnebexView1.Redraw();
				}
			catch (Exception)
				{
				}

			// Runs on success and failure alike, so text that would not parse is replaced by the
			// factor in effect.
			UpdateZoomFactor();

			}

		/// <summary>
		/// Scroll left
		/// </summary>
		private void butScrollLeft_Click(object sender, System.EventArgs e)
			{
			// Every scroll button follows this pair: move the view position, then repaint.
			ixnebexView1.Scroll.Left();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll up
		/// </summary>
		private void butScrollUp_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Scroll.Up();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll right
		/// </summary>
		private void butScrollRight_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Scroll.Right();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll down
		/// </summary>
		private void butScrollDown_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Scroll.Down();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll center
		/// </summary>
		private void butScrollCenter_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Scroll.Center();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll left top
		/// </summary>
		private void butScrollTopLeft_Click(object sender, System.EventArgs e)
			{
			ixnebexView1.Scroll.LeftTop();
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Scroll to position
		/// </summary>
		private void butScrollTo_Click(object sender, System.EventArgs e)
			{
			int posX, posY;
			try
				{
				// If either box does not hold an integer the handler returns before scrolling, so
				// both coordinates are applied together or not at all.
				posX = int.Parse( tbScrollToX.Text );
				posY = int.Parse( tbScrollToY.Text );
				}
			catch (Exception)
				{
				return;
				}

			// The values go to ToWorldPos unchanged; with the boxes' initial text this is 0, 0.
			ixnebexView1.Scroll.ToWorldPos( posX, posY );
			ixnebexView1.Redraw();
			}

		/// <summary>
		/// Handle scroll event
		/// </summary>
		private void scrollZoom_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
			{
			// The bar's value is used as the factor as is, so 250 gives a factor of 250 shown as
			// 250%. Its range is 10 to 2000, but with LargeChange 100 user interaction reaches at
			// most 2000 - 100 + 1 = 1901.
			ixnebexView1.Zoom.Factor = scrollZoom.Value;
			UpdateZoomFactor();
			ixnebexView1.Redraw();
			}
		#endregion Event handlers
		}
	}

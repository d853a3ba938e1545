using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormTwainModeless.
	/// </summary>
	public class FormTwainModeless : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbTwain;
		private System.Windows.Forms.Button butSelectSource;
		private System.Windows.Forms.Button butAcquire;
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

		ViewSettings vs_ = null;
		/// <summary>
		/// One session for the form's lifetime: it is started in the constructor and released in
		/// Dispose.
		/// </summary>
		IXNEBEX.IXNEBEXTwain twain_ = null;
		int pages_ = 0;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormTwainModeless.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormTwainModeless( ViewSettings vs )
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

				// the session stays open while the form is shown
				twain_ = new IXNEBEX.IXNEBEXTwain();
				twain_.ProcessedDibFinal += new IXNEBEX.IXNEBEXTwain.ProcessedDibFinalHandler( twain_ProcessedDibFinal );
				// Reading Handle creates the window handle if needed, so the session can bind to
				// it before the form is shown.
				twain_.StartSession( Handle, "FenneRo" );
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

			// Releases the session the constructor opened. twain_ stays null if construction
			// failed before it was created.
			if(twain_ != null)
				{
				twain_.Dispose();
				twain_ = null;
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
			this.gbTwain = new System.Windows.Forms.GroupBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.butAcquire = new System.Windows.Forms.Button();
			this.butSelectSource = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbTwain.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTwain
			// 
			this.gbTwain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.lbStatus,
																				  this.butAcquire,
																				  this.butSelectSource});
			this.gbTwain.Location = new System.Drawing.Point(8, 8);
			this.gbTwain.Name = "gbTwain";
			this.gbTwain.Size = new System.Drawing.Size(168, 128);
			this.gbTwain.TabIndex = 0;
			this.gbTwain.TabStop = false;
			this.gbTwain.Text = "Twain (modeless)";
			// 
			// lbStatus
			// 
			this.lbStatus.Location = new System.Drawing.Point(8, 88);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(152, 32);
			this.lbStatus.TabIndex = 2;
			// 
			// butAcquire
			// 
			this.butAcquire.Location = new System.Drawing.Point(8, 56);
			this.butAcquire.Name = "butAcquire";
			this.butAcquire.Size = new System.Drawing.Size(152, 24);
			this.butAcquire.TabIndex = 1;
			this.butAcquire.Text = "Acquire";
			this.butAcquire.Click += new System.EventHandler(this.butAcquire_Click);
			// 
			// butSelectSource
			// 
			this.butSelectSource.Location = new System.Drawing.Point(8, 24);
			this.butSelectSource.Name = "butSelectSource";
			this.butSelectSource.Size = new System.Drawing.Size(152, 24);
			this.butSelectSource.TabIndex = 0;
			this.butSelectSource.Text = "Select source...";
			this.butSelectSource.Click += new System.EventHandler(this.butSelectSource_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbTwain});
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
			// FormTwainModeless
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormTwainModeless";
			this.Text = "Twain Modeless";
			this.gbTwain.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Show the name of the source, or that there is none
		/// </summary>
		private bool ShowSource( string source )
			{
			if( source == null || source == "" )
				{
				lbStatus.Text = "No TWAIN source available";
				return false;
				}
			lbStatus.Text = "Source: " + source;
			return true;
			}

		/// <summary>
		/// Choose the TWAIN source
		/// </summary>
		private void butSelectSource_Click(object sender, System.EventArgs e)
			{
			try
				{
				twain_.Select( Handle, "Select Source", 0, 0, IXNEBEX.ixnebexDTWAIN_DialogOptions.ixnebexDTWAIN_DLG_CENTER_SCREEN );
				ShowSource( twain_.TwainSource );
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// Open the source, its user interface stays open beside this form and sends the pages
		/// </summary>
		private void butAcquire_Click(object sender, System.EventArgs e)
			{
			try
				{
				// Asks for a source only when none has been chosen yet. A source picked with
				// "Select source..." is reused.
				if( twain_.TwainSource == "" )
					twain_.SelectByType( true );
				if( ShowSource( twain_.TwainSource ) )
					{
					// Reset before each open so the count starts at zero for this run.
					pages_ = 0;
					// In modeless mode Open returns at once while the source window stays open, so
					// no final count exists here. The page handler updates the label instead.
					twain_.SetTwainModeModal( false );
					twain_.Open();
					// IsOpen tells whether the source window actually came up.
					if( twain_.IsOpen )
						lbStatus.Text = "Source open, scan in its window";
					else
						lbStatus.Text = "The source could not be opened";
					}
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		/// <summary>
		/// A page has been transferred
		/// </summary>
		private void twain_ProcessedDibFinal( ref int plngReturn )
			{
			pages_++;
			// The label is updated per page because no call waits for the end of the scan.
			lbStatus.Text = pages_.ToString() + " page(s) acquired";
			plngReturn = 0;
			}
		#endregion Event handlers
		}
	}

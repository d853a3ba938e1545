/*
 * A fixed-size launcher window whose buttons each open one demo dialog modally, and whose two
 * check boxes choose the drawing settings handed to that dialog. Every click handler builds a
 * fresh ViewSettings from the check boxes at click time, shows the dialog with ShowDialog, and
 * disposes it when it closes. Any exception in a handler, including one thrown while the dialog is
 * being built, is shown in a message box and the launcher stays open. The Position and PSD buttons
 * refuse to open their dialog while DirectX is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenneRo
{
	public class FormMain : System.Windows.Forms.Form	
	{
		private System.Windows.Forms.Button butPosition;
		private System.Windows.Forms.Button butScrolling;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button butEffects;
		private System.Windows.Forms.Button butBrowserPro;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button butOverlay;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button butAIP;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button butTwain;
		private System.Windows.Forms.Button butBackgroundDemo;
		private System.Windows.Forms.Button butGeometryDrawing;
		private System.Windows.Forms.Button butGeometryViewing;
		private System.Windows.Forms.Button butThumbnails;
		private System.Windows.Forms.Button butTwainModeless;
		private System.Windows.Forms.Button butPsd;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button butVectorNorthAmerica;
		private System.Windows.Forms.Button butSimpleBrowser;
		/// <summary>
		/// These two check boxes hold the only state the handlers share; nothing copies their
		/// values, they are read again on every click.
		/// </summary>
		private System.Windows.Forms.CheckBox cbUseDirectX;
		private System.Windows.Forms.CheckBox cbUseGdiPlus;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent wires every button's Click to its handler; no Checked value is set,
		/// so both check boxes start unchecked.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so the null check keeps this
			// from throwing; base.Dispose still disposes the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.butPosition = new System.Windows.Forms.Button();
            this.butScrolling = new System.Windows.Forms.Button();
            this.butBackgroundDemo = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.butGeometryDrawing = new System.Windows.Forms.Button();
            this.butGeometryViewing = new System.Windows.Forms.Button();
            this.butEffects = new System.Windows.Forms.Button();
            this.butBrowserPro = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.butOverlay = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.butAIP = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.butTwain = new System.Windows.Forms.Button();
            this.butThumbnails = new System.Windows.Forms.Button();
            this.butTwainModeless = new System.Windows.Forms.Button();
            this.butPsd = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.butVectorNorthAmerica = new System.Windows.Forms.Button();
            this.butSimpleBrowser = new System.Windows.Forms.Button();
            this.cbUseDirectX = new System.Windows.Forms.CheckBox();
            this.cbUseGdiPlus = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // butPosition
            // 
            this.butPosition.BackColor = System.Drawing.Color.LemonChiffon;
            this.butPosition.Location = new System.Drawing.Point(8, 216);
            this.butPosition.Name = "butPosition";
            this.butPosition.Size = new System.Drawing.Size(120, 23);
            this.butPosition.TabIndex = 0;
            this.butPosition.Text = "Position";
            this.butPosition.UseVisualStyleBackColor = false;
            this.butPosition.Click += new System.EventHandler(this.butPosition_Click);
            // 
            // butScrolling
            // 
            this.butScrolling.BackColor = System.Drawing.Color.LemonChiffon;
            this.butScrolling.Location = new System.Drawing.Point(8, 184);
            this.butScrolling.Name = "butScrolling";
            this.butScrolling.Size = new System.Drawing.Size(168, 23);
            this.butScrolling.TabIndex = 1;
            this.butScrolling.Text = "Scrolling/Zooming";
            this.butScrolling.UseVisualStyleBackColor = false;
            this.butScrolling.Click += new System.EventHandler(this.butScrolling_Click);
            // 
            // butBackgroundDemo
            // 
            this.butBackgroundDemo.BackColor = System.Drawing.Color.LemonChiffon;
            this.butBackgroundDemo.Location = new System.Drawing.Point(136, 216);
            this.butBackgroundDemo.Name = "butBackgroundDemo";
            this.butBackgroundDemo.Size = new System.Drawing.Size(120, 23);
            this.butBackgroundDemo.TabIndex = 3;
            this.butBackgroundDemo.Text = "Background";
            this.butBackgroundDemo.UseVisualStyleBackColor = false;
            this.butBackgroundDemo.Click += new System.EventHandler(this.butBackgroundDemo_Click);
            // 
            // butPrint
            // 
            this.butPrint.BackColor = System.Drawing.Color.LemonChiffon;
            this.butPrint.Location = new System.Drawing.Point(184, 184);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(72, 23);
            this.butPrint.TabIndex = 5;
            this.butPrint.Text = "Print";
            this.butPrint.UseVisualStyleBackColor = false;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(176, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(192, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "presents";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "IXNEBEXImage Standard Edition:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(200, 48);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(296, 80);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(264, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(248, 23);
            this.label3.TabIndex = 11;
            this.label3.Text = "IXNEBEXVector Standard Edition:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butGeometryDrawing
            // 
            this.butGeometryDrawing.BackColor = System.Drawing.Color.LemonChiffon;
            this.butGeometryDrawing.Location = new System.Drawing.Point(264, 184);
            this.butGeometryDrawing.Name = "butGeometryDrawing";
            this.butGeometryDrawing.Size = new System.Drawing.Size(248, 23);
            this.butGeometryDrawing.TabIndex = 12;
            this.butGeometryDrawing.Text = "Geometry Drawing";
            this.butGeometryDrawing.UseVisualStyleBackColor = false;
            this.butGeometryDrawing.Click += new System.EventHandler(this.butGeometryDrawing_Click);
            // 
            // butGeometryViewing
            // 
            this.butGeometryViewing.BackColor = System.Drawing.Color.LemonChiffon;
            this.butGeometryViewing.Location = new System.Drawing.Point(264, 216);
            this.butGeometryViewing.Name = "butGeometryViewing";
            this.butGeometryViewing.Size = new System.Drawing.Size(248, 23);
            this.butGeometryViewing.TabIndex = 13;
            this.butGeometryViewing.Text = "Geometry Viewing";
            this.butGeometryViewing.UseVisualStyleBackColor = false;
            this.butGeometryViewing.Click += new System.EventHandler(this.butGeometryViewing_Click);
            // 
            // butEffects
            // 
            this.butEffects.BackColor = System.Drawing.Color.LemonChiffon;
            this.butEffects.Location = new System.Drawing.Point(136, 280);
            this.butEffects.Name = "butEffects";
            this.butEffects.Size = new System.Drawing.Size(120, 23);
            this.butEffects.TabIndex = 16;
            this.butEffects.Text = "Effects";
            this.butEffects.UseVisualStyleBackColor = false;
            this.butEffects.Click += new System.EventHandler(this.butEffects_Click);
            // 
            // butBrowserPro
            // 
            this.butBrowserPro.BackColor = System.Drawing.Color.LemonChiffon;
            this.butBrowserPro.Location = new System.Drawing.Point(8, 280);
            this.butBrowserPro.Name = "butBrowserPro";
            this.butBrowserPro.Size = new System.Drawing.Size(120, 23);
            this.butBrowserPro.TabIndex = 15;
            this.butBrowserPro.Text = "Browser";
            this.butBrowserPro.UseVisualStyleBackColor = false;
            this.butBrowserPro.Click += new System.EventHandler(this.butBrowserPro_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(248, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "IXNEBEXImage Professional Edition:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butOverlay
            // 
            this.butOverlay.BackColor = System.Drawing.Color.LemonChiffon;
            this.butOverlay.Location = new System.Drawing.Point(8, 312);
            this.butOverlay.Name = "butOverlay";
            this.butOverlay.Size = new System.Drawing.Size(120, 23);
            this.butOverlay.TabIndex = 17;
            this.butOverlay.Text = "Overlay";
            this.butOverlay.UseVisualStyleBackColor = false;
            this.butOverlay.Click += new System.EventHandler(this.butOverlay_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(8, 376);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(248, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "IXNEBEXImage Enterprise Edition:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butAIP
            // 
            this.butAIP.BackColor = System.Drawing.Color.LemonChiffon;
            this.butAIP.Location = new System.Drawing.Point(8, 408);
            this.butAIP.Name = "butAIP";
            this.butAIP.Size = new System.Drawing.Size(248, 23);
            this.butAIP.TabIndex = 19;
            this.butAIP.Text = "Advanced Image Processing";
            this.butAIP.UseVisualStyleBackColor = false;
            this.butAIP.Click += new System.EventHandler(this.butAIP_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 472);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(248, 23);
            this.label6.TabIndex = 20;
            this.label6.Text = "IXNEBEXImage Twain AddOn:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butTwain
            // 
            this.butTwain.BackColor = System.Drawing.Color.LemonChiffon;
            this.butTwain.Location = new System.Drawing.Point(8, 504);
            this.butTwain.Name = "butTwain";
            this.butTwain.Size = new System.Drawing.Size(112, 23);
            this.butTwain.TabIndex = 21;
            this.butTwain.Text = "Twain";
            this.butTwain.UseVisualStyleBackColor = false;
            this.butTwain.Click += new System.EventHandler(this.butTwain_Click);
            // 
            // butThumbnails
            // 
            this.butThumbnails.BackColor = System.Drawing.Color.LemonChiffon;
            this.butThumbnails.Location = new System.Drawing.Point(136, 312);
            this.butThumbnails.Name = "butThumbnails";
            this.butThumbnails.Size = new System.Drawing.Size(120, 23);
            this.butThumbnails.TabIndex = 22;
            this.butThumbnails.Text = "Thumbnails";
            this.butThumbnails.UseVisualStyleBackColor = false;
            this.butThumbnails.Click += new System.EventHandler(this.butThumbnails_Click);
            // 
            // butTwainModeless
            // 
            this.butTwainModeless.BackColor = System.Drawing.Color.LemonChiffon;
            this.butTwainModeless.Location = new System.Drawing.Point(128, 504);
            this.butTwainModeless.Name = "butTwainModeless";
            this.butTwainModeless.Size = new System.Drawing.Size(128, 23);
            this.butTwainModeless.TabIndex = 23;
            this.butTwainModeless.Text = "Twain Modeless";
            this.butTwainModeless.UseVisualStyleBackColor = false;
            this.butTwainModeless.Click += new System.EventHandler(this.butTwainModeless_Click);
            // 
            // butPsd
            // 
            this.butPsd.BackColor = System.Drawing.Color.LemonChiffon;
            this.butPsd.Location = new System.Drawing.Point(8, 440);
            this.butPsd.Name = "butPsd";
            this.butPsd.Size = new System.Drawing.Size(248, 23);
            this.butPsd.TabIndex = 24;
            this.butPsd.Text = "PSD Layer Drawing";
            this.butPsd.UseVisualStyleBackColor = false;
            this.butPsd.Click += new System.EventHandler(this.butPsd_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(264, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(248, 23);
            this.label7.TabIndex = 25;
            this.label7.Text = "IXNEBEXVector Professional Edition:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butVectorNorthAmerica
            // 
            this.butVectorNorthAmerica.BackColor = System.Drawing.Color.LemonChiffon;
            this.butVectorNorthAmerica.Location = new System.Drawing.Point(264, 280);
            this.butVectorNorthAmerica.Name = "butVectorNorthAmerica";
            this.butVectorNorthAmerica.Size = new System.Drawing.Size(248, 23);
            this.butVectorNorthAmerica.TabIndex = 26;
            this.butVectorNorthAmerica.Text = "North America";
            this.butVectorNorthAmerica.UseVisualStyleBackColor = false;
            this.butVectorNorthAmerica.Click += new System.EventHandler(this.butVectorNorthAmerica_Click);
            // 
            // butSimpleBrowser
            // 
            this.butSimpleBrowser.BackColor = System.Drawing.Color.LemonChiffon;
            this.butSimpleBrowser.Location = new System.Drawing.Point(8, 344);
            this.butSimpleBrowser.Name = "butSimpleBrowser";
            this.butSimpleBrowser.Size = new System.Drawing.Size(120, 23);
            this.butSimpleBrowser.TabIndex = 27;
            this.butSimpleBrowser.Text = "Simple Browser";
            this.butSimpleBrowser.UseVisualStyleBackColor = false;
            this.butSimpleBrowser.Click += new System.EventHandler(this.butSimpleBrowser_Click);
            // 
            // cbUseDirectX
            // 
            this.cbUseDirectX.AutoSize = true;
            this.cbUseDirectX.Location = new System.Drawing.Point(278, 408);
            this.cbUseDirectX.Name = "cbUseDirectX";
            this.cbUseDirectX.Size = new System.Drawing.Size(105, 21);
            this.cbUseDirectX.TabIndex = 28;
            this.cbUseDirectX.Text = "Use DirectX";
            this.cbUseDirectX.UseVisualStyleBackColor = true;
            // 
            // cbUseGdiPlus
            // 
            this.cbUseGdiPlus.AutoSize = true;
            this.cbUseGdiPlus.Location = new System.Drawing.Point(278, 440);
            this.cbUseGdiPlus.Name = "cbUseGdiPlus";
            this.cbUseGdiPlus.Size = new System.Drawing.Size(108, 21);
            this.cbUseGdiPlus.TabIndex = 29;
            this.cbUseGdiPlus.Text = "Use GdiPlus";
            this.cbUseGdiPlus.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(264, 376);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(248, 23);
            this.label9.TabIndex = 30;
            this.label9.Text = "Global Settings:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 18);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(522, 536);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbUseGdiPlus);
            this.Controls.Add(this.cbUseDirectX);
            this.Controls.Add(this.butSimpleBrowser);
            this.Controls.Add(this.butVectorNorthAmerica);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.butPsd);
            this.Controls.Add(this.butTwainModeless);
            this.Controls.Add(this.butThumbnails);
            this.Controls.Add(this.butTwain);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.butAIP);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.butOverlay);
            this.Controls.Add(this.butEffects);
            this.Controls.Add(this.butBrowserPro);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.butGeometryViewing);
            this.Controls.Add(this.butGeometryDrawing);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butBackgroundDemo);
            this.Controls.Add(this.butScrolling);
            this.Controls.Add(this.butPosition);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "IXNEBEXImage Demo";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// An exception that escapes the message loop is shown once, after which Main returns
			// and the program ends.
			try
			{
				Application.Run(new FormMain());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private ViewSettings GetViewSettings()
		{
			// Argument order is DirectX first, then GdiPlus; both may be checked at once, since
			// nothing here keeps them exclusive.
			return new ViewSettings(cbUseDirectX.Checked, cbUseGdiPlus.Checked);
		}

		private void butPosition_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With DirectX checked, only the message is shown and no form is created; GdiPlus
				// alone does not block this dialog.
				if(cbUseDirectX.Checked)
				{
					MessageBox.Show("This form can not be used with DirectX because the IXNEBEXImageStandard object is not designed for DirectX!");
				}
				else
				{
					// ShowDialog blocks until the dialog closes, so only one demo is open at a
					// time; the using block then disposes the form.
					using(FormPosition form = new FormPosition(GetViewSettings()))
					{
						form.ShowDialog();
					}
				}
			}
			catch(Exception ex)
			{
				// This catch also covers the FormPosition constructor, so a failure while building
				// the dialog leaves the launcher usable.
				MessageBox.Show(ex.Message);
			}	
		}

		private void butScrolling_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern as the other handlers: settings are taken at click time, so
				// toggling a check box affects only dialogs opened later.
				using(FormScroll form = new FormScroll(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butBrowserPro_Click(object sender, System.EventArgs e)
		{
			try
			{
				// No DirectX guard here, so whatever combination is checked is passed on
				// unchanged.
				using(FormProfessional form = new FormProfessional(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butEffects_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormEffects form = new FormEffects(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butOverlay_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormOverlay form = new FormOverlay(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butAIP_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormAdvancedImgProc form = new FormAdvancedImgProc(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butTwain_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If FormTwain's constructor throws, the using block never gets a form, so the
				// catch below only reports the message.
				using(FormTwain form = new FormTwain(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormPrint form = new FormPrint(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butThumbnails_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormThumbnail form = new FormThumbnail(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butPsd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same DirectX guard as butPosition_Click: with DirectX checked, FormPSD is never
				// constructed.
				if(cbUseDirectX.Checked)
				{
					MessageBox.Show("This form can not be used with DirectX because the THBPSDLayer object is not designed for DirectX!");
				}
				else
				{
					using(FormPSD form = new FormPSD(GetViewSettings()))
					{
						form.ShowDialog();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butTwainModeless_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Although the button is labelled modeless, this form is opened with ShowDialog
				// like every other demo, so the launcher waits until it closes.
				using(FormTwainModeless form = new FormTwainModeless(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butGeometryDrawing_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormVectorDrawing form = new FormVectorDrawing(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butGeometryViewing_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormVectorViewing form = new FormVectorViewing(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butVectorNorthAmerica_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog receives its own ViewSettings instance; none is cached between
				// clicks.
				using(FormVectorNorthAmerica form = new FormVectorNorthAmerica(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void butSimpleBrowser_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(FormBrowser form = new FormBrowser(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void butBackgroundDemo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Last handler; it follows the same create, show modally, dispose and
				// report-errors sequence as the others.
				using(FormBackground form = new FormBackground(GetViewSettings()))
				{
					form.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}

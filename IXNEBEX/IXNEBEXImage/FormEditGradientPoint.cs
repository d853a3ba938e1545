/*
 * Modal dialog that edits a gradient point. The color is kept in the BackColor of butCol and the
 * position in two up-down boxes, and both are read back through Col and Point after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Dialog to edit the color and the position (percent of width / height) of a gradient point.
	/// </summary>
	internal class FormEditGradientPoint : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button butCol;
		private System.Windows.Forms.NumericUpDown numX;
		private System.Windows.Forms.NumericUpDown numY;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.ColorDialog colorDialog;

		public FormEditGradientPoint(Color col, Point pt)
		{
			InitializeComponent();
			butCol.BackColor = col;
			// The up-down boxes keep their default range of 0 to 100 and throw outside it, so 150
			// becomes 100 and -5 becomes 0.
			numX.Value = Math.Min(Math.Max(pt.X, 0), 100);
			numY.Value = Math.Min(Math.Max(pt.Y, 0), 100);
		}

		/// <summary>
		/// color of the gradient point
		/// </summary>
		public Color Col
		{
			get { return butCol.BackColor; }
		}

		/// <summary>
		/// position of the gradient point in percent of width and height
		/// </summary>
		public Point Point
		{
			get { return new Point((int)numX.Value, (int)numY.Value); }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.butCol = new System.Windows.Forms.Button();
			this.numX = new System.Windows.Forms.NumericUpDown();
			this.numY = new System.Windows.Forms.NumericUpDown();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.Text = "Color:";
			// 
			// butCol
			// 
			this.butCol.Location = new System.Drawing.Point(96, 8);
			this.butCol.Name = "butCol";
			this.butCol.Size = new System.Drawing.Size(72, 24);
			this.butCol.Click += new System.EventHandler(this.butCol_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.Text = "X (%):";
			// 
			// numX
			// 
			this.numX.Location = new System.Drawing.Point(96, 40);
			this.numX.Name = "numX";
			this.numX.Size = new System.Drawing.Size(72, 22);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.Text = "Y (%):";
			// 
			// numY
			// 
			this.numY.Location = new System.Drawing.Point(96, 72);
			this.numY.Name = "numY";
			this.numY.Size = new System.Drawing.Size(72, 22);
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Location = new System.Drawing.Point(8, 108);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(76, 24);
			this.butOk.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(92, 108);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(76, 24);
			this.butCancel.Text = "Cancel";
			// 
			// FormEditGradientPoint
			// 
			this.AcceptButton = this.butOk;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(178, 142);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.butCol,
																		  this.label2,
																		  this.numX,
																		  this.label3,
																		  this.numY,
																		  this.butOk,
																		  this.butCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditGradientPoint";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gradient point";
			((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
			this.ResumeLayout(false);
		}

		private void butCol_Click(object sender, System.EventArgs e)
		{
			colorDialog.Color = butCol.BackColor;
			// The chosen color is kept only on OK; cancelling the color dialog leaves the previous
			// one.
			if(colorDialog.ShowDialog() == DialogResult.OK)
			{
				butCol.BackColor = colorDialog.Color;
			}
		}
	}
}

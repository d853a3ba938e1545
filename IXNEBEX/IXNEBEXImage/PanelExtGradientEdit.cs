/*
 * Shows the control points of an extended gradient and lets the user edit them. OnPaint draws each
 * point as a circle on a white panel. OnClick and OnMouseMove use the same mapping from point
 * position to panel position, so hits line up with what is drawn. A click on a point opens a
 * dialog that writes the new color and position back into the shared GradientDrawer. It then
 * repaints and asks the property page to refresh its preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXNEBEX.DrawingUtilities;
namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Summary description for PanelExtGradientEdit.
	/// </summary>
	internal class PanelExtGradientEdit:Panel
	{
		// this object contains the gradient
		private GradientDrawer gradient;
		/// <summary>
		/// The property page is told to refresh its gradient preview after each accepted edit.
		/// </summary>
		private FormPropertyPage pp;
		/// <summary>
		/// Last hover ring drawn by OnMouseMove, kept so it can be painted over when the hover
		/// moves to another point.
		/// </summary>
		private System.Drawing.Rectangle rcOldHighlight = new System.Drawing.Rectangle(0,0,0,0);
		public PanelExtGradientEdit(FormPropertyPage pp, GradientDrawer gradient)
		{
			this.gradient = gradient;			
			this.pp = pp;			
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
            
			Graphics g = e.Graphics;

			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(0,0,this.Size.Width, this.Size.Height);
			Pen p = new Pen(System.Drawing.Color.Black, 2);
			// background
			g.FillRectangle(
				new SolidBrush(System.Drawing.Color.White), 
				rc);			
			g.DrawRectangle(p, rc);
			p.Dispose();

			// The 20 pixel inset keeps the 10 pixel radius circles inside the panel for positions
			// at 0 or 100.
			rc.Inflate(-20,-20);
			// Only extended gradients have editable points; for other styles only the frame is
			// shown.
			if(gradient.Style != ixnebexGradient.ixnebexGradientExtended)return;

			// draw the gradient 
			for(int row = 0; row < gradient.Rows;row++)
			{
				for(int col = 0; col < gradient.Columns;col++)
				{
					Pen pendraw = new Pen(System.Drawing.Color.Black, 2);
					SolidBrush brush = new SolidBrush(gradient.GetColorPoint(col,row));
					Point pnt = gradient.GetPositionPoint(col,row);
					// Positions are scaled as percentages of the inset area, for example a 300
					// pixel wide panel gives a 260 wide area, so X = 50 maps to 20 + 50 * 260 /
					// 100 = 150.
					int x = rc.Left + pnt.X * rc.Width/100;
					int y = rc.Top  + pnt.Y * rc.Height/100;
					g.FillEllipse(brush, x-10, y-10, 20,20);
					g.DrawEllipse(pendraw, x-10, y-10, 20,20);
					pendraw.Dispose();
					brush.Dispose();
				}
			}
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick (e);
			// Click arguments carry no coordinates, so the cursor is read from the screen and
			// mapped to client space.
			System.Drawing.Point ptScreen = Control.MousePosition;
			System.Drawing.Point ptClient = this.PointToClient(ptScreen);
			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(0,0,this.Size.Width, this.Size.Height);
			rc.Inflate(-20,-20);
			if(gradient.Style != ixnebexGradient.ixnebexGradientExtended)return;
			// draw the gradient 
			for(int row = 0; row < gradient.Rows;row++)
			{
				for(int col = 0; col < gradient.Columns;col++)
				{
					// pos of gradient point
					Point pnt = gradient.GetPositionPoint(col,row);
					// pos of gradient point on dc
					int x = rc.Left + pnt.X * rc.Width/100;
					int y = rc.Top  + pnt.Y * rc.Height/100;
					// The hit test is a 20 by 20 square around the circle's center, and the first
					// point matched in row then column order wins.
					if( ptClient.X > x - 10 && ptClient.X < x + 10 && 
						ptClient.Y > y - 10 && ptClient.Y < y + 10 )
					{
						EditGradientPoint(col,row);
						this.Invalidate();
						pp.UpdateGradientPreview();
						return;
					}
				}
			}
		}

		// edit a color and position of a gradient point
		private void EditGradientPoint(int x, int y)
		{
			// get the gradient    
			Point pnt = gradient.GetPositionPoint(x,y);
			Color col = gradient.GetColorPoint(x,y);

			FormEditGradientPoint fegp = new FormEditGradientPoint(col, pnt);
			// The gradient is changed only when the dialog ends with OK.
			if(fegp.ShowDialog() == DialogResult.OK)
			{
				gradient.SetColorPoint(x,y, fegp.Col);
				gradient.SetPositionPoint(x,y, fegp.Point);
	 		}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			Point ptClient = new Point(e.X,e.Y);

			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(0,0,this.Size.Width, this.Size.Height);
			rc.Inflate(-20,-20);
			if(gradient.Style != ixnebexGradient.ixnebexGradientExtended)return;
			// draw the gradient 
			for(int row = 0; row < gradient.Rows;row++)
			{
				for(int col = 0; col < gradient.Columns;col++)
				{
					// pos of gradient point
					Point pnt = gradient.GetPositionPoint(col,row);
					// pos of gradient point on dc
					int x = rc.Left + pnt.X * rc.Width/100;
					int y = rc.Top  + pnt.Y * rc.Height/100;

					if( ptClient.X > x - 10 && ptClient.X < x + 10 && 
						ptClient.Y > y - 10 && ptClient.Y < y + 10 )
					{
						System.Drawing.Rectangle newRect = 
							System.Drawing.Rectangle.FromLTRB(x-14, y-14,0,0);
						newRect.Width = 28;
						newRect.Height = 28;
						// Redraws only when the hover moves to a different point; the old ring is
						// drawn over in white, the background color.
						if(rcOldHighlight != newRect)
						{
							using(System.Drawing.Graphics g = this.CreateGraphics())
							{
								g.DrawEllipse(Pens.White, rcOldHighlight);
								g.DrawEllipse(Pens.Green, newRect);
							}
						}
							
						rcOldHighlight = newRect;
						return;
					}
				}
			}
		}
		
	}
}

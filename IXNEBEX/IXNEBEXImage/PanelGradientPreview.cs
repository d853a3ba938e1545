/*
 * Paints a preview of the shared gradient. The panel is filled white, GradientDrawer renders into
 * the full client rectangle, and a 2 pixel black frame is drawn last so it stays visible on top of
 * the gradient.
 */
using System.Drawing;
using System.Windows.Forms;
using IXNEBEX.DrawingUtilities;
namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Summary description for PanelGradientPreview.
	/// </summary>
	internal class PanelGradientPreview:Panel
	{
		// this object contains the gradient
		private GradientDrawer gradient;
        
		public PanelGradientPreview(GradientDrawer gradient)
		{
			this.gradient = gradient;			
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(0,0,this.Size.Width, this.Size.Height);
			// background
			g.FillRectangle(
				new SolidBrush(System.Drawing.Color.White), 
				rc);			
			// draw the gradient
			gradient.DrawGradientToDc(g, new CRect(rc));
			// border
			Pen p = new Pen(System.Drawing.Color.Black, 2);
			g.DrawRectangle(p, rc);
			p.Dispose();
		}
		
	}
}

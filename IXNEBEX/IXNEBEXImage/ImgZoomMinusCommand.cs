/*
 * Zooms out by a left click. The clicked point's offset from the centre of the image space is
 * passed to ScrollToRelative, then the next smaller zoom factor is applied, and the view is
 * redrawn with a notification. The digitizer is detached, so nothing is drawn.
 */
using System;
using IXNEBEX.Geometry;
using System.Windows.Forms;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgZoomMinusCommand : CommandManager
    {
        protected Digitizer digi;

        private IXNEBEXImage Img;
        
        public ImgZoomMinusCommand(IXNEBEXImage Img, Digitizer digi)
        {
            this.Img = Img;
            this.digi = digi;
            cursor = Img.m_curZoomMinus;

            digi.Detach();
            
        }

        public override void MouseClick(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {


            base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                ZoomMinus(WindowX, WindowY);
                UpdateCommandText();
            }

            }
        /// <summary>
        /// Scrolling happens before the zoom change, so the zoom uses the shifted view.
        /// </summary>
        public virtual void ZoomMinus(int xPos, int yPos)
        {
            double zf;
            CRect rcRect = digi.RcImageSpace;

            // Bestimme den Punkt als Offset zum Mittelpunkt des Controls
            int xOfs = (xPos - rcRect.Left) - rcRect.Width / 2;
            int yOfs = (yPos - rcRect.Top) - rcRect.Height / 2;

            Img.scrollZoom.ScrollToRelative(xOfs, yOfs);
            Img.ZoomGetNextZoomFactor(false, out zf);
            Img.ZoomFactor = zf;

            Img.Redraw();
            Img.OnZoomFactorChanged(new EventArgs());
        }




    }
}

/*
 * Zooms in by a left click around the clicked point, measured as an offset from the centre of the
 * image space. Normally it scrolls by that offset and applies the next larger zoom factor. In
 * AlwaysToCenter mode, when the scroll target would fall outside the limits, it instead zooms to
 * the largest scroll rectangle available around that point.
 */
using System;
using IXNEBEX.Geometry;
using System.Windows.Forms;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgZoomPlusCommand : CommandManager
    {
        protected Digitizer digi;

        private IXNEBEXImage Img;
        
        public ImgZoomPlusCommand(IXNEBEXImage Img, Digitizer digi)
        {
            this.Img = Img;
            this.digi = digi;
            cursor = Img.m_curZoomPlus;

            digi.Detach();
            
        }
        public override void MouseClick
           (
           MouseButtons Button,
           int WindowX, int WindowY, int WindowZ,
           double worldX, double worldY, double worldZ
           )
        {
            base.MouseClick(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                ZoomPlus(WindowX, WindowY);
                UpdateCommandText();
            }

            }
        /// <summary>
        /// Example: image space left 0, width 800, click at x 600 gives xOfs 200, added to the
        /// current scroll position to form the target.
        /// </summary>
        public virtual void ZoomPlus(int xPos, int yPos)
        {
            double zf;
            CRect rcRect = digi.RcImageSpace;

            // Bestimme den Punkt als Offset zum Mittelpunkt des Controls
            int xOfs = (xPos - rcRect.Left) - rcRect.Width / 2;
            int yOfs = (yPos - rcRect.Top) - rcRect.Height / 2;

            // Rechne die neue ScrollPos aus ...
            double dScrollPosX = Img.scrollZoom.m_dScrollPosX + xOfs;
            double dScrollPosY = Img.scrollZoom.m_dScrollPosY + yOfs;

            if (Img.ZoomMode == ixnebexZoomMode.AlwaysToCenter && Img.scrollZoom.IsScrollPosOutOfLimits(dScrollPosX, dScrollPosY))
            {
                // In this branch a single ZoomWindowZoomCoord call sets both scroll and zoom, so
                // no next zoom factor is taken.
                CRectd rcLargestPossibleScrollCoord = Img.scrollZoom.GetLargestPossibleScrollToZoomCoordRect(dScrollPosX, dScrollPosY);
                Img.scrollZoom.ZoomWindowZoomCoord(ref rcLargestPossibleScrollCoord, false);
            }
            else
            {
                Img.scrollZoom.ScrollToRelative(xOfs, yOfs);
                Img.ZoomGetNextZoomFactor(true, out zf);
                Img.ZoomFactor = zf;
            }

            Img.Redraw();
            Img.OnZoomFactorChanged(new EventArgs());

        }




    }
}

/*
 * The default pointer tool. A left click hides the tooltip and follows any link, then either opens
 * the preview popup, if the click hits its area, or hit-tests the regions. A region with a
 * hyperlink opens its URL; any other hit region raises RegionClicked. A right click opens the
 * context menu at the window point. Mouse moves switch the cursor over the preview area and, once
 * the image has been drawn, pass moves inside the image space to the regions for their tooltips.
 * The digitizer is detached at construction, so this tool draws nothing.
 */
using System;
using System.Windows.Forms;
using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    [DoNotObfuscate]
    internal class ImgSelectCommand : CommandManager
    {
        protected Digitizer digi;
        private IXNEBEXImage Img;

        private Cursor curDefault;
        internal Cursor curPreviewScrollWindow;
        
        
        /// <summary>
        /// Both cursors are taken from the image at construction; MouseMove switches between them.
        /// </summary>
        public ImgSelectCommand(IXNEBEXImage Img, Digitizer digi)
        {
            this.Img = Img;
            this.digi = digi;
            curDefault = Img.m_curDefault;
            curPreviewScrollWindow = Img.m_curPreviewScrollWindow;
            cursor = curDefault;

            digi.Detach();
           }

        public override void MouseDown(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
            
            base.MouseDown(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                bool bPosInPreviewScrollWindow = false;
                // Linksklick sorgt für Hyperlink-Berücksichtigung
                Img.Regions.HideToolTip();
                Img.FollowLink();

                // A click on the preview area takes precedence, and the regions underneath are not
                // tested.
                if (Img.PreviewScrollWindow == true)
                {
                    if (Img.previewScroll.HitTest(WindowX, WindowY))
                    {
                        Img.previewScroll.PreviewScrollShow();
                        bPosInPreviewScrollWindow = true;
                    }
                }
                if (bPosInPreviewScrollWindow == false)
                {
                    int id, index;


                    // Region hit-testing uses world coordinates, while the preview test uses
                    // window coordinates.
                    if (Img.Regions.HitTest(worldX, worldY, out id, out index))
                    {
                        // Jetzt ist Region-Einrückung möglich :
                        String sLink = Img.Regions.GetById(id).Hyperlink;
                        // A region with a non-empty hyperlink opens it, and no RegionClicked event
                        // is raised for it.
                        if (sLink != null && sLink.Length > 0)
                        {
                            Utilities.GotoURL(sLink);
                        }
                        else
                         // Triggert ein Ereignis im übergeordneten Zoomcontrol
                        {
                            Img.OnRegionClicked(new RegionClickedEventArgs(id));
                        }
                    }
                 }
            }
            else if (Button == MouseButtons.Right)
            {
                Img.Regions.HideToolTip();

                // The context menu is placed at the click in window coordinates.
                Img.ContextMenuExecute(new System.Drawing.Point(WindowX, WindowY));
               
            }
        }

        [DoNotObfuscate]
        public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
         
            base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            // The cursor is chosen on every move from the preview hit test at PosMouse, which the
            // base call has just updated, and SetMousePointer applies it.
            if (Img.previewScrollWindow && Img.previewScroll.HitTest(PosMouse.X, PosMouse.Y))
            {
                cursor = curPreviewScrollWindow;
            }
            else
            {
                cursor = curDefault;
            }
            Img.SetMousePointer();

            // Tooltip auf Region pruefen.
            // Tool-Tip muss ERST NACH dem Zeichnen aktualisisert werden,
            // gilt nur fuer EIGENES REGIONS-Control
            if (Img.m_bImageIsAtLeastOnetimeDrawn) //Nur im Zeichenbereich AUFGEZOGENEN Bereich überprüfen
            {
                // Region tooltips are updated only for positions inside the digitizer's
                // image-space rectangle.
                if (GeometryUtils.PointInRectangle(
                   WindowX, WindowY, 
                   digi.RcImageSpace.Left, digi.RcImageSpace.Top, 
                   digi.RcImageSpace.Right, digi.RcImageSpace.Bottom))
                { int regionIndex;
                    Img.Regions.OnMouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ, out regionIndex);
                }

            }
        }

        public override void MouseUp(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
            base.MouseUp(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
        }


    }
}

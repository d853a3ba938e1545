/*
 * Pans the image by dragging with the left button. The mode is fixed by MoveWithPreview at
 * construction. When it is set, the view scrolls live and the digitizer is detached. When it is
 * not, an ArrowDigitizer draws a thick red arrow from the press point and the scroll is applied
 * only on release. MouseDown records the starting mouse and scroll positions, and both the live
 * path and PanPlaced scroll to start scroll plus (start minus current mouse). The handlers check
 * MoveWithPreview again, so it must not change while the command is active.
 */
using System;
using IXNEBEX.Geometry;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgPanCommand : CommandManager
    {
        protected ArrowDigitizer arrowDigitizer;

        private IXNEBEXImage Img;
        
        /// <summary>
		/// Oldpos = PosMouse wird am Start von Pan (vielleicht geändert ?) in der übergo-
        /// rdneten Klasse CommandManager (Namespace =Geometry) übergeben
		/// </summary>
        private CPoint oldPos = new CPoint();

        /// <summary>
        /// Startpos = PosMouse wird ebenfalls gesetzt !
        /// </summary>
        private CPoint startPos = new CPoint();
        
        /// <summary>
        /// Speichert die Scrollposition zu Beginn einer Pan-Operation.
        /// </summary>
        private CPointd startScrollPos = new CPointd();


        /// <summary>
        /// The arrow digitizer exists only when MoveWithPreview is false; in the other mode the
        /// digitizer is detached so nothing is drawn.
        /// </summary>
        public ImgPanCommand(IXNEBEXImage Img, Digitizer digi)
        {
            this.Img = Img;

            cursor = Img.m_curMove;
           
            if (Img.MoveWithPreview == false)
            {
                arrowDigitizer = new ArrowDigitizer(digi);
                arrowDigitizer.Pen = new Pen(Color.Firebrick, 10); // Rot ..
                arrowDigitizer.Pen.DashStyle = DashStyle.Solid;
            }
            else
            {
                // ohne Arrow-Dig
                digi.Detach();
                            }
         }
        public override void MouseDown
           (
           MouseButtons Button,
           int WindowX, int WindowY, int WindowZ,
           double worldX, double worldY, double worldZ
           )
        {
            base.MouseDown(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                // The snapped world point of the press becomes the arrow's start.
                if (Img.MoveWithPreview == false)
                {
                    GetSnappedWC(ref worldX, ref worldY);
                    arrowDigitizer.AppendPoint(worldX, worldY);
                    //Punkte(Anzahl) in Algorithmus wird erhöht
                }


                oldPos = PosMouse;
                startPos = PosMouse;
                // The starting scroll position is stored relative to the scroll minimum.
                startScrollPos.X = Img.scrollZoom.m_dScrollPosX - Img.scrollZoom.ScrollMinX();
                startScrollPos.Y = Img.scrollZoom.m_dScrollPosY - Img.scrollZoom.ScrollMinY();

                 Img.Capture = true;
            }
        }

        public override void MouseMove
           (
           MouseButtons Button,
           int WindowX, int WindowY, int WindowZ,
           double worldX, double worldY, double worldZ
           )
        {
            base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                if (Img.MoveWithPreview)
                {
                    // The offset is start minus current, so the scroll moves opposite to the
                    // mouse. Example: start (300,200), current (350,180) gives offsets (-50,20).
                    // The pixel offset is added directly to the scroll position.
                    int xOfs = startPos.X - PosMouse.X;
                    int yOfs = startPos.Y - PosMouse.Y;
                    
                    Img.scrollZoom.ScrollTo(startScrollPos.X + xOfs, startScrollPos.Y + yOfs);
                    Img.RecalculateScroller();
                    Img.Redraw();
                }
                else
                {
                // Without live scrolling only the arrow's end follows the mouse.
                arrowDigitizer.DynamicPoint(worldX, worldY);
                }
                 }
            }

        public override void MouseUp
            (
           MouseButtons Button,
           int WindowX, int WindowY, int WindowZ,
           double worldX, double worldY, double worldZ
           )
        {
            base.MouseUp(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                // The snapped release point becomes the arrow's end, completing its two points.
                if (Img.MoveWithPreview == false)
                {
                    GetSnappedWC(ref worldX, ref worldY);
                    arrowDigitizer.AppendPoint(worldX, worldY);
                    //Punkte(Anzahl) in Algorithmus wird erhöht
                }
                // The final scroll is applied here in both modes.
                PanPlaced();
                //Hier wird der PAN auf der Zoomdarstellung ausgeführt
                //Ausserdem wird der Scrollbalken verändert
                if (Img.MoveWithPreview == false)
                {
                    // The arrow is cleared and the saved background restored after the scroll and
                    // redraw.
                    arrowDigitizer.Reset();
                    arrowDigitizer.ResetBackground();
                }
                UpdateCommandText();

            }
        }

        /// <summary>
        /// Applies the pan with the same offset formula as the live path. It also raises the
        /// zoom-changed event and releases capture, so it marks the end of a drag.
        /// </summary>
        protected void PanPlaced()
        {
            // Berechne relativen Offset und berechne daraus die akutelle Pan-Ausgabe (nur visuell nötig), jetzt
            //unter Berechung der neuen ScrollPos

            int xOfs = startPos.X - PosMouse.X;
            int yOfs = startPos.Y - PosMouse.Y;
            // Setze die neue Scrollposition (eine Ecke der au zu gebenden Bildschirmfläche) ...
            Img.scrollZoom.ScrollTo(startScrollPos.X + xOfs, startScrollPos.Y + yOfs);
            Img.RecalculateScroller();
            Img.Redraw();
            Img.OnZoomFactorChanged(new EventArgs());
            Img.Capture = false;
        }

        /// <summary>
        /// Cancelling only releases capture; any scroll already applied stays.
        /// </summary>
        public override void Cancel()
        {
            Img.Capture = false;
        }



    }
}

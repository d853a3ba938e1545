/*
 * Shows a borderless popup over the image control that draws the whole picture and lets the user
 * choose the visible part by moving a dashed rectangle across it. Init sizes the popup to the
 * fitted picture, places it around the cursor, shows it and captures the mouse. OnDraw paints the
 * picture and, on the first paint after Init, creates the rubber-band rectangle. Each mouse move
 * is mapped through PreviewScrollCalcScrollpos to a scroll position and moves the rectangle, and
 * releasing the left button hides the popup and scrolls the image there. Init and Dispose both
 * dispose the rubber band, so every Init starts with a fresh rectangle on the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    /// <summary>
    /// Fenster für das PreviewWindow gedacht
    /// </summary>
    internal class FormPreviewScrollNative:NativeWindowForm
    {
        protected IXNEBEXImage img;

        private bool m_bPSDragChangeSize;
        private bool m_bPSFirstDragChangeSize;
        private Size m_siPSDragChangeSizeOldPos;
        private Size m_siPSChangeSizeStart;
        private double m_dPSChangeSizeStartScrollPosX;
        private double m_dPSChangeSizeStartScrollPosY;
        private IXNEBEX.DrawingUtilities.RubberBandRectangle rubberBandRect;
        private Rectangle rcDesktopBounds;

        /// <summary>
        /// The window is built as a zero-sized popup at the origin, with the image control's handle
        /// as parent; Init later gives it its real bounds.
        /// </summary>
        public FormPreviewScrollNative(IXNEBEXImage img)
        {
            this.img = img;

            BackgroundColor = Color.White;
            BackgroundColorOn = true;
                        
            cp.Caption = "";
            cp.Style = unchecked((int)WindowStyles.WS_POPUP);
            cp.X = 0;
            cp.Y = 0;
            cp.Width = 0;
            cp.Height = 0;
            cp.Parent = img.Handle;
                        
            // Create comes after every cp setting, because the creation parameters are read when
            // the native window is made.
            Create();
        }


        public override void Dispose()
        {
            if (rubberBandRect != null)
            {
                rubberBandRect.Dispose();
                rubberBandRect = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Recomputes size and position each time the popup is opened, then starts the drag with
        /// the mouse captured and the cross cursor shown.
        /// </summary>
        public void Init()
        {
            // Any rectangle left from an earlier opening is dropped so OnDraw builds a new one
            // matching the new window size.
            if (rubberBandRect != null)
            {
                rubberBandRect.Dispose();
                rubberBandRect = null;
            }
            Size siSize;
            Point poMouse;
            int nCyScreen, nCxScreen;
            System.Drawing.Rectangle rcRect;

            Rectangle screenBounds = Screen.PrimaryScreen.WorkingArea;
            nCxScreen = screenBounds.Width;
            nCyScreen = Screen.PrimaryScreen.WorkingArea.Height;

            // The popup size is the picture fitted into a PreviewScrollWindowSize box, so the
            // popup follows the picture's aspect rather than the box.
            CRect rcClient = CRect.FromLTRB(0, 0, img.PreviewScrollWindowSize.Width, img.PreviewScrollWindowSize.Height);
            img.AlignImageIntern(rcClient.ToRectangle(), img.IXNEBEXImageEditOrPicture.Size, ixnebexPosition.Fit, true, true, true, out rcRect);
            siSize = new Size(rcRect.Width, rcRect.Height);

            // Centres the popup on the cursor, e.g. mouse at (500,400) and size 200x100 gives
            // top-left (400,350).
            poMouse = MousePosition;
            poMouse.X -= siSize.Width / 2;
            poMouse.Y -= siSize.Height / 2;

            // Pushes the popup back inside the working area's right and bottom edges, e.g. width
            // 1280, X 1200, popup width 200 gives X 1080.
            if (poMouse.X + siSize.Width > nCxScreen)
            {
                poMouse.X = nCxScreen - siSize.Width;
            }

            if (poMouse.Y + siSize.Height > nCyScreen)
            {
                poMouse.Y = nCyScreen - siSize.Height;
            }
            rcDesktopBounds = Rectangle.FromLTRB(poMouse.X, poMouse.Y, poMouse.X + siSize.Width, poMouse.Y + siSize.Height);
            SetBounds(rcDesktopBounds.Left, rcDesktopBounds.Top, rcDesktopBounds.Width, rcDesktopBounds.Height);
            Show();
            // With capture set, moves and the button release still reach this window when the
            // pointer leaves it.
            Capture = true;


           // The cursor position in client coordinates is clamped into the client rectangle before
           // it is stored as the drag start.
           CRect clientRect = new CRect(ClientRectangle);

            Point pt = MousePosition;
            pt = PointToClient(pt);

            int ptX = pt.X;
            int ptY = pt.Y;
            if (ptX < clientRect.Left)
            {
                ptX = clientRect.Left;
            }
            if (ptX >= clientRect.Right)
            {
                ptX = clientRect.Right;
            }
            if (ptY < clientRect.Top)
            {
                ptY = clientRect.Top;
            }
            if (ptY >= clientRect.Bottom)
            {
                ptY = clientRect.Bottom;
            }

            m_bPSDragChangeSize = true;
            m_bPSFirstDragChangeSize = true;
            m_siPSDragChangeSizeOldPos.Width = ptX;
            m_siPSDragChangeSizeOldPos.Height = ptY;

            m_siPSChangeSizeStart.Width = pt.X;
            m_siPSChangeSizeStart.Height = pt.Y;
            // The start scroll position is stored relative to the scroll minimum, the same base
            // ImgPanCommand uses.
            m_dPSChangeSizeStartScrollPosX = img.scrollZoom.m_dScrollPosX - img.scrollZoom.ScrollMinX();
            m_dPSChangeSizeStartScrollPosY = img.scrollZoom.m_dScrollPosY - img.scrollZoom.ScrollMinY();

            Cursor = Cursors.Cross;

        }

        protected override void OnLButtonDown(ref Message m, ref bool bHandled)
        {
            base.OnLButtonDown(ref m, ref bHandled);
        }

        /// <summary>
        /// Ends the preview drag. The cursor position comes from the low and high words of lParam,
        /// in client coordinates.
        /// </summary>
        protected override void OnLButtonUp(ref Message m, ref bool bHandled)
        {
            base.OnLButtonUp(ref m, ref bHandled);

            int xPos = Utilities.GetLoWord(m.LParam);
            int yPos = Utilities.GetHiWord(m.LParam);

            int w = 0, h = 0, x = 0, y = 0;
            // The popup is hidden first, then the rubber band is finished, and only then is the
            // main image scrolled, its scrollbars recalculated, redrawn and the zoom-changed event
            // raised.
            Hide();
            if (rubberBandRect != null)
            {
                rubberBandRect.MouseUp();
            }

            PreviewScrollCalcScrollpos(ref xPos, ref yPos, ref w, ref h, ref x, ref y);
            img.scrollZoom.ScrollTo(x, y);
            img.RecalculateScroller();
            img.Redraw();
            img.OnZoomFactorChanged(new EventArgs());
            }

        /// <summary>
        /// With MoveWithPreview set, the main image scrolls live on every move; otherwise only the
        /// rectangle in the popup follows the mouse until the button is released.
        /// </summary>
        protected override void OnMouseMove(ref Message m, ref bool bHandled)
        {
            base.OnMouseMove(ref m, ref bHandled);

            int xPos = Utilities.GetLoWord(m.LParam);
            int yPos = Utilities.GetHiWord(m.LParam);

            int w = 0, h = 0, x = 0, y = 0;

            PreviewScrollCalcScrollpos(ref xPos, ref yPos, ref w, ref h, ref x, ref y);

            if (img.MoveWithPreview)
            {
                img.scrollZoom.ScrollTo(x, y);
                img.RecalculateScroller();
                img.Redraw();
            }
            
            Graphics dc = GetDc();
            try
            {
                if (rubberBandRect != null)
                {
                    // The rectangle has the visible-area size w by h and is centred on xPos, yPos,
                    // which PreviewScrollCalcScrollpos has already clamped inside the border.
                    rubberBandRect.MouseMove(
                        dc, 
                        Rectangle.FromLTRB(0, 0, this.Size.Width, this.Size.Height),
                        Rectangle.FromLTRB(xPos - w / 2, yPos - h / 2, xPos + w / 2, yPos + h / 2)
                        );
                }
            }
            finally
            {
                // Releasing in finally frees the device context even if drawing throws.
                ReleaseDc();
            }
        }
       
      

        /// <summary>
        /// Hides the popup and releases mouse capture.
        /// </summary>
        public void PreviewScrollHide()
        {
            Hide();
            Capture = false;
        }

        /// <summary>
        /// Draws a raised 3D border, then works inside a 2-pixel inset, the same inset
        /// PreviewScrollCalcScrollpos uses, so picture and mouse positions line up.
        /// </summary>
        protected override void OnDraw(Graphics dc, Rectangle rc)
        {
            System.Windows.Forms.ControlPaint.DrawBorder3D(dc, rc, System.Windows.Forms.Border3DStyle.Raised, Border3DSide.All);
            rc.Inflate(-2, -2);

            if (img.IXNEBEXImageEditOrPicture.IsEmpty)
            {
                dc.FillRectangle(System.Drawing.Brushes.White, rc);
  
            }
            else
            {
                //Zeichnet das Preview
                dc.FillRectangle(System.Drawing.Brushes.White, rc);
                img.IXNEBEXImageEditOrPicture.DrawImage(dc, (RectangleF)rc);
            }
            m_bPSFirstDragChangeSize = true;

            // The rubber band is created lazily on the first paint, started over the whole window,
            // and kept until Init or Dispose.
            if (rubberBandRect == null)
            {
                rubberBandRect = new RubberBandRectangle();
                rubberBandRect.Color = Color.White;
                rubberBandRect.Width = 2;
                rubberBandRect.DashStyle = DashStyle.Dash;
                rubberBandRect.MouseDown(dc, Rectangle.FromLTRB(0,0, this.Size.Width ,this.Size.Height));
            }
        }

        /// <summary>
        /// Converts a mouse position in the popup into the scroll position that centres the main
        /// view on that point, and returns the visible area's size in popup pixels. Example: inset
        /// width 200, NeededDrawWidth 1000, screen width 250 gives zpx 0.25, nVisWidth 50 and dFacX
        /// 5. A click 100 pixels from the left yields (100 - 25) * 5 = 375, a view from 375 to 625
        /// centred on 500. It returns true in every case.
        /// </summary>
        public bool PreviewScrollCalcScrollpos(ref int xPos, ref int yPos, ref int nVisWidth, ref int nVisHeight, ref int ncxAbsolut, ref int ncyAbsolut)
        {
            CRect rcRect = new CRect(this.ClientRectangle);
            rcRect.Inflate(-2, -2);
            if (xPos < rcRect.Left) { xPos = rcRect.Left; }
            if (xPos >= rcRect.Right) { xPos = rcRect.Right; }

            if (yPos < rcRect.Top) { yPos = rcRect.Top; }
            if (yPos >= rcRect.Bottom) { yPos = rcRect.Bottom; }
            double zpy = (double)img.scrollZoom.m_siScreen.Height / img.scrollZoom.NeededDrawHeight();
            double zpx = (double)img.scrollZoom.m_siScreen.Width / img.scrollZoom.NeededDrawWidth();

            // Visible width in popup pixels is the inset width scaled by the share of the drawing
            // that fits on screen.
            nVisWidth = (int)((rcRect.Width) * zpx);
            nVisHeight = (int)((rcRect.Height) * zpy);

            // umwandeln in scroll-koords.
            double dFacX = img.scrollZoom.NeededDrawWidth() / (double)rcRect.Width;
            double dFacY = img.scrollZoom.NeededDrawHeight() / (double)rcRect.Height;

            int xOfs = xPos - rcRect.Left;
            int yOfs = yPos - rcRect.Top;

            // Subtracting half the visible size turns the clicked centre into the top-left corner
            // of the view.
            ncxAbsolut = xOfs - nVisWidth / 2;
            ncyAbsolut = yOfs - nVisHeight / 2;

            // rechne in die "neue" Größe um !
            ncxAbsolut = (int)((double)ncxAbsolut * dFacX);
            ncyAbsolut = (int)((double)ncyAbsolut * dFacY);

            return true;


        }
        //Überschreibt Deactivate-Event
        protected override void OnDeactivate(ref Message m, ref bool bHandled)
        {
            // When another window becomes active, the popup hides itself.
            base.OnDeactivate(ref m, ref bHandled);
            this.Hide();
        }

    }
}

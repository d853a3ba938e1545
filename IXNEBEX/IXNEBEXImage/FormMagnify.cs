/*
 * A borderless, topmost window that shows the host control's picture at the control's zoom times a
 * magnification factor, centred on one picture point. SetPosition stores that point and moves the
 * window so its centre sits over the mouse. OnPaint then draws the whole picture, offset so the
 * stored point lands in the window's middle and mirrored the way the host control mirrors it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    /// <summary>
    /// Lupenfenster: zeigt den Bildausschnitt unter der Maus vergrößert
    /// (Zoom des Controls mal Vergrößerungsfaktor).
    /// </summary>
    internal class FormMagnify : Form
    {
        private IXNEBEXImage img;
        private double magnificationFactor;
        // Bildpunkt in der Mitte der Lupe (Bildkoordinaten)
        private CPointd posWorld = new CPointd();

        /// <summary>
        /// The back color is read from the host once, here. Double buffering with user paint keeps
        /// the window from flickering while it follows the mouse.
        /// </summary>
        public FormMagnify(IXNEBEXImage img, double magnificationFactor)
        {
            this.img = img;
            this.magnificationFactor = magnificationFactor;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = img.BackColor;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Setzt die Lupe mittig auf die Mausposition (Control-Koordinaten) und zeigt den Bildpunkt posWorld.
        /// </summary>
        public void SetPosition(CPoint posMouse, CPointd posWorld)
        {
            this.posWorld = new CPointd(posWorld.X, posWorld.Y);
            // The mouse position is in the host control's client coordinates. Converting it to
            // screen coordinates and subtracting half the size centres the window on the cursor: a
            // 150×150 window with the mouse at screen (500, 300) gets Location (425, 225).
            Point pt = img.PointToScreen(new Point(posMouse.X, posMouse.Y));
            Location = new Point(pt.X - Width / 2, pt.Y - Height / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            Rectangle rc = ClientRectangle;
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                dc.FillRectangle(brush, rc);
            }
            IXNEBEXImageEditOrPicture pic = img.IXNEBEXImageEditOrPicture;
            if (!pic.IsEmpty)
            {
                // das ganze Bild so vergrößert, dass posWorld in der Mitte liegt
                double zoom = img.ZoomFactor * magnificationFactor;
                Size size = pic.Size;
                // The picture is scaled by zoom and shifted so that posWorld maps to the client
                // centre. For example, a 150-pixel-wide window with zoom 1 × 2 = 2 and posWorld.X
                // = 40 puts the left edge at 75 − 80 = −5, so picture x 40 lands at −5 + 80 = 75.
                RectangleF rcPic = new RectangleF(
                    (float)(rc.Width / 2.0 - posWorld.X * zoom), (float)(rc.Height / 2.0 - posWorld.Y * zoom),
                    (float)(size.Width * zoom), (float)(size.Height * zoom));
                if (img.MirrorHorizontal)
                {
                    // Starting at the opposite edge with a negative size covers the same area but
                    // runs the rectangle right to left (below: bottom to top), which mirrors the
                    // drawing.
                    rcPic = new RectangleF(rcPic.Right, rcPic.Top, -rcPic.Width, rcPic.Height);
                }
                if (img.MirrorVertical)
                {
                    rcPic = new RectangleF(rcPic.Left, rcPic.Bottom, rcPic.Width, -rcPic.Height);
                }
                pic.DrawImage(dc, rcPic, img.PictureIsTransparent);
            }
            // The raised border is drawn last so the picture cannot paint over it.
            ControlPaint.DrawBorder3D(dc, rc, Border3DStyle.Raised);
        }
    }
}

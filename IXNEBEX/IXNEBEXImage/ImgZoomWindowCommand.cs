/*
 * Zooms to a rectangle the user drags. RectangleCommandBase collects the two corners, and
 * RectangleCreated turns them into a rectangle in picture coordinates, zooms to it, repositions
 * the controls, redraws and raises the zoom-changed event. Afterwards the default command is
 * started whether or not the rectangle was valid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using IXNEBEX.Geometry;
using System.Drawing.Drawing2D;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgZoomWindowCommand : RectangleCommandBase
    {
        private IXNEBEXImage Img;

        public ImgZoomWindowCommand(IXNEBEXImage Img, Digitizer digi)
            : base(digi)
        {
            this.Img = Img;
            
            cursor = Img.m_curZoomWindow;
            // The dragged outline is a dashed firebrick pen 3 pixels wide.
            rectangleDigitizer.Pen = new Pen(Color.Firebrick, 3);
            rectangleDigitizer.Pen.DashStyle = DashStyle.Dash;
            
            Img.Capture = true;
            
            }
        public override void RectangleCreated()
        {
            base.RectangleCreated();

            if (rectangleDigitizer.IsGeometryOk())
            {
                RectangleGeometry rect1 = new RectangleGeometry(rectangleDigitizer.DetachPoints());
                // The rectangle's coordinates are passed on as picture coordinates to
                // ZoomWindowPicKoord.
                CRectd scrollRange = rect1.ToRectd;

                Img.scrollZoom.ZoomWindowPicKoord(ref scrollRange);
                Img.RepositionControls();
                Img.Redraw();
                Img.OnZoomFactorChanged(new EventArgs());

                // The digitizer's saved background is reset only after a valid rectangle has been
                // applied.
                rectangleDigitizer.ResetBackground();
            }
            Img.Capture = false;

            // The command does not restart; after one zoom the default tool takes over.
            Img.StartDefaultCommand();
        }
    }
}

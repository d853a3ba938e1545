/*
 * Shows a magnifier window while the left button is held. MouseDown creates and shows a
 * FormMagnify, MouseMove moves and repaints it, and MouseUp hides it and drops the reference. All
 * three call the base first, so posMouse and posMouseWorld already hold the current mouse position
 * when the form is placed.
 */
using IXNEBEX.Geometry;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgMagnificationCommand : CommandManager
    {
        protected MagnificationDigitizer magnificationDigitizer;

        private IXNEBEXImage Img;
        private FormMagnify frmMagnify;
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
        /// Capture is taken at construction so drags that leave the control still reach this
        /// command.
        /// </summary>
        public ImgMagnificationCommand(IXNEBEXImage Img, Digitizer digi)
        {
            this.Img = Img;

            cursor = Img.m_curMagnify;

            magnificationDigitizer = new MagnificationDigitizer(digi);
            Img.Capture = true;
        }

        public override void MouseDown(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
            
            base.MouseDown(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {

                // A new form is made on every press, so the magnification factor and window size
                // are read at the moment of pressing.
                frmMagnify = new FormMagnify(Img, Img.MagnificationFactor);
                
                frmMagnify.Width = Img.MagnificationWindowSize.Width;
                frmMagnify.Height = Img.MagnificationWindowSize.Height;
                frmMagnify.SetPosition(posMouse, posMouseWorld);
                
                
                // Manual start position keeps the location set by SetPosition instead of letting
                // Windows choose one when the form is shown.
                frmMagnify.StartPosition = FormStartPosition.Manual;
                frmMagnify.Show();

            }
        }

        public override void MouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
           
            base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            // This relies on a preceding left MouseDown having created frmMagnify.
            if (Button == MouseButtons.Left)
            {
                frmMagnify.SetPosition(posMouse, posMouseWorld);
                frmMagnify.Refresh();
            }
            }

        public override void MouseUp(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ)
        {
            
            base.MouseUp(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);

            if (Button == MouseButtons.Left)
            {
                // The null check covers a release with no matching press, and clearing the field
                // lets the next press build a fresh form.
                if (frmMagnify != null)
                {
                    frmMagnify.Hide();
                    frmMagnify = null;
                }
            }
            
        }

    }

}

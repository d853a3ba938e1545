using System.Windows.Forms;
using System.Drawing;
using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;


namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgEllipseCommand : EllipseCommandBase
    {
        private IXNEBEXImage Img;

        /// <summary>
        /// Initialisiert ein neues Ellipsenkommando ohne Sperränder. Die Darestellung innerhalb des Zeichenfensters erfolgt durch den Digitizer.
        /// </summary>
        public ImgEllipseCommand(IXNEBEXImage Img, Digitizer digi, bool circle)
            : base(digi)
        {
            this.Img = Img;

            cursor = Img.m_curAction;
            ellipseDigitizer.Pen = Img.Regions.Pen;
            ellipseDigitizer.Brush = Img.Regions.Brush;
            ellipseDigitizer.Circle = circle;

            // Mouse capture is held from construction until EllipseCreated releases it.
            Img.Capture = true;

            
        }
        /// <summary>
        /// Virtuelle Methode, die aufgerufen wird, nachdem ein Ellipsen-Kommando abgeschlossen wurde. Über die AppendPoint-Methoden wurden insgesamt 2 Punkte übergeben.
        /// </summary>

        public override void EllipseCreated()
        {
            base.EllipseCreated();
            //Neuer Region wird erzeugt
            if (ellipseDigitizer.IsGeometryOk())
            {
                // The points are taken from the digitizer here, before Restart or the default
                // command resets its drawing state.
                EllipseGeometry e= new EllipseGeometry(ellipseDigitizer.DetachPoints());

                //TRIGGER: Neuer Region wird der Listen hinzugefügt

                NewRegionEventArgs e1 = new NewRegionEventArgs(new Region(e));
                // The region enters the list only through the event handler, so Redraw has to
                // follow this call.
                Img.OnNewRegion(e1);
                //Durch Event => Region wird in die Liste eingetragen
                Img.Redraw();
            }

            // Released whether or not the geometry was accepted.
            Img.Capture = false;

            // With auto restart this command stays active for the next ellipse. Otherwise control
            // returns to the default command.
            if (Img.Regions.CommandAutoRestart)
            {
                ellipseDigitizer.Restart();
                //Neue Zeichne starten
            }
            else { Img.StartDefaultCommand(); }
        }
    }
}

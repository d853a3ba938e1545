using System.Windows.Forms;
using System.Drawing;
using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
    internal class ImgRectangleCommand : RectangleCommandBase
    {
        private IXNEBEXImage Img;

        
        /// <summary>
		/// Initialisiert ein neues Rechteckkommando ohne Sperränder. Die Darstellung innerhalb des Zeichenfensters erfolgt durch den Digitizer.
		/// </summary>
		public ImgRectangleCommand( IXNEBEXImage Img, Digitizer digi )
			: base( digi )
        {
            this.Img = Img;

             cursor =Img.m_curAction ;
            
            rectangleDigitizer.Pen = Img.Regions.Pen;
            rectangleDigitizer.Brush = Img.Regions.Brush;

            // Capture is held until RectangleCreated releases it.
            Img.Capture = true;
		}
         /// <summary>
		/// Virtuelle Methode, die aufgerufen wird, nachdem ein Rechteck-Kommando abgeschlossen wurde. Über die AppendPoint-Methoden wurden insgesamt 2 Punkte übergeben.
		/// </summary>
		public override void RectangleCreated()
		{
            base.RectangleCreated();
            //Neuer Region wird erzeugt
            if (rectangleDigitizer.IsGeometryOk())
            {
                // The points are taken before Restart or the default command resets the digitizer.
                RectangleGeometry rect1 = new RectangleGeometry(rectangleDigitizer.DetachPoints());

               //TRIGGER: Neuer Region wird der Listen hinzugefügt
               
               NewRegionEventArgs e = new NewRegionEventArgs(new Region(rect1));
                // The region is added to the list by the event handler, so Redraw has to follow
                // this call.
                Img.OnNewRegion(e); 
               //Durch Event => Region wird in die Liste eingetragen

                Img.Redraw();
            }

            // Released whether or not the rectangle was accepted.
            Img.Capture = false;

            // With auto restart this command stays active for the next rectangle.
            if (Img.Regions.CommandAutoRestart)
            {
                rectangleDigitizer.Restart();
                //Neue Zeichne starten
            }
            else { Img.StartDefaultCommand(); }
		}
    }
}

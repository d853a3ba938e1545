using System.Windows.Forms;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry
{
	/// <summary>
	/// Dieses Kommando plaaziert Ellipsen im Zeichenfenster. Über Punkt1lässt sich die linke obere Ecke des von der Ellipse eingeschlossenen Rechtecks plaatzieren, über Punkt2 die untere rechte Ecke.
	/// </summary>
	internal class EllipseCommandBase : CommandManager
	{
        /// <summary>
		/// Verwaltet die Erfassung des Ellipsenumrisses sowie der Darstellung im Zeichenfenster.
		/// </summary>
		protected EllipseDigitizer ellipseDigitizer;

		/// <summary>
		/// Ist dieser Schalter true, so wird automatisch ein Kreis generiert. Bei false wird eine Ellipse aufgezogen.
		/// </summary>
		protected bool circle;

        /// <summary>
        /// Initialisiert ein neues Ellipsenkommando ohne Sperränder.
        /// </summary>
        public EllipseCommandBase(Digitizer digi)
        {
            // The digitizer must exist before the Circle setter below runs, because the setter
            // passes the value on to it.
            this.ellipseDigitizer = new EllipseDigitizer(digi);
            // Set through the property, not the field, so the digitizer also starts in ellipse
            // mode.
            Circle = false;

        }


        /// <summary>
        /// Gibt an oder setzt, ob beim Erfassen einer Ellipse automatisch ein Kreis generiert wird.
        /// </summary>
        public bool Circle
        {
            get { return circle; }
            set
            {
                circle = value;
                ellipseDigitizer.Circle = value;
            }
        }

        /// <summary>
        /// Platziert basierend auf der Mausposition den Punkte1 des Ellipsen-Digitizers.
        /// </summary>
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
                // Points are snapped before they are appended, so the stored corners follow the
                // snap settings rather than the raw cursor.
                GetSnappedWC(ref worldX, ref worldY);
                ellipseDigitizer.AppendPoint(worldX, worldY);
                UpdateCommandText();

                // After the second point the shape is complete. The subclass is notified before
                // Reset so it can still read or detach the collected points.
                if (ellipseDigitizer.IsGeometryReady())
                {
                    EllipseCreated();
                    ellipseDigitizer.Reset();
                }
            }
        }

        /// <summary>
        /// Aktualisiert die zuletzt gesetzte Bewegungsposition.
        /// </summary>
        public override void MouseMove
        (
           MouseButtons Button,
           int WindowX, int WindowY, int WindowZ,
           double worldX, double worldY, double worldZ
        )
        {
            base.MouseMove(Button, WindowX, WindowY, WindowZ, worldX, worldY, worldZ);
            // Moving only updates the preview. No point is appended, and the world position is
            // used unsnapped.
            ellipseDigitizer.DynamicPoint(worldX, worldY);
        }

        /// <summary>
        /// Restauriert den Hintergrund des Zeichenfensters.
        /// </summary>
        public override void Cancel()
        {
            // Only the background is restored here. The points already collected are not reset.
            ellipseDigitizer.RestoreBackground();
        }

        /// <summary>
        /// Virtuelle Methode, die aufgerufen wird, nachdem ein Ellipsen-Kommando abgeschlossen wurde. Über die AppendPoint-Methoden wurden insgesamt 2 Punkte übergeben.
        /// </summary>
        public virtual void EllipseCreated()
        {
        }
    }
}

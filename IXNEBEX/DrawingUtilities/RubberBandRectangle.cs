using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IXNEBEX.DrawingUtilities
{
    /// <summary>
    /// Gummiband-Rechteck: zeigt den gerade gewählten Ausschnitt als Rahmen.
    /// Der Rahmen wird bei jedem MouseMove auf einen frischen Hintergrund gezeichnet
    /// (NativeWindowForm.GetDc liefert jedes Mal die unveränderte Fensterzeichnung).
    /// </summary>
    internal class RubberBandRectangle : IDisposable
    {
        private Color color = Color.Black;
        private int width = 1;
        private DashStyle dashStyle = DashStyle.Solid;
        // Bereich, in dem gezeichnet wird; leer, solange nicht gestartet
        private Rectangle rcBounds = Rectangle.Empty;
        private bool started;

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public DashStyle DashStyle
        {
            get { return dashStyle; }
            set { dashStyle = value; }
        }

        /// <summary>
        /// Startet das Gummiband im Bereich rcBounds.
        /// </summary>
        public void MouseDown(Graphics dc, Rectangle rcBounds)
        {
            this.rcBounds = rcBounds;
            started = true;
        }

        /// <summary>
        /// Zeichnet den Rahmen rc, beschnitten auf rcBounds.
        /// </summary>
        public void MouseMove(Graphics dc, Rectangle rcBounds, Rectangle rc)
        {
            // Before MouseDown and after MouseUp nothing is drawn; MouseDown itself draws no
            // frame.
            if (!started)
            {
                return;
            }
            this.rcBounds = rcBounds;
            // Save and Restore keep the clip from staying on the caller's dc.
            GraphicsState state = dc.Save();
            dc.SetClip(rcBounds);
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = dashStyle;
                // A wider pen straddles the edges of rc, so part of it falls outside and is cut
                // off by rcBounds.
                dc.DrawRectangle(pen, rc);
            }
            dc.Restore(state);
        }

        /// <summary>
        /// Beendet das Gummiband.
        /// </summary>
        public void MouseUp()
        {
            started = false;
            rcBounds = Rectangle.Empty;
        }

        /// <summary>
        /// The pen is created per frame, so only the state needs resetting.
        /// </summary>
        public void Dispose()
        {
            started = false;
        }
    }
}

/*
 * Wraps a borderless Windows Forms popup behind a native-window style interface. A subclass fills
 * cp and calls Create, then gets left-button, mouse-move and deactivation messages through virtual
 * handlers, and supplies its content through OnDraw. BackBuffer refills bmpBack by running OnDraw,
 * and every paint copies bmpBack to the screen. For temporary overlays, GetDc hands out a copy of
 * a freshly rendered buffer, and ReleaseDc blits that copy to the window and discards it, so
 * overlay drawing never lands in bmpBack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXNEBEX.DrawingUtilities
{
    /// <summary>
    /// Popup-Fenster mit der Schnittstelle eines nativen Fensters: Erzeugung über CreateParams,
    /// Nachrichten-Handler (linke Maustaste, Mausbewegung, Deaktivierung) und OnDraw.
    /// Das Fenster selbst ist eine randlose Form, so dass es auf jedem System von Windows.Forms läuft.
    /// Gezeichnet wird über einen Hintergrundpuffer: GetDc liefert eine Kopie der mit OnDraw
    /// erstellten Fensterzeichnung, ReleaseDc bringt sie auf den Bildschirm.
    /// </summary>
    internal class NativeWindowForm
    {
        /// <summary>
        /// Win32 message codes routed by PopupForm.WndProc; WA_INACTIVE is the low word of
        /// WM_ACTIVATE's wParam when the window loses activation.
        /// </summary>
        private const int WM_ACTIVATE = 0x0006;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WA_INACTIVE = 0;

        /// <summary>
        /// Create reads only Caption, X, Y, Width, Height and Parent from this, so it must be
        /// filled before Create is called.
        /// </summary>
        protected CreateParams cp = new CreateParams();

        private PopupForm form;
        private Color backgroundColor = SystemColors.Window;
        private bool backgroundColorOn;
        // Fensterzeichnung (OnDraw)
        private Bitmap bmpBack;
        // Kopie für GetDc / ReleaseDc
        private Bitmap bmpWork;
        private Graphics dcWork;

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public bool BackgroundColorOn
        {
            get { return backgroundColorOn; }
            set { backgroundColorOn = value; }
        }

        /// <summary>
        /// Erzeugt das (noch unsichtbare) Fenster nach cp.
        /// </summary>
        protected void Create()
        {
            form = new PopupForm(this);
            form.Text = cp.Caption;
            form.SetBounds(cp.X, cp.Y, cp.Width, cp.Height);
            // Control.FromHandle yields null when the handle does not belong to a Windows Forms
            // control; the popup then gets no owner.
            Control parent = Control.FromHandle(cp.Parent);
            if (parent != null)
            {
                form.Owner = parent.FindForm();
            }
        }

        public virtual void Dispose()
        {
            // Pending GetDc drawing is flushed while the form still exists, then the form and the
            // back buffer are freed; the fields are nulled, so a second call does nothing more.
            ReleaseDc();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            if (bmpBack != null)
            {
                bmpBack.Dispose();
                bmpBack = null;
            }
        }

        #region window
        public void SetBounds(int x, int y, int width, int height)
        {
            form.SetBounds(x, y, width, height);
        }

        public void Show()
        {
            form.Show();
            // Activating makes the popup the active window, so a later click elsewhere sends
            // WM_ACTIVATE with WA_INACTIVE and reaches OnDeactivate.
            form.Activate();
        }

        public void Hide()
        {
            form.Hide();
        }

        public bool Capture
        {
            get { return form.Capture; }
            set { form.Capture = value; }
        }

        public Rectangle ClientRectangle
        {
            get { return form.ClientRectangle; }
        }

        public Size Size
        {
            get { return form.Size; }
        }

        public Point MousePosition
        {
            get { return Control.MousePosition; }
        }

        public Point PointToClient(Point pt)
        {
            return form.PointToClient(pt);
        }

        public Cursor Cursor
        {
            set { form.Cursor = value; }
        }
        #endregion

        #region drawing
        /// <summary>
        /// Zeichenfläche mit der aktuellen Fensterzeichnung; nach dem Zeichnen ReleaseDc aufrufen.
        /// </summary>
        public Graphics GetDc()
        {
            // A work surface still open from an earlier GetDc is first put on screen and disposed,
            // so at most one exists at a time.
            ReleaseDc();
            // BackBuffer reruns OnDraw and the Bitmap constructor copies the result, so drawing on
            // dcWork never changes bmpBack and each GetDc starts from a clean window picture.
            bmpWork = new Bitmap(BackBuffer());
            dcWork = Graphics.FromImage(bmpWork);
            return dcWork;
        }

        /// <summary>
        /// Bringt die mit GetDc gezeichnete Fläche auf den Bildschirm.
        /// </summary>
        public void ReleaseDc()
        {
            if (dcWork == null)
            {
                return;
            }
            dcWork.Dispose();
            dcWork = null;
            // A hidden or disposed window gets nothing drawn, but the work copy is still released.
            if (form != null && form.Visible)
            {
                using (Graphics dc = form.CreateGraphics())
                {
                    dc.DrawImageUnscaled(bmpWork, 0, 0);
                }
            }
            bmpWork.Dispose();
            bmpWork = null;
        }

        // zeichnet das Fenster neu in den Hintergrundpuffer
        private Bitmap BackBuffer()
        {
            Size size = form.ClientSize;
            if (bmpBack == null || bmpBack.Size != size)
            {
                if (bmpBack != null)
                {
                    bmpBack.Dispose();
                }
                // A zero client width or height still gives a bitmap of at least 1 pixel in that
                // direction, because Bitmap rejects zero sizes; for example, a 200 by 0 client
                // gives a 200 by 1 buffer.
                bmpBack = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
            }
            using (Graphics dc = Graphics.FromImage(bmpBack))
            {
                Rectangle rc = new Rectangle(0, 0, size.Width, size.Height);
                // Without this fill, a reused buffer keeps the previous frame underneath whatever
                // OnDraw paints.
                if (backgroundColorOn)
                {
                    using (SolidBrush brush = new SolidBrush(backgroundColor))
                    {
                        dc.FillRectangle(brush, rc);
                    }
                }
                OnDraw(dc, rc);
            }
            return bmpBack;
        }

        private void Paint(Graphics dc)
        {
            dc.DrawImageUnscaled(BackBuffer(), 0, 0);
        }
        #endregion

        #region message handlers
        protected virtual void OnLButtonDown(ref Message m, ref bool bHandled)
        {
        }

        protected virtual void OnLButtonUp(ref Message m, ref bool bHandled)
        {
        }

        protected virtual void OnMouseMove(ref Message m, ref bool bHandled)
        {
        }

        protected virtual void OnDeactivate(ref Message m, ref bool bHandled)
        {
        }

        /// <summary>
        /// Receives the whole client area at 0/0 as rc; it runs on every paint and on every GetDc.
        /// </summary>
        protected virtual void OnDraw(Graphics dc, Rectangle rc)
        {
        }
        #endregion

        /// <summary>
        /// Das Fenster: leitet Nachrichten und das Zeichnen an NativeWindowForm weiter.
        /// </summary>
        private class PopupForm : Form
        {
            private NativeWindowForm owner;

            public PopupForm(NativeWindowForm owner)
            {
                this.owner = owner;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                // UserPaint with AllPaintingInWmPaint sends all painting through OnPaint; with the
                // empty OnPaintBackground, the window is never erased before the back buffer is
                // copied over it.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void WndProc(ref Message m)
            {
                bool bHandled = false;
                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN:
                        owner.OnLButtonDown(ref m, ref bHandled);
                        break;
                    case WM_LBUTTONUP:
                        owner.OnLButtonUp(ref m, ref bHandled);
                        break;
                    case WM_MOUSEMOVE:
                        owner.OnMouseMove(ref m, ref bHandled);
                        break;
                    case WM_ACTIVATE:
                        // Only deactivation is forwarded; activation messages go straight to the
                        // default handling.
                        if (Utilities.GetLoWord(m.WParam) == WA_INACTIVE)
                        {
                            owner.OnDeactivate(ref m, ref bHandled);
                        }
                        break;
                }
                // A handler sets bHandled to true to keep the message from the form's default
                // processing.
                if (!bHandled)
                {
                    base.WndProc(ref m);
                }
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                owner.Paint(e.Graphics);
            }
        }
    }
}

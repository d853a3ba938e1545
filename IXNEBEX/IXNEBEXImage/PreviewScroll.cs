using System;
using System.Drawing;

namespace IXNEBEX.IXNEBEXImage
{
    /// <summary>
    /// Vorschau-Scrollfenster des Controls: Schaltfläche in der Ecke zwischen den Scrollbalken,
    /// ein Klick darauf öffnet das Vorschaufenster (FormPreviewScrollNative).
    /// </summary>
    internal class PreviewScroll : IDisposable
    {
        private IXNEBEXImage img;
        private FormPreviewScrollNative frmPreview;

        /// <summary>
        /// Corner button between the scrollbars that opens the preview form for the control.
        /// </summary>
        public PreviewScroll(IXNEBEXImage img)
        {
            this.img = img;
        }

        /// <summary>
        /// true, wenn (x, y) auf der Schaltfläche des Vorschaufensters liegt.
        /// </summary>
        public bool HitTest(int x, int y)
        {
            // No hit while PreviewScrollWindow is off, even inside the corner.
            return img.PreviewScrollWindow && img.ScrollerCorner().Contains(x, y);
        }

        /// <summary>
        /// Öffnet das Vorschaufenster unter der Maus.
        /// </summary>
        public void PreviewScrollShow()
        {
            // Nothing to preview without a picture.
            if (img.IXNEBEXImageEditOrPicture.IsEmpty)
            {
                return;
            }
            // The form is created once and reused; Init runs on every show.
            if (frmPreview == null)
            {
                frmPreview = new FormPreviewScrollNative(img);
            }
            frmPreview.Init();
        }

        /// <summary>
        /// Can be called again; the field is cleared after the first call.
        /// </summary>
        public void Dispose()
        {
            if (frmPreview != null)
            {
                frmPreview.Dispose();
                frmPreview = null;
            }
        }
    }
}

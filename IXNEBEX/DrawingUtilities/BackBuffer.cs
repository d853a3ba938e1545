using System;
using System.Windows.Forms;
using System.Drawing;

namespace IXNEBEX.DrawingUtilities {
	/// <summary>
	/// If screen flickering is to be avoided BackBuffer can be used
	/// as intermediate between painting code and the true Graphics 
	/// context.
	/// </summary>
	/// <remarks>
	/// If it enabled drawings are written to a canvas in memory 
	/// which is finally copied to the true Graphics context.
	/// </remarks>
	//-----------------------------------------------------------------
	class BackBuffer : IDisposable {
		private Graphics	dcScreen;
		private Graphics	dcBack;
        private Image imgBack;
		private CRect		rc;
		private CRect		rcBackBuffer;

		/// Enables or disables the internal workings of the
		/// BackBuffer.
		private bool		enable = true;

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		private static extern	bool BitBlt(
			IntPtr hdcDest,
			int nXDest,
			int nYDest,
			int nWidth,
			int nHeight,
			IntPtr hdcSrc,
			int nXSrc,
			int nYSrc,
			int dwRop);

		public BackBuffer() {
		}

		/// <summary>
		/// Free any GDI object that might have been created to safe resources.
		/// </summary>
		public void Dispose() {
			dcScreen = null;
			if (dcBack != null) {
				// When disabled, dcBack is the caller's dcScreen, so it is disposed only if a
				// bitmap was made for it. dcScreen is never disposed here.
				if (this.imgBack != null)
					dcBack.Dispose();
				dcBack = null;
			}
			if (this.imgBack!=null) {
				imgBack.Dispose();
				imgBack = null;
			}
		}

		/// <summary>
		/// Enable or disable the BackBuffer.
		/// </summary>
		public bool Enable {
			get { return enable; }
			set { enable = value; }
		}

		/// <summary>
		/// Call this function before executing code that might cause
		/// flickering.
		/// </summary>
		/// <param name="dcScreen">The original Graphics drawing context in which
		/// painting is to occur.</param>
		/// <param name="rc">Bounding rectangle of the painting area.</param>
		public void Init(Graphics dcScreen, CRect rc) {
			// Any buffer left from an earlier Init is released first, so one BackBuffer can be
			// reused across paints.
			if (dcBack != null) {
				if (this.imgBack != null)
					dcBack.Dispose();
				dcBack = null;
			}
			if (this.imgBack!=null) {
                this.imgBack.Dispose();
                this.imgBack = null;
			}
			this.dcScreen = dcScreen;
			this.rc = rc;
			if (enable) {
                // Drawing into dc starts at (0,0), which rcBB reflects; when disabled, rcBB is rc
                // itself. A zero width or height makes the Bitmap constructor throw.
                this.imgBack = new Bitmap(rc.Width, rc.Height);
				this.dcBack = Graphics.FromImage(imgBack);
				this.rcBackBuffer = CRect.FromLTRB(0, 0, rc.Width, rc.Height);
			} else {
				this.dcBack = dcScreen;
				this.rcBackBuffer = rc;
			}
		}

		/// <summary>
		/// Copy the content of BackBuffer to the Graphics device-context
		/// passed to BackBuffer.Init and dispose any resources that perhaps
		/// were allocated.
		/// </summary>
		public void Apply() {
			if (enable) {
                // Apply releases everything, so Init must run again before the next use.
                this.dcScreen.DrawImageUnscaled(this.imgBack, this.rc.ToRectangle());
			}
			Dispose();
		}

		public Graphics dc {
			get { return dcBack; }
		}

        public Image Image
        {
            get { return this.imgBack; }
        }

		public CRect rcBB {
			get { return rcBackBuffer; }
		}

		public double Width {
			get { return rc.Width; }
		}

		public double Height {
			get { return rc.Height; }
		}
	}
}

/*
 * Double-buffers drawing onto a screen Graphics. Init allocates an off-screen bitmap the size of a
 * target rectangle. Callers then draw through dc, using rcBB coordinates. Apply copies the bitmap
 * to the screen at that rectangle and releases it. When Enable is false, Init hands back the
 * screen Graphics itself, so the same drawing code paints directly. Each Apply must follow its own
 * Init, because Apply disposes the buffer.
 */
using System;

namespace IXNEBEX
{
	class BackBuffer	: IDisposable
	{
		private System.Drawing.Graphics dcScreen = null;
		private System.Drawing.Graphics dcBack = null;
		private System.Drawing.Image imgBack = null;

		private IXNEBEX.CRect rc;
		private IXNEBEX.CRect rcBackBuffer;

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool BitBlt(
            IntPtr hdcDest,		// handle to destination DC
            int nXDest,			// x-coord of destination upper-left corner
            int nYDest,			// y-coord of destination upper-left corner
            int nWidth,			// width of destination rectangle
            int nHeight,		// height of destination rectangle
            IntPtr hdcSrc,		// handle to source DC
            int nXSrc,			// x-coordinate of source upper-left corner
            int nYSrc,			// y-coordinate of source upper-left corner
            int dwRop			// raster operation code
            );
		/// <summary>
		/// Set this before Init, which uses it to choose the mode; Apply checks it again to decide
		/// whether to copy.
		/// </summary>
		private bool enable = true;

		public BackBuffer()
		{}

		public void Dispose()
		{
			dcScreen = null;
			if (dcBack != null)
			{
				// dcBack is owned only when a bitmap was created. In direct mode it is the
				// caller's screen Graphics and is not disposed here.
				if (imgBack != null) dcBack.Dispose();
				dcBack = null;
			}
			if (imgBack != null)
			{
				imgBack.Dispose();
				imgBack = null;
			}
		}

		public bool Enable
		{
			set { enable = value; }
			get { return enable; }
		}

		public void Init(System.Drawing.Graphics dcScreen, IXNEBEX.CRect rc)
		{
			if (dcBack != null)
			{
				if (imgBack != null) dcBack.Dispose();
				dcBack = null;
			}
			if (imgBack != null)
			{
				imgBack.Dispose();
				imgBack = null;
			}


			this.dcScreen = dcScreen;
			this.rc = rc;
            
			if (enable)
			{
				// Example: rc (100,50,300,150) gives a 200x100 bitmap and rcBB (0,0,200,100), and
				// Apply later draws it at (100,50).
				this.imgBack = new System.Drawing.Bitmap(rc.Width, rc.Height);
				this.dcBack = System.Drawing.Graphics.FromImage(imgBack);
                
				rcBackBuffer = IXNEBEX.CRect.FromLTRB(0, 0, rc.Width, rc.Height);
			}
			else
			{
				this.dcBack = dcScreen;
				// In direct mode, drawing coordinates are screen coordinates, so rcBB is rc
				// itself.
				rcBackBuffer = rc;
			}
		}

		public void Apply()
		{
			if (enable)
			{
				// The bitmap is placed at rc's top-left corner at its own size.
				dcScreen.DrawImageUnscaled(this.imgBack, rc.ToRectangle());
			}
			// The buffer is released after every frame, so the next frame needs another Init.
			Dispose();
		}
		public System.Drawing.Graphics dc
		{
			get { return dcBack;}
		}

		public System.Drawing.Image Image
		{ get {return imgBack; }}

		public IXNEBEX.CRect rcBB
		{
			get {return rcBackBuffer;}
		}
		public double Width
		{ get { return rc.Width; } }
		public double Height
		{ get { return rc.Height; } }
	}
}

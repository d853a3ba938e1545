/*
 * Records an image's pixel size, its resolution and its size in HiMetric units, taken from either
 * a System.Drawing.Image or an IXNEBEXImageEdit. Each loader first resets every value to zero, so
 * a null source leaves an all-zero record. It then reads the pixel size and resolution, replaces a
 * resolution below 2 with the screen's, and converts the pixel size to HiMetric.
 */
using System;

namespace IXNEBEX.IXNEBEXImage {
	public class PictureInfo {
		System.Drawing.Size size,sizeHM;
		int dpiX,dpiY;

		public PictureInfo() {
			Reset();
		}

		public PictureInfo(System.Drawing.Image pic)
			: this()
		{
			FromImage(pic);
		}

		internal PictureInfo(IXNEBEXImageEditOrPicture pic)
			:this()
		{
			// A Picture takes precedence over an edit object; when neither is set, all values stay
			// zero.
			if(pic.Picture!=null)
				FromImage(pic.Picture);
			else if(pic.IXNEBEXImageEdit!=null)
				FromIXNEBEXImageEdit(pic.IXNEBEXImageEdit);
		}

		void Reset() {
			size = new System.Drawing.Size(0,0);
			sizeHM= new System.Drawing.Size(0,0);
			dpiX = 0;
			dpiY = 0;
		}

		public void FromImage(System.Drawing.Image pic) {
			Reset();
			if(pic==null)
				return;
			size = pic.Size;
			// The float resolution is truncated, so 72.9 becomes 72.
			dpiX = (int)pic.HorizontalResolution;
			dpiY = (int)pic.VerticalResolution;
			CorrectDpiValues();
			int width  = size.Width;
			int height = size.Height;
			DrawingUtilities.Cnv.PixelToHiMetricEx(dpiX,dpiY,ref width,ref height);
			sizeHM = new System.Drawing.Size(width,height);
		}

		public void FromIXNEBEXImageEdit(IXNEBEXImageEdit pic) {
			Reset();
			if(pic==null)
				return;
			size.Width  = pic.GetWidth();
			size.Height = pic.GetHeight();
			dpiX = pic.GetDPI_X();
			dpiY = pic.GetDPI_Y();
			CorrectDpiValues();
			int width  = pic.GetWidth();
			int height = pic.GetHeight();
			// The edit object does this conversion itself and is not given the corrected dpiX and
			// dpiY.
			pic.CnvPixelToHiMetricImg(ref width,ref height);
			sizeHM = new System.Drawing.Size(width,height);
		}

		void CorrectDpiValues() {
			if(dpiX<2 || dpiY<2) {
				// fall back to the screen resolution
				IntPtr hWnd = new IntPtr(0);
				System.Drawing.Graphics gr = System.Drawing.Graphics.FromHwnd(hWnd);
				dpiX = (int)gr.DpiX;
				dpiY = (int)gr.DpiY;
				gr.Dispose();
			}
		}

		public System.Drawing.Size Size {
			get { return size; }
			set { size = value; }
		}

		public System.Drawing.Size SizeHM {
			get { return sizeHM; }
			set { sizeHM = value; }
		}

		public int DpiX {
			get { return dpiX; }
			set { dpiX = value; }
		}
		public int DpiY {
			get { return dpiY; }
			set { dpiY = value; }
		}
	}
}

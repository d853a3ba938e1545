namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;

	/// <summary>
	/// The picture shown by the control: either a .NET Image or an IXNEBEXImageEdit.
	/// </summary>
	internal class IXNEBEXImageEditOrPicture
	{
		private Image picture;
		private IXNEBEXImageEdit imageEdit;

		public Image Picture
		{
			get { return picture; }
			set
			{
				// Setting a picture drops any edit object, so only one source is ever held.
				// Setting null leaves the edit object in place.
				picture = value;
				if (value != null)
				{
					imageEdit = null;
				}
			}
		}

		public IXNEBEXImageEdit IXNEBEXImageEdit
		{
			get { return imageEdit; }
			set
			{
				// The same rule the other way: a non-null edit object replaces the picture, and
				// null leaves the picture as it is.
				imageEdit = value;
				if (value != null)
				{
					picture = null;
				}
			}
		}

		public bool IsEmpty
		{
			get { return picture == null && imageEdit == null; }
		}

		// size in pixels
		public Size Size
		{
			get
			{
				if (picture != null)
				{
					return picture.Size;
				}
				if (imageEdit != null)
				{
					return new Size(imageEdit.GetWidth(), imageEdit.GetHeight());
				}
				return Size.Empty;
			}
		}

		// draws the whole picture into rc (a negative width or height mirrors it)
		public void DrawImage(Graphics dc, RectangleF rc)
		{
			DrawImage(dc, rc, false);
		}

		// transparent: the color of the upper left pixel is not drawn
		public void DrawImage(Graphics dc, RectangleF rc, bool transparent)
		{
			// rcDest is rc with positive width and height, e.g. Left 100 and Right 20 give
			// 20..100. rc keeps its sign so that DrawPicture can mirror.
			RectangleF rcDest = RectangleF.FromLTRB(
				Math.Min(rc.Left, rc.Right), Math.Min(rc.Top, rc.Bottom),
				Math.Max(rc.Left, rc.Right), Math.Max(rc.Top, rc.Bottom));
			if (picture != null)
			{
				DrawPicture(dc, rc, rcDest, transparent);
			}
			else if (imageEdit != null)
			{
				// The edit object draws through a device context. The Graphics can't be used while
				// the handle is out, so it is released in finally.
				IntPtr hdc = dc.GetHdc();
				try
				{
					imageEdit.DrawPicAligned(hdc.ToInt32(), ixnebexGraphicsUnit.thbguPixel,
						(int)rcDest.Left, (int)rcDest.Top, (int)rcDest.Right, (int)rcDest.Bottom,
						false, ixnebexPosition.ixnebexPosCC, ixnebexStretch.ixnebexStretchBoth);
				}
				finally
				{
					dc.ReleaseHdc(hdc);
				}
			}
		}

		// only the visible part is drawn: a zoomed picture may be far larger than the window
		// rcDest: rc with positive width and height
		private void DrawPicture(Graphics dc, RectangleF rc, RectangleF rcDest, bool transparent)
		{
			// A zero width or height would divide by zero in the scale factors below.
			if (rc.Width == 0 || rc.Height == 0)
			{
				return;
			}
			RectangleF rcVisible = RectangleF.Intersect(rcDest, dc.VisibleClipBounds);
			if (rcVisible.Width <= 0 || rcVisible.Height <= 0)
			{
				return;
			}
			// picture coordinates of the visible part
			double fx = picture.Width / (double)rc.Width;
			double fy = picture.Height / (double)rc.Height;
			double u0 = (rcVisible.Left - rc.Left) * fx, u1 = (rcVisible.Right - rc.Left) * fx;
			double v0 = (rcVisible.Top - rc.Top) * fy, v1 = (rcVisible.Bottom - rc.Top) * fy;
			// Min/Max because a negative factor swaps u0 and u1. The dest corners below then carry
			// the mirroring back.
			RectangleF rcSrc = RectangleF.FromLTRB(
				(float)Math.Min(u0, u1), (float)Math.Min(v0, v1),
				(float)Math.Max(u0, u1), (float)Math.Max(v0, v1));
			// upper left, upper right and lower left corner of the source part on the screen
			PointF [] dest = new PointF[] {
				new PointF((float)(rc.Left + rcSrc.Left / fx), (float)(rc.Top + rcSrc.Top / fy)),
				new PointF((float)(rc.Left + rcSrc.Right / fx), (float)(rc.Top + rcSrc.Top / fy)),
				new PointF((float)(rc.Left + rcSrc.Left / fx), (float)(rc.Top + rcSrc.Bottom / fy))
			};
			using (ImageAttributes attr = new ImageAttributes())
			{
				attr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
				// Equal low and high key colors hide just that one color. Only a Bitmap has
				// GetPixel, so other images are drawn opaque.
				if (transparent && picture is Bitmap)
				{
					Color col = ((Bitmap)picture).GetPixel(0, 0);
					attr.SetColorKey(col, col);
				}
				// the wrap mode smooths the edges, the clip keeps its tiles out of the rest of the window
				System.Drawing.Drawing2D.GraphicsState state = dc.Save();
				// Save/Restore removes the extra clip again, so the caller's clip is unchanged
				// afterwards.
				dc.IntersectClip(rcDest);
				dc.DrawImage(picture, dest, rcSrc, GraphicsUnit.Pixel, attr);
				dc.Restore(state);
			}
		}
	}
}

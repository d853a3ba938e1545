namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.Drawing;
	using IXNEBEX.Geometry;

	/// <summary>
	/// Zoom and scroll position of the control and the mapping between picture
	/// coordinates (world), zoom coordinates (zoomed picture, origin at its upper left
	/// corner) and control coordinates (screen).
	/// </summary>
	internal class ScrollZoom : ICoordMapping
	{
		// zoom limits and the step of one zoom in / zoom out
		public const double ZoomFactorMin = 1.0 / 32.0;
		public const double ZoomFactorMax = 32.0;
		public const double ZoomStep = 2.0;

		// zoom coordinates shown at the left / top edge of the image space
		public double m_dScrollPosX;
		/// <summary>
		/// Scroll position is in zoom coordinates, so a scroll of 10 moves 10 screen pixels at any
		/// zoom.
		/// </summary>
		public double m_dScrollPosY;
		// size of the image space
		public Size m_siScreen;
		// upper left corner of the image space (control coordinates)
		public Point m_ptOrigin;
		// size of the picture (pixels)
		public Size m_siPicture;
		public double m_dZoomX = 1.0;
		public double m_dZoomY = 1.0;
		// place of a picture smaller than the image space: 0 left/top, 0.5 centered, 1 right/bottom
		public double m_dAlignX = 0.5;
		public double m_dAlignY = 0.5;
		// the picture is shown mirrored
		public bool m_bMirrorHorizontal;
		public bool m_bMirrorVertical;

		public double NeededDrawWidth()
		{
			return m_siPicture.Width * m_dZoomX;
		}

		public double NeededDrawHeight()
		{
			return m_siPicture.Height * m_dZoomY;
		}

		// smallest scroll position; negative where the picture is smaller than the image space
		public double ScrollMinX()
		{
			return ScrollMin(NeededDrawWidth(), m_siScreen.Width, m_dAlignX);
		}

		public double ScrollMinY()
		{
			return ScrollMin(NeededDrawHeight(), m_siScreen.Height, m_dAlignY);
		}

		public double ScrollMaxX()
		{
			// Never below the minimum, so a picture smaller than the image space has exactly one
			// scroll position.
			return Math.Max(ScrollMinX(), NeededDrawWidth() - m_siScreen.Width);
		}

		public double ScrollMaxY()
		{
			return Math.Max(ScrollMinY(), NeededDrawHeight() - m_siScreen.Height);
		}

		private static double ScrollMin(double needed, int screen, double align)
		{
			// Example: zoomed width 300, image space 500, align 0.5 gives -(500-300)*0.5 = -100.
			// The picture then starts 100 pixels from the left edge, and the maximum is max(-100,
			// 300-500) = -100.
			return (needed >= screen) ? 0.0 : -(screen - needed) * align;
		}

		// scrolls to (x, y) counted from the smallest scroll position
		public void ScrollTo(double x, double y)
		{
			// Counted from the minimum, so x = 0 is the leftmost position even when the minimum is
			// negative.
			m_dScrollPosX = ScrollMinX() + x;
			m_dScrollPosY = ScrollMinY() + y;
			KeepScrollPosInLimits();
		}

		public void ScrollToRelative(int dx, int dy)
		{
			m_dScrollPosX += dx;
			m_dScrollPosY += dy;
			KeepScrollPosInLimits();
		}

		public bool IsScrollPosOutOfLimits(double x, double y)
		{
			return x < ScrollMinX() || x > ScrollMaxX() || y < ScrollMinY() || y > ScrollMaxY();
		}

		public void KeepScrollPosInLimits()
		{
			m_dScrollPosX = Math.Min(Math.Max(m_dScrollPosX, ScrollMinX()), ScrollMaxX());
			m_dScrollPosY = Math.Min(Math.Max(m_dScrollPosY, ScrollMinY()), ScrollMaxY());
		}

		// sets the zoom; the point in the middle of the image space stays there
		public void SetZoom(double zoomX, double zoomY)
		{
			// The center is computed with the old zoom, so this must run before the zoom fields
			// change.
			double cx = (m_dScrollPosX + m_siScreen.Width / 2.0) / m_dZoomX;
			double cy = (m_dScrollPosY + m_siScreen.Height / 2.0) / m_dZoomY;
			// The zoom is not clamped here; LimitZoom is applied only in ZoomWindowZoomCoord.
			m_dZoomX = zoomX;
			m_dZoomY = zoomY;
			m_dScrollPosX = cx * zoomX - m_siScreen.Width / 2.0;
			m_dScrollPosY = cy * zoomY - m_siScreen.Height / 2.0;
			KeepScrollPosInLimits();
		}

		/// <summary>
		/// The largest rectangle (zoom coordinates) around the point that the scroll position (x, y)
		/// would put in the middle of the image space, that lies inside the picture, has the shape
		/// of the image space and is not larger than what the next zoom step shows.
		/// </summary>
		public CRectd GetLargestPossibleScrollToZoomCoordRect(double x, double y)
		{
			double cx = Math.Min(Math.Max(x + m_siScreen.Width / 2.0, 0.0), NeededDrawWidth());
			double cy = Math.Min(Math.Max(y + m_siScreen.Height / 2.0, 0.0), NeededDrawHeight());
			// The half size is bounded by the picture's edges and by one zoom step. Example: an
			// 800-pixel image space with ZoomStep 2 gives at most 200, a 400-wide rect that fills
			// 800 after the zoom.
			double hw = Math.Min(Math.Min(cx, NeededDrawWidth() - cx), m_siScreen.Width / (2.0 * ZoomStep));
			double hh = Math.Min(Math.Min(cy, NeededDrawHeight() - cy), m_siScreen.Height / (2.0 * ZoomStep));
			// The longer side is cut to the image space's shape. A zero height counts as ratio 1,
			// to avoid dividing by zero.
			double ratio = (m_siScreen.Height > 0) ? (double)m_siScreen.Width / m_siScreen.Height : 1.0;
			if (hw > hh * ratio)
			{
				hw = hh * ratio;
			}
			else
			{
				hh = hw / ratio;
			}
			return CRectd.FromLTRB(cx - hw, cy - hh, cx + hw, cy + hh);
		}

		/// <summary>
		/// Zooms so that the rectangle (zoom coordinates) fills the image space; bAllowZoomOut false:
		/// the zoom only grows. Returns in rc the part shown (zoom coordinates after the zoom).
		/// </summary>
		public void ZoomWindowZoomCoord(ref CRectd rc, bool bAllowZoomOut)
		{
			rc.FromUpperLeftToLowerRight();
			// An empty rectangle or image space leaves the zoom and rc unchanged.
			if (rc.Width <= 0 || rc.Height <= 0 || m_siScreen.Width <= 0 || m_siScreen.Height <= 0)
			{
				return;
			}
			// The smaller factor makes both sides fit. Example: image space 800x600 and rect
			// 200x100 give min(4, 6) = 4.
			double f = Math.Min(m_siScreen.Width / rc.Width, m_siScreen.Height / rc.Height);
			if (!bAllowZoomOut && f < 1.0)
			{
				f = 1.0;
			}
			double zoomX = LimitZoom(m_dZoomX * f);
			double zoomY = LimitZoom(m_dZoomY * f);
			// The center is moved to the new zoom before the fields change.
			double cx = (rc.Left + rc.Right) / 2.0 / m_dZoomX * zoomX;
			double cy = (rc.Top + rc.Bottom) / 2.0 / m_dZoomY * zoomY;
			m_dZoomX = zoomX;
			m_dZoomY = zoomY;
			m_dScrollPosX = cx - m_siScreen.Width / 2.0;
			m_dScrollPosY = cy - m_siScreen.Height / 2.0;
			KeepScrollPosInLimits();
			// Returns what is really shown after clamping, which can differ from the request.
			rc = CRectd.FromLTWH(m_dScrollPosX, m_dScrollPosY, m_siScreen.Width, m_siScreen.Height);
		}

		/// <summary>
		/// Zooms so that the rectangle (picture coordinates) fills the image space.
		/// Returns in rc the part shown (picture coordinates).
		/// </summary>
		public void ZoomWindowPicKoord(ref CRectd rc)
		{
			CRectd rcZoom = CRectd.FromLTRB(rc.Left * m_dZoomX, rc.Top * m_dZoomY, rc.Right * m_dZoomX, rc.Bottom * m_dZoomY);
			// Picture rectangles may zoom out.
			ZoomWindowZoomCoord(ref rcZoom, true);
			// Divided by the new zoom.
			rc = CRectd.FromLTRB(rcZoom.Left / m_dZoomX, rcZoom.Top / m_dZoomY, rcZoom.Right / m_dZoomX, rcZoom.Bottom / m_dZoomY);
		}

		public static double LimitZoom(double zoom)
		{
			return Math.Min(Math.Max(zoom, ZoomFactorMin), ZoomFactorMax);
		}

		#region mapping
		// picture coordinates are those of the picture as shown (a mirrored picture is mirrored
		// on the screen only, regions stay where the user has drawn them)
		public void WorldToScreen(double wx, double wy, out int sx, out int sy)
		{
			// Rounded to the nearest pixel. Example: origin 10, wx 50, zoom 2, scroll 30 gives 10
			// + 100 - 30 = 80.
			sx = (int)Math.Round(m_ptOrigin.X + wx * m_dZoomX - m_dScrollPosX);
			sy = (int)Math.Round(m_ptOrigin.Y + wy * m_dZoomY - m_dScrollPosY);
		}

		public void ScreenToWorld(int sx, int sy, out double wx, out double wy)
		{
			// Inverse of WorldToScreen, without rounding.
			wx = (sx - m_ptOrigin.X + m_dScrollPosX) / m_dZoomX;
			wy = (sy - m_ptOrigin.Y + m_dScrollPosY) / m_dZoomY;
		}

		// the whole picture on the screen (negative width / height: drawn mirrored)
		public RectangleF PictureScreenRect()
		{
			RectangleF rc = new RectangleF(
				(float)(m_ptOrigin.X - m_dScrollPosX), (float)(m_ptOrigin.Y - m_dScrollPosY),
				(float)NeededDrawWidth(), (float)NeededDrawHeight());
			if (m_bMirrorHorizontal)
			{
				// A negative width or height makes the picture draw mirrored.
				rc = new RectangleF(rc.Right, rc.Top, -rc.Width, rc.Height);
			}
			if (m_bMirrorVertical)
			{
				rc = new RectangleF(rc.Left, rc.Bottom, rc.Width, -rc.Height);
			}
			return rc;
		}
		#endregion
	}
}

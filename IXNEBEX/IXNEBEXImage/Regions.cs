using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IXNEBEX.Geometry;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// The regions of an IXNEBEXImage control, the pen, brush and font new regions
	/// are drawn with, hit test, tool tips.
	/// </summary>
	public class Regions
	{
		// distance in pixels within which a point or line is hit
		private const int HitTolerance = 4;

		private IXNEBEXImage img;
		private ArrayList list = new ArrayList();
		/// <summary>
		/// Ids start at 1 and are never reused, not even after Remove or Clear. HitTest returns 0
		/// for no hit.
		/// </summary>
		private int nextId = 1;
		private Pen pen = new Pen(Color.Red, 2);
		private Brush brush = new SolidBrush(Color.FromArgb(64, Color.Red));
		private Font font = Control.DefaultFont;
		private bool commandAutoRestart;
		private ToolTip toolTip = new ToolTip();
		// region under the mouse, -1 for none
		private int indexUnderMouse = -1;

		internal Regions(IXNEBEXImage img)
		{
			this.img = img;
		}

		#region properties
		/// <summary>
		/// Pen for the outline of regions drawn by the user
		/// </summary>
		public Pen Pen
		{
			get { return pen; }
			set { pen = value; }
		}

		/// <summary>
		/// Brush that fills regions drawn by the user (null: not filled)
		/// </summary>
		public Brush Brush
		{
			get { return brush; }
			set { brush = value; }
		}

		/// <summary>
		/// Font of text regions
		/// </summary>
		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		/// <summary>
		/// true: a region command starts again after a region is drawn;
		/// false: the control returns to its default command
		/// </summary>
		public bool CommandAutoRestart
		{
			get { return commandAutoRestart; }
			set { commandAutoRestart = value; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public Region this[int index]
		{
			get { return (Region)list[index]; }
		}
		#endregion

		#region list
		/// <summary>
		/// Adds a region; it gets the next id and, if its geometry has no style,
		/// the current pen, brush and font. Returns the id.
		/// </summary>
		public int Add(Region region)
		{
			GeometryBase geom = region.Geometry;
			// Any id the geometry had before is replaced.
			geom.Id = nextId++;
			if (geom.Style == null)
			{
				GeometryStyle style = new GeometryStyle();
				// Pen and brush are cloned, so later changes to Pen or Brush leave added regions
				// unchanged. The font is shared by reference.
				style.Pen = (pen != null) ? (Pen)pen.Clone() : null;
				style.Brush = (brush != null) ? (Brush)brush.Clone() : null;
				style.Font = font;
				geom.Style = style;
			}
			// List order is drawing order: later regions lie on top.
			list.Add(region);
			img.Redraw();
			return geom.Id;
		}

		public void Remove(int id)
		{
			Region region = GetById(id);
			if (region != null)
			{
				list.Remove(region);
				// Indices after the removed region shift, so the stored index is dropped.
				indexUnderMouse = -1;
				img.Redraw();
			}
		}

		public void Clear()
		{
			// nextId is kept, so new regions do not reuse old ids. HideToolTip also resets the
			// highlighted index.
			list.Clear();
			HideToolTip();
			img.Redraw();
		}

		/// <summary>
		/// The region with the id, null if there is none
		/// </summary>
		public Region GetById(int id)
		{
			foreach (Region region in list)
			{
				if (region.Id == id)
				{
					return region;
				}
			}
			return null;
		}
		#endregion

		#region hit test, tool tip
		/// <summary>
		/// Finds the topmost region at the point (picture coordinates)
		/// </summary>
		public bool HitTest(double wx, double wy, out int id, out int index)
		{
			int sx, sy;
			// The test runs in screen pixels, so the tolerance stays the same at every zoom.
			img.scrollZoom.WorldToScreen(wx, wy, out sx, out sy);
			// Searches from the end, so the topmost region wins.
			for (index = list.Count - 1; index >= 0; index--)
			{
				Region region = (Region)list[index];
				if (HitTest(region.Geometry, sx, sy))
				{
					id = region.Id;
					return true;
				}
			}
			id = 0;
			index = -1;
			return false;
		}

		// hit test in screen space, so that the tolerance does not change with the zoom
		private bool HitTest(GeometryBase geom, int sx, int sy)
		{
			CPointd [] pts = geom.ToPoints();
			if (pts == null || pts.Length == 0)
			{
				return false;
			}
			PointF [] arrPt = new PointF[pts.Length];
			for (int i = 0; i < pts.Length; i++)
			{
				int x, y;
				img.scrollZoom.WorldToScreen(pts[i].X, pts[i].Y, out x, out y);
				arrPt[i] = new PointF(x, y);
			}
			using (GraphicsPath path = new GraphicsPath())
			{
				switch (geom.PrimitiveType)
				{
					case GeometryPrimitiveType.Point:
						// A hit is a 9x9-pixel square (4 pixels each side) around the point.
						return Math.Abs(arrPt[0].X - sx) <= HitTolerance && Math.Abs(arrPt[0].Y - sy) <= HitTolerance;
					case GeometryPrimitiveType.Line:
						if (arrPt.Length < 2)
						{
							return false;
						}
						path.AddLines(arrPt);
						// A pen width of 2*HitTolerance gives a band of 4 pixels on each side of
						// the line.
						using (Pen p = new Pen(Color.Black, 2 * HitTolerance))
						{
							return path.IsOutlineVisible(sx, sy, p);
						}
					default:
						// Ellipses and rectangles take their first and last points as opposite
						// corners. Other shapes are tested as a polygon through all their points.
						RectangleF rc = RectangleF.FromLTRB(
							Math.Min(arrPt[0].X, arrPt[arrPt.Length - 1].X), Math.Min(arrPt[0].Y, arrPt[arrPt.Length - 1].Y),
							Math.Max(arrPt[0].X, arrPt[arrPt.Length - 1].X), Math.Max(arrPt[0].Y, arrPt[arrPt.Length - 1].Y));
						if (geom is EllipseGeometry)
						{
							path.AddEllipse(rc);
						}
						else if (geom is RectangleGeometry)
						{
							path.AddRectangle(rc);
						}
						else
						{
							path.AddPolygon(arrPt);
						}
						return path.IsVisible(sx, sy);
				}
			}
		}

		/// <summary>
		/// Shows the tool tip of the region under the mouse and the hand cursor over a hyperlink
		/// </summary>
		public void OnMouseMove(MouseButtons Button, int WindowX, int WindowY, int WindowZ, double worldX, double worldY, double worldZ, out int regionIndex)
		{
			int id;
			HitTest(worldX, worldY, out id, out regionIndex);
			// Acts only when the region under the mouse changes, so the tooltip and highlight move
			// with it.
			if (regionIndex != indexUnderMouse)
			{
				// Hide is called only once the control has a window handle.
				if (img.IsHandleCreated)
				{
					toolTip.Hide(img);
				}
				indexUnderMouse = regionIndex;
				if (regionIndex >= 0 && this[regionIndex].ToolTip.Length > 0)
				{
					// Shown 16 pixels right of and below the mouse.
					toolTip.Show(this[regionIndex].ToolTip, img, WindowX + 16, WindowY + 16);
				}
				img.Redraw();
			}
			if (regionIndex >= 0 && this[regionIndex].Hyperlink.Length > 0)
			{
				// The cursor is only set here, never reset.
				img.Cursor = Cursors.Hand;
			}
		}

		public void HideToolTip()
		{
			if (img.IsHandleCreated)
			{
				toolTip.Hide(img);
			}
			if (indexUnderMouse != -1)
			{
				indexUnderMouse = -1;
				img.Redraw();
			}
		}
		#endregion

		// draws all regions, the one under the mouse highlighted
		internal void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping)
		{
			for (int i = 0; i < list.Count; i++)
			{
				Region region = (Region)list[i];
				// Only the region at indexUnderMouse is drawn highlighted.
				region.Geometry.Draw(dc, rc, mapping, i == indexUnderMouse, false, null, false);
			}
		}
	}
}

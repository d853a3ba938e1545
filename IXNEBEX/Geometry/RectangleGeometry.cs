/*
 * Geometry shapes for rectangles, closed polygons and ellipses, each able to build itself from
 * points, from a semicolon-separated string or from XML, to write itself back to XML and to draw
 * itself with its style's pen, brush and, for polygons, an image. Rectangles and ellipses keep
 * four doubles, Left/Top/Right/Bottom, and the ellipse reuses the rectangle's static string and
 * XML helpers, so both use the same text and element format. Polygons keep an ArrayList of
 * PointGeometry, reuse the line-string helpers, and check after loading that the ring is closed.
 * Each ToXML lets the base class write first and then adds one element named by typeName, which
 * the matching XmlTextReader constructor expects to be positioned on.
 */
namespace IXNEBEX.Geometry 
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Drawing;
	using IXNEBEX.DrawingUtilities;
	
	public class RectangleGeometry : GeometryBase 
	{
		public const string typeName = "RectangleGeometry";   
		public const int typeNumber = 5;
		// --- definition is Left/Top/Right/Bottom
		private double left;
		private double top;
		private double right;
		private double bottom;

		public RectangleGeometry() : base(typeName) { }
		public RectangleGeometry(double left, double top, double right, double bottom) : base(typeName) 
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}
		/// <summary>
		/// Takes exactly two PointGeometry corners; only the first item is type-checked before both
		/// are cast. If the second point lies above or left of the first, that coordinate pair is
		/// passed to Utilities.Toggle.
		/// </summary>
		public RectangleGeometry(ArrayList points) : base(typeName) 
		{
			if (points.Count != 2) {
				throw new IXNEBEXGeometryException("RectangleGeometry requires 2 points");
			}
			if (!(points[0] is PointGeometry)) {
				throw new IXNEBEXGeometryException("PointGeometry expected");
			}
			this.left   = ((PointGeometry)points[0]).X;
			this.top    = ((PointGeometry)points[0]).Y;
			this.right  = ((PointGeometry)points[1]).X;
			this.bottom = ((PointGeometry)points[1]).Y;
			if (bottom < top) Utilities.Toggle(ref top, ref bottom);
			if (right < left) Utilities.Toggle(ref left, ref right);
		}

		public double Left { get {
								return left;
							 } set {
								 left = value;
							   }
		}
		public double Top { get {
								return top;
							 } set {
								  top = value;
							   }
		}
		public double Right { get {
								return right;
							  } set {
									right = value;
							    }
		}
		public double Bottom { get {
								return bottom;
							   } set {
									  bottom = value;
							     }
		}
		/// <summary>
		/// Builds a new CRectd from the current fields on each read, so later changes to
		/// Left/Top/Right/Bottom are not seen by rectangles obtained earlier.
		/// </summary>
		public CRectd ToRectd {
			get {
				return CRectd.FromLTRB(left, top, right, bottom);
			}
		}
		/// <summary>
		/// Returns the two defining corners, top-left then bottom-right, in world coordinates;
		/// Draw's GetScreenPoints is expected to map them in this order.
		/// </summary>
		public override CPointd [] ToPoints() 
		{
			CPointd [] arr = new CPointd[2];
			arr[0] = new CPointd(left, top);
			arr[1] = new CPointd(right, bottom);
			return arr;
		}
		
		/// <summary>
		/// Writes four child elements in the fixed order Left, Top, Right, Bottom; RectangleFromXml
		/// reads them in the same order, so the two must change together.
		/// </summary>
		public static void RectangleToXml(XmlWriter xwriter, double left, double top, double right, double bottom)
		{
			XmlUtils.WriteDoubleElement("Left", xwriter, left);
			XmlUtils.WriteDoubleElement("Top", xwriter, top);
			XmlUtils.WriteDoubleElement("Right", xwriter, right);
			XmlUtils.WriteDoubleElement("Bottom", xwriter, bottom);
		}
		public static CRectd RectangleFromXml(XmlTextReader xreader) 
		{
			double left   = XmlUtils.ReadDoubleElement("Left", xreader);
			double top    = XmlUtils.ReadDoubleElement("Top", xreader);
			double right  = XmlUtils.ReadDoubleElement("Right", xreader);
			double bottom = XmlUtils.ReadDoubleElement("Bottom", xreader);
			return CRectd.FromLTRB(left, top, right, bottom);
		}
		/// <summary>
		/// Parses "left;top;right;bottom" with the current culture. Any '|' becomes a space first,
		/// which double.Parse then skips as surrounding white space. Example: "10;20;110;80" gives
		/// left 10, top 20, right 110, bottom 80, while "1;2;3;4;" splits into five parts and
		/// throws.
		/// </summary>
		public static CRectd RectangleFromString(string data)
		{
			data = data.Replace('|', ' ');
			string [] arr = data.Split(';');
			if (arr.Length != 4) {
				throw new IXNEBEXGeometryException("RectangleGeometry requires left, top, right, bottom coordinate values");
			}
			double left   = double.Parse(arr[0]);
			double top	  = double.Parse(arr[1]);
			double right  = double.Parse(arr[2]);
			double bottom = double.Parse(arr[3]);
			return CRectd.FromLTRB(left, top, right, bottom);
		}
		public RectangleGeometry(string data)  : base(typeName) 
		{
			CRectd rect = RectangleFromString(data);
			left =   rect.Left;
			top   =  rect.Top;
			right  = rect.Right;
			bottom = rect.Bottom;
		}
		/// <summary>
		/// The base element is written before this type's element, so a reader sees the base data
		/// first and then the RectangleGeometry element with its four coordinates.
		/// </summary>
		public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) 
		{
			base.ToXML(xwriter, writeGeometryStyleIdOnly);
			xwriter.WriteStartElement(typeName);
			RectangleToXml(xwriter, left, top, right, bottom);
			xwriter.WriteEndElement();
		}
		/// <summary>
		/// The reader must be on the RectangleGeometry start element; the end element is consumed
		/// after the four coordinates, leaving the reader just past this geometry.
		/// </summary>
		public RectangleGeometry(XmlTextReader xreader) : base(typeName) 
		{
			xreader.ReadStartElement(typeName);
			CRectd rect = RectangleFromXml(xreader);
			left   = rect.Left;
			top	   = rect.Top;
			right  = rect.Right;
			bottom = rect.Bottom;
			xreader.ReadEndElement();
		}

		/// <summary>
		/// Draws nothing without a style or when it has neither pen nor brush. The size is taken
		/// from the two mapped corners, and the fill is painted before the outline so the pen stays
		/// on top.
		/// </summary>
		protected override void Draw (Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) 
		{
			if (style != null) {
				if (style.Pen != null || style.Brush != null) {

					Point [] arrPt = GetScreenPoints(mapping);
					int width = arrPt[1].X - arrPt[0].X;
					int height = arrPt[1].Y - arrPt[0].Y;					
					if (style.Brush != null) {
						dc.FillRectangle(style.Brush, arrPt[0].X, arrPt[0].Y, width, height);
					}
					if (style.Pen != null) {
						dc.DrawRectangle(style.Pen, arrPt[0].X, arrPt[0].Y, width, height);
					}
				}
			}
		}

	}

	// --- POLYGON --
	public class PolygonGeometry : GeometryBase
	{
		public const string typeName = "PolygonGeometry";
		public const int typeNumber = 6;
		// first point is equal to last
		protected ArrayList points;

		public PolygonGeometry() : base(typeName) 
		{
			points = new ArrayList();
		}

		public PolygonGeometry(ArrayList points) : base(typeName) 
		{
			// Only the first item is type-checked; the list is kept by reference rather than
			// copied, so later changes by the caller affect this polygon.
			if (!(points[0] is PointGeometry)) {
				throw new IXNEBEXGeometryException("PointGeometry expected");
			}
			this.points = points; 
			VerifyGeometry();
		}
		public ArrayList Points { get {
									return points;
								  } set {
									   points = value;
									}
		}
		/// <summary>
		/// Each item is cast to PointGeometry, so an ArrayList holding any other type throws here.
		/// </summary>
		public override IXNEBEX.CPointd[] ToPoints() 
		{
			CPointd[] arr = new CPointd[points.Count];
			for (int i=0; i<points.Count; i++) {
				arr[i] = ((PointGeometry)points[i]).ToPointd();
			}
			return arr;
		}

		public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) 
		{
			base.ToXML(xwriter, writeGeometryStyleIdOnly);
			xwriter.WriteStartElement(typeName);
			LineStringGeometry.LineStringToXml(xwriter, points);
			xwriter.WriteEndElement();
		}

		public PolygonGeometry(XmlTextReader xreader) : base(typeName) 
		{
			xreader.ReadStartElement(typeName);
			points = LineStringGeometry.LineStringFromXml(xreader);
			xreader.ReadEndElement();
			VerifyGeometry();
		}

		public PolygonGeometry(string data) : base(typeName) 
		{
			points = LineStringGeometry.LineStringFromString(data);
			VerifyGeometry();
		}
		/// <summary>
		/// Called at the end of every constructor that loads points. Requires at least three points
		/// and a first and last point with exactly equal X and Y, compared as doubles without
		/// tolerance.
		/// </summary>
		private void VerifyGeometry() 
		{
			if (points.Count < 3) {
				throw new IXNEBEXGeometryException("PolygonGeometry requires more than 2 points");
			}
			PointGeometry start = (PointGeometry)points[0];
			PointGeometry end =(PointGeometry)points[points.Count-1];
			if (start.X != end.X || start.Y != end.Y) {
				throw new IXNEBEXGeometryException("PolygonGeometry requires that the last point is equal to the first point!");
			}
		}

		protected override void Draw (Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) 
		{
			if (style != null) {
				if (style.Pen != null || style.Brush != null) {

					Point [] arrPt = GetScreenPoints(mapping);
					// Guards the screen arrays from GetScreenPoints: one or no point draws
					// nothing, and two points draw only a line with the pen.
					if (arrPt.Length <= 1) {
						return;
					}
					if (arrPt.Length == 2) {
						if(style.Pen != null) {
							dc.DrawLines(style.Pen, arrPt);
						}
					} else if (arrPt.Length > 2) {
						if(style.Brush != null) {
							dc.FillPolygon(style.Brush, arrPt);
						}
						if(style.Pen != null) {
							dc.DrawPolygon(style.Pen, arrPt);
						}
						if (style.Image != null) {
							// Stops one short of the end because the last point repeats the first,
							// so each distinct vertex gets exactly one image.
							for (int i=0; i<arrPt.Length-1; i++) {
								PointGeometry.DrawImage(dc, style, arrPt[i].X, arrPt[i].Y, bInvalidate, invalidateRegion, bJustCalculate);
							}
						}
					} 
				}
			}
		}
	}

	// --- ELLIPSE ---
	public class EllipseGeometry : GeometryBase
	{
		public const string typeName = "EllipseGeometry";
		public const int typeNumber = 7;
		// --- definition similar to Rectangle: Left/Top/Right/Bottom
		// --- IsCircle determined by  Right-Left = Bottom-Top	
		private double left;
		private double top;
		private double right;
		private double bottom;

		public EllipseGeometry() : base(typeName) 
		{
		}
		public EllipseGeometry(double left, double top, double right, double bottom) : base(typeName) 
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}
		public EllipseGeometry(ArrayList points) : base(typeName) 
		{
			if (points.Count != 2) {
				throw new IXNEBEXGeometryException("EllipseGeometry requires 2 points");
			}
			if (!(points[0] is PointGeometry)) {
				throw new IXNEBEXGeometryException("PointGeometry expected");
			}
			this.left   = ((PointGeometry)points[0]).X;
			this.top    = ((PointGeometry)points[0]).Y;
			this.right  = ((PointGeometry)points[1]).X;
			this.bottom = ((PointGeometry)points[1]).Y;
			if (bottom < top) Utilities.Toggle(ref top, ref bottom);
			if (right < left) Utilities.Toggle(ref left, ref right);
		}
		public double Left { get {return left;} set {left = value;}}
		public double Top { get {return top;} set {top = value;}}
		public double Right { get {return right;} set {right = value;}}
		public double Bottom { get {return bottom;} set {bottom = value;}}
		/// <summary>
		/// Exact double comparison of width and height, so a rounding difference in the coordinates
		/// makes the shape an ellipse.
		/// </summary>
		public bool IsCircle {
			get { return (bottom - top) == (right - left);}
		}

		public override CPointd[] ToPoints() 
		{
			CPointd[] arr = new CPointd[2];
			arr[0] = new CPointd(left, top);
			arr[1] = new CPointd(right, bottom);
			return arr;
		}
		public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) 
		{
			base.ToXML(xwriter, writeGeometryStyleIdOnly);
			xwriter.WriteStartElement(typeName);
			RectangleGeometry.RectangleToXml(xwriter, left, top, right, bottom);
			xwriter.WriteEndElement();
		}

		public EllipseGeometry(XmlTextReader xreader) : base(typeName) 
		{
			xreader.ReadStartElement(typeName);
			CRectd rect = RectangleGeometry.RectangleFromXml(xreader);
			left   = rect.Left;
			top	   = rect.Top;
			right  = rect.Right;
			bottom = rect.Bottom;
			xreader.ReadEndElement();
		}

		public EllipseGeometry(string data)  : base(typeName)	
		{
			CRectd rect = RectangleGeometry.RectangleFromString(data);
			left =   rect.Left;
			top   =  rect.Top;
			right  = rect.Right;
			bottom = rect.Bottom;
		}

		protected override void Draw (Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) 
		{			
			if (style != null) {
				if (style.Pen != null || style.Brush != null) {
	
					Point [] arrPt = GetScreenPoints(mapping);				
					int width = arrPt[1].X - arrPt[0].X;
					int height = arrPt[1].Y - arrPt[0].Y;

					// For a circle the mapped width and height may still differ, so both take the
					// larger value; for example width 40 and height 42 become 42 and 42, anchored
					// at the top-left corner.
					if (IsCircle) {
						// scale from bigger
						if (width < height) {
							width = height; 
						} else {
							height = width;
						}
					}
					if (style.Brush != null) {
						dc.FillEllipse(style.Brush, arrPt[0].X, arrPt[0].Y, width, height);
					}
					if (style.Pen != null) {
						dc.DrawEllipse(style.Pen, arrPt[0].X, arrPt[0].Y, width, height);
					}	
				}
			}
		}
	}
} // namespace

/*
 * Defines a family of 2D geometries (points, rotated points, text points, lines and polylines)
 * that hold world coordinates, draw onto a Graphics surface through an ICoordMapping, and read
 * from or write to XML and a '|'-separated string form. Each geometry carries a type string, an
 * integer id and an optional GeometryStyle used by the drawing code. The public Draw in
 * GeometryBase swaps the style to its highlight colors and image for a while, calls the protected
 * Draw that each subclass overrides, and restores the style afterwards. Subclasses supply their
 * vertices through ToPoints, which GetScreenPoints maps to screen pixels before drawing. FromXML
 * and FromString pick the concrete class from an element name or a leading type number and hand
 * the rest of the input to that class's constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Xml;
using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.Geometry
{

    /// <summary>
    /// Ausnahme für Geometrie-Verwaltung
    /// </summary>
    public class IXNEBEXGeometryException : System.Exception
    {
        /// <summary>
        /// Thrown for invalid type names, missing separators and wrong point counts throughout the
        /// geometry classes.
        /// </summary>
        public IXNEBEXGeometryException(string description) : base(description)
        {
        }
    }

	/// <summary>
	/// Common state for all geometries: the type string set by each subclass constructor, the id,
	/// and the style used for drawing and written first in XML.
	/// </summary>
	[IXNEBEX.Util.DoNotObfuscate]
	/// <summary>
	/// Basisklasse für alle Geometrieklassen
	/// </summary>
	public class GeometryBase 
	{
        /// <summary>
        /// Class name string such as "PointGeometry". PrimitiveType switches on it, and
        /// PointGeometry.ToXML writes its own element only when it equals "PointGeometry", so
        /// classes derived from PointGeometry overwrite it.
        /// </summary>
        protected string type;
		protected int id;
        /// <summary>
        /// May be null; each Draw override checks it and then draws nothing.
        /// </summary>
        protected GeometryStyle style;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public GeometryBase(string type) {
            this.type = type;
		}


        /// <summary>
        /// Draws with highlight colors when bHighlight is set and a style exists. The image is
        /// replaced by ImageHighlighted, the pen color and a solid brush color by PenHighlightCol,
        /// and a hatch brush by a new hatch brush with PenHighlightCol as foreground and the
        /// original background. Because the shared style object itself is changed, the originals
        /// are kept in locals and put back in the finally block, so the style is restored even if
        /// the inner Draw throws.
        /// </summary>
        public virtual void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bHighlight, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            // Color.Empty and null mark that nothing was swapped, so the finally block restores
            // only what was changed.
            Color origPenCol = Color.Empty;
            Color origBrushCol = Color.Empty;
            Image origImage = null;
            HatchBrush origHatchBrush = null;
            if (bHighlight && style != null) {
                origImage = style.Image;
                style.Image = style.ImageHighlighted;
                if (style.Pen != null) {
                    origPenCol = style.Pen.Color;
                    style.Pen.Color = style.PenHighlightCol;
                }
                // Only solid and hatch brushes are altered; other brush kinds are drawn unchanged.
                if (style.Brush is SolidBrush) {
                    origBrushCol = ((SolidBrush)style.Brush).Color;
                    ((SolidBrush)style.Brush).Color = style.PenHighlightCol;
                }
                else if (style.Brush is HatchBrush) {
                    // A hatch brush's colors can't be changed in place, so the whole brush is
                    // replaced and the original object is kept for restoring.
                    origHatchBrush = (HatchBrush)style.Brush;
                    style.Brush = new HatchBrush(origHatchBrush.HatchStyle, style.PenHighlightCol, origHatchBrush.BackgroundColor);
                }
            }
            try {
                // Dispatches to the subclass override, with the highlight state already applied to
                // the style.
                Draw(dc, rc, mapping, bInvalidate, invalidateRegion, bJustCalculate);
            }
            finally {
                if (origPenCol != Color.Empty) style.Pen.Color = origPenCol;
                if (origBrushCol != Color.Empty && style.Brush is SolidBrush) ((SolidBrush)style.Brush).Color = origBrushCol;
                if (origHatchBrush != null) style.Brush = origHatchBrush;
                // The image is restored under the same condition under which it was swapped,
                // because origImage being null can't tell an unswapped image from a swapped null
                // one.
                if (bHighlight && style != null) style.Image = origImage;
            }
        }


        /// <summary>
        /// Zeichnet das Geometryobjekt auf die Zeichenfläche
        /// </summary>
        /// <param name="dc">Zeichenfläche</param>
        protected virtual void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
        }

        /// <summary>
        /// Type (Class) der Geometrie
        /// </summary>
        public  GeometryPrimitiveType PrimitiveType {
            // Groups the type strings into point, line and area kinds; any other string throws
            // IXNEBEXGeometryException. For example, "TextGeometry" yields Point and
            // "EllipseGeometry" yields Area.
            get {
                switch (type) {
                    case "PointGeometry":
                    case "RotatedPointGeometry":
                    case "TextGeometry":
                        return GeometryPrimitiveType.Point;
                    case "LineGeometry":
                    case "LineStringGeometry":
                        return GeometryPrimitiveType.Line;
                    case "RectangleGeometry":
                    case "PolygonGeometry":
                    case "EllipseGeometry":
                        return GeometryPrimitiveType.Area;
                    default:
                        throw new IXNEBEXGeometryException("Invalid geometry type!");    
                }
            }
        }
		public string Type { get {return type;} }

        /// <summary>
        /// Id der Geometrie (identifiziert sie im Verbund)
        /// </summary>
        public int Id { get {return id;} set { id=value;} }

        /// <summary>
        /// Style der Geometrie (Farben, Striche etc.)
        /// </summary>
        public GeometryStyle Style { get {return style;} set { style=value;} }

        /// <summary>
        /// Gibt alle in der Geometrie enthaltenen Punkte als Array zurück
        /// </summary>
        /// <returns>Arry of CPointd</returns>
        public virtual CPointd[] ToPoints() {
            // The base geometry has no points; GetScreenPoints needs an override that returns an
            // array.
            return null;
        }

		#region xml helpers
        /// <summary>
        /// Schreibt die Geometrie als XML
        /// </summary>
        /// <param name="xwriter"></param>
        public virtual void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            // Style comes before Id, the same order in which FromXML expects to read them back.
            if (style != null) style.ToXML(xwriter, writeGeometryStyleIdOnly);
            XmlUtils.WriteIntElement("Id", xwriter, id);
		}

		/// <summary>
		/// create appropriate geometry from xml
		/// </summary>
		static public GeometryBase FromXML(XmlTextReader xreader) {
			// Reads an optional GeometryStyle element, then an optional Id element, then
			// dispatches on the current element name to the matching constructor, which consumes
			// that element. An unknown name returns null without the switch consuming anything.
			GeometryBase g=null;
            GeometryStyle gs = null;
            int gid=0;

            if (StringUtils.Equal(xreader.Name, "GeometryStyle")) {
                gs = new GeometryStyle(xreader);
            }
            // When no Id element is present, the id stays 0.
            if (xreader.Name == "Id") {
                  gid = XmlUtils.ReadIntElement("Id", xreader);
            }
			switch (xreader.Name) {
				case "PointGeometry": 
					g=new PointGeometry(xreader); 
					break;
				case "RotatedPointGeometry": 
					g = new RotatedPointGeometry(xreader);
					break;                        
				case "LineGeometry": 
					g=new LineGeometry(xreader); 
					break;
				case "LineStringGeometry": 
					g=new LineStringGeometry(xreader); 
					break;
				case "RectangleGeometry": 
					g=new RectangleGeometry(xreader); 
					break;
				case "PolygonGeometry": 
					g=new PolygonGeometry(xreader); 
					break;
				case "EllipseGeometry":
					g = new EllipseGeometry(xreader);
					break;
				case "TextGeometry":
					g = new TextGeometry(xreader);
					break;
            }
            // The style and id read before the geometry element are attached afterwards, because
            // each constructor reads only its own element.
            if (g != null) {
                if (gs != null) g.Style = gs;
                g.Id = gid;
			}
			return g;
		}
		#endregion
		
	#region string helpers
        /// <summary>
        /// Erstellt eine neue Geometrie aus einer serialisierten Geometrie
        /// </summary>
        /// <param name="data">serialisierte Geometrie</param>
        /// <returns>neue Geometrie</returns>
		public static GeometryBase FromString(string data) {           
			GeometryBase g = null;
            GeometryStyle gs = null;
            // Expects "typeNumber|payload". For example, "1|10.5;20" becomes a PointGeometry at
            // (10.5, 20), and the text after the first '|' goes unchanged to the matching
            // constructor. An unknown number returns null; a non-numeric prefix makes Int32.Parse
            // throw FormatException.
            int sep = data.IndexOf('|');

            if (sep < 0) {
                throw new IXNEBEXGeometryException("TypeNumber separated by '|'  expected");
            }

            int type = Int32.Parse(data.Substring(0, sep));
            data = data.Substring(sep + 1);
            switch (type) {
                case PointGeometry.typeNumber:
                    g = new PointGeometry(data);
                    break;
                case RotatedPointGeometry.typeNumber:
                    g = new RotatedPointGeometry(data);
                    break;
                case LineGeometry.typeNumber:
                    g = new LineGeometry(data);
                    break;
                case LineStringGeometry.typeNumber:
                    g = new LineStringGeometry(data);
                    break;
                case RectangleGeometry.typeNumber:
                    g = new RectangleGeometry(data);
                    break;
                case PolygonGeometry.typeNumber:
                    g = new PolygonGeometry(data);
                    break;
                case EllipseGeometry.typeNumber:
                    g = new EllipseGeometry(data);
                    break;
                case TextGeometry.typeNumber:
                    g = new TextGeometry(data);
                    break;
            }
            if (g != null && gs != null) g.Style = gs;
			return g;
		}
	#endregion

        /// <summary>
        /// Maps each world vertex from ToPoints to integer screen coordinates through
        /// mapping.WorldToScreen and keeps the order, so the result has one entry for a point and
        /// two for a line.
        /// </summary>
        protected Point[] GetScreenPoints(ICoordMapping mapping) {
            int x;
            int y;
            CPointd[] pts = ToPoints();
            Point[] screenPts = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++) {
                CPointd pt = pts[i];
                mapping.WorldToScreen(pt.X, pt.Y, out x, out y);
                screenPts[i] = new Point(x,y);
            }
            return screenPts;
        }

    }

    
	/// <summary>
	/// Punktgeometrie, i.d.R. Symbol oder farbige Runde Fläche
	/// </summary>
	public class PointGeometry : GeometryBase 
	{
		/// <summary>
		/// Serves both as the type string and as the XML element name.
		/// </summary>
		public const string typeName="PointGeometry";
		/// <summary>
		/// Leading number of the string form, which FromString maps to this class.
		/// </summary>
		public const int typeNumber = 1;

        protected double x;
        protected double y;

		#region constructor
        public PointGeometry() : base("PointGeometry") {
        }
        public PointGeometry(double x, double y) : base("PointGeometry") {
            this.x = x;
            this.y = y;
        }
        public PointGeometry(int x, int y) : base("PointGeometry") {
            this.x = x;
            this.y = y;
        }
        public PointGeometry(Point pt) : base("PointGeometry") {
            this.x = pt.X;
            this.y = pt.Y;
        }
		/// <summary>
		/// Takes the coordinates of a single PointGeometry from the list; any other count or
		/// element type throws.
		/// </summary>
		public PointGeometry(ArrayList points) : base("PointGeometry") {
            if (points.Count != 1) {
                throw new IXNEBEXGeometryException("PointGeometry requires 1 point");
            }
            if (!(points[0] is PointGeometry)) {
                throw new IXNEBEXGeometryException("PointGeometry expected");
            }
            x = ((PointGeometry)points[0]).X;
            y = ((PointGeometry)points[0]).Y;
		}
		#endregion

        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }

		/// <summary>
        /// wandelt in eine Point Struktur um (ohne Nachkommastellen, nur wegen Kompatibilität)
		/// </summary>
        public virtual Point ToPoint() {
            // The casts truncate toward zero, so (3.7, -3.7) becomes (3, -3).
            return new Point((int)x, (int)y);
		}
        public virtual CPointd ToPointd() {
            return new CPointd(x, y);
        }

        public virtual void FromPointd(CPointd pt) {
            x = pt.X;
            y = pt.Y;
        }

        /// <summary>
        /// Gibt den Punkt als CPointd-Array zurück
        /// </summary>
        /// <returns></returns>
        public override CPointd[] ToPoints() {
            CPointd[] pts = new CPointd[1];
            pts[0] = new CPointd(x, y);
            return pts;
        }

        /// <summary>
        /// Creates Array of PointGeometryObjects from a Point-Array
        /// </summary>
        public static PointGeometry[] FromPoints(Point[] pts)
        {
            // Builds one PointGeometry per input point, in the same order.
            PointGeometry[] list=new PointGeometry[pts.Length];
            for (int i=0;i<pts.Length;i++)
                list[i]=new PointGeometry(pts[i]);
            return list;
        }

		#region xml helpers
        /// <summary>
        /// Writes x and then y as sibling elements with no wrapping element; PointFromXml reads
        /// them back in the same order.
        /// </summary>
        public static void PointToXml(XmlWriter xwriter, double x, double y) {
            XmlUtils.WriteDoubleElement("x", xwriter, x);
            XmlUtils.WriteDoubleElement("y", xwriter, y);
		}
		
		/// <summary>
        /// read a PointGeometry from xml
        /// it is assumed that the PointGeometry element has already been checked
        /// </summary>
		static public CPointd PointFromXml(XmlTextReader xreader) {
            // Reads x and then y from the current position; the caller must already have consumed
            // any enclosing start element.
            double x = XmlUtils.ReadDoubleElement("x", xreader);
            double y = XmlUtils.ReadDoubleElement("y", xreader);
            return new CPointd(x, y);
		}
		
        public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            base.ToXML(xwriter, writeGeometryStyleIdOnly);
			// Writes the PointGeometry element only while the type string is still
			// "PointGeometry". TextGeometry changes the type, so its call to this method writes
			// just the style and id, and it then writes its own element.
			if (type==typeName) {
                xwriter.WriteStartElement(typeName);
                PointToXml(xwriter, x, y);
                xwriter.WriteEndElement();
			}
		}
        public PointGeometry(XmlTextReader xreader) : base ("PointGeometry") {
            // Consumes the start tag, then x and y, then the end tag, which matches what ToXML
            // writes.
            xreader.ReadStartElement(typeName);
            CPointd pt = PointFromXml(xreader);
            x = pt.X;
            y = pt.Y;
            xreader.ReadEndElement();
		}
		#endregion
		
	#region string helpers
		
		/// <summary>
        /// read a PointGeometry from String
        /// it is assumed that the PointGeometry element has already been checked
		/// </summary>
        public static CPointd PointFromString(string data) {
            
            // Strip off ending '|' if present
            if (data[data.Length - 1] == '|') {
                data = data.Substring(0, data.Length - 1);
            }
			// Expects "x;y"; for example, "12.5;7|" becomes (12.5, 7) once the trailing '|' is
			// removed. One part or three parts throw. An empty string fails on the index check
			// before the split. Double.Parse follows the current culture, so the decimal separator
			// depends on it.
			char[] sep = new char[1]; sep[0]=';';
            String[] pair = data.Split(sep);
            if (pair.Length != 2) {
                throw new IXNEBEXGeometryException("PointGeometry requires 2 number values(x and y)!");
            }
            double x = Double.Parse(pair[0]);
            double y = Double.Parse(pair[1]);

            return new CPointd(x, y);
		}
		
        /// <summary>
        /// read a PointGeometry from String
        /// it is assumed that the PointGeometry element has already been checked
        /// </summary>
        public PointGeometry(string data) : base("PointGeometry") {
            // The payload is the "x;y" part of the string form, without the leading type number.
            CPointd pt = PointFromString(data);
            x = pt.X;
            y = pt.Y;
        }
	#endregion


        /// <summary>
        /// Draws only when the style has a pen or a brush, so the image of a style with neither is
        /// not drawn.
        /// </summary>
        protected override void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style != null) {
                if (style.Pen != null || style.Brush != null) {
                    Point[] pts = GetScreenPoints(mapping);
                    DrawPoint(dc, rc, style, mapping, bInvalidate, invalidateRegion, bJustCalculate, pts, true);
                }
            }
        }

        /// <summary>
        /// Draws a circle centred on the first screen point, with a diameter equal to the pen
        /// width, filled with the brush and outlined with the pen, then optionally the style image.
        /// For example, pen width 6 at screen (100, 50) gives a 6 by 6 ellipse at (97, 47); with no
        /// pen the size is 0. The ellipse is painted regardless of bJustCalculate; only the image
        /// step honours that flag.
        /// </summary>
        protected static void DrawPoint(Graphics dc, Rectangle rc, GeometryStyle style, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate, Point[] pts, bool drawImage) {
            if (style != null) {
                if (style.Pen != null || style.Brush != null) {
                    int size = 0;
                    if (style.Pen != null) size = (int)style.Pen.Width;
                    int x = pts[0].X - size / 2;
                    int y = pts[0].Y - size / 2;
                    if (style.Brush != null) {
                        dc.FillEllipse(style.Brush, x, y, size, size);
                    }
                    if (style.Pen != null) {
                        dc.DrawEllipse(style.Pen, x, y, size, size);
                    }
                    if (drawImage) DrawImage(dc, style, pts[0].X, pts[0].Y, bInvalidate, invalidateRegion, bJustCalculate);
                }
            }
        }
        /// <summary>
        /// Places the image so that its HotSpot lands on (posx, posy): hotspot (8, 16) at (100, 50)
        /// puts the top-left corner at (92, 34). In calculate-only mode nothing is drawn, and when
        /// bInvalidate is set the image rectangle is added to invalidateRegion, which must then be
        /// non-null.
        /// </summary>
        public static void DrawImage(Graphics dc, GeometryStyle style, int posx, int posy, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style.Image != null) {
                int x = posx;
                int y = posy;

                x -= style.HotSpot.X;
                y -= style.HotSpot.Y;
                if (bJustCalculate) {
                    if (bInvalidate) {
                        invalidateRegion.Union(Rectangle.FromLTRB(x, y, x + style.Image.Width, y + style.Image.Height));
                    }
                }
                else {
                    dc.DrawImageUnscaled(style.Image, x, y);
                }
            }
        }

    }

    /// <summary>
    /// Gedrehte Punktgeometrie, wie PointGeometry jedoch zusätzlich mit Drehwinkel
    /// </summary>
    public class RotatedPointGeometry : GeometryBase {
        public const string typeName = "RotatedPointGeometry";
        /// <summary>
        /// Leading number of the string form for this class.
        /// </summary>
        public const int typeNumber = 2;

        private double x;
        private double y;
        /// <summary>
        /// Kept and written in XML; it stays 0 unless it is passed in or read from XML.
        /// </summary>
        private double angle;

        #region constructor
        public RotatedPointGeometry() : base("RotatedPointGeometry") {
        }
        public RotatedPointGeometry(double x, double y) : base("RotatedPointGeometry") {
            this.x = x;
            this.y = y;
        }
        public RotatedPointGeometry(double x, double y, double angle) : base("RotatedPointGeometry") {
            this.x = x;
            this.y = y;
            this.angle = angle;
        }
        public RotatedPointGeometry(int x, int y) : base("RotatedPointGeometry") {
            this.x = x;
            this.y = y;
        }
        public RotatedPointGeometry(Point pt) : base("RotatedPointGeometry") {
            this.x = pt.X;
            this.y = pt.Y;
        }
        /// <summary>
        /// Follows the same rules as the PointGeometry list constructor; the angle stays 0.
        /// </summary>
        public RotatedPointGeometry(ArrayList points) : base("RotatedPointGeometry") {
            if (points.Count != 1) {
                throw new IXNEBEXGeometryException("RotatedPointGeometry requires 1 point");
            }
            if (!(points[0] is PointGeometry)) {
                throw new IXNEBEXGeometryException("RotatedPointGeometry expected");
            }
            x = ((PointGeometry)points[0]).X;
            y = ((PointGeometry)points[0]).Y;
        }
        #endregion

        #region vars
        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        public double Angle { get { return angle; } set { angle = value; } }

        /// <summary>
        /// wandelt in eine Point Struktur um (ohne Nachkommastellen, nur wegen Kompatibilität)
        /// </summary>
        public virtual Point ToPoint() {
            return new Point((int)x, (int)y);
        }
        public virtual CPointd ToPointd() {
            return new CPointd(x, y);
        }

        /// <summary>
        /// Gibt den Punkt als CPointd-Array zurück
        /// </summary>
        /// <returns></returns>
        public override CPointd[] ToPoints() {
            CPointd[] pts = new CPointd[1];
            pts[0] = new CPointd(x, y);
            return pts;
        }

        /// <summary>
        /// Creates Array of PointGeometryObjects from a Point-Array
        /// </summary>
        public static PointGeometry[] FromPoints(Point[] pts) {
            // Returns PointGeometry objects, not RotatedPointGeometry, one per input point in
            // order.
            PointGeometry[] list = new PointGeometry[pts.Length];
            for (int i = 0; i < pts.Length; i++)
                list[i] = new PointGeometry(pts[i]);
            return list;
        }
        #endregion

        /// <summary>
        /// Draws the same pen-width circle as PointGeometry.DrawPoint but never draws the style
        /// image. For example, width 4 at (10, 10) gives a 4 by 4 ellipse at (8, 8).
        /// </summary>
        protected override void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style != null) {
                if (style.Pen != null || style.Brush != null) {
                    Point[] pts = GetScreenPoints(mapping);
                    int width = style.Pen != null ? (int)style.Pen.Width : 0;
                    int x = pts[0].X - width / 2;
                    int y = pts[0].Y - width / 2;
                    if (style.Brush != null) {
                        dc.FillEllipse(style.Brush, x, y, width, width);
                    }
                    if (style.Pen != null) {
                        dc.DrawEllipse(style.Pen, x, y, width, width);
                    }
                }
            }
        }

        #region xml helpers
        /// <summary>
        /// Unlike PointGeometry, writes its element without a type check: x, y, then Angle.
        /// </summary>
        public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            base.ToXML(xwriter, writeGeometryStyleIdOnly);
            xwriter.WriteStartElement(typeName);
            PointGeometry.PointToXml(xwriter, x, y);
            XmlUtils.WriteDoubleElement("Angle", xwriter, angle);
            xwriter.WriteEndElement();
        }
        /// <summary>
        /// Reads the elements in the order ToXML writes them.
        /// </summary>
        public RotatedPointGeometry(XmlTextReader xreader) : base("RotatedPointGeometry") {
            xreader.ReadStartElement(typeName);
            CPointd pt = PointGeometry.PointFromXml(xreader);
            x = pt.X;
            y = pt.Y;
            angle = XmlUtils.ReadDoubleElement("Angle", xreader);
            xreader.ReadEndElement();
        }
        #endregion

        #region string helpers
        /// <summary>
        /// read a PointGeometry from String
        /// it is assumed that the PointGeometry element has already been checked
        /// </summary>
        public RotatedPointGeometry(string data) : base("RotatedPointGeometry") {
            // The payload is "x;y"; the angle is left at 0.
            CPointd pt = PointGeometry.PointFromString(data);
            x = pt.X;
            y = pt.Y;
        }
        #endregion

    }

	/// <summary>
	/// A point geometry that also carries a text, an angle, and a layout position and alignment.
	/// Its constructors run a PointGeometry constructor, which sets the type to "PointGeometry",
	/// then overwrite it with "TextGeometry" so that PrimitiveType and the inherited XML writing
	/// treat it as this class.
	/// </summary>
	public class TextGeometry : PointGeometry {

		/// <summary>
		/// 'new' hides PointGeometry's constants; code inside PointGeometry still sees its own
		/// values, which is why PointGeometry.ToXML compares the type field against them.
		/// </summary>
		public new const string typeName="TextGeometry";
		public new const int typeNumber = 8;

        private double angle;
		private string text;
		private ixnebexAlign align; 
		private ixnebexPosition position;

		#region constructor
		public TextGeometry() {
			this.type = typeName;
		}
        public TextGeometry(double x, double y, string text) : base(x, y) {
			this.type = typeName;
			this.text = text;
		}
        public TextGeometry(double x, double y, string text, double angle)
            : base (x, y) {
			this.type = typeName;
			this.text = text;
            this.angle = angle;
		}
        public TextGeometry(int x, int y) : base(x, y) {
			this.type = typeName;
		}
		public TextGeometry(Point pt) : base(pt) {	
			this.type = typeName;
		}
		public TextGeometry(ArrayList points) : base(points) {
			this.type = typeName;
		}
		#endregion
			
		public string Text { get {return text;} set { text=value;} }
        public double Angle { get { return angle; } set { angle = value; } }
        
        public ixnebexAlign Align { get { return align; } set { align=value;} }
        public ixnebexPosition Position { get { return position; } set { position = value; } }

        /// <summary>
        /// Draws the point circle without the image. Then, if the style has a brush and a font and
        /// the text isn't empty, it measures the text inside a 1000 by 1000 box anchored at the
        /// screen point, aligns it by position and align, shifts the result by the point's screen
        /// coordinates and draws it there.
        /// </summary>
        protected override void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style != null) {
                if (style.Pen != null || style.Brush != null) {
                    Point[] pts = GetScreenPoints(mapping);
                    DrawPoint(dc, rc, style, mapping, bInvalidate, invalidateRegion, bJustCalculate, pts, false);
                    if (style.Brush != null && style.Font != null && text != null && text.Length > 0) {
                        TextLayout layout = new TextLayout(dc, text, style.Font, style.Brush, position, align, 0.0);
                        Rectangle newBounds = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[0].X + 1000, pts[0].Y + 1000);
                        Rectangle textBounds = layout.CalcTextSize(newBounds);
                        textBounds = layout.AlignText(textBounds);
                        textBounds.Offset(pts[0].X, pts[0].Y);
                        layout.DrawFieldText(textBounds);
                    }
                }
            }
        }
        /// <summary>
        /// Here base.ToXML writes only the style and id, because the type check in PointGeometry
        /// fails. This method then writes x, y, Text, Angle, Pos and Align inside a TextGeometry
        /// element.
        /// </summary>
        public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            base.ToXML(xwriter, writeGeometryStyleIdOnly);
            xwriter.WriteStartElement(typeName);
            PointGeometry.PointToXml(xwriter, x, y);
            XmlUtils.WriteStringElement("Text", xwriter, text);
            XmlUtils.WriteDoubleElement("Angle", xwriter, angle);
            XmlUtils.WriteIntElement("Pos", xwriter, (int)position);
            XmlUtils.WriteIntElement("Align", xwriter, (int)align);
            xwriter.WriteEndElement();
		}
 
		/// <summary>
		/// Starts from PointGeometry's parameterless constructor, so the type is reset first. It
		/// reads the fields in the order ToXML writes them, with the two enums stored as integers.
		/// </summary>
		public TextGeometry(XmlTextReader xreader) {
			this.type = typeName;
			xreader.ReadStartElement(typeName);
            CPointd pt = PointGeometry.PointFromXml(xreader);
            x = pt.X;
            y = pt.Y;
            text = XmlUtils.ReadStringElement("Text", xreader);
            angle = XmlUtils.ReadDoubleElement("Angle", xreader);
            position = (ixnebexPosition)XmlUtils.ReadIntElement("Pos", xreader);
            align = (ixnebexAlign)XmlUtils.ReadIntElement("Align", xreader);
            xreader.ReadEndElement();
		}

		/// <summary>
		/// Expects "text|x;y"; for example, "Hello|10;20" gives the text "Hello" at (10, 20).
		/// Everything after the first '|' is parsed as the point, so a '|' inside the text leads to
		/// a parse error in PointFromString.
		/// </summary>
		public TextGeometry(string data) {
			this.type = typeName;
            int sep = data.IndexOf('|');
            if (sep < 0) {
                throw new IXNEBEXGeometryException("Invalid TextGeometry!");
            }
            this.text = data.Substring(0, sep);
            data = data.Substring(sep + 1);
            CPointd pt = PointGeometry.PointFromString(data);
            this.x = pt.X;
            this.y = pt.Y;
		}
	}

    /// <summary>
    /// A single segment from (xstart, ystart) to (xend, yend).
    /// </summary>
    public class LineGeometry : GeometryBase {
        public const string typeName = "LineGeometry";
        public const int typeNumber = 3;

        private double xstart;
        private double ystart;
        private double xend;
        private double yend;

        #region constructor
        public LineGeometry() : base("LineGeometry") {
        }
        public LineGeometry(double xstart, double ystart, double xend, double yend) : base("LineGeometry") {
            this.xstart = xstart;
            this.ystart = ystart;
            this.xend = xend;
            this.yend = yend;
        }
        /// <summary>
        /// Exactly two entries are required, but only the first is type-checked, so a second entry
        /// that isn't a PointGeometry fails at its cast with InvalidCastException.
        /// </summary>
        public LineGeometry(ArrayList points) : base("LineGeometry") {
            if (points.Count != 2) {
                throw new IXNEBEXGeometryException("LineGeometry requires 2 points");
            }
            if (!(points[0] is PointGeometry)) {
                throw new IXNEBEXGeometryException("PointGeometry expected");
            }
            this.xstart = ((PointGeometry)points[0]).X;
            this.ystart = ((PointGeometry)points[0]).Y;
            this.xend = ((PointGeometry)points[1]).X;
            this.yend = ((PointGeometry)points[1]).Y;
        }
 #endregion

        public double StartX { get {return xstart;} set { xstart=value;} }
        public double StartY { get {return ystart;} set { ystart=value;} }
        public double EndX { get {return xend;} set { xend=value;} }
        public double EndY { get {return yend;} set { yend=value;} }

        /// <summary>
        /// Gibt den Punkt als CPointd-Array zurück
        /// </summary>
        /// <returns></returns>
        public override CPointd[] ToPoints() {
            // Start comes first and end second, which is the order DrawLines receives through
            // GetScreenPoints.
            CPointd[] pts = new CPointd[2];
            pts[0] = new CPointd(xstart, ystart);
            pts[1] = new CPointd(xend, yend);
            return pts;
        }

        #region xml helpers
        public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            base.ToXML(xwriter, writeGeometryStyleIdOnly);
            xwriter.WriteStartElement(typeName);
            // The two x/y pairs follow each other with no element per point, and the reading
            // constructor takes them back by position.
            PointGeometry.PointToXml(xwriter, xstart, ystart);           
            PointGeometry.PointToXml(xwriter, xend, yend);
            xwriter.WriteEndElement();
        }
        public LineGeometry(XmlTextReader xreader) : base("LineGeometry") {
            xreader.ReadStartElement(typeName);
            CPointd pt = PointGeometry.PointFromXml(xreader);
            xstart = pt.X;
            ystart = pt.Y;
            pt = PointGeometry.PointFromXml(xreader);
            xend = pt.X;
            yend = pt.Y;            
            xreader.ReadEndElement();
        }
        #endregion

        #region string helpers
        /// <summary>
        /// Reuses the polyline parser, so the payload is "x1;y1|x2;y2", with empty pieces ignored;
        /// any other number of points throws.
        /// </summary>
        public LineGeometry(string data) : base("LineGeometry") {
            ArrayList pts = LineStringGeometry.LineStringFromString(data);
            if (pts.Count != 2) {
                throw new IXNEBEXGeometryException("LineGeometry requires start and endpoint!");
            }
            PointGeometry pstart = (PointGeometry)pts[0];
            PointGeometry pend = (PointGeometry)pts[1];

            xstart = pstart.X;
            ystart = pstart.Y;
            xend = pend.X;
            yend = pend.Y;
        }
        #endregion

        /// <summary>
        /// Needs a pen. It draws the segment and, if the style has an image, places that image at
        /// each end point.
        /// </summary>
        protected override void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style != null && style.Pen != null) {
                Point[] pts = GetScreenPoints(mapping);
                dc.DrawLines(style.Pen, pts);
                if (style.Image != null) for (int i = 0; i < pts.Length; i++) PointGeometry.DrawImage(dc, style, pts[i].X, pts[i].Y, bInvalidate, invalidateRegion, bJustCalculate);
            }
        }
    }


	/// <summary>
	/// Polylinie
	/// </summary>
	public class LineStringGeometry : GeometryBase {
        public const string typeName = "LineStringGeometry";
        public const int typeNumber = 4;

        /// <summary>
        /// Holds PointGeometry objects; ToPoints and the XML writer cast each entry, so any other
        /// type throws InvalidCastException there.
        /// </summary>
        protected ArrayList points;


        #region constructor
        /// <summary>
        /// Konstruktor mit leerer Arrayliste, Punkte des Objekts müssen nachträglich gesetzt werden.
        /// </summary>
        public LineStringGeometry() : base("LineStringGeometry") {
            // Starts empty so that points can be added later through Points.
            points=new ArrayList();
        }

        /// <summary>
        /// Konstruktor für die Polygonfgeometrie
        /// </summary>
        /// <param name="points">Punkte in der Polyline, d.h. in der Arraylist m Lediglich Pointgeometrieobjekte enthalten sein</param>
		public LineStringGeometry(ArrayList points) : base("LineStringGeometry") {
            // At least two points and a PointGeometry first entry are required. The list object
            // itself is stored, so later changes the caller makes to it show up in this geometry.
            if (points.Count < 2) {
			    throw new IXNEBEXGeometryException("LineStringGeometry requires more than 1 point");
            }
            if (!(points[0] is PointGeometry)) {
                throw new IXNEBEXGeometryException("PointGeometry expected");
            }
            this.points = points;		
		}
        #endregion

        /// <summary>
        /// Gibt die Arraylist mit Pointgeometrieobjekten zurück
        /// </summary>
		public ArrayList Points { get { return points; } set { points=value; } }

        /// <summary>
        /// Gibt den Punkt als CPointd-Array zurück
        /// </summary>
        /// <returns></returns>
        public override CPointd[] ToPoints() {
            CPointd[] pts = new CPointd[points.Count];
            for (int i = 0; i < points.Count; i++) {
                // Goes through ToPointd, so the world coordinates keep their fractional part.
                pts[i] = ((PointGeometry)points[i]).ToPointd();
            }
            return pts;
        }


		#region xml helpers
		/// <summary>
		/// Writes a Count element followed by one x/y pair per point.
		/// </summary>
		static public void LineStringToXml(XmlWriter xwriter, ArrayList points) {
			XmlUtils.WriteIntElement("Count", xwriter, points.Count);
			for (int i=0; i<points.Count; i++) {
                PointGeometry.PointToXml(xwriter, ((PointGeometry)points[i]).X, ((PointGeometry)points[i]).Y);
			}
		}

		/// <summary>
		/// Reads past Count, then keeps reading x/y pairs as long as the current element is named
		/// "x", so the number of points comes from the pairs actually present.
		/// </summary>
		static public ArrayList LineStringFromXml(XmlTextReader xreader) {
            ArrayList lsPts = new ArrayList();
			XmlUtils.ReadIntElement("Count", xreader);
			while (StringUtils.Equal(xreader.Name, "x")) {
                CPointd pt = PointGeometry.PointFromXml(xreader);
                lsPts.Add(new PointGeometry(pt.X, pt.Y));                    
			}
			return lsPts;
		}

		/// <summary>
		/// Wraps the count and the pairs in a LineStringGeometry element, after the style and id
		/// written by the base.
		/// </summary>
		public override void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) {
            base.ToXML(xwriter, writeGeometryStyleIdOnly);
            xwriter.WriteStartElement(typeName);
			LineStringToXml(xwriter, points);
			xwriter.WriteEndElement();
		}
 
		public LineStringGeometry(XmlTextReader xreader) : base("LineStringGeometry") {
			xreader.ReadStartElement(typeName);
			points=LineStringFromXml(xreader);
			xreader.ReadEndElement();
		}
		#endregion

	#region string helpers
		/// <summary>
		/// Splits on '|' and parses each non-empty piece as "x;y"; for example, "1;2|3;4|" yields
		/// two points. Empty pieces from doubled or trailing separators are skipped, and an empty
		/// string yields an empty list.
		/// </summary>
		static public ArrayList LineStringFromString(string data) {
            ArrayList lsPts = new ArrayList();
			char[] sep = new char[1]; sep[0]='|';
			String[] pairs = data.Split(sep);
			for (int i=0; i<pairs.Length; i++) {
                if (!StringUtils.Equal(pairs[i], "")) {
                    CPointd pt = PointGeometry.PointFromString(pairs[i]);
                    lsPts.Add(new PointGeometry(pt.X, pt.Y));
                }
            }
			return lsPts;
		}

        /// <summary>
        /// Unlike the list constructor, this checks no minimum point count.
        /// </summary>
        public LineStringGeometry(string data) : base("LineStringGeometry") {
            this.points = LineStringFromString(data);
		}
	#endregion
		
        /// <summary>
        /// Needs a pen. It draws the connected polyline through all vertices in order and, if the
        /// style has an image, places that image at every vertex.
        /// </summary>
        protected override void Draw(Graphics dc, Rectangle rc, ICoordMapping mapping, bool bInvalidate, Region invalidateRegion, bool bJustCalculate) {
            if (style != null && style.Pen != null) {
                Point[] pts = GetScreenPoints(mapping);
                dc.DrawLines(style.Pen, pts);
                if (style.Image != null) for (int i = 0; i < pts.Length; i++) PointGeometry.DrawImage(dc, style, pts[i].X, pts[i].Y, bInvalidate, invalidateRegion, bJustCalculate);
            }
        }
	}   

}

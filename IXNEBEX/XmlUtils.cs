/*
 * Writes and reads drawing settings (fonts, points, pens, brushes) and plain numbers, booleans and
 * strings as nested XML elements. Each value sits in its own named element whose text is formatted
 * by XmlConvert or the invariant culture, so the stored text does not depend on the machine's
 * locale. The Serialize and Write methods emit elements in a fixed order, and each Deserialize or
 * Read method must consume them in that same order, because the reader is forward-only. Pens nest
 * a brush element inside them.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace IXNEBEX {
	// the class holds some utility methods for xml serialization
	internal class XmlUtils {
		/// <summary>
		/// Reads a start tag, then its text node, then steps onto the end tag and consumes it. This
		/// leaves the reader on the node after the element. XmlConvert throws if the text is not a
		/// valid integer.
		/// </summary>
		public static int ReadIntElement(string tagname, XmlTextReader xreader) {
			xreader.ReadStartElement(tagname);
			int val = XmlConvert.ToInt32(xreader.Value);
			xreader.Read();
			xreader.ReadEndElement();
			return val;
		}
		public static void WriteIntElement(string tagname, XmlWriter xwriter, int val) {
			xwriter.WriteStartElement(tagname);
			xwriter.WriteString(XmlConvert.ToString(val));
			xwriter.WriteEndElement();
		}

		public static double ReadDoubleElement(string tagname, XmlTextReader xreader) {
			xreader.ReadStartElement(tagname);
			double val = XmlConvert.ToDouble(xreader.Value);
			xreader.Read();
			xreader.ReadEndElement();
			return val;
		}
		public static void WriteDoubleElement(string tagname, XmlWriter xwriter, double val) {
			xwriter.WriteStartElement(tagname);
			xwriter.WriteString(XmlConvert.ToString(val));
			xwriter.WriteEndElement();
		}
		/// <summary>
		/// Parses the text as a double and narrows it to float, so text written by
		/// WriteFloatElement comes back to the same float value.
		/// </summary>
		public static float ReadFloatElement(string tagname, XmlTextReader xreader) {
			return (float)ReadDoubleElement(tagname, xreader);
		}
		public static void WriteFloatElement(string tagname, XmlWriter xwriter, float val) {
			xwriter.WriteStartElement(tagname);
			xwriter.WriteString(XmlConvert.ToString(val));
			xwriter.WriteEndElement();
		}

		/// <summary>
		/// XmlConvert accepts "true", "false", "1" or "0" here, while WriteBoolElement writes only
		/// "true" or "false".
		/// </summary>
		public static bool ReadBoolElement(string tagname, XmlTextReader xreader) {
			xreader.ReadStartElement(tagname);
			bool val = XmlConvert.ToBoolean(xreader.Value);
			xreader.Read();
			xreader.ReadEndElement();
			return val;
		}
		public static void WriteBoolElement(string tagname, XmlWriter xwriter, bool val) {
			xwriter.WriteStartElement(tagname);
			xwriter.WriteString(XmlConvert.ToString(val));
			xwriter.WriteEndElement();
		}

		public static string ReadStringElement(string tagname, XmlTextReader xreader) {
			return xreader.ReadElementString(tagname);
		}
		public static void WriteStringElement(string tagname, XmlWriter xwriter, string val) {
			xwriter.WriteElementString(tagname, val);
		}

		/// <summary>
		/// Empty pieces are dropped, so "1.5;;2" yields two values and an empty element yields an
		/// empty array.
		/// </summary>
		public static float[] ReadFloatArrayElement(string tagname, XmlTextReader xreader) {
			string encoded = xreader.ReadElementString(tagname);
			string[] strparts = encoded.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
			float[] val = new float[strparts.Length];
			for(int i=0; i<strparts.Length; i++) {
				val[i] = float.Parse(strparts[i], CultureInfo.InvariantCulture);
			}
			return val;
		}
		/// <summary>
		/// The "R" round-trip format keeps every float exact. For example, {1.5f, 2f} is written as
		/// "1.5;2".
		/// </summary>
		public static void WriteFloatArrayElement(string tagname, XmlWriter xwriter, float[] val) {
			xwriter.WriteStartElement(tagname);
			xwriter.WriteString(string.Join(";", Array.ConvertAll(val, v => v.ToString("R", CultureInfo.InvariantCulture))));
			xwriter.WriteEndElement();
		}

		public static void SerializeFont(string tagname, XmlWriter xwriter, Font font) {
			xwriter.WriteStartElement(tagname);
			WriteStringElement("FontFamily", xwriter, font.FontFamily.Name);
			WriteIntElement("Unit", xwriter, (int)font.Unit);
			WriteIntElement("Style", xwriter, (int)font.Style);
			WriteFloatElement("SizeInPoints", xwriter, font.SizeInPoints);
			xwriter.WriteEndElement();
		}
		/// <summary>
		/// The reads follow SerializeFont's order. Unit is read only to move past its element and
		/// is then discarded, so the font is always rebuilt in points from SizeInPoints, whatever
		/// unit it had when it was saved.
		/// </summary>
		public static Font DeserializeFont(string tagname, XmlTextReader xreader) {
			xreader.ReadStartElement(tagname);
			string fontfamily = ReadStringElement("FontFamily", xreader);
			ReadIntElement("Unit", xreader);
			FontStyle fstyle = (FontStyle)ReadIntElement("Style", xreader);
			float sizeInPoints = ReadFloatElement("SizeInPoints", xreader);
			
			Font font = new Font(fontfamily, sizeInPoints, fstyle, GraphicsUnit.Point);
			xreader.ReadEndElement();
			return font;
		}

		public static void SerializePoint(string tagname, XmlWriter xwriter, Point point) {
			xwriter.WriteStartElement(tagname);
			WriteIntElement("x", xwriter, point.X);
			WriteIntElement("y", xwriter, point.Y);
			xwriter.WriteEndElement();
		}
		public static Point DeserializePoint(string tagname, XmlTextReader xreader) {
			xreader.ReadStartElement(tagname);
			int x = ReadIntElement("x", xreader);
			int y = ReadIntElement("y", xreader);
			xreader.ReadEndElement();
			return new Point(x, y);
		}

		/// <summary>
		/// MiterLimit and DashOffset are floats cast to int, so their fractions are dropped: a
		/// value of 10.5 is stored as 10. Color is stored as a signed ARGB integer.
		/// </summary>
		public static void SerializePen(string tagname, XmlWriter xwriter, Pen pen) {
			xwriter.WriteStartElement(tagname);
			WriteFloatElement("Width", xwriter, pen.Width);
			WriteIntElement("StartCap", xwriter, (int)pen.StartCap);
			WriteIntElement("MiterLimit", xwriter, (int)pen.MiterLimit);
			WriteIntElement("LineJoin", xwriter, (int)pen.LineJoin);
			WriteIntElement("EndCap", xwriter, (int)pen.EndCap);
			WriteIntElement("DashStyle", xwriter, (int)pen.DashStyle);
			WriteIntElement("DashOffset", xwriter, (int)pen.DashOffset);
			WriteIntElement("DashCap", xwriter, (int)pen.DashCap);
			WriteIntElement("Color", xwriter, pen.Color.ToArgb());
			SerializeBrush("Brush", xwriter, pen.Brush);
			WriteIntElement("Alignment", xwriter, (int)pen.Alignment);
			xwriter.WriteEndElement();
		}
		/// <summary>
		/// Starts from a white pen and overwrites each property in the same order SerializePen
		/// wrote them. The brush is assigned after the color.
		/// </summary>
		public static Pen DeserializePen(string tagname, XmlTextReader xreader) {
			Pen pen = new Pen(Color.White);
			xreader.ReadStartElement(tagname);
			pen.Width = ReadFloatElement("Width", xreader);
			pen.StartCap = (LineCap)ReadIntElement("StartCap", xreader);
			pen.MiterLimit = ReadIntElement("MiterLimit", xreader);
			pen.LineJoin = (LineJoin)ReadIntElement("LineJoin", xreader);
			pen.EndCap = (LineCap)ReadIntElement("EndCap", xreader);
			pen.DashStyle = (DashStyle)ReadIntElement("DashStyle", xreader);
			pen.DashOffset = ReadIntElement("DashOffset", xreader);
			pen.DashCap = (DashCap)ReadIntElement("DashCap", xreader);
			pen.Color = Color.FromArgb(ReadIntElement("Color", xreader));
			pen.Brush = DeserializeBrush("Brush", xreader);
			pen.Alignment = (PenAlignment)ReadIntElement("Alignment", xreader);
			xreader.ReadEndElement();
			return pen;
		}

		/// <summary>
		/// Only solid and hatch brushes get a child element. Any other brush type leaves the
		/// wrapper element empty.
		/// </summary>
		public static void SerializeBrush(string tagname, XmlWriter xwriter, Brush brush) {
			xwriter.WriteStartElement(tagname);
			if(brush is SolidBrush) {
				SolidBrush b = (SolidBrush)brush;
				xwriter.WriteStartElement("SolidBrush");
				WriteIntElement("Color", xwriter, b.Color.ToArgb());
				xwriter.WriteEndElement();
			}
			else if(brush is HatchBrush) {
				HatchBrush b = (HatchBrush)brush;
				xwriter.WriteStartElement("HatchBrush");
				WriteIntElement("ForeCol", xwriter, b.ForegroundColor.ToArgb());
				WriteIntElement("BackCol", xwriter, b.BackgroundColor.ToArgb());
				WriteIntElement("HatchStyle", xwriter, (int)b.HatchStyle);
				xwriter.WriteEndElement();
			}
			xwriter.WriteEndElement();
		}
		public static Brush DeserializeBrush(string tagname, XmlTextReader xreader) {
			Brush brush = null;

			xreader.ReadStartElement(tagname);
			// Chooses the brush type from the name of the current node after the wrapper's start
			// tag. If the name matches neither type, the method returns null.
			if(StringUtils.Equal(xreader.Name, "SolidBrush")) {
				xreader.ReadStartElement("SolidBrush");
				Color color = Color.FromArgb(ReadIntElement("Color", xreader));
				xreader.ReadEndElement();
				brush = new SolidBrush(color);
			}
			else if(StringUtils.Equal(xreader.Name, "HatchBrush")) {
				xreader.ReadStartElement("HatchBrush");
				Color forecol = Color.FromArgb(ReadIntElement("ForeCol", xreader));
				Color backcol = Color.FromArgb(ReadIntElement("BackCol", xreader));
				HatchStyle hatchstyle = (HatchStyle)ReadIntElement("HatchStyle", xreader);
				xreader.ReadEndElement();
				brush = new HatchBrush(hatchstyle, forecol, backcol);
			}
			// When the wrapper had a child, the reader now sits on its end tag. An empty wrapper
			// is written as a self-closing tag, which has no end tag to consume, so the name check
			// skips the read in that case.
			if(xreader.Name == tagname)
				xreader.ReadEndElement();
			return brush;
		}
	}
}

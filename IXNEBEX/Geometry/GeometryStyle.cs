/*
 * Holds a geometry's pen, brush, font, highlight colour, hot spot and symbol images, and writes
 * them to or reads them from an XML element named by typeName. ToXML writes the child elements in
 * a fixed order, and the XmlTextReader constructor tests for them in that same order while
 * skipping absent ones, so the two must be changed together.
 */
namespace IXNEBEX.Geometry 
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Imaging;

	/// <summary>
	/// Drawing style of a geometry (pen, brush, font, symbol image)
	/// </summary>
	public class GeometryStyle 
	{
		public const string typeName = "GeometryStyle";

		private int id;
		private Pen pen;
		private Brush brush;
		private Font font;
		private Image image;
		private Image imageHighlighted;
		private Color penHighlightCol = Color.Red;
		// --- point of the image placed on the geometry's point
		private Point hotSpot;

		public GeometryStyle() { }

		public int Id { get {return id;} set {id = value;} }
		public Pen Pen { get {return pen;} set {pen = value;} }
		public Brush Brush { get {return brush;} set {brush = value;} }
		public Font Font { get {return font;} set {font = value;} }
		public Image Image { get {return image;} set {image = value;} }
		public Image ImageHighlighted { get {return imageHighlighted;} set {imageHighlighted = value;} }
		public Color PenHighlightCol { get {return penHighlightCol;} set {penHighlightCol = value;} }
		public Point HotSpot { get {return hotSpot;} set {hotSpot = value;} }

		/// <summary>
		/// With writeGeometryStyleIdOnly set, only Id is written; a style read back from that keeps
		/// the defaults for every other member, such as Red for PenHighlightCol.
		/// </summary>
		public void ToXML(XmlWriter xwriter, bool writeGeometryStyleIdOnly) 
		{
			xwriter.WriteStartElement(typeName);
			XmlUtils.WriteIntElement("Id", xwriter, id);
			if (!writeGeometryStyleIdOnly) {
				if (pen != null) XmlUtils.SerializePen("Pen", xwriter, pen);
				if (brush != null) XmlUtils.SerializeBrush("Brush", xwriter, brush);
				if (font != null) XmlUtils.SerializeFont("Font", xwriter, font);
				// The colour is stored as a signed ARGB integer; opaque red, for instance, is
				// 0xFFFF0000 and is written as -65536.
				XmlUtils.WriteIntElement("PenHighlightCol", xwriter, penHighlightCol.ToArgb());
				XmlUtils.SerializePoint("HotSpot", xwriter, hotSpot);
				if (image != null) ImageToXml("Image", xwriter, image);
				if (imageHighlighted != null) ImageToXml("ImageHighlighted", xwriter, imageHighlighted);
			}
			xwriter.WriteEndElement();
		}

		public GeometryStyle(XmlTextReader xreader) 
		{
			// ReadStartElement throws if the reader is not positioned on a GeometryStyle element.
			xreader.ReadStartElement(typeName);
			id = XmlUtils.ReadIntElement("Id", xreader);
			if (xreader.Name == "Pen") pen = XmlUtils.DeserializePen("Pen", xreader);
			if (xreader.Name == "Brush") brush = XmlUtils.DeserializeBrush("Brush", xreader);
			if (xreader.Name == "Font") font = XmlUtils.DeserializeFont("Font", xreader);
			if (xreader.Name == "PenHighlightCol") penHighlightCol = Color.FromArgb(XmlUtils.ReadIntElement("PenHighlightCol", xreader));
			if (xreader.Name == "HotSpot") hotSpot = XmlUtils.DeserializePoint("HotSpot", xreader);
			if (xreader.Name == "Image") image = ImageFromXml("Image", xreader);
			if (xreader.Name == "ImageHighlighted") imageHighlighted = ImageFromXml("ImageHighlighted", xreader);
			xreader.ReadEndElement();
		}

		// --- images are kept as base64 encoded png
		private static void ImageToXml(string tagname, XmlWriter xwriter, Image img) 
		{
			using (MemoryStream ms = new MemoryStream()) {
				// PNG is lossless, so the round trip through ImageFromXml keeps the pixels.
				img.Save(ms, ImageFormat.Png);
				XmlUtils.WriteStringElement(tagname, xwriter, Convert.ToBase64String(ms.ToArray()));
			}
		}
		private static Image ImageFromXml(string tagname, XmlTextReader xreader) 
		{
			using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(XmlUtils.ReadStringElement(tagname, xreader)))) {
				using (Image img = Image.FromStream(ms)) {
					// Image.FromStream needs its stream to stay open while the image is in use;
					// copying into a new Bitmap detaches the result, so both the stream and the
					// loaded image can be disposed.
					return new Bitmap(img);
				}
			}
		}
	}
}

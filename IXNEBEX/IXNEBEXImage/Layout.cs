/*
 * Supports the image control: the internal Layout class works out where the border, the two scroll
 * bars, their shared corner and the image area lie within a control rectangle, using the control's
 * border settings and scroll-bar visibility. The remaining types connect values to the Visual
 * Studio property grid and designer code. Converters turn strings into PointCol values, show a
 * GradientDrawer as text, and describe PointCol and PointColCollection as constructor calls.
 * PointCol pairs a screen point with a color and round-trips through a "color,point" string, and
 * PointColCollection wraps a copied PointCol array as an ICollection.
 */
namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Resources;
	using IXNEBEX.DrawingUtilities;
	using IXNEBEX.Geometry;
	
	// Layout class: calculating the regions of border, scrollers, images
	internal class Layout
	{
		private IXNEBEXImage img;
		private int widthVScroll;
		private int heightHScroll;

		/// <summary>
		/// Scroll-bar sizes start from the system metrics and can be overridden through the
		/// properties. The scroll-bar position methods use these stored sizes, not the live scroll
		/// bars.
		/// </summary>
		public Layout(IXNEBEXImage img)
		{
			this.img = img;
			widthVScroll = SystemInformation.VerticalScrollBarWidth;
			heightHScroll = SystemInformation.HorizontalScrollBarHeight;
		}
		public int WidthVScroll
		{
			get {return widthVScroll;}
			set {widthVScroll = value;}
		}

		public int HeightHScroll
		{
			get {return heightHScroll;}
			set {heightHScroll = value;}
		}
		// border width
		public int BorderWidth() 
		{
			int borderWidth;
			if (img.Border.Width == 0) {
				if (img.Border.Style == ixnebexEdge.ixnebexEdgeNone) {
					borderWidth = 0;
				} else {
					borderWidth = 2;
				}
			} else {
				borderWidth = img.Border.Width;
			}
			return borderWidth;
		}
		// return image space w/o border
		public CRect ImageSpaceRect(CRect rc) 
		{
			int borderWidth = BorderWidth();
			int rightSpace = this.RightButtonSpace();
			int bottomSpace = this.BottomButtonSpace();
			CRect rect = CRect.FromLTRB(rc.Left+borderWidth,rc.Top+borderWidth,rc.Right-borderWidth-rightSpace,rc.Bottom-borderWidth-bottomSpace);
			return rect;
		}
		// determine whether to create space for button or not
		public int RightButtonSpace()
		{
			if (img.VScrollBar == null) return 0;
			if (img.VScrollBar.Visible) {
				return img.VScrollBar.Width;
			}
			return 0;
		}
		// determine whether to create space for button or not
		public int BottomButtonSpace()
		{
			if (img.HScrollBar == null) return 0;
			if (img.HScrollBar.Visible) {
				return img.HScrollBar.Height;
			}
			return 0;
		}
		// return VScroll position for a complete relative window area
		public CRect VScrollPosFromCompleteWindowRect(CRect rc)
		{
			int borderWidth = BorderWidth();  
			CRect rcSB = CRect.FromLTWH(rc.Right-widthVScroll-borderWidth, rc.Top+borderWidth, widthVScroll, rc.Height-2*borderWidth-heightHScroll);
			return rcSB;
		}
		// return HScroll position for a complete relative window area
		public CRect HScrollPosFromCompleteWindowRect(CRect rc)
		{
			int borderWidth = BorderWidth();
			CRect rcSB = CRect.FromLTWH(rc.Left+borderWidth, rc.Bottom-heightHScroll-borderWidth, rc.Width-2*borderWidth-widthVScroll, heightHScroll);
			return rcSB;	
		}
		// return empty rect if not needed
		public CRect ScrollerCorner(CRect rc) 
		{
			int borderWidth = BorderWidth();
			if ((img.VScrollBar == null || !img.VScrollBar.Visible) && ((img.HScrollBar == null || !img.HScrollBar.Visible))) {
				return CRect.FromLTRB(0,0,0,0);
			}
			int width = widthVScroll;
			int height = heightHScroll;		
			CRect rect = CRect.FromLTRB(rc.Right-width-borderWidth,rc.Bottom-height-borderWidth,rc.Right-borderWidth,rc.Bottom-borderWidth);
			return rect;
			
		}
	} // Layout class
	
	// --- Converter for VS.NET property pages ---
	public class GradientDrawerConverter : TypeConverter 
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			if (sourceType == typeof(string)) {
				return true;
			}
			return base.CanConvertFrom (context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context,System.Globalization.CultureInfo culture, object value) 
		{
			if (value is string) {
				string [] args = ((string) value).Split(new char[] {','});
				return new GradientDrawer();
			} 
			return base.ConvertFrom (context, culture, value);	
		}
		/// <summary>
		/// Produces "Style,ColFrom,ColTo", each part in its own ToString form.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) {
				return String.Concat(((GradientDrawer) value).Style, ",", ((GradientDrawer) value).ColFrom, ",", ((GradientDrawer) value).ColTo);
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// When attributes are given, keeps only properties carrying all of them, as
		/// AttributeCollection.Contains with an array requires.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) 
		{
			PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties((GradientDrawer) value);
			if (attributes != null) {
				PropertyDescriptorCollection propFilter = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor prop in propertyCollection) {
					if (prop.Attributes.Contains(attributes)) {
						propFilter.Add(prop);
					}
				}
				propertyCollection = propFilter;
			}
			return propertyCollection;
		}
	}

	/// <summary>
	/// Exception for gradient information.
	/// </summary>
	internal class GradientException : ApplicationException 
	{
		public GradientException (String text) : base (text) {}	
	}
	
	// class PointColConverter
	public class PointColConverter : TypeConverter 
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) 
		{
			if (destType == typeof(InstanceDescriptor)) {
				return true;
			} 
			return base.CanConvertTo (context, destType);
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			return (sourceType == typeof(string));
		}
		public override object ConvertFrom(ITypeDescriptorContext context,System.Globalization.CultureInfo culture, object value) 
		{
			if (value is string) {
				return PointCol.FromString((string) value);		
			} 
			return base.ConvertFrom (context, culture, value);	
		}
		/// <summary>
		/// Describes a PointCol as a call to its (Point, Color) constructor, so designer-generated
		/// code can recreate the value.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) 
		{
			if (destType == typeof(InstanceDescriptor)) 
			{
				PointCol item = (PointCol) value;
				Type itemType = typeof(PointCol);
				ConstructorInfo ctor = itemType.GetConstructor(new Type [] {typeof(Point), typeof(Color)});
				return new InstanceDescriptor(ctor, new object[] {item.Pt, item.Col});								
			}
			return base.ConvertTo (context, culture, value, destType);
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,  object value,  Attribute[] attributes)
		{
			PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties((PointCol) value);
			if (attributes != null) {
				PropertyDescriptorCollection propFilter = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor prop in propertyCollection) {
					if (prop.Attributes.Contains(attributes)) {
						propFilter.Add(prop);
					}
				}
				propertyCollection = propFilter;		
			}
			return propertyCollection;       
		}
	}

	// struct PointCol - holds a Point Geometry and a Color
	[TypeConverter(typeof(PointColConverter))]
	public struct PointCol 
	{
		private Point pt;
		private Color col;
		public Point Pt 
		{
			get {
				return pt;
			}
			set {
				pt = value;
			}
		}

		public Color Col 
		{
			get {
				return col;
			}
			set {
				col = value;
			}
		}
		public PointCol(Point pt, Color col) 
		{
			this.pt = pt;
			this.col = col;
		}
		/// <summary>
		/// PointCol is a struct, so these change only the instance they are called on; calling them
		/// on a copy, such as one returned by a property, leaves the stored value unchanged.
		/// </summary>
		public void SetX(int x) { pt.X = x; }
		public void SetY(int y) { pt.Y = y; }
		public override string ToString() 
		{
			return col.Name + "," + Utilities.PointToString(pt);
		}

		/// <summary>
		/// Splits at the first comma: the text before it is the color, the rest goes to
		/// Utilities.PointFromString. A name that is not a known color is tried as hexadecimal
		/// ARGB, which matches the hex Name that Color gives to colors built from ARGB. Text
		/// without a comma throws FormatException.
		/// </summary>
		public static PointCol FromString(string str) 
		{
			int index  = str.IndexOf(',');
			if (index != -1) {
				string name = str.Substring(0, index);
				Color col = Color.FromName(name);
				int argb;
				if (!col.IsKnownColor && int.TryParse(name, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out argb)) {
					col = Color.FromArgb(argb);
				}
				Point pt = Utilities.PointFromString(str.Substring(index+1));
				return new PointCol(pt, col);
			}
			throw new FormatException ("Can't convert '" + str + "' to PointCol Object");
		}
	}
	
	// Converter for VS.NET
	public class PointColCollectionConverter : TypeConverter 
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) 
		{
			if (destType == typeof(InstanceDescriptor)) 
			{
				return true;
			} 
			return base.CanConvertTo (context, destType); 
		}
		/// <summary>
		/// Describes the collection as a call to its PointCol[] constructor, passing a copy of the
		/// array taken through All.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) 
		{
			if (destType == typeof(InstanceDescriptor)) 
			{
				PointColCollection arPts = value as PointColCollection;
				Type itemType = typeof(PointColCollection);
				ConstructorInfo ctor = itemType.GetConstructor(new Type [] {typeof(PointCol[])});
				return new InstanceDescriptor(ctor, new object[] {arPts.All});				
			}
			return base.ConvertTo (context, culture, value, destType);
		}
	}

	// PointColCollection
	// used in source when filling array type with pointcols 
	// -> easier to code, less items to change
	//
	// Takes an array of PointCols to build an array instance..
	[TypeConverter(typeof(IXNEBEX.IXNEBEXImage.PointColCollectionConverter))]
	public class PointColCollection : ICollection
	{
		/// <summary>
		/// Both the constructor and All store and hand out clones, so callers don't share the array
		/// through them; the public field and the indexer still reach the backing array directly.
		/// </summary>
		public PointCol[] ar;
		public PointColCollection(PointCol[] values) 
		{	
			ar = (PointCol[]) values.Clone();
		}
		public PointCol[] All 
		{
			get {
				return (PointCol[]) ar.Clone();
			}
			set {
				ar = (PointCol[]) value.Clone();
			}
		}
		public void CopyTo (System.Array array, int index) 
		{
			ar.CopyTo(array, index);
		}
		public int Count 
		{
			get { 
				// Reports 0 while the array is null instead of throwing.
				if (ar == null) {
					return 0;
				} else {
					return ar.Length;
				}
			}
		}
		[Browsable(false)]
		public object SyncRoot 
		{
			get { 
				return this;
			}
		}
		[Browsable(false)]
		public bool IsReadOnly 
		{
			get {
				return false;
			}
		}
		[Browsable(false)]
		public bool IsSynchronized 
		{
			get {
				return true;
			}
		}
		public System.Collections.IEnumerator GetEnumerator () 
		{
			return ar.GetEnumerator();
		}
		public PointCol this [int index] 
		{
			get {
				return ar[index];
			}
			set {
				ar[index] = value;
			}
		}
	}
} // IXNEBEXImage namespace

/*
 * Lets a property grid show a DrawingQuality value as one comma-joined line and expand it into its
 * separate settings.
 */
namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.ComponentModel;

	// --- Converter for VS.NET property pages ---
	public class DrawingQualityConverter : TypeConverter 
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) {
				DrawingQuality dq = (DrawingQuality) value;
				// The five settings are joined in this order through their ToString, giving a line
				// such as 'A,B,C,D,E'.
				return String.Concat(dq.CompositingMode, ",", dq.CompositingQuality, ",", dq.InterpolationMode, ",", dq.SmoothingMode, ",", dq.TextRenderingHint);
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		/// <summary>
		/// True makes the grid ask GetProperties for the child entries.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) 
		{
			PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties((DrawingQuality) value);
			if (attributes != null) {
				PropertyDescriptorCollection propFilter = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor prop in propertyCollection) {
					// Keeps only properties that carry all the requested attributes.
					if (prop.Attributes.Contains(attributes)) {
						propFilter.Add(prop);
					}
				}
				propertyCollection = propFilter;
			}
			return propertyCollection;
		}
	}
}

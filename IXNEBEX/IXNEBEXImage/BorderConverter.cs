/*
 * Lets a property grid show a Border value as one comma-joined line and expand it into its own
 * properties.
 */
namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.ComponentModel;

	// --- Converter for VS.NET property pages ---
	public class BorderConverter : TypeConverter 
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) {
				// Joins Style, the name of Col and Width, so values A, Red and 2 read 'A,Red,2'.
				return String.Concat(((Border) value).Style, ",", ((Border) value).Col.Name, ",", ((Border) value).Width);
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		/// <summary>
		/// Returning true makes the grid call GetProperties and show an expandable node.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) 
		{
			PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties((Border) value);
			if (attributes != null) {
				PropertyDescriptorCollection propFilter = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor prop in propertyCollection) {
					// Contains with an array is true only when the property carries every
					// requested attribute.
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

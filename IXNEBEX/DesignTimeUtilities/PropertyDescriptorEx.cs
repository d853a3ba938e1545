using System;
using System.ComponentModel;

namespace IXNEBEX.DesignTimeUtilities
{
	/// <summary>
	/// Sets properties of a component by name through its property descriptors,
	/// so that a designer hosting the component notices the change (undo, serialization).
	/// </summary>
	public class PropertyDescriptorEx
	{
		private object component;

		public PropertyDescriptorEx(object component)
		{
			this.component = component;
		}

		public void SetValue(string propertyName, object value)
		{
			// The lookup goes through TypeDescriptor, so properties supplied by providers count. A
			// name that is not found throws rather than being ignored.
			PropertyDescriptor pd = TypeDescriptor.GetProperties(component)[propertyName];
			if(pd == null)
			{
				throw new ArgumentException("'" + component.GetType().Name + "' has no property '" + propertyName + "'");
			}
			pd.SetValue(component, value);
		}
	}
}

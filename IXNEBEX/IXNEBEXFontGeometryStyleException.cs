using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXFontGeometryStyle.
	/// </summary>
	public class IXNEBEXFontGeometryStyleException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXFontGeometryStyleException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXFontGeometryStyleException(string description) : base(description)
		{
		}
	}

}

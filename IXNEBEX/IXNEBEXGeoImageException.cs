using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXGeoImage.
	/// </summary>
	public class IXNEBEXGeoImageException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXGeoImageException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXGeoImageException(string description) : base(description)
		{
		}
	}

}

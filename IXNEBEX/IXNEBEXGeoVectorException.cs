using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXGeoVector.
	/// </summary>
	public class IXNEBEXGeoVectorException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXGeoVectorException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXGeoVectorException(string description) : base(description)
		{
		}
	}

}

using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXLayer.
	/// </summary>
	public class IXNEBEXLayerException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXLayerException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXLayerException(string description) : base(description)
		{
		}
	}

}

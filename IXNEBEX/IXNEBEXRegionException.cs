using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXRegion.
	/// </summary>
	public class IXNEBEXRegionException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXRegionException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXRegionException(string description) : base(description)
		{
		}
	}

}

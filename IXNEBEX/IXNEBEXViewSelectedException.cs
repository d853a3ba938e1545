using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXViewSelected.
	/// </summary>
	public class IXNEBEXViewSelectedException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXViewSelectedException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXViewSelectedException(string description) : base(description)
		{
		}
	}

}

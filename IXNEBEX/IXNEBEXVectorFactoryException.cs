using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXVectorFactory.
	/// </summary>
	public class IXNEBEXVectorFactoryException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXVectorFactoryException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXVectorFactoryException(string description) : base(description)
		{
		}
	}

}

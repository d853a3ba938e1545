using System;
using System.ComponentModel;
namespace IXNEBEX
{
	/// <summary>
	/// A wrapper class for the exceptions of IXNEBEXVectorLayerThreadStuff.
	/// </summary>
	public class IXNEBEXVectorLayerThreadStuffException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the IXNEBEXVectorLayerThreadStuffException class.
		/// </summary>
		/// <param name="description">Description of the exception.</param>
		public IXNEBEXVectorLayerThreadStuffException(string description) : base(description)
		{
		}
	}

}

/*
 * Defines the exception type for view-factory failures, carrying only a message string.
 */
namespace IXNEBEX {
	using System;

	/// <summary>
	///    IXNEBEXViewFactoryException
	/// </summary>
	public class IXNEBEXViewFactoryException : Exception {

		public IXNEBEXViewFactoryException(string description)
			: base( description ) {   
		}
	}
}

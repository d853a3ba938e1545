using System;
using System.Drawing.Design;

namespace IXNEBEX
{
	//@class Exception base class for throwing exceptions
	public class IXNEBEXImageEditDXException : Exception
	{
		/// <summary>
		/// The description becomes Message; no inner exception is attached.
		/// </summary>
		public IXNEBEXImageEditDXException(string description) : base(description)
		{}
	}
}

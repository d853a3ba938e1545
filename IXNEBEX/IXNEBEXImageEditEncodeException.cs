/*
 * Declares an exception whose only content is the message passed to it.
 */
namespace IXNEBEX
{
	using System;

	public class IXNEBEXImageEditEncodeException : System.Exception
	{
		public IXNEBEXImageEditEncodeException(string description) : base(description)
		{}
	}

}

/*
 * Exception that only carries a description, passed unchanged as its message.
 */
using System;

namespace IXNEBEX
{
	public class IXNEBEXPdfDocumentException : Exception
	{
		public IXNEBEXPdfDocumentException(string description)
			: base(description)
		{
		}
	}
}

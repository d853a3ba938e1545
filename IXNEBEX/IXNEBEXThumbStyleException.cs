/*
 * Exception holding a single description message, passed straight to Exception.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXThumbStyleException : Exception
	{
		public IXNEBEXThumbStyleException(string description) :
			base(description)
		{
		}
	};
}

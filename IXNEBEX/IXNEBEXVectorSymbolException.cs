/*
 * Exception type that only carries a message, passed unchanged to System.Exception.
 */
using System;

namespace IXNEBEX
{
	public class IXNEBEXVectorSymbolException : System.Exception
	{
		public IXNEBEXVectorSymbolException(string description) : base(description)
		{
		}
	}
}

/*
 * Exception that carries only a description string as its message.
 */
using System;

namespace IXNEBEX
{
	public class IXNEBEXVectorSymbolsException : System.Exception
	{
		public IXNEBEXVectorSymbolsException(string description) : base(description)
		{
		}
	}
}

/*
 * Exception type that only passes a description string to the base Exception.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXImageEditICCException : Exception
	{
		public IXNEBEXImageEditICCException(string description) :
			base(description)
		{
		}
	};
}

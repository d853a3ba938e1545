/*
 * Defines the exception type for image TWAIN errors, carrying only a message.
 */
using System;

namespace IXNEBEX
{
public class IXNEBEXImageTwainException : Exception
{
	public IXNEBEXImageTwainException(string description)
	: base(description) {}
}
}

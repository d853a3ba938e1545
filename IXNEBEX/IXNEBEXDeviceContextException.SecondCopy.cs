/*
 * Exception type whose only constructor passes a message string to Exception.
 */
using System;

namespace IXNEBEX
{
	public class IXNEBEXDeviceContextException : Exception
	{

            public IXNEBEXDeviceContextException(string description) : base(description)
            {
            }

	}
}

/*
 * Exception type whose only data is the description string, passed unchanged to Exception's
 * message.
 */
using System;
using System.Drawing.Design;

namespace IXNEBEX
{
	public class IXNEBEXViewCnvException : Exception
	{
		public IXNEBEXViewCnvException(string description)
			: base (description)
		{		
		}
	}
}

/*
 * Declares a message-only exception type derived from Exception.
 */
using System;
using System.Windows.Forms;
using System.Security;
namespace IXNEBEX
{
	public class IXNEBEXTwainFactoryException : Exception
	{
		public IXNEBEXTwainFactoryException(string description) : base(description){}
	}
}// ns

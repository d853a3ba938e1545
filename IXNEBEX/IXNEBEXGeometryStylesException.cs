/*
 * Defines an exception whose only behaviour is to pass its description string to System.Exception
 * as the message.
 */
using System;
using System.Runtime.InteropServices; // For DllImport
using System.Windows.Forms;


namespace IXNEBEX
{
	#region Exceptions

	public class IXNEBEXGeometryStylesException : System.Exception
	{
		public IXNEBEXGeometryStylesException(string description): base(description)
		{ 
		}
	}

	#endregion

}

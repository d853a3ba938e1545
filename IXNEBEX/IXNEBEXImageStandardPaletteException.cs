/*
 * Exception type that only passes its description string to System.Exception.
 */
using System;
using System.Windows.Forms;

namespace IXNEBEX
{
	public class IXNEBEXImageStandardPaletteException : System.Exception
	{ 
		public IXNEBEXImageStandardPaletteException(string description): base(description)
		{ 
		} 
	} 
}

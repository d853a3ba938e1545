/*
 * Exception type for view-layer errors; only a message is carried.
 */
using System;
using System.Windows.Forms;

namespace IXNEBEX
{
	public class IXNEBEXViewLayerException : System.Exception
	{
		public IXNEBEXViewLayerException(string description): base(description)
		{
		}
	}
}

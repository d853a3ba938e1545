using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IXNEBEX;

namespace IXNEBEX
{	
	///<summary>
	/// Exceptions that are thrown by the IXNEBEXViewScroll Class
	///</summary>
	public class IXNEBEXViewScrollException : Exception
	{
		/// <summary>
		/// Simple constructor 
		/// </summary>
		/// <param name="description">Where the execption happened and what happened</param>
		public IXNEBEXViewScrollException(string description) : base (description) {}
	}
}

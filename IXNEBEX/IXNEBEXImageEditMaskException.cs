using System;
using System.Windows.Forms;

namespace IXNEBEX
{
	/// <summary>Exception class for errors within <see cref="IXNEBEX.IXNEBEXImageEditMask"/> and its interfaces.</summary>
	public class IXNEBEXImageEditMaskException : System.Exception
	{
		/// <summary>Initialize an instance with error description The error description can also be retrieved 
		/// by <see cref="IXNEBEX.IXNEBEXImageEditMask.GetError"/></summary>
		/// <param name="description">error message</param>
		public IXNEBEXImageEditMaskException( string description ) : base( description )
		{
		}
	}
	} // end namespace IXNEBEX

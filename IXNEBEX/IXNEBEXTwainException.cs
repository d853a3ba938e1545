using System;
using System.Drawing; // for structure point
using System.Windows.Forms;
using System.Collections; //interface ienumerable

namespace IXNEBEX
{
	/// <summary>
	/// Carries only a message; no inner exception or error code is kept.
	/// </summary>
	public class IXNEBEXTwainException: Exception
	{

		public IXNEBEXTwainException(string description): base(description)
		{
		} // IXNEBEXTwainException

	} // IXNEBEXTwainException
}

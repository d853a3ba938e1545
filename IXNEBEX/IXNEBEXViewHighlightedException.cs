using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the highlighted geometries of the view.
	/// </summary>
	public class IXNEBEXViewHighlightedException: Exception
	{
		/// <summary>
		/// Keeps only the message text, with no inner exception or error code.
		/// </summary>
		public IXNEBEXViewHighlightedException(string description) : base(description)
		{
		}
	}
}

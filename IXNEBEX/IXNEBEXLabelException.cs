using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the label control.
	/// </summary>
	public class IXNEBEXLabelException: Exception
	{
		/// <summary>
		/// Keeps only the message text; no inner exception or error code.
		/// </summary>
		public IXNEBEXLabelException(string description) : base(description)
		{
		}
	}
}

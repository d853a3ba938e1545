using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the button control.
	/// </summary>
	public class IXNEBEXButtonException: Exception
	{
		/// <summary>
		/// The description becomes the exception's Message.
		/// </summary>
		public IXNEBEXButtonException(string description) : base(description)
		{
		}
	}
}

using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the rectangle.
	/// </summary>
	public class IXNEBEXRectException: Exception
	{
		/// <summary>
		/// Carries only a message. No inner exception or error code is kept.
		/// </summary>
		public IXNEBEXRectException(string description) : base(description)
		{
		}
	}
}

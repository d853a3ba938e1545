using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the scrollbar control.
	/// </summary>
	public class IXNEBEXScrollbarException: Exception
	{
		public IXNEBEXScrollbarException(string description) : base(description)
		{
		}
	}
}

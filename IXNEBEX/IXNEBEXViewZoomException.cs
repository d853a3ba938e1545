using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the zoom of the view.
	/// </summary>
	public class IXNEBEXViewZoomException: Exception
	{
		/// <summary>
		/// The description is passed on unchanged and becomes the exception's Message.
		/// </summary>
		public IXNEBEXViewZoomException(string description) : base(description)
		{
		}
	}
}

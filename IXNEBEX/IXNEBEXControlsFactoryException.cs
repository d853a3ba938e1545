using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the controls factory.
	/// </summary>
	public class IXNEBEXControlsFactoryException: Exception
	{
		/// <summary>
		/// Takes only a message text; no inner exception is kept.
		/// </summary>
		public IXNEBEXControlsFactoryException(string description) : base(description)
		{
		}
	}
}

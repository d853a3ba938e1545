using System;


namespace IXNEBEX
{
	/// <summary>
	/// Exception thrown on errors of the grab handles view.
	/// </summary>
	public class IXNEBEXViewGrabHandlesException: Exception
    {
        /// <summary>
        /// Passes the message unchanged to the base Exception type.
        /// </summary>
        public IXNEBEXViewGrabHandlesException(string description) : base(description)
        {
        }
	}
}

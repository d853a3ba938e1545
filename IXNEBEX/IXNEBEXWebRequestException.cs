using System;

namespace IXNEBEX
{
	/// <summary>
	/// Exception for failed web requests.
	/// </summary>
	public class IXNEBEXWebRequestException : Exception
	{
		/// <summary>
		/// Keeps only the message text; no inner exception or status is stored.
		/// </summary>
		public IXNEBEXWebRequestException(string description)
            : base(description){
		}
	}
}

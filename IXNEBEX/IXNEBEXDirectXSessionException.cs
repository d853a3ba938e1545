/*
 * An exception type whose only content is a message string.
 */
using System;

namespace IXNEBEX
{
	public class IXNEBEXDirectXSessionException : Exception
	{
		/// <summary>
		/// The description becomes the Message, and no inner exception is kept.
		/// </summary>
		public IXNEBEXDirectXSessionException(string description):base(description)
		{
		}

	}
}

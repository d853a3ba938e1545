/*
 * Exception type that only carries a message, handed to System.Exception.
 */
using System;
namespace IXNEBEX
{
	public class THBAIPThresholdingException : Exception
	{
		public THBAIPThresholdingException(string description) :
			base(description)
		{
		}
	};
}

/*
 * Exception type that only carries a message, passed to System.Exception.
 */
using System;
namespace IXNEBEX
{
	public class THBAIPArithmeticException : Exception
	{
		public THBAIPArithmeticException(string description) :
			base(description)
		{
		}
	};
}

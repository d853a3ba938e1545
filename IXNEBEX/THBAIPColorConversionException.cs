/*
 * Exception whose message is just the description passed in.
 */
using System;
namespace IXNEBEX
{
	public class THBAIPColorConversionException : Exception
	{
		public THBAIPColorConversionException(string description) :
			base(description)
		{
		}
	};
}

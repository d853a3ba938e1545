/*
 * Defines an exception type that only passes its message string to Exception.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXRectfException: Exception
	{
		public	IXNEBEXRectfException(string description):base(description){}
	}
}

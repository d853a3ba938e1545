/*
 * Defines the exception type for errors in advanced image processing.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXAdvancedImgProcException : Exception
	{
		public IXNEBEXAdvancedImgProcException(string description) :
			base(description)
		{
		}
	};
}

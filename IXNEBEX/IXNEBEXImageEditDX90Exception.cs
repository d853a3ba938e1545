/*
 * Exception type that forwards its description string unchanged to Exception.
 */
using System;
namespace IXNEBEX
{
	public class IXNEBEXImageEditDX90Exception : Exception
	{
		public IXNEBEXImageEditDX90Exception(string description) :
			base(description)
		{
		}
	};
}

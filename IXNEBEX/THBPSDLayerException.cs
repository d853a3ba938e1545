/*
 * Exception that carries only the description text it is given.
 */
using System;
namespace IXNEBEX
{
	public class THBPSDLayerException : Exception
	{
		public THBPSDLayerException(string description) :
			base(description)
		{
		}
	};
}

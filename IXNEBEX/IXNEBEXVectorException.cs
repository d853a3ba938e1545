/*
 * Exception type that carries only a caller-supplied message.
 */
using System;
using System.Windows.Forms;

namespace IXNEBEX
{
    public class IXNEBEXVectorException : System.Exception
	{
        public IXNEBEXVectorException(System.String description)
			: base(description)
		{

		}
	}
}

/*
 * An exception that carries only a description, which is passed unchanged to System.Exception as
 * its Message.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXVectorOptionsException : System.Exception
    {
        public IXNEBEXVectorOptionsException(string description)
            : base(description)
        { }
    }
}

/*
 * Exception type holding only a message, which is passed straight to the base Exception.
 */
using System;
namespace IXNEBEX
{
    public class IXNEBEXThumbException : System.Exception
    {
        public IXNEBEXThumbException(string description)
            : base(description)
        {
        }
    }
}

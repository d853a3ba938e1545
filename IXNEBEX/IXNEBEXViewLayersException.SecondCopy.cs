/*
 * An exception type whose only data is the message passed to the base Exception.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXViewLayersException : Exception
    {
        public IXNEBEXViewLayersException(string description)
            : base(description)
        {
        }
    }
}

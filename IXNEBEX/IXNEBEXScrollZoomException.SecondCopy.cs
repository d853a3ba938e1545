/*
 * Exception type that only carries a description, which becomes its inherited Message.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXScrollZoomException : Exception
    {
        public IXNEBEXScrollZoomException(string description)
            : base(description)
        {
        }
    }
}

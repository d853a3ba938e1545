using System;

namespace IXNEBEX
{
    /// <summary>
    /// default job exception class
    /// </summary>
    public class IXNEBEXJobException : Exception
    {
        /// <summary>
        /// Carries only a message; no inner exception or error code is kept.
        /// </summary>
        public IXNEBEXJobException(string description) :
       base(description)
        { }
    }
}

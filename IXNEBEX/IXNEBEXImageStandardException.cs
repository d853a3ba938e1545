/*
 * Declares an exception type that carries only a message string.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXImageStandardException : Exception
    {
        /// <summary>
        /// The description becomes Message; no inner exception is stored.
        /// </summary>
        public IXNEBEXImageStandardException(string description)
            : base(description)
        {
        }
    }
}

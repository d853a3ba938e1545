/*
 * Exception type that carries only a message string, with no extra fields.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXWebRequestException : System.Exception
    {
        /// <summary>
        /// The description becomes the inherited Message property.
        /// </summary>
        public IXNEBEXWebRequestException(string description)
            : base(description) { }

    }
}

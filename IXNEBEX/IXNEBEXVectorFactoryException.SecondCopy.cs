/*
 * Exception type whose only data is a message.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXVectorFactoryException : Exception
    {
        /// <summary>
        /// The description becomes the base Exception's Message.
        /// </summary>
        public IXNEBEXVectorFactoryException(String description) : base(description)
        {
        }
    }
}

/*
 * Declares an exception type that carries only a caller-supplied message.
 */
using System;


namespace IXNEBEX
{
    public class IXNEBEXImageEditDXException : Exception
    {
        /// <summary>
        /// The description becomes the inherited Exception.Message.
        /// </summary>
        public IXNEBEXImageEditDXException(string description)
            : base(description)
        {
        }

    }


}

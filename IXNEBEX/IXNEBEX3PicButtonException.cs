/*
 * Declares an exception type that carries a caller-supplied description as its message.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEX3PicButtonException : Exception
    {
        public IXNEBEX3PicButtonException(string description) : base(description)
        {
        }
    }
}

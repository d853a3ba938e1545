namespace IXNEBEX
{
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// This is the exception generated when there is a problem with either the DIB or the
    /// underlying bitmap
    /// </summary>
    public class IXNEBEXThumbnailException : System.Exception
    {
        /// <summary>
        /// Creates a new exception
        /// </summary>
        /// <param name="description"> - description of the exception</param>
        public IXNEBEXThumbnailException(String description) : base(description)
        {}
    }
}

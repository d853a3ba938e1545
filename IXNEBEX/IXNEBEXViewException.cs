using System;

namespace IXNEBEX
{
    /// <summary>
    /// Exception thrown when a IXNEBEXView object encounters an exception due to invalid input or unexpected situations.
    /// </summary>
    /// <remarks>Create a new IXNEBEXViewException object.</remarks>
    /// <param name="description">Description of the exception that occured.</param>
    public class IXNEBEXViewException : Exception
    {
        /// <summary>
        /// The description becomes Message unchanged; this constructor sets no InnerException, so a
        /// causing exception is not carried.
        /// </summary>
        public IXNEBEXViewException(string description)
            : base(description)
        {
            // :) do nothing
        }
    } // IXNEBEXViewException
} // IXNEBEX

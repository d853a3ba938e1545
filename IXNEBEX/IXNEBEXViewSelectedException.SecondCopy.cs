using System;


namespace IXNEBEX
{
    /// <summary>
    /// The exception that is thrown when the selected view is not the desired.
    /// </summary>
    public class IXNEBEXViewSelectedException : System.Exception
    {
        /// <summary>
        /// The construtor of exception.
        /// </summary>
        /// <param name="description">Exception's description</param>
        public IXNEBEXViewSelectedException(String description)
            : base(description)
        { 
        }
    }
}

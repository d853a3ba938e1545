namespace IXNEBEX
{
    /// <summary>
    /// Thumbnails exceptions are generically handled in the same exception class with 
    /// only the description being unique (Writing, Reading, and missing thumbnails).
    /// </summary>
    public class IXNEBEXThumbnailException : System.Exception
    {
        /// <summary>
        /// Constructor for all thumbnail related exceptions including Writing, Reading,
        /// and if thumbnail is missing or corrupt.
        /// </summary>
        /// <param name="description">Text that describes the thumbnail problem.</param>
        public IXNEBEXThumbnailException(string description)
            : base(description)
        { }
    }
}

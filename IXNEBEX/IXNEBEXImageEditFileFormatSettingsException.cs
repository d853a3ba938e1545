/*
 * An exception type whose message is exactly the description given to its constructor.
 */
using System;
namespace IXNEBEX
{
    public class IXNEBEXImageEditFileFormatSettingsException : Exception
    {
        public IXNEBEXImageEditFileFormatSettingsException(string description)
            : base(description)
        {
        }
    }
}

/*
 * Declares an exception type whose only data is a message, which its constructor passes unchanged
 * to the base Exception.
 */
using System;

namespace IXNEBEX
{
#region Exceptions

  public class IXNEBEXViewLayersException : Exception
  {
    public IXNEBEXViewLayersException(string description) : base(description)
    {
    }
  }
#endregion
}

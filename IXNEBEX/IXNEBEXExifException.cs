#pragma warning disable 1591,465

using System;

namespace IXNEBEX
{
  // We use a normal .NET exception class here:
  public class IXNEBEXExifException : System.Exception
  {
    /// <summary>
    /// The description is handed to the base class and becomes Message.
    /// </summary>
    public IXNEBEXExifException( string description ) : base( description )
    {
    }
  }
}
#pragma warning restore 1591,465

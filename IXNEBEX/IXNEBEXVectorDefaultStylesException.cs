/*
 * Exception type whose only state is the message passed to its constructor.
 */
namespace IXNEBEX {

using System;

public class IXNEBEXVectorDefaultStylesException : System.Exception
   {
      public IXNEBEXVectorDefaultStylesException(string description):base(description){}
   }
}

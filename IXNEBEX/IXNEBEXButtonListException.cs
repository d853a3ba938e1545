/*
 * Exception type for the button-list wrapper, carrying only a message text.
 */
namespace IXNEBEX {

using System;

public class IXNEBEXButtonListException : System.Exception
{
   public IXNEBEXButtonListException(string description):base(description){}
}
}

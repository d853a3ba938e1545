using System;

namespace IXNEBEX
{
    //Exceptions
    public class IXNEBEXViewUserInterfaceException : Exception
    {
        // Pass exception to System.Exception 
        public IXNEBEXViewUserInterfaceException(string description) : base(description) { }
    }
}

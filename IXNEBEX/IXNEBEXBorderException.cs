/*
 * Exception carrying only a message text, handed to the base Exception.
 */
using System;

namespace IXNEBEX {
    public class IXNEBEXBorderException : System.Exception {
public IXNEBEXBorderException(string description) : base(description) {
}




    }
}

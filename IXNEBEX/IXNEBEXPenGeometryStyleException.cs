/*
 * Exception that passes its description string unchanged to the base Exception.
 */
namespace IXNEBEX;

using System;

public class IXNEBEXPenGeometryStyleException : Exception {
    public IXNEBEXPenGeometryStyleException(string description) :
        base(description) {}
}

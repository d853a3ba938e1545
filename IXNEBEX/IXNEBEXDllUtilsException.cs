/*
 * Defines an exception type that carries only a text message, which is passed unchanged to the
 * base Exception.
 */
namespace IXNEBEX
{
    using System;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class IXNEBEXDllUtilsException : Exception
    {
        public IXNEBEXDllUtilsException(string description) : base(description)
        {
        }
    }
}

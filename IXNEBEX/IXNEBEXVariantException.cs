/*
 * Exception type that carries only a message string, which is passed unchanged to the base
 * System.Exception.
 */
namespace IXNEBEX
{
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.ComponentModel.Design;

    public class IXNEBEXVariantException : System.Exception
    {
        public IXNEBEXVariantException(string description) : base(description)
        {
        }
    }
}

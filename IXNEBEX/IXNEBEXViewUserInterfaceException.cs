/*
 * Defines an exception type that carries only a text description, which becomes the base Exception
 * message.
 */
#region Using Directives

using System;
using Microsoft.Win32;
using System.Security;
using System.Windows.Forms;
#endregion
namespace IXNEBEX
{
   /// <summary>
   /// Exception raised by the IXNEBEXViewUserInterface.
   /// </summary>
   public class IXNEBEXViewUserInterfaceException : Exception
   {
      /// <summary>
      /// No inner exception or error code is kept, so callers get only the description text.
      /// </summary>
      public IXNEBEXViewUserInterfaceException(string description)
         : base(description)
      {
      }
   }
}

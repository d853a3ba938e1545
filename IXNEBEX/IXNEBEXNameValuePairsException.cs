namespace IXNEBEX {
   using System;
   using System.Runtime.InteropServices.ComTypes;

   //ATTENTION
   // If you change something here don't forget to do the SAME in IXNEBEXPropertiesCollection.vb!
   //
   
   //! CTHBNameValuePairsException
     public class IXNEBEXNameValuePairsException : Exception {
     /// <summary>
     /// The description passes to Exception and becomes this exception's Message.
     /// </summary>
     public IXNEBEXNameValuePairsException(string description) : base(description) {}
   }
}

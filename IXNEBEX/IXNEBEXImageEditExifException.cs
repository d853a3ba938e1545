/*
 * Exception carrying only a message; it adds nothing to Exception.
 */
using System;
namespace IXNEBEX {
	#region Exceptionklasse IXNEBEXImageEditExifException 
	public class IXNEBEXImageEditExifException: Exception {
		public IXNEBEXImageEditExifException(string description): base (description){
		}
	}
	#endregion
}

/*
 * Exception subclass whose only constructor passes a description string on as the base message.
 */
using System; 

namespace IXNEBEX
{
	public class IXNEBEXPdfDocumentPageWriterException:Exception
	{
		public IXNEBEXPdfDocumentPageWriterException(string description):base(description)
		{
		}
	}

}

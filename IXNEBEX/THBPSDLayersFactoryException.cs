/*
 * Exception type that passes its description to Exception as the message.
 */
using Microsoft.Win32;
using System; 
using System.Drawing.Design;
								
namespace IXNEBEX
{
  public class THBPSDLayersFactoryException:Exception		
  {
    public THBPSDLayersFactoryException(string description):base(description)
    {
    }
  }
 
}

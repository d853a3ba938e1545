/*
 * An exception type that carries only a message, which it passes unchanged to the base Exception
 * constructor.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace IXNEBEX
{
	public class IXNEBEXUtilsFactoryException: Exception
	{
		public IXNEBEXUtilsFactoryException(string description): base(description)
		{
		}
	}
}

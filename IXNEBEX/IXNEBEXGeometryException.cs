using System;
/// <summary>Contains all IXNEBEX classes used by the IXNEBEXImage .NET component.
/// </summary>
namespace IXNEBEX
{
	#region Exceptions

	public class IXNEBEXGeometryException : System.Exception
	{
		/// <summary>
		/// The description is passed to the base class as Message.
		/// </summary>
		public 
			IXNEBEXGeometryException(string description) : base(description) {}
	}

	#endregion
}

/*
 * Defines an exception type that carries only a message supplied by the caller and adds nothing
 * else.
 */
namespace IXNEBEX 
{ 
	using System; 
	using System.Security; 
	using IXNEBEX;


	/// <summary>
	/// Summary description for IXNEBEXMultiSelectionWindowException.
	/// </summary>
	public class  IXNEBEXMultiSelectionWindowException : Exception 
	{ 
		/// <summary>
		/// The description is handed to the base Exception constructor and becomes its Message
		/// text.
		/// </summary>
		public IXNEBEXMultiSelectionWindowException(string description) : base(description) {}
	} 
} 

using System;
namespace IXNEBEX {
/// <summary>
/// Summary description for IXNEBEXTwainRangeLongException.
/// </summary>
public class IXNEBEXTwainRangeLongException : Exception {
	/// <summary>
	/// Carries only a message; no inner exception or error code is kept.
	/// </summary>
	public IXNEBEXTwainRangeLongException(string description) : base(description) {}
}
}

namespace IXNEBEX
{
	// IXNEBEXControl: alignment of a control inside its parent
	public enum ixnebexControlAlign
	{
		/// <summary>
		/// caRight is the only member, so it is also the default.
		/// </summary>
		caRight,
	}
}

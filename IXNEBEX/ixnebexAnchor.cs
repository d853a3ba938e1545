namespace IXNEBEX
{
	// IXNEBEXControl: sides of the parent a control is anchored to
	public enum ixnebexAnchor
	{
	}
}

namespace IXNEBEX
{
	/// <summary>
	/// blend modes of a PSD layer
	/// </summary>
	public enum ixnebexBlendmodes
	{
	}
}

namespace IXNEBEX
{
	/// <summary>
	/// contour of a shadow
	/// </summary>
	public enum ixnebexContour
	{
	}
}

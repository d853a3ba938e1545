namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// How a zoom step treats the clicked point
	/// </summary>
	public enum ixnebexZoomMode
	{
		// the clicked point moves to the center of the window; where the picture's edge
		// does not allow that, the zoom grows until it does
		AlwaysToCenter
	}
}

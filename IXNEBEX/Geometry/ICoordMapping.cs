namespace IXNEBEX.Geometry 
{
	/// <summary>
	/// Maps world coordinates of geometries to screen coordinates
	/// </summary>
	public interface ICoordMapping 
	{
		/// <summary>
		/// Screen coordinates are whole pixels, so nearby world points can map to the same pixel.
		/// </summary>
		void WorldToScreen(double wx, double wy, out int sx, out int sy);
	}
}

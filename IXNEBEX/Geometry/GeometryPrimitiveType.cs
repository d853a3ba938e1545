namespace IXNEBEX.Geometry 
{
	/// <summary>
	/// Basic kind of a geometry
	/// </summary>
	public enum GeometryPrimitiveType 
	{
		/// <summary>
		/// Members take the values 0, 1 and 2 in declaration order.
		/// </summary>
		Point,
		Line,
		Area
	}
}

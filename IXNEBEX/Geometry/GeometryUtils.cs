namespace IXNEBEX.Geometry 
{
	// the class holds some geometric helper functions
	internal class GeometryUtils 
	{
		// true if (x, y) lies inside the rectangle left/top/right/bottom (right and bottom excluded)
		public static bool PointInRectangle(double x, double y, double left, double top, double right, double bottom) 
		{
			// Half-open: with left 0 and right 10, x = 10 lies outside.
			return x >= left && x < right && y >= top && y < bottom;
		}
	}
}

namespace IXNEBEX.DrawingUtilities
{
	/// <summary>
	/// A point with integer coordinates (screen or window space).
	/// </summary>
	public class CPoint
	{
		int x;
		int y;

		/// <summary>
		/// Leaves both coordinates at their default of 0.
		/// </summary>
		public CPoint()
		{
		}
		public CPoint(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public int X
		{
			set { x = value; }
			get { return x; }
		}
		public int Y
		{
			set { y = value; }
			get { return y; }
		}
	}
}

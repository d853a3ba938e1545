/*
 * Holds a mutable double-precision point, built from doubles, ints or a System.Drawing.Point, and
 * converted back to a Point by truncation.
 */
namespace IXNEBEX
{
	public class CPointd
	{
		double x;
		double y;

		public CPointd()
		{
		}
		public CPointd(double  x, double  y)
		{
			this.x = x;
			this.y = y;
		}
		public CPointd(int  x, int  y)
		{
			this.x = x;
			this.y = y;
		}
		public CPointd(System.Drawing.Point pt)
		{
			x = pt.X;
			y = pt.Y;
		}

		public double  X
		{
			set { x = value; }
			get { return x; }
		}
		public double  Y
		{
			set { y = value; }
			get { return y; }
		}

		public virtual System.Drawing.Point ToPoint()
		{
			// The casts truncate toward zero: (2.7, -1.5) becomes (2, -1).
			return new System.Drawing.Point((int)x, (int)y);
		}

	}
}

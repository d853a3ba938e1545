/*
 * Defines integer and double rectangles stored as four edges, with Width and Height derived from
 * them. Helpers build, normalize, move, grow and convert them to System.Drawing rectangles.
 * Setting Width or Height moves only the right or bottom edge, and the factory, Location and Size
 * members rely on that rule.
 */
namespace IXNEBEX
{
    // Left,Top	= upper left
    // Right,Bottom = lower right
    // Width = Right - Left
    // Height = Bottom - Top 
    
	public struct CRect
	{
		public int Left;
		public int Top; 
		public int Right;
		public int Bottom;

		public CRect(int Left, int Top, int Right, int Bottom)
		{
			this.Left = Left;
			this.Top = Top;
			this.Right = Right;
			this.Bottom = Bottom;
		}
		public CRect(System.Drawing.Rectangle rc)
		{
			Left = rc.Left;
			Top = rc.Top;
			Right = rc.Right;
			Bottom = rc.Bottom;
		}
		public CRect(IXNEBEX.CRect rc)
		{
			Left = rc.Left;
			Top = rc.Top;
			Right = rc.Right;
			Bottom = rc.Bottom;
		}

		public int Width
		{
			get 
			{
				return Right - Left; 
			}
			set
			{
				// Left stays fixed, so a negative value places Right left of Left until
				// FromUpperLeftToLowerRight is called.
				Right = Left + value;
			}
		}
		public int Height
		{
			get 
			{
				return Bottom - Top; 
			}
			set
			{
				Bottom = Top + value;
			}
		}

		/// <summary>
		/// Swaps edges on each axis so that Left &lt;= Right and Top &lt;= Bottom. For (30,5,10,20)
		/// it yields (10,5,30,20), turning a Width of -20 into 20.
		/// </summary>
		public void FromUpperLeftToLowerRight()
		{
			int tmp = 0;
			if (Right < Left)
			{
				tmp = Left;
				Left = Right;
				Right = tmp;
			}
			if (Bottom < Top)
			{
				tmp = Top;
				Top = Bottom;
				Bottom = tmp;
			}
		}

		public void OffsetRect(int x, int y)
		{
			Left += x;
			Right += x;
			Top += y;
			Bottom += y;
		}
	
		public static CRect Empty()
		{
			return new CRect(0,0,0,0);
		}
	
		public static IXNEBEX.CRect FromLTRB(int Left, int Top, int Right, int Bottom)
        {
			return new IXNEBEX.CRect(Left, Top, Right, Bottom);
        }
		public static IXNEBEX.CRect FromLTWH(int Left, int Top, int Width, int Height)
		{
			// Right and Bottom come from the Width and Height setters, so FromLTWH(10,20,30,40)
			// gives (10,20,40,60).
			IXNEBEX.CRect ret = new IXNEBEX.CRect(Left, Top, 0, 0);
			ret.Width = Width;
			ret.Height = Height;
			return ret;
		}

		public System.Drawing.Point Location
		{
			get
			{
				return new System.Drawing.Point(Left, Top);
			}
			set
			{
				// Width and Height are read before Left and Top change, because they are computed
				// from the edges. Restoring them afterwards moves the whole rectangle instead of
				// stretching it.
				int cx = this.Width;
				int cy = this.Height;
				Left = value.X;
				Top = value.Y;
				this.Width = cx;
				this.Height = cy;
			}
		}
		public System.Drawing.Size Size
		{
			get
			{
				return new System.Drawing.Size(Width, Height);
			}
			set
			{
				// Left and Top stay put; only Right and Bottom move.
				Width = value.Width;
				Height = value.Height;
			}
		}
		public System.Drawing.Rectangle ToRectangle()
		{
			return System.Drawing.Rectangle.FromLTRB(Left, Top, Right, Bottom);
		}
		public System.Drawing.RectangleF ToRectangleF()
		{
			return System.Drawing.RectangleF.FromLTRB((float)Left, (float)Top, (float)Right, (float)Bottom);
		}
		public override string ToString()
		{
			return string.Format("({0},{1},{2},{3})", this.Left,this.Top, this.Right,this.Bottom);
		}

		/// <summary>
		/// Each edge moves outward, so Width grows by 2*cx and Height by 2*cy; negative values
		/// shrink the rectangle.
		/// </summary>
		public void Inflate(int cx, int cy)
		{
			Left -= cx;
			Right += cx;
			
			Top -= cy;
			Bottom += cy;
		}
	}

	// left and top = upper left corner, right and bottom = lower right corner
	public struct CRectd
	{
		public double Left;
		public double Top; 
		public double Right;
		public double Bottom;

		public CRectd(double Left, double Top, double Right, double Bottom)
		{
			this.Left = Left;
			this.Top = Top;
			this.Right = Right;
			this.Bottom = Bottom;
		}
		public CRectd(System.Drawing.RectangleF rc)
		{
			Left = rc.Left;
			Top = rc.Top;
			Right = rc.Right;
			Bottom = rc.Bottom;
		}
		public CRectd(CRectd rc)
		{
			Left = rc.Left;
			Top = rc.Top;
			Right = rc.Right;
			Bottom = rc.Bottom;
		}

		public double Width
		{
			get 
			{
				return Right - Left; 
			}
			set
			{
				Right = Left + value;
			}
		}
		public double Height
		{
			get 
			{
				return Bottom - Top; 
			}
			set
			{
				Bottom = Top + value;
			}
		}
	
		/// <summary>
		/// Same edge swap as CRect, in doubles.
		/// </summary>
		public void FromUpperLeftToLowerRight()
		{
			double tmp = 0;
			if (Right < Left)
			{
				tmp = Left;
				Left = Right;
				Right = tmp;
			}
			if (Bottom < Top)
			{
				tmp = Top;
				Top = Bottom;
				Bottom = tmp;
			}
		}

		public void OffsetRect(double x, double y)
		{
			Left += x;
			Right += x;
			Top += y;
			Bottom += y;
		}

		public static CRectd Empty()
		{
			return new CRectd(0,0,0,0);
		}

		public static CRectd FromLTRB(double Left, double Top, double Right, double Bottom)
		{
			return new CRectd(Left, Top, Right, Bottom);
		}
		public static CRectd FromLTWH(double Left, double Top, double Width, double Height)
		{
			// Like CRect.FromLTWH, Right becomes Left + Width and Bottom becomes Top + Height.
			IXNEBEX.CRectd ret = new IXNEBEX.CRectd(Left, Top, 0, 0);
			ret.Width = Width;
			ret.Height = Height;
			return ret;
		}

		public override string ToString()
		{
			return string.Format("({0},{1},{2},{3})", this.Left,this.Top, this.Right,this.Bottom);
		}
	}
}

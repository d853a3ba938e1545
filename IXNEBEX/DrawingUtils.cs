/*
 * Static drawing helpers. They render a cursor into a bitmap, reorder two corner points so the
 * first is the upper-left, and measure text as a rectangle at the origin.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IXNEBEX
{
	class DrawingUtils
	{
		public static System.Drawing.Bitmap ConvertCursorToBitmap(System.Drawing.Graphics dc, System.Windows.Forms.Cursor cur)
		{
			// The bitmap takes dc's resolution. The temporary Graphics is disposed here, while the
			// returned bitmap belongs to the caller.
			System.Drawing.Bitmap bmp = new Bitmap(cur.Size.Width, cur.Size.Height, dc);
			System.Drawing.Graphics dcSource = Graphics.FromImage(bmp);
			System.Drawing.Rectangle rc = Rectangle.FromLTRB(0,0, cur.Size.Width, cur.Size.Height);
			cur.Draw(dcSource, rc);
			dcSource.Dispose();
			return bmp;
		}
	
		public static void FromUpperLeftToLowerRight(ref System.Drawing.Point  pt0, ref System.Drawing.Point  pt1)
		{
			// Reuses CRect's edge swap: (5,3) and (2,9) become (2,3) and (5,9).
			IXNEBEX.CRect rc = new CRect( pt0.X, pt0.Y, pt1.X, pt1.Y );
			rc.FromUpperLeftToLowerRight();
			pt0.X = rc.Left;
			pt1.X = rc.Right;
			pt0.Y = rc.Top;
			pt1.Y = rc.Bottom;
		}
		public static void FromUpperLeftToLowerRight(ref IXNEBEX.CPointd  pt0, ref IXNEBEX.CPointd  pt1)
		{
			IXNEBEX.CRectd rc = new IXNEBEX.CRectd( pt0.X, pt0.Y, pt1.X, pt1.Y );
			rc.FromUpperLeftToLowerRight();
			pt0.X = rc.Left;
			pt1.X = rc.Right;
			pt0.Y = rc.Top;
			pt1.Y = rc.Bottom;
		}
        
		public static Rectangle MeasureString(Graphics dc, string text, Font font)
		{
            // 9999 is the wrap width passed to MeasureString; the float size is truncated to int.
            SizeF size = dc.MeasureString(text, font, 9999);
            return new Rectangle(0, 0, (int)size.Width, (int)size.Height);
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using IXNEBEX.DrawingUtilities;


namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Exception-class for the class border
	/// </summary>
	public class BorderException:Exception
	{
		public BorderException(string description):base(description)
		{
		
		}
	}

	/// <summary>
	/// This class represents the border of a IXNEBEXImageList
	/// </summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(BorderConverter))]
	public class Border
	{	
		//some border attributes
		// the border-style 
		private ixnebexEdge style;		
		// the color (only if width != 0)
		private Color col;
		// maybe it's a border with a lot of pixel in
		// this width
		private int width;
		// use half-pixel border
		private bool thin;
		// force the right border if style == ixnebexEdge.none	
		private bool forceAtLeastRightBorder;     
		// which sides of the Border are visible
		private ixnebexBorderSides sides;
		/// <summary>
		/// Constructor of Border
		/// </summary>
		public Border()
		{
			// default style is Sunken with black borders
			style = ixnebexEdge.ixnebexEdgeSunken;
			// These defaults match the DefaultValue attributes on the properties and the check in
			// ShouldSerializeCol.
			col = Color.Black;
			width = 0;
			thin = false;
			forceAtLeastRightBorder = false;
			sides = ixnebexBorderSides.All;

		}
		/// <summary>
		/// Constructor of Border
		/// </summary>
		/// <param name="style"></param>
		/// <param name="col"></param>
		/// <param name="width"></param>
		/// <param name="thin"></param>
		/// <param name="forceAtLeastRightBorder"></param>
		/// <param name="sides"></param>
		public Border(ixnebexEdge style, System.Drawing.Color col, int width, bool thin, bool forceAtLeastRightBorder, ixnebexBorderSides sides)
		{
			this.style = style;
			this.col = col;
			this.width = width;
			this.thin = thin;
			this.forceAtLeastRightBorder = forceAtLeastRightBorder;
			this.sides = sides;
		}


		#region Drawingfunctions
		/// <summary>
		/// Draws the border inside rc and then shrinks rc by the space the border took, so on
		/// return rc is the area left for the image. Width 0 uses the 3D edge styles; any other
		/// width fills solid bars in col.
		/// </summary>
		public void DrawBorder(System.Drawing.Graphics dc, ref CRect rc)
		{
			if(width == 0)
			{
				// "standard" border using the Win32-API
				bool skip3DBorder	= false;
				// Border3DSide.All also carries the Middle flag, which the single side flags do
				// not, so All is taken over directly rather than built from the four sides.
				System.Windows.Forms.Border3DSide side = (sides == ixnebexBorderSides.All) ? System.Windows.Forms.Border3DSide.All : 0;
				if((sides & ixnebexBorderSides.Left) != 0)
					side |= System.Windows.Forms.Border3DSide.Left;
				if((sides & ixnebexBorderSides.Top) != 0)
					side |= System.Windows.Forms.Border3DSide.Top;
				if((sides & ixnebexBorderSides.Right) != 0)
					side |= System.Windows.Forms.Border3DSide.Right;
				if((sides & ixnebexBorderSides.Bottom) != 0)
					side |= System.Windows.Forms.Border3DSide.Bottom;
				System.Windows.Forms.Border3DStyle st   = System.Windows.Forms.Border3DStyle.Sunken;
				
				switch(style)
				{
						// make the suitable settings
					case ixnebexEdge.ixnebexEdgeBumb:
						st = System.Windows.Forms.Border3DStyle.Bump;
						break;
					case ixnebexEdge.ixnebexEdgeEtched:
						st = System.Windows.Forms.Border3DStyle.Etched;
						break;
					case ixnebexEdge.ixnebexEdgeRaised:
						st = System.Windows.Forms.Border3DStyle.Raised;
						break;
					case ixnebexEdge.ixnebexEdgeSunken:
						st = System.Windows.Forms.Border3DStyle.Sunken;
						break;
					case ixnebexEdge.ixnebexEdgeNone:
						skip3DBorder = true;
						break;
					default:
						skip3DBorder = true;
						break;
				} 
				// Unknown style values skip the 3D edge just like None, but they never get the
				// forced right line below.
				if(skip3DBorder == false)
				{
					// draw the border
					System.Windows.Forms.ControlPaint.DrawBorder3D(dc,rc.ToRectangle(),st,side);
					// adjust the rectangle
					if(thin)
					{
						if((sides & ixnebexBorderSides.Left) != 0)
							rc = CRect.FromLTRB(rc.Left + 1, rc.Top,rc.Right, rc.Bottom);
						if((sides & ixnebexBorderSides.Top) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top+ 1,rc.Right, rc.Bottom);
						if((sides & ixnebexBorderSides.Right) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top,rc.Right - 1, rc.Bottom);
						if((sides & ixnebexBorderSides.Bottom) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top,rc.Right, rc.Bottom - 1);
					}
					else
					{
						if((sides & ixnebexBorderSides.Left) != 0)
							rc = CRect.FromLTRB(rc.Left + 2, rc.Top,rc.Right, rc.Bottom);
						if((sides & ixnebexBorderSides.Top) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top+ 2,rc.Right, rc.Bottom);
						if((sides & ixnebexBorderSides.Right) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top,rc.Right - 2, rc.Bottom);
						if((sides & ixnebexBorderSides.Bottom) != 0)
							rc = CRect.FromLTRB(rc.Left, rc.Top,rc.Right, rc.Bottom - 2);
					}
				}
				else
				{
					// if style is none, we can draw at least
					// the right border
					if((style == ixnebexEdge.ixnebexEdgeNone) && forceAtLeastRightBorder)
					{
						// create pen
						Pen p = new Pen(col);
						// draw line
						dc.DrawLine(p, new Point(rc.Right -1,rc.Top), new Point(rc.Right-1,rc.Bottom));
						// adjust rect
						rc = CRect.FromLTRB(rc.Left, rc.Top, rc.Right-1, rc.Bottom);
						// cleanup
						p.Dispose();
					}
				}
			}
			else
			{
				// here we draw the border with width != 0
				// always ixnebex-style with the color
				int borderwidth = width;
				SolidBrush br = new SolidBrush(col);
				// Example with width 3 and rc 0,0,100,50: the bottom bar is 0,47,100,50, the right
				// bar is 97,0,100,47, and rc becomes 0,0,97,47.
				if(thin)
				{
					// as you may see: we don't draw a top- and
					// left-border if thin == true
					// this is true because of limitations of free space
					// the images doesn't have so much free space around the
					// image
					CRect rc1 = CRect.FromLTRB(rc.Left, rc.Bottom - borderwidth, rc.Right, rc.Bottom);					
					dc.FillRectangle(br, rc1.ToRectangle());
					// The right bar stops above the bottom bar so the corner is not filled twice.
					rc1 = CRect.FromLTRB(rc.Right - borderwidth, rc.Top, rc.Right, rc.Bottom - borderwidth);
					dc.FillRectangle(br, rc1.ToRectangle());
					rc = CRect.FromLTRB(rc.Left, rc.Top, rc.Right - borderwidth, rc.Bottom - borderwidth);
				}
				else
				{
					// draw borders around the whole image
					// not enough space for images without borders...
					// top
					CRect rc1 = CRect.FromLTRB(rc.Left, rc.Top, rc.Right, rc.Top + borderwidth);
					dc.FillRectangle(br, rc1.ToRectangle());
					// bottom
					rc1 = CRect.FromLTRB(rc.Left, rc.Bottom - borderwidth, rc.Right, rc.Bottom);					
					dc.FillRectangle(br, rc1.ToRectangle());
					// left
					rc1 = CRect.FromLTRB(rc.Left, rc.Top + borderwidth, rc.Left + borderwidth,rc.Bottom - borderwidth);
					dc.FillRectangle(br, rc1.ToRectangle());
					// right
					rc1 = CRect.FromLTRB(rc.Right - borderwidth, rc.Top + borderwidth, rc.Right, rc.Bottom - borderwidth);
					dc.FillRectangle(br, rc1.ToRectangle());											
					// Every side shrinks by the width. With width 4, a 100x50 rect leaves 92x42.
					rc = CRect.FromLTRB(rc.Left + borderwidth, rc.Top + borderwidth, rc.Right-borderwidth, rc.Bottom-borderwidth);
				}
				br.Dispose();
			}		
		}

		
		/// <summary>
		/// returns true if no border is set
		/// </summary>
		public bool IsNoBorder
		{
			get
			{
				// Thin and forceAtLeastRightBorder are not looked at here. A None style with a
				// forced right line still reports no border.
				return ((width == 0) && (style == ixnebexEdge.ixnebexEdgeNone));
			}
		}

		/// <summary>
		/// Draws a one-pixel outline in ControlText and shrinks rc by one pixel on every side.
		/// </summary>
		public void DrawNoBorder(Graphics dc, ref CRect rc)
		{
			Pen p = new Pen(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText));
			// border
			dc.DrawRectangle(p, rc.ToRectangle());
			rc.Inflate(-1,-1);
		}
		#endregion
		#region gets/sets
		/// <summary>
		/// calculates the space the border-style takes therefore
		/// the callers client area must become smaller
		/// </summary>
		/// <param name="borderWidth"></param>
		public void CalcBorderWidth(ref CRect borderWidth)
		{   			
			borderWidth = CRect.Empty();
			if(!thin)
			{
				// standard win32 border
				if(width == 0)
				{
					// border is 3d
					if(style != ixnebexEdge.ixnebexEdgeNone)
					{
						if((sides & ixnebexBorderSides.Left) != 0)
							borderWidth.Left = 2;
						if((sides & ixnebexBorderSides.Top) != 0)
							borderWidth.Top = 2;
						if((sides & ixnebexBorderSides.Right) != 0)
							borderWidth.Width = 2;
						if((sides & ixnebexBorderSides.Bottom) != 0)
							borderWidth.Height = 2;
					}									
				}
				else
				{
					int w = width;
					borderWidth = CRect.FromLTRB(w,w,w,w);
				}
			}
			else
			{
				// half pixel border
				if(width == 0)
				{
					if(style != ixnebexEdge.ixnebexEdgeNone)
					{
						if((sides & ixnebexBorderSides.Left) != 0)
							borderWidth.Left = 1;
						if((sides & ixnebexBorderSides.Top) != 0)
							borderWidth.Top = 1;
						if((sides & ixnebexBorderSides.Right) != 0)
							borderWidth.Width = 1;
						if((sides & ixnebexBorderSides.Bottom) != 0)
							borderWidth.Height = 1;
					}						

				}
				else
				{
					// pseudo border, always more than 1 pixel
					// only right and bottom are drawn
					int w = width;
					// Thin solid borders are only drawn right and bottom, so the left and top stay
					// 0.
					borderWidth.Width = w;
					borderWidth.Height = w;
				}
			}
		}

		/// <summary>
		/// the width of the border
		/// 0 if win32-border
		/// a lot of pixels
		/// </summary>
		[DefaultValue(0)]
		[Category("Appearance"),
		Description("returns or sets the width of the border")]
		
		public int Width
		{
			get
			{
				return width;
			}
			set
			{ 
				// Only the setter checks this range. Out-of-range values throw BorderException and
				// width is left unchanged.
				if(value < 0 || value > 20)
				{
					throw (new BorderException("Value must range from 0 to 20"));
				}
				width = value;
			}
		}

		/// <summary>
		/// Normal win32-border style of pseudoborder
		/// </summary>
		[Category("Appearance"),
		DefaultValue(ixnebexEdge.ixnebexEdgeSunken),
		Description("returns or sets the style of the border")]
		public ixnebexEdge Style
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
			}
		}

		/// <summary>
		/// use the half pixel border
		/// </summary>
		[DefaultValue(false)]
		[Category("Appearance"),
		Description("returns or sets to use thin borders")]
		public bool Thin
		{
			get
			{
				return thin;
			}
			set
			{
				thin =value;
			}
		}

		/// <summary>
		/// Which sides of the Border are visible
		/// </summary>
		[DefaultValue(ixnebexBorderSides.All)]
		[Description("Which sides of the Border are visible")]
		[Category("Appearance")]
		public ixnebexBorderSides Sides
		{
			get
			{
				return sides;
			}
			set
			{
				sides = value;
			}

		}

		/// <summary>
		/// the color of the border
		/// </summary>
		[Category("Appearance"),
		Description("returns or sets the color of the border")]
		public Color Col
		{
			get
			{
				return col;
			}
			set
			{
				col = value;
			}
		}
		/// <summary>
		/// The designer finds these two by name. Black is the reset value and is also the
		/// constructor default, so a black Col is not written out.
		/// </summary>
		public void ResetCol()
		{
			col = Color.Black;
		}
		public bool ShouldSerializeCol()
		{
			return col != Color.Black;
		}

		/// <summary>
		/// force to draw right border if style = None
		/// </summary>
		[DefaultValue(false)]
		[Description("The right side is always visible")]
		[Category("Appearance")]
		public bool ForceAtLeastRightBorder
		{
			get
			{
				return forceAtLeastRightBorder;
			}
			set
			{
				forceAtLeastRightBorder = value;
			}
		}
		#endregion
	}
}

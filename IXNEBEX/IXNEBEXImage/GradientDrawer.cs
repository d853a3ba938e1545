/*
 * Holds the settings for filling a rectangle with either a two-colour linear gradient or a grid of
 * coloured control points, and draws whichever one Style selects. The grid has between 2 and 5
 * columns and rows, stored row-major, with positions given as percentages (0 to 100) of the target
 * rectangle. Resizing always passes through Verify and then Realloc, which rebuilds the array and
 * pins the outer rows and columns to the edges. SetPositionPoint keeps each row on a single Y and
 * each column on a single X, and DrawExtended depends on that layout. DrawingQuality stores
 * optional Graphics settings: ApplyToGraphics saves the current value of each enabled setting
 * before changing it, and RestoreGraphics writes those saved values back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using IXNEBEX.DrawingUtilities;

namespace IXNEBEX.IXNEBEXImage
{
	[TypeConverter(typeof(GradientDrawerConverter))]
	public class GradientDrawer
	{
		/// <summary>
		/// Inclusive upper limits enforced by Verify; the lower limit of 2 is written into Verify
		/// itself.
		/// </summary>
		const int MaxCols = 5, MaxRows = 5;

		ixnebexGradient style;

		Color colFrom = Color.Black, colTo = Color.Red;
		bool horizontal = true;

		int cols = 2, rows = 2;
		/// <summary>
		/// Flat row-major grid: the point for column x, row y sits at index x + y * cols. Point
		/// coordinates are percentages of the drawing rectangle.
		/// </summary>
		PointColCollection points;

		public GradientDrawer()
		{
			// Default 2x2 grid with corners at 0 and 100, coloured white, black, black, white in
			// row-major order, which gives a diagonal pattern.
			PointCol [] coll = new PointCol[cols * rows];

			coll[0] = new PointCol(new Point(0, 0), Color.FromArgb(255, 255, 255));
			coll[1] = new PointCol(new Point(100, 0), Color.FromArgb(0, 0, 0));
			coll[2] = new PointCol(new Point(0, 100), Color.FromArgb(0, 0, 0));
			coll[3] = new PointCol(new Point(100, 100), Color.FromArgb(255, 255, 255));

			points = new PointColCollection(coll);
		}

		/// <summary>
		/// Copies every setting and builds its own array and collection from the source grid's
		/// elements, sized from the copied rows and columns.
		/// </summary>
		public GradientDrawer(GradientDrawer cpy)
		{
			style = cpy.style;
			colFrom = cpy.colFrom;
			colTo = cpy.colTo;
			horizontal = cpy.horizontal;

			cols = cpy.cols;
			rows = cpy.rows;

			PointCol [] coll = new PointCol[rows * cols];
			cpy.points.CopyTo(coll, 0);
			points = new PointColCollection(coll);
		}

		/// <summary>
		/// returns or sets the gradient style
		/// </summary>
		[Category("Appearance")]
		[Description("returns or sets the gradient style")]
		[DefaultValue(ixnebexGradient.ixnebexGradientNone)]
		public ixnebexGradient Style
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
		/// returns or sets the gradient start color for simple 2color gradients
		/// </summary>
		[Category("Appearance")]
		[Description("returns or sets the gradient start color for simple 2color gradients")]
        public Color ColFrom
		{
			get
			{
				return colFrom;
			}
			set
			{
				colFrom = value;
			}
		}

		/// <summary>
		/// Reset/ShouldSerialize pair for the property grid and designer. It treats Black, the
		/// field's initial value, as the default.
		/// </summary>
		public void ResetColFrom()
		{
			colFrom = Color.Black;
		}

		public bool ShouldSerializeColFrom()
		{
			return (colFrom != Color.Black);
		}
		
		/// <summary>
		/// returns or sets the gradient end color for simple 2color gradients
		/// </summary>
		[Category("Appearance")]
		[Description("returns or sets the gradient end color for simple 2color gradients")]
        public Color ColTo
		{
			get
			{
				return colTo;
			}
			set
			{
				colTo = value;
			}
		}

		/// <summary>
		/// Red, the field's initial value, is treated as the default here.
		/// </summary>
		public void ResetColTo()
		{
			colTo = Color.Red;
		}

		public bool ShouldSerializeColTo()
		{
			return (colTo != Color.Red);
		}

		/// <summary>
		/// returns or sets if the gradient runs from left to right 
		/// or from top to bottom
		/// </summary>
		[Category("Appearance")]
		[Description("returns or sets if the gradient runs from left to right or from top to bottom")]
		[DefaultValue(true)]
		public bool Horizontal
		{
			get
			{
				return horizontal;
			}
			set
			{
				horizontal = value;
			}
		}

		/// <summary>
		/// Every resize validates first, so a request outside 2..5 throws GradientException before
		/// the grid is touched.
		/// </summary>
		public void RowAdd()
		{
			Verify(cols, rows + 1);
			Realloc(cols, rows + 1);
		}

		public void RowRemove()
		{
			Verify(cols, rows - 1);
			Realloc(cols, rows - 1);
		}

		public void ColAdd()
		{
			Verify(cols + 1, rows);
			Realloc(cols + 1, rows);
		}

		public void ColRemove()
		{
			Verify(cols - 1, rows);
			Realloc(cols - 1, rows);
		}

		/// <summary>
		/// Both dimensions are checked on every call, so the unchanged dimension must already be
		/// within range.
		/// </summary>
		void Verify(int newCols, int newRows)
		{
		    	if(newCols < 2 || newCols > MaxCols)
		    	{
				throw new GradientException("Columns range from 2 to " + MaxCols);
		    	}
		    	if(newRows < 2 || newRows > MaxRows)
		    	{
				throw new GradientException("Rows range from 2 to " + MaxRows);
		    	}
		}
		
		/// <summary>
		/// Rebuilds the grid at a new size. Points in the overlapping rows and columns keep their
		/// colours, and their positions are scaled by old/new count. New points are white, evenly
		/// spaced, and then the outer rows and columns are pinned to 0 and 100.
		/// </summary>
		void Realloc(int newCols, int newRows)
		{
		    	int i, j;
		    	// When the size does not change, the existing collection is kept as it is.
		    	if(cols == newCols && rows == newRows)
			{
				return;
			}

			PointCol [] coll = new PointCol[newCols * newRows];

			// Example: going from 2 to 3 columns gives factX = 2/3, so an old X of 100 becomes
			// (int)66.67 = 66 before edge pinning.
			double factX = (double)cols / (double)newCols;
			double factY = (double)rows / (double)newRows;

			for(j = 0; j < Math.Min(rows, newRows); j++)
			{
				for(i = 0; i < Math.Min(cols, newCols); i++)
				{
					// The destination index uses the new column count and the source index uses
					// the old one, which is why cols and rows are updated only after copying.
					int idx = i + j * newCols;

					coll[idx] = points[i + j * cols];
					coll[idx] = new PointCol(new Point((int)(coll[idx].Pt.X * factX),
						(int)(coll[idx].Pt.Y * factY)), coll[idx].Col);
				}
			}
		
			// Fills any added rows across their full width. X = (i + 1) * 100 / newCols; with 3
			// columns that gives 33, 66 and 100.
			for (j = rows; j < newRows; j++)
			{
				for (i = 0; i < newCols; i++)
				{
					coll[i + j * newCols] = new PointCol(new Point((int)((i + 1) 
						* (100.0d / newCols)),
						(int)((j + 1) * (100.0d / newRows))),
						Color.White	);
				}
			}

			// Fills any added columns in every row, including the old rows the copy loop did not
			// reach.
			for (j = 0; j < newRows; j++)
			{
				for (i = cols; i < newCols; i++)
				{
					coll[i + j * newCols] = new PointCol(new Point((int)((i + 1) 
						* (100.0d / newCols)),
						(int)((j + 1) * (100.0d / newRows))),
						Color.White	);
				}
			}

			points = new PointColCollection(coll);

			cols = newCols;
			rows = newRows;

			// Pins the grid edges: top row Y = 0, bottom row Y = 100, first column X = 0, last
			// column X = 100. This overrides the scaled or spaced values at the borders.
			for(i = 0; i < cols; i++)
			{
				points.ar[i].SetY(0);
			}
		
			for(i = 0; i < cols; i++)
			{
				points.ar[i + (rows - 1) * cols].SetY(100);
			}

			for(j = 0; j < rows; j++)
			{
				points.ar[j * cols].SetX(0);
			}

			for(j = 0; j < rows; j++)
			{
				points.ar[cols - 1 + j * cols].SetX(100);
			}
		}

		/// <summary>
		/// x is the column and y is the row. Both go through GetCoordIndex, so out-of-range indices
		/// throw.
		/// </summary>
		public Color GetColorPoint(int x, int y)
		{
			return points[GetCoordIndex(x, y)].Col;
		}

		public void SetColorPoint(int x, int y, Color col)
		{
			points.ar[GetCoordIndex(x, y)].Col = col;
		}

		public Point GetPositionPoint(int x, int y)
		{
			return points[GetCoordIndex(x, y)].Pt;
		}

		/// <summary>
		/// Moves one control point. The point's column and row move with it, so the grid stays
		/// rectilinear. Edge columns and rows are forced to 0 or 100. Inner values are clamped
		/// between the neighbouring points: with left and right neighbours at X 20 and 60, a
		/// requested X of 80 becomes 60.
		/// </summary>
		public void SetPositionPoint(int x, int y, Point pt)
		{
			int i = GetCoordIndex(x, y);

			if(x == 0)
			{
				pt.X = 0;
			}
			else if(x == (cols - 1))
			{
				pt.X = 100;
			}
			else
			{
				// Only inner columns reach this branch, so both x - 1 and x + 1 exist.
				Point ptPrev = points[GetCoordIndex(x - 1, y)].Pt;

				pt.X = Math.Max(ptPrev.X, pt.X);
				
				Point ptNext = points[GetCoordIndex(x + 1, y)].Pt;	
				
				pt.X = Math.Min(ptNext.X, pt.X);
			}
			if(y == 0)
			{
				pt.Y = 0;
			}
			else if(y == (rows - 1))
			{
				pt.Y = 100;
			}
			else
			{
				Point ptPrev = points[GetCoordIndex(x, y - 1)].Pt;

				pt.Y = Math.Max(ptPrev.Y, pt.Y);

				pt.Y = Math.Min(points[GetCoordIndex(x, y + 1)].Pt.Y, pt.Y);
			}

			// Applies the new Y to the whole row y and the new X to the whole column x.
			// DrawExtended reads a cell's edges from single corner points and relies on this
			// sharing.
			int i2;
			for(i2 = 0; i2 < cols; i2++)
			{
				points.ar[i2 + y * cols].SetY(pt.Y);
			}
			for(i2 = 0; i2 < rows; i2++)
			{
				points.ar[x + i2 * cols].SetX(pt.X);
			}

			// Stores the clamped position last. The point's colour is left unchanged.
			points.ar[i].Pt = pt;

		}

		/// <summary>
		/// returns or sets the number of extended gradient columns
		/// </summary>
		[DefaultValue(2)]
		[Category("Appearance")]
		[Description("returns or sets the number of extended gradient columns")]
		public int Columns
		{
			get
			{
				return cols;
			}
			// Follows the same validate-then-rebuild path as ColAdd and ColRemove.
			set
			{
				Verify(value, rows);
				Realloc(value, rows);
			}
		}

		/// <summary>
		/// The grid size is persisted only when the extended style is selected.
		/// </summary>
		public bool ShouldSerializeColumns()
		{
		    return (style == ixnebexGradient.ixnebexGradientExtended);
		}


		/// <summary>
		/// returns or sets the number of extended gradient rows
		/// </summary>
		[Category("Appearance")]
		[Description("returns or sets the number of extended gradient rows")]
		[DefaultValue(2)]
		public int Rows
		{
			get
			{
				return rows;
			}
			set
			{
				Verify(cols, value);
				Realloc(cols, value);
			}
		}

		public bool ShouldSerializeRows()
		{
		    return (style == ixnebexGradient.ixnebexGradientExtended);
		}
		/// <summary>
		/// The setter replaces the collection without checking its length against Columns * Rows.
		/// </summary>
		public PointColCollection UserPoints
		{
			get
			{
				return points;
			}
			set
			{
				points = value;
			}
		}

		public bool ShouldSerializeUserPoints()
		{
		    return (style == ixnebexGradient.ixnebexGradientExtended);
		}

		/// <summary>
		/// Converts a column/row pair into the flat array index. It throws IndexOutOfRangeException
		/// when x &gt;= cols or y &gt;= rows.
		/// </summary>
		int GetCoordIndex(int x, int y)
		{
 		    	if(x >= cols || y >= rows)
		    	{
		    		throw new IndexOutOfRangeException();
	              	}

			return x + y * cols;

		}

		public void DrawGradient(PaintEventArgs e, CRect rc)
		{
			Graphics dc = e.Graphics;

			DrawGradientToDc(dc, rc);
		}

		/// <summary>
		/// The None style draws nothing, and any style value not matched below also draws nothing.
		/// </summary>
		public void DrawGradientToDc(Graphics dc, CRect rc)
		{
		    if(style == ixnebexGradient.ixnebexGradientNone)
		    {
				return;
		    }
		    if(style == ixnebexGradient.ixnebexGradientSimple)
		    {
				DrawSimple(dc, rc);
		    }
		    else if(style == ixnebexGradient.ixnebexGradientExtended)
		    {
				DrawExtended(dc, rc);
		    }
		}

		void DrawSimple(Graphics dc, CRect rc)
		{
		    // Draw simple gradient

		    if(rc.Width <= 0 || rc.Height <= 0)
			{
				return;
			}

		    // An angle of 0 runs the gradient left to right and 90 runs it top to bottom,
		    // following the Horizontal flag.
		    float angle = 0.0f;
		    if(horizontal)
		    {
				angle = 0.0f;
		    }
		    else
		    {
				angle = 90.0f;
		    }

		    LinearGradientBrush br = new LinearGradientBrush(rc.ToRectangle(), 
				colFrom, colTo, angle);

			dc.FillRectangle(br, rc.ToRectangle());

		    // The brush is released after the single fill.
		    br.Dispose();
		}

		/// <summary>
		/// Draws each cell between adjacent grid lines with its own path gradient, coloured by the
		/// cell's four corner points.
		/// </summary>
		void DrawExtended(Graphics dc, CRect rc)
		{		
			// For each cell of the grid we calculate and paint our gradients

			int i,j;

		    int minH, minV, maxH, maxV;
				
			PathGradientBrush pgbrush;

		    Point[] points3;

			Color[] surroundColors;

		    for (j = 0; j < rows - 1; j++)
		    {
				for (i = 0; i < cols - 1; i++)
				{
					// Converts percentages to pixels with integer division. For example, Left 10,
					// Width 200 and X 50 give 10 + 200 * 50 / 100 = 110. The left and right edges
					// come from this column and the next in row j; the top and bottom edges come
					// from rows j and j + 1 in column i.
					minH = rc.Left	+ (rc.Width * points[i		+ j*cols].Pt.X) / 100;
					maxH = rc.Left	+ (rc.Width * points[i + 1	+ j*cols].Pt.X) / 100;

					minV = rc.Top	+ (rc.Height * points[i + (j  )*cols].Pt.Y) / 100;
					maxV = rc.Top	+ (rc.Height * points[i + (j+1) * cols].Pt.Y) / 100;

					// Cells with zero or negative pixel width or height are skipped. This happens
					// when two grid lines share a position or the rectangle is very small.
					if ((maxH - minH ) > 0 && (maxV - minV ) > 0) 
					{
						// Closed rectangle path, clockwise from the top-left corner, with the
						// first point repeated at the end.
						points3 = new Point[5];
						points3[0].X = minH;
						points3[0].Y = minV;
						points3[1].X = maxH;
						points3[1].Y = minV;
						points3[2].X = maxH;
						points3[2].Y = maxV;
						points3[3].X = minH;
						points3[3].Y = maxV;
						points3[4].X = minH;
						points3[4].Y = minV;


						pgbrush = new PathGradientBrush(points3);
						
						// The brush's centre is placed on the cell's top-left corner and given
						// that corner's colour.
						pgbrush.CenterPoint = points3[0];
						pgbrush.CenterColor = this.points[i +   j*cols].Col;
						
						// Corner colours in the same clockwise order as the path: top-left,
						// top-right, bottom-right, bottom-left.
						surroundColors = new Color[4];
						surroundColors[0] = this.points[i +  j*cols].Col;
						surroundColors[1] = this.points[i+1	+ j*cols].Col;
						surroundColors[2] = this.points[i +1 + (j+1)*cols].Col;
						surroundColors[3] = this.points[i   + (j+1)*cols].Col;

						pgbrush.SurroundColors = surroundColors;

						dc.FillRectangle(pgbrush, rc.ToRectangle());

						pgbrush.Dispose();
					}
				}
			}


		}
	}

	public class DrawingQualityException : Exception
	{
		public DrawingQualityException(string description) : 
			base(description)
		{
		}
	}

	/// <summary>
	/// Each Graphics setting is paired with an Apply flag, and only settings whose flag is set are
	/// changed or restored.
	/// </summary>
	[TypeConverter(typeof(DrawingQualityConverter))]
	public class DrawingQuality
	{
		/// <summary>
		/// CompositingMode starts at SourceCopy, which matches its DefaultValue attribute. The
		/// other settings start at their enum zero values.
		/// </summary>
		CompositingMode compositingMode = 
			CompositingMode.SourceCopy, oldCompositingMode = 
			CompositingMode.SourceCopy;

		bool bCompositingMode;

		CompositingQuality compositingQuality, oldCompositingQuality;
		bool bCompositingQuality;

		InterpolationMode interpolationMode, oldInterpolationMode;
		bool bInterpolationMode;

		SmoothingMode smoothingMode, oldSmoothingMode;
		bool bSmoothingMode;

		TextRenderingHint textRenderingHint, oldTextRenderingHint;
		bool bTextRenderingHint;

		/// <summary>
		/// Set by ApplyToGraphics and not cleared by RestoreGraphics. Before the first Apply,
		/// RestoreGraphics does nothing.
		/// </summary>
		bool bOldValues;
	
		public DrawingQuality()
		{
		}

		/// <summary>
		/// Also copies the saved previous values and the bOldValues flag, so a copy can restore
		/// what the source had saved.
		/// </summary>
		public DrawingQuality(DrawingQuality cpy)
		{
			compositingMode = cpy.compositingMode;
			oldCompositingMode = cpy.oldCompositingMode;
			bCompositingMode = cpy.bCompositingMode;
			compositingQuality = cpy.compositingQuality;
			oldCompositingQuality = cpy.oldCompositingQuality;
			bCompositingQuality = cpy.bCompositingQuality;
			interpolationMode = cpy.interpolationMode;
			oldInterpolationMode = cpy.oldInterpolationMode;
			bInterpolationMode = cpy.bInterpolationMode;
			smoothingMode = cpy.smoothingMode;
			oldSmoothingMode = cpy.oldSmoothingMode;
			bSmoothingMode = cpy.bSmoothingMode;
			textRenderingHint = cpy.textRenderingHint;
			oldTextRenderingHint = cpy.oldTextRenderingHint;
			bTextRenderingHint = cpy.bTextRenderingHint;
			bOldValues = cpy.bOldValues;
		}
		/// <summary>
		/// returns or sets the compositing mode
		/// </summary>
		[Category("DrawingQuality")]
		[Description("returns or sets the compositing mode")]
		[DefaultValue(CompositingMode.SourceCopy)]
		public CompositingMode CompositingMode
		{
			get
			{
				return compositingMode;
			}
			set
			{
				compositingMode = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("should the compositing mode be applied")]
		[DefaultValue(false)]
		public bool ApplyCompositingMode
		{
			get
			{
				return bCompositingMode;
			}
			set
			{
				bCompositingMode = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("returns or sets the compositing quality")]
		[DefaultValue(CompositingQuality.Default)]
		public CompositingQuality CompositingQuality
		{
			get
			{
				return compositingQuality;
			}
			set
			{
				compositingQuality = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("should the compositing quality be applied")]
		[DefaultValue(false)]
		public bool ApplyCompositingQuality
		{
			get
			{
				return bCompositingQuality;
			}
			set
			{
				bCompositingQuality = value;
			}
		}

		/// <summary>
		/// returns or sets the interpolation mode
		/// </summary>
		[Category("DrawingQuality")]
		[Description("returns or sets the interpolation mode")]
		[DefaultValue(InterpolationMode.Default)]
		public InterpolationMode InterpolationMode
		{
			get
			{
				return interpolationMode;
			}
			set
			{
				interpolationMode = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("should the interpolation mode be applied")]
		[DefaultValue(false)]
		public bool ApplyInterpolationMode
		{
			get
			{
				return bInterpolationMode;
			}
			set
			{
				bInterpolationMode = value;
			}
		}

		/// <summary>
		/// returns or sets the smoothing mode
		/// </summary>
		[Category("DrawingQuality")]
		[Description("returns or sets the smoothing mode")]
		[DefaultValue(SmoothingMode.Default)]
		public SmoothingMode SmoothingMode
		{
			get
			{
				return smoothingMode;
			}
			set
			{
				smoothingMode = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("should the smoothing mode be applied")]
		[DefaultValue(false)]
		public bool ApplySmoothingMode
		{
			get
			{
				return bSmoothingMode;
			}
			set
			{
				bSmoothingMode = value;
			}
		}

		/// <summary>
		/// returns or sets the text rendering hint
		/// </summary>
		[Category("DrawingQuality")]
		[Description("returns or sets the text rendering hint")]
		[DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint TextRenderingHint
		{
			get
			{
				return textRenderingHint;
			}
			set
			{
				textRenderingHint = value;
			}
		}

		[Category("DrawingQuality")]
		[Description("should the text rendering hint be applied")]
		[DefaultValue(false)]
		public bool ApplyTextRenderingHint
		{
			get
			{
				return bTextRenderingHint;
			}
			set
			{
				bTextRenderingHint = value;
			}
		}

		/// <summary>
		/// For each enabled setting, remembers the Graphics object's current value before
		/// overwriting it. Each call replaces the saved values, so a second Apply before a Restore
		/// saves the values set by the first call.
		/// </summary>
		public void ApplyToGraphics(Graphics dc)
		{
			if(bCompositingMode)
			{
				oldCompositingMode = dc.CompositingMode;
				dc.CompositingMode = compositingMode;
			}
			if(bCompositingQuality)
			{
				oldCompositingQuality = dc.CompositingQuality;
				dc.CompositingQuality = compositingQuality;
			}
			if(bInterpolationMode)
			{
				oldInterpolationMode = dc.InterpolationMode;
				dc.InterpolationMode = interpolationMode;
			}
			if(bSmoothingMode)
			{
				oldSmoothingMode = dc.SmoothingMode;
				dc.SmoothingMode = smoothingMode;
			}
			if(bTextRenderingHint)
			{
				oldTextRenderingHint = dc.TextRenderingHint;
				dc.TextRenderingHint = textRenderingHint;
			}

			bOldValues = true;
		}

		/// <summary>
		/// Restores only the settings whose flags are set at this moment. The flags should not
		/// change between ApplyToGraphics and this call; otherwise a setting could be written from
		/// a value that was never saved.
		/// </summary>
		public void RestoreGraphics(Graphics dc)
		{
			if(bOldValues)
			{
				if(bCompositingMode)
				{
					dc.CompositingMode = oldCompositingMode;
				}
				if(bCompositingQuality)
				{
					dc.CompositingQuality = oldCompositingQuality;
				}
				if(bInterpolationMode)
				{
					dc.InterpolationMode = oldInterpolationMode;
				}
				if(bSmoothingMode)
				{
					dc.SmoothingMode = oldSmoothingMode;
				}
				if(bTextRenderingHint)
				{
					dc.TextRenderingHint = oldTextRenderingHint;
				}
			}
		}
	}
}

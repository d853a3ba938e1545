using System;
using IXNEBEX.Geometry;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// An area of the picture drawn by the user: a geometry in picture
	/// coordinates with an optional tool tip and hyperlink.
	/// </summary>
	public class Region
	{
		private GeometryBase geometry;
		private string hyperlink = "";
		private string toolTip = "";

		/// <summary>
		/// A region needs a geometry; Id and drawing read it without checking.
		/// </summary>
		public Region(GeometryBase geometry)
		{
			if (geometry == null)
			{
				throw new ArgumentNullException("geometry");
			}
			this.geometry = geometry;
		}

		/// <summary>
		/// The shape of the region (picture coordinates)
		/// </summary>
		public GeometryBase Geometry
		{
			get { return geometry; }
		}

		/// <summary>
		/// Identifies the region in the control's Regions (given when it is added)
		/// </summary>
		public int Id
		{
			// The id lives in the geometry. Regions.Add overwrites it, so it is meaningful only
			// once the region is added.
			get { return geometry.Id; }
		}

		/// <summary>
		/// Link that a click on the region opens ("" for none)
		/// </summary>
		public string Hyperlink
		{
			get { return hyperlink; }
			// null is stored as "", so callers can test Length without a null check.
			set { hyperlink = (value == null) ? "" : value; }
		}

		/// <summary>
		/// Text shown while the mouse is over the region ("" for none)
		/// </summary>
		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = (value == null) ? "" : value; }
		}
	}
}

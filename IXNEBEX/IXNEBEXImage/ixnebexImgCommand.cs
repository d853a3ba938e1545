namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// The commands of the IXNEBEXImage control (see IXNEBEXImage.StartCommand)
	/// </summary>
	public enum ixnebexImgCommand
	{
		// default command: hyperlinks, region clicks, tool tips, context menu
		Select,
		Pan,
		ZoomPlus,
		ZoomMinus,
		ZoomWindow,
		Magnification,
		// region commands: the user draws a region, NewRegion is raised
		RegionPoint,
		RegionLine,
		RegionLineString,
		RegionPolygon,
		RegionRectangle,
		RegionEllipse,
		RegionCircle,
		/// <summary>
		/// Text regions use Regions.Font, given to the geometry by Regions.Add.
		/// </summary>
		RegionText
	}
}

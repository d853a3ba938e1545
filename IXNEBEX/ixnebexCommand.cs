namespace IXNEBEX
{
	// IXNEBEXViewCommands: commands started with the mouse
	public enum ixnebexCommand
	{
		/// <summary>
		/// Pan is 0, so an unset command means Pan.
		/// </summary>
		Pan,
		ZoomInPic,
		ZoomOutPic,
		ZoomWindow,
	}
}

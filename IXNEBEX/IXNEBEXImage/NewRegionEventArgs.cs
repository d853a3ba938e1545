using System;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Data of the NewRegion event: the region the user has just drawn.
	/// </summary>
	public class NewRegionEventArgs : EventArgs
	{
		private Region region;

		/// <summary>
		/// Keeps the reference as given, so handlers get the same Region object.
		/// </summary>
		public NewRegionEventArgs(Region region)
		{
			this.region = region;
		}

		public Region Region
		{
			get { return region; }
		}
	}
}

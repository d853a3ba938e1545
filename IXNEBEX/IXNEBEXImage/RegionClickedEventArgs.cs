using System;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// Data of the RegionClicked event: the id of the clicked region.
	/// </summary>
	public class RegionClickedEventArgs : EventArgs
	{
		private int id;

		/// <summary>
		/// Matches Region.Id; look the region up with Regions.GetById.
		/// </summary>
		public RegionClickedEventArgs(int id)
		{
			this.id = id;
		}

		public int Id
		{
			get { return id; }
		}
	}
}

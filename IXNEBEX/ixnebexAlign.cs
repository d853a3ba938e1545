namespace IXNEBEX
{
	/// <summary>
	/// Horizontal alignment of the lines of a text
	/// </summary>
	public enum ixnebexAlign
	{
		/// <summary>
		/// Left is 0, the value a field holds before it is set.
		/// </summary>
		Left,
		Center,
		Right
	}
}

namespace IXNEBEX
{
	/// <summary>
	/// bits per pixel of an image
	/// </summary>
	public enum ixnebexBitsPerPixel
	{
	}
}

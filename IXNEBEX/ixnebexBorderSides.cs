using System;

namespace IXNEBEX
{
	/// <summary>
	/// Which sides of a border are drawn
	/// </summary>
	[Flags]
	public enum ixnebexBorderSides
	{
		Left = 1,
		Top = 2,
		Right = 4,
		Bottom = 8,
		/// <summary>
		/// All is 15, the four side bits together.
		/// </summary>
		All = Left | Top | Right | Bottom
	}
}

using System;

namespace IXNEBEX
{
	/// <summary>
	/// units of measurement known by IXNEBEXGraphicsUnitType and the conversion helpers
	/// </summary>
	public enum ixnebexGraphicsUnitEnum
	{
		/// <summary>
		/// Values follow member order; inserting a member shifts all later ones.
		/// </summary>
		Display,
		Point,
		Document,
		Inch,
		Millimeter,
		Pixel,
		World,
		PrinterDisplay,
		HundredthsOfAMillimeter,
		TenthsOfAMillimeter,
		ThousandthsOfAnInch,
		Twips
	}
}

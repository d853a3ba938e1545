using System;

namespace IXNEBEX.Util
{
	/// <summary>
	/// Marks a class or member whose name must be kept as it is
	/// (it is looked up by name, e.g. by the designer or by reflection).
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public class DoNotObfuscate : Attribute
	{
	}
}

namespace IXNEBEX
{
	/// <summary>
	/// Same as IXNEBEX.Util.DoNotObfuscate.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public class DoNotObfuscate : IXNEBEX.Util.DoNotObfuscate
	{
	}
}

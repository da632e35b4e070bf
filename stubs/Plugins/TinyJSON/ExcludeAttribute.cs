// Stand-in for TinyJSON's Exclude attribute: marks a field or property that JSON encoding leaves out.
using System;

namespace TinyJSON
{
	/// <summary>Leaves the field or property out of the JSON.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class Exclude : Attribute
	{
	}
}

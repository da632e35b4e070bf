// Stand-in for the AOT compiler's MonoPInvokeCallback attribute (namespace AOT): marks a static method that
// native code calls back.
using System;

namespace AOT
{
	/// <summary>Marks a static method handed to native code as a callback of the delegate type.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}

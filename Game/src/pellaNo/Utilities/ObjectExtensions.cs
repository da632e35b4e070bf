using System.Collections.Generic;

namespace pellaNo.Utilities
{
	/// <summary>
	/// Helpers for values of unknown type, such as parsed JSON.
	/// </summary>
	public static class ObjectExtensions
	{
		/// <summary>
		/// The value under the key when there is one of type T; otherwise the type's default and
		/// false.
		/// </summary>
		public static bool TryGetValue<T>(IDictionary<string, object> dictionary, string key, out T value)
		{
			object found;
			if (dictionary != null && dictionary.TryGetValue(key, out found) && found is T)
			{
				value = (T)found;
				return true;
			}
			value = default(T);
			return false;
		}
	}
}

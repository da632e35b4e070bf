using System.Collections.Generic;

/// <summary>
/// Helpers for dictionaries.
/// </summary>
public static class DictionaryExtension
{
	/// <summary>
	/// The value under the key, or the type's default when the key is missing.
	/// </summary>
	public static TValue Get<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
	{
		TValue value;
		dictionary.TryGetValue(key, out value);
		return value;
	}

	/// <summary>
	/// The keys as a new list, in the dictionary's order.
	/// </summary>
	public static List<TKey> KeysAsList<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
	{
		return new List<TKey>(dictionary.Keys);
	}

	/// <summary>
	/// The values as a new list, in the dictionary's order.
	/// </summary>
	public static List<TValue> ValuesAsList<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
	{
		return new List<TValue>(dictionary.Values);
	}

	/// <summary>
	/// The dictionary as JSON text.
	/// </summary>
	public static string JSONString(this Dictionary<string, object> dictionary)
	{
		return MiniJSON.Json.Serialize(dictionary);
	}
}

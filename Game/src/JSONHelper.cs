using System.Collections.Generic;

/// <summary>
/// JSON text to and from plain objects, as the notification store and the Google Play listener use
/// them: objects are Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, whole numbers that fit an
/// int are int and other numbers double. The parsing and writing go through MiniJSON.
/// </summary>
public static class JSONHelper
{
	/// <summary>
	/// The records the text holds: the object itself, or each object of an array. None when the
	/// text is empty or no JSON.
	/// </summary>
	public static List<Dictionary<string, object>> JsonToDictionary(string json)
	{
		List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
		object value = Parse(json);
		if (value is Dictionary<string, object>)
		{
			records.Add((Dictionary<string, object>)value);
		}
		else if (value is List<object>)
		{
			foreach (object item in (List<object>)value)
			{
				if (item is Dictionary<string, object>)
				{
					records.Add((Dictionary<string, object>)item);
				}
			}
		}
		return records;
	}

	/// <summary>
	/// The object the text holds, or null when it holds no JSON of that type.
	/// </summary>
	public static T ToObject<T>(string json) where T : class
	{
		return Parse(json) as T;
	}

	public static string ToJson(object value)
	{
		return MiniJSON.Json.Serialize(value);
	}

	static object Parse(string json)
	{
		return string.IsNullOrEmpty(json) ? null : Narrow(MiniJSON.Json.Deserialize(json));
	}

	static object Narrow(object value)
	{
		if (value is long)
		{
			long number = (long)value;
			return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : (double)number;
		}
		if (value is Dictionary<string, object>)
		{
			Dictionary<string, object> dict = (Dictionary<string, object>)value;
			foreach (string key in new List<string>(dict.Keys))
			{
				dict[key] = Narrow(dict[key]);
			}
		}
		else if (value is List<object>)
		{
			List<object> list = (List<object>)value;
			for (int i = 0; i < list.Count; i++)
			{
				list[i] = Narrow(list[i]);
			}
		}
		return value;
	}
}

// Stand-in for MiniJSON: JSON text to and from plain objects (Dictionary<string, object>, List<object>,
// string, long, double, bool, null). The parsing and writing are handed on to Newtonsoft.Json.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
	/// <summary>Reads and writes JSON as plain objects.</summary>
	public static class Json
	{
		/// <summary>
		/// The object the JSON text holds: objects as Dictionary&lt;string, object&gt;, arrays as List&lt;object&gt;,
		/// whole numbers as long, other numbers as double. Null when the text is no JSON.
		/// </summary>
		public static object Deserialize(string json)
		{
			if (json == null)
			{
				return null;
			}
			try
			{
				using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
				{
					reader.DateParseHandling = DateParseHandling.None;
					return ToObject(JToken.ReadFrom(reader));
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object ToObject(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					Dictionary<string, object> dict = new Dictionary<string, object>();
					foreach (JProperty property in ((JObject)token).Properties())
					{
						dict[property.Name] = ToObject(property.Value);
					}
					return dict;
				case JTokenType.Array:
					List<object> list = new List<object>();
					foreach (JToken item in (JArray)token)
					{
						list.Add(ToObject(item));
					}
					return list;
				case JTokenType.Integer:
					return token.Value<long>();
				case JTokenType.Float:
					return token.Value<double>();
				case JTokenType.Boolean:
					return token.Value<bool>();
				case JTokenType.Null:
					return null;
				default:
					return token.ToString();
			}
		}

		/// <summary>The object written as compact JSON text.</summary>
		public static string Serialize(object obj)
		{
			return Serialize(obj, false);
		}

		/// <summary>The object written as JSON text, indented when humanReadable.</summary>
		public static string Serialize(object obj, bool humanReadable)
		{
			return JsonConvert.SerializeObject(obj, humanReadable ? Formatting.Indented : Formatting.None);
		}
	}
}

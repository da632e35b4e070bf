// Stand-in for SimpleJSON: a JSON tree of nodes read by key or index, with values as text, numbers or flags.
// A missing key gives an empty node (empty text, 0, false, an empty object or array) instead of failing.
// The parsing is handed on to Newtonsoft.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
	/// <summary>A node of the tree: a value, an object (JSONClass) or an array (JSONArray).</summary>
	public class JSONNode
	{
		string mValue;

		internal JSONNode(string value)
		{
			mValue = value;
		}

		/// <summary>The child under the key; an empty node when there is none.</summary>
		public virtual JSONNode this[string key]
		{
			get { return new JSONNode(null); }
		}

		/// <summary>The child at the index; an empty node when there is none.</summary>
		public virtual JSONNode this[int index]
		{
			get { return new JSONNode(null); }
		}

		/// <summary>Number of children.</summary>
		public virtual int Count
		{
			get { return 0; }
		}

		/// <summary>The value as text; empty for a missing node.</summary>
		public virtual string Value
		{
			get { return mValue ?? string.Empty; }
		}

		public int AsInt
		{
			get
			{
				double d;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
			}
		}

		public bool AsBool
		{
			get
			{
				bool b;
				return bool.TryParse(Value, out b) ? b : !string.IsNullOrEmpty(Value) && Value != "0";
			}
		}

		/// <summary>This node as an object; a missing node gives an empty one, a value or array null.</summary>
		public virtual JSONClass AsObject
		{
			get { return IsMissing ? new JSONClass() : this as JSONClass; }
		}

		/// <summary>This node as an array; a missing node gives an empty one, a value or object null.</summary>
		public virtual JSONArray AsArray
		{
			get { return IsMissing ? new JSONArray() : this as JSONArray; }
		}

		bool IsMissing
		{
			get { return mValue == null && GetType() == typeof(JSONNode); }
		}

		public static implicit operator string(JSONNode node)
		{
			return node == null ? null : node.Value;
		}

		internal static JSONNode FromToken(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					JSONClass obj = new JSONClass();
					foreach (JProperty property in ((JObject)token).Properties())
					{
						obj.Add(property.Name, FromToken(property.Value));
					}
					return obj;
				case JTokenType.Array:
					JSONArray array = new JSONArray();
					foreach (JToken item in (JArray)token)
					{
						array.Add(FromToken(item));
					}
					return array;
				case JTokenType.Null:
					return new JSONNode(null);
				case JTokenType.Boolean:
					return new JSONNode(token.Value<bool>() ? "true" : "false");
				default:
					return new JSONNode(((JValue)token).ToString(CultureInfo.InvariantCulture));
			}
		}
	}

	/// <summary>A JSON object: children by key, in their order.</summary>
	public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>>
	{
		readonly List<KeyValuePair<string, JSONNode>> items = new List<KeyValuePair<string, JSONNode>>();

		public JSONClass() : base(string.Empty)
		{
		}

		public override JSONNode this[string key]
		{
			get
			{
				foreach (KeyValuePair<string, JSONNode> pair in items)
				{
					if (pair.Key == key)
					{
						return pair.Value;
					}
				}
				return base[key];
			}
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public bool ContainsKey(string key)
		{
			return items.Exists(pair => pair.Key == key);
		}

		/// <summary>Sets the child under the key.</summary>
		public void Add(string key, JSONNode node)
		{
			items.RemoveAll(pair => pair.Key == key);
			items.Add(new KeyValuePair<string, JSONNode>(key, node));
		}

		public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>A JSON array: children by index.</summary>
	public class JSONArray : JSONNode, IEnumerable<JSONNode>
	{
		readonly List<JSONNode> items = new List<JSONNode>();

		public JSONArray() : base(string.Empty)
		{
		}

		public override JSONNode this[int index]
		{
			get { return index >= 0 && index < items.Count ? items[index] : base[index]; }
		}

		public override int Count
		{
			get { return items.Count; }
		}

		/// <summary>Appends a child.</summary>
		public void Add(JSONNode node)
		{
			items.Add(node);
		}

		public IEnumerator<JSONNode> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Parses JSON text into a tree.</summary>
	public static class SJSON
	{
		/// <summary>The root node of the text; throws on text that is no JSON.</summary>
		public static JSONNode Parse(string json)
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
			{
				reader.DateParseHandling = DateParseHandling.None;
				return JSONNode.FromToken(JToken.ReadFrom(reader));
			}
		}
	}
}

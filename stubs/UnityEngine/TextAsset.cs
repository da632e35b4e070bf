// Stand-in for the Unity engine: TextAsset, a text or binary file shipped under a Resources folder.
using System.Text;

namespace UnityEngine
{
	/// <summary>A file's contents as text and bytes.</summary>
	public class TextAsset : Object
	{
		readonly byte[] data;

		internal TextAsset(string name, byte[] data)
		{
			this.name = name;
			this.data = data;
		}

		/// <summary>The contents read as UTF-8.</summary>
		public string text
		{
			get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); }
		}

		/// <summary>The raw contents.</summary>
		public byte[] bytes
		{
			get { return data; }
		}

		public override string ToString()
		{
			return text;
		}
	}
}

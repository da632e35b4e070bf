using System;
using System.Collections.Generic;

namespace pellaNo.Collections
{
	/// <summary>
	/// Values keyed by a hash (see gtHelpers.Hash). Reading a missing key gives the type's default
	/// instead of throwing, and writing one adds it.
	/// </summary>
	[Serializable]
	public class gtHashTable<T> : Dictionary<int, T>
	{
		public gtHashTable()
		{
		}

		public gtHashTable(int capacity) : base(capacity)
		{
		}

		protected gtHashTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public new T this[int key]
		{
			get
			{
				T value;
				TryGetValue(key, out value);
				return value;
			}
			set
			{
				base[key] = value;
			}
		}

		public bool Contains(int key)
		{
			return ContainsKey(key);
		}

		/// <summary>
		/// An unsigned hash is kept under the int of the same bits.
		/// </summary>
		public bool Contains(uint key)
		{
			return ContainsKey(unchecked((int)key));
		}

		public void Add(uint key, T value)
		{
			Add(unchecked((int)key), value);
		}
	}
}

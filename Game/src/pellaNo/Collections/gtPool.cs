using System.Collections.Generic;

namespace pellaNo.Collections
{
	/// <summary>
	/// A fixed number of reusable items. Reserve hands out an item (made on first need), Release
	/// takes it back for later reuse; Count is how many are out, and the last one out is GetEnd.
	/// </summary>
	public class gtPool<T> where T : class, new()
	{
		private int capacity;
		private List<T> reserved;
		private Stack<T> free;

		public gtPool(int capacity)
		{
			this.capacity = capacity;
			reserved = new List<T>(capacity);
			free = new Stack<T>(capacity);
		}

		/// <summary>
		/// Number of items reserved.
		/// </summary>
		public int Count
		{
			get { return reserved.Count; }
		}

		public bool CanReserve()
		{
			return reserved.Count < capacity;
		}

		/// <summary>
		/// An item out of the pool, or null when every item is out.
		/// </summary>
		public T Reserve()
		{
			if (!CanReserve())
			{
				return null;
			}
			T item = free.Count > 0 ? free.Pop() : new T();
			reserved.Add(item);
			return item;
		}

		/// <summary>
		/// Returns an item to the pool; an item not out of this pool is ignored.
		/// </summary>
		public void Release(T item)
		{
			if (item != null && reserved.Remove(item))
			{
				free.Push(item);
			}
		}

		public void ReleaseAll()
		{
			for (int i = reserved.Count - 1; i >= 0; --i)
			{
				free.Push(reserved[i]);
			}
			reserved.Clear();
		}

		/// <summary>
		/// The item reserved last, or null when none is out.
		/// </summary>
		public T GetEnd()
		{
			return reserved.Count > 0 ? reserved[reserved.Count - 1] : null;
		}

		/// <summary>
		/// Drops every item; the pool makes new ones on later reservations.
		/// </summary>
		public void Destroy()
		{
			reserved.Clear();
			free.Clear();
		}
	}
}

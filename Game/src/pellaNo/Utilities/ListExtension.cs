using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Helpers for lists.
/// </summary>
public static class ListExtension
{
	/// <summary>
	/// A new list of the items ordered by the field, smallest first unless descending is set;
	/// items with equal fields keep their order.
	/// </summary>
	public static List<T> SortByField<T, TKey>(this List<T> list, Func<T, TKey> field, bool descending = false) where TKey : IComparable<TKey>
	{
		return descending ? list.OrderByDescending(field).ToList() : list.OrderBy(field).ToList();
	}

	/// <summary>
	/// True when an item matches.
	/// </summary>
	public static bool Contains<T>(this List<T> list, Predicate<T> match)
	{
		return list.Exists(match);
	}
}

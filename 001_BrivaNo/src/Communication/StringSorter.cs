using System;

namespace BrivaNo.Communication
{
	/// <summary>
	/// An item sorted by its string key.
	/// </summary>
	public interface IStringSortable
	{
		string id { get; }
	}

	/// <summary>
	/// In-place ordinal sorts of strings and of string-keyed items.
	/// </summary>
	public static class StringSorter
	{
		public static void Sort(string[] list)
		{
			Array.Sort(list, StringComparer.Ordinal);
		}

		public static void Sort(IStringSortable[] items)
		{
			Array.Sort(items, delegate(IStringSortable a, IStringSortable b) { return string.CompareOrdinal(a.id, b.id); });
		}
	}
}

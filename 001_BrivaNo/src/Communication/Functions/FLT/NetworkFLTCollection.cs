using System;
using System.Collections;

namespace BrivaNo.Communication.Functions.FLT
{
	/// <summary>
	/// Queue of network folders still to be fetched for an FLT; the item at index 0 is the
	/// request in flight. Callers lock SyncRoot.
	/// </summary>
	public class NetworkFLTCollection
	{
		public class Entry
		{
			public string entry;
			public DateTime time;
			public int base_parent;

			public Entry(string entry, DateTime time, int base_parent)
			{
				this.entry = entry;
				this.time = time;
				this.base_parent = base_parent;
			}
		}

		private ArrayList items = new ArrayList();

		public object SyncRoot
		{
			get { return items.SyncRoot; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public Entry this[int i]
		{
			get { return (Entry)items[i]; }
		}

		public void Add(string entry, DateTime time, int base_parent)
		{
			items.Add(new Entry(entry, time, base_parent));
		}

		/// <summary>
		/// Puts the folder next, behind the request in flight, and drops an earlier copy of it.
		/// </summary>
		public void MoveFirst(string entry, DateTime time, int base_parent)
		{
			for (int i = 1; i < items.Count; ++i)
			{
				if (this[i].entry == entry && this[i].base_parent == base_parent)
				{
					items.RemoveAt(i);
					break;
				}
			}
			items.Insert(Math.Min(1, items.Count), new Entry(entry, time, base_parent));
		}

		/// <summary>Drops the finished request at index 0.</summary>
		public void RemoveActual()
		{
			if (items.Count > 0)
			{
				items.RemoveAt(0);
			}
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}
	}
}

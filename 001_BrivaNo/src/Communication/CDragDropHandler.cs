using System;
using System.Windows.Forms;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication
{
	/// <summary>
	/// Payload of a drag of blockers, rule groups or hosts between the host tree, the rule tree
	/// and the blocker grids.
	/// </summary>
	public class CDragDropHandler
	{
		/// <summary>Where the drag started.</summary>
		public enum Source
		{
			Blocker,
			RuleGroup,
			Role
		}

		public long[] id;
		public MainDatabase.Types type;
		public Source source;

		private static readonly string Format = typeof(CDragDropHandler).FullName;
		/// <summary>The payload of the drag started last.</summary>
		private static CDragDropHandler current;

		public static object CreateDragData(long[] ids, MainDatabase.Types type)
		{
			return CreateDragData(ids, type, Source.Blocker);
		}

		public static object CreateDragData(long[] ids, MainDatabase.Types type, Source src)
		{
			CDragDropHandler data = new CDragDropHandler();
			data.id = ids;
			data.type = type;
			data.source = src;
			current = data;
			return new DataObject(Format, data);
		}

		/// <summary>
		/// True when the drag carries the payload of the drag in progress. Under Mono a click that
		/// starts a drag (no move) is dropped at once with the data of the drag before it.
		/// </summary>
		public static bool IsCyvoRaDrag(DragEventArgs e)
		{
			return e.Data != null && e.Data.GetDataPresent(Format) && e.Data.GetData(Format) == current;
		}

		/// <summary>The payload of the drag, or null when it carries none.</summary>
		public static CDragDropHandler GetFromDropArgs(DragEventArgs e)
		{
			if (!IsCyvoRaDrag(e))
			{
				return null;
			}
			return e.Data.GetData(Format) as CDragDropHandler;
		}
	}
}

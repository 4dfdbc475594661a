// Stand-in for DevExpress: the collection behind ColumnView.FormatConditions.
using System.Collections;

namespace DevExpress.XtraGrid
{
	public class StyleFormatConditionCollection : CollectionBase
	{
		public StyleFormatCondition this[int index]
		{
			get { return (StyleFormatCondition)List[index]; }
		}

		public void AddRange(StyleFormatCondition[] conditions)
		{
			foreach (StyleFormatCondition c in conditions)
				List.Add(c);
		}
	}
}

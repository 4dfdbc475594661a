// Stand-in for DevExpress: GridControl.ViewCollection, the views a grid owns.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public class ViewRepositoryCollection : CollectionBase
	{
		public BaseView this[int index]
		{
			get { return (BaseView)List[index]; }
		}

		public void AddRange(BaseView[] views)
		{
			foreach (BaseView v in views)
				List.Add(v);
		}
	}
}

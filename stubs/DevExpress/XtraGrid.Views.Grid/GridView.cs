// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.GridView; the tabular view that its
// GridControl shows in a DataGridView, without grouping.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : ColumnView
	{
		GridViewAppearances appearance = new GridViewAppearances();
		GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
		GridOptionsSelection optionsSelection = new GridOptionsSelection();
		GridOptionsView optionsView = new GridOptionsView();

		public GridView()
		{
			optionsSelection.Changed = delegate { if (Grid != null) Grid.MultiSelect = optionsSelection.MultiSelect; };
		}

		public GridViewAppearances Appearance
		{
			get { return appearance; }
		}

		public GridOptionsBehavior OptionsBehavior
		{
			get { return optionsBehavior; }
		}

		public GridOptionsSelection OptionsSelection
		{
			get { return optionsSelection; }
		}

		public GridOptionsView OptionsView
		{
			get { return optionsView; }
		}

		public int GroupCount
		{
			get { return 0; }
		}

		public event RowAllowEventHandler BeforeLeaveRow;

		public GridHitInfo CalcHitInfo(Point pt)
		{
			return new GridHitInfo(Grid == null ? InvalidRowHandle : Grid.HitTest(pt.X, pt.Y).RowIndex);
		}

		public void MakeRowVisible(int rowHandle, bool invalidate)
		{
			if (IsValid(rowHandle) && !Grid.Rows[rowHandle].Displayed)
			{
				Grid.FirstDisplayedScrollingRowIndex = rowHandle;
				ScrollBar bar = monoScrollBar == null ? null : monoScrollBar.GetValue(Grid) as ScrollBar;
				if (bar != null && monoScroll != null && bar.Visible)
				{
					int y = 0;
					for (int i = 0; i < rowHandle; i++)
						if (Grid.Rows[i].Visible)
							y += Grid.Rows[i].Height;
					bar.Value = Math.Max(bar.Minimum, Math.Min(y, bar.Maximum - bar.LargeChange + 1));
					monoScroll.Invoke(Grid, new object[] { bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value) });
				}
			}
		}

		// Mono's DataGridView keeps its view when FirstDisplayedScrollingRowIndex is set; its scroll bar is moved as by the user.
		static readonly System.Reflection.FieldInfo monoScrollBar = typeof(DataGridView).GetField("verticalScrollBar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		static readonly System.Reflection.MethodInfo monoScroll = typeof(DataGridView).GetMethod("OnVScrollBarScroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

		protected virtual void OnVertScroll(object sender, ScrollEventArgs e)
		{
		}

		protected virtual void OnHScroll(object sender, EventArgs e)
		{
		}

		internal void RaiseScroll(ScrollEventArgs e)
		{
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
				OnVertScroll(Grid, e);
			else
				OnHScroll(Grid, e);
		}

		internal bool RaiseBeforeLeaveRow(int rowHandle)
		{
			RowAllowEventArgs e = new RowAllowEventArgs(rowHandle, true);
			if (BeforeLeaveRow != null)
				BeforeLeaveRow(this, e);
			return e.Allow;
		}

		internal override bool Editable
		{
			get { return optionsBehavior.Editable; }
		}

		internal override bool NewItemRow
		{
			get { return optionsBehavior.Editable && optionsView.NewItemRowPosition != NewItemRowPosition.None; }
		}

		internal override void LayoutColumns()
		{
			DataGridView g = Grid;
			if (g != null)
			{
				g.ColumnHeadersVisible = optionsView.ShowColumnHeaders;
				g.RowHeadersVisible = optionsView.ShowIndicator;
				g.CellBorderStyle = optionsView.ShowHorzLines ? (optionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal) : (optionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
				g.MultiSelect = optionsSelection.MultiSelect;
				g.ReadOnly = !optionsBehavior.Editable;
			}
			base.LayoutColumns();
		}
	}
}

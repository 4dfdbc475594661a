// Stand-in for DevExpress: the in-place editing of a TreeList or VGridControl cell through the
// editor control of its repository item, laid over the cell until it loses focus.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList
{
	internal static class CellEditor
	{
		// commit gets the edited value and returns false to keep the editor open.
		public static BaseEdit Show(DataGridView grid, int column, int row, RepositoryItem item, object value, Func<object, bool> commit)
		{
			BaseEdit editor = item.CreateEditor();
			editor.EditValue = value;
			editor.Bounds = grid.GetCellDisplayRectangle(column, row, false);
			bool done = false;
			editor.Leave += delegate
			{
				if (done)
					return;
				if (!commit(editor.EditValue))
				{
					grid.BeginInvoke(new MethodInvoker(delegate { editor.Focus(); }));
					return;
				}
				done = true;
				grid.BeginInvoke(new MethodInvoker(delegate { grid.Controls.Remove(editor); editor.Dispose(); }));
			};
			grid.Controls.Add(editor);
			editor.Focus();
			return editor;
		}
	}
}

// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.BaseView; a non-visual view that its
// GridControl shows; Click, MouseDown and Draw come from the grid's DataGridView.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		internal bool Initializing;

		public string Name { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public GridControl GridControl { get; set; }

		public event EventHandler Click;
		public event MouseEventHandler MouseDown;

		internal DataGridView Grid
		{
			get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; }
		}

		public void Invalidate()
		{
			if (Grid != null)
				Grid.Invalidate();
		}

		protected virtual void Draw(GraphicsCache e)
		{
		}

		internal void RaiseDraw(GraphicsCache e)
		{
			Draw(e);
		}

		internal void RaiseClick(EventArgs e)
		{
			if (Click != null)
				Click(this, e);
		}

		internal void RaiseMouseDown(MouseEventArgs e)
		{
			if (MouseDown != null)
				MouseDown(this, e);
		}

		internal virtual void LayoutColumns()
		{
		}

		public void BeginInit()
		{
			Initializing = true;
		}

		public void EndInit()
		{
			Initializing = false;
			LayoutColumns();
		}
	}
}

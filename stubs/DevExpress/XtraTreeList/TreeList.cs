// Stand-in for DevExpress: DevExpress.XtraTreeList.TreeList; a UserControl holding a DataGridView
// whose rows are the shown (expanded) nodes, the first column indented by level with a +/- button
// and the node images. Nodes come from DataSource/DataMember (KeyFieldName, ParentFieldName) or
// from AppendNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
	public class TreeList : UserControl, ISupportInitialize
	{
		const int Indent = 16;
		readonly DataGridView grid = new DataGridView();
		readonly TreeListNodes nodes;
		readonly TreeListColumnCollection columns;
		readonly TreeListMultiSelection selection;
		readonly Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
		readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		object dataSource;
		string dataMember = "";
		IList list;
		IBindingList boundList;
		PropertyDescriptorCollection properties;
		TreeListNode focused;
		int nextId;
		int unboundLoad;
		bool initializing;
		bool refreshPending;
		bool updating;

		public TreeList()
		{
			nodes = new TreeListNodes(this, null);
			columns = new TreeListColumnCollection(this);
			selection = new TreeListMultiSelection(this);
			KeyFieldName = "ID";
			ParentFieldName = "ParentID";
			ImageIndexFieldName = "ImageIndex";
			Appearance = new TreeListAppearanceCollection();
			AppearancePrint = new TreeListPrintAppearanceCollection();
			OptionsBehavior = new TreeListOptionsBehavior();
			OptionsMenu = new TreeListOptionsMenu();
			OptionsPrint = new TreeListOptionsPrint();
			OptionsSelection = new TreeListOptionsSelection();
			OptionsView = new TreeListOptionsView();
			NodesIterator = new TreeListNodesIterator(this);
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = false;
			grid.BackgroundColor = SystemColors.Window;
			// As OptionsView.AutoWidth of DevExpress, true by default: the columns share the tree's width.
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.CellFormatting += Grid_CellFormatting;
			grid.CellPainting += Grid_CellPainting;
			grid.CellMouseDown += Grid_CellMouseDown;
			grid.CellBeginEdit += Grid_CellBeginEdit;
			grid.CellValidating += Grid_CellValidating;
			grid.CellEndEdit += delegate(object s, DataGridViewCellEventArgs e) { NodeAt(e.RowIndex).SetValue(grid.Columns[e.ColumnIndex].Tag, grid[e.ColumnIndex, e.RowIndex].Value); };
			grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
			grid.CurrentCellChanged += delegate { if (!updating) FocusChanged(); };
			grid.SelectionChanged += delegate { if (!updating) SelectionFromGrid(); };
			grid.KeyDown += Grid_KeyDown;
			grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
			grid.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
			grid.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
			grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
			grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
			grid.DragEnter += delegate(object s, DragEventArgs e) { OnDragEnter(e); };
			grid.DragOver += delegate(object s, DragEventArgs e) { OnDragOver(e); };
			grid.DragDrop += delegate(object s, DragEventArgs e) { OnDragDrop(e); };
			grid.DragLeave += delegate(object s, EventArgs e) { OnDragLeave(e); };
			grid.GotFocus += delegate(object s, EventArgs e) { OnGotFocus(e); };
			grid.LostFocus += delegate(object s, EventArgs e) { OnLostFocus(e); };
			Controls.Add(grid);
		}

		public TreeListAppearanceCollection Appearance { get; private set; }
		public TreeListPrintAppearanceCollection AppearancePrint { get; private set; }
		public TreeListOptionsBehavior OptionsBehavior { get; private set; }
		public TreeListOptionsMenu OptionsMenu { get; private set; }
		public TreeListOptionsPrint OptionsPrint { get; private set; }
		public TreeListOptionsSelection OptionsSelection { get; private set; }
		public TreeListOptionsView OptionsView { get; private set; }
		public TreeListNodesIterator NodesIterator { get; private set; }
		public BorderStyles BorderStyle { get; set; }
		public string KeyFieldName { get; set; }
		public string ParentFieldName { get; set; }
		public string ImageIndexFieldName { get; set; }
		public ImageList SelectImageList { get; set; }
		public ImageList StateImageList { get; set; }

		public TreeListColumnCollection Columns
		{
			get { return columns; }
		}

		public TreeListNodes Nodes
		{
			get { return nodes; }
		}

		public TreeListMultiSelection Selection
		{
			get { return selection; }
		}

		public RepositoryItemCollection RepositoryItems
		{
			get { return repositoryItems; }
		}

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Bind(); }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; Bind(); }
		}

		public TreeListNode FocusedNode
		{
			get { return focused; }
			set { SetFocusedNode(value); }
		}

		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = grid.AllowDrop = value; }
		}

		public event NodeEventHandler AfterFocusNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event BeforeExpandEventHandler BeforeExpand;
		public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
		public event CompareNodeValuesEventHandler CompareNodeValues;
		public event EventHandler SelectionChanged;
		public event BaseContainerValidateEditorEventHandler ValidatingEditor;

		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));
		}

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			TreeListNode node = new TreeListNode(this, parentNode, nextId++);
			node.Values = nodeData is object[] ? (object[])((object[])nodeData).Clone() : new object[columns.Count];
			(parentNode == null ? nodes : parentNode.Nodes).List.Add(node);
			RefreshView();
			return node;
		}

		public TreeListNode FindNodeByID(int id)
		{
			return Find(nodes, n => n.Id == id);
		}

		public TreeListNode FindNodeByKeyID(object key)
		{
			TreeListNode node;
			return key != null && byKey.TryGetValue(key, out node) ? node : null;
		}

		public void BeginUnboundLoad()
		{
			unboundLoad++;
		}

		public void EndUnboundLoad()
		{
			if (--unboundLoad <= 0)
			{
				unboundLoad = 0;
				RefreshView();
			}
		}

		public void ClearSorting()
		{
			foreach (TreeListColumn c in columns)
				c.SortOrder = SortOrder.None;
		}

		public void ExpandAll()
		{
			NodesIterator.DoOperation(new ExpandOperation());
		}

		public void SetFocusedNode(TreeListNode node)
		{
			for (TreeListNode p = node == null ? null : node.ParentNode; p != null; p = p.ParentNode)
				p.Expanded = true;
			EnsureRows();
			int row = RowOf(node);
			if (row >= 0 && grid.Columns.Count > 0)
				grid.CurrentCell = grid[0, row];
			else if (node != focused)
			{
				TreeListNode old = focused;
				focused = node;
				RaiseFocus(old);
			}
		}

		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			EnsureRows();
			DataGridView.HitTestInfo hit = grid.HitTest(pt.X, pt.Y);
			TreeListNode node = hit.RowIndex >= 0 ? NodeAt(hit.RowIndex) : null;
			HitInfoType type = hit.Type == DataGridViewHitTestType.ColumnHeader ? HitInfoType.Column : HitInfoType.None;
			if (node != null && hit.ColumnIndex >= 0)
				type = grid.IsCurrentCellInEditMode && grid.CurrentCell.RowIndex == hit.RowIndex ? HitInfoType.EditBox : OnButton(node, hit.ColumnIndex, pt.X - hit.ColumnX) ? HitInfoType.Button : HitInfoType.Cell;
			return new TreeListHitInfo(type, node);
		}

		protected virtual void OnDataListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex == list.Count - 1)
			{
				TreeListNode node = CreateRecordNode(list[e.NewIndex], e.NewIndex);
				TreeListNode parent = FindNodeByKeyID(GetRecordValue(node.Record, ParentFieldName));
				(parent == null ? nodes : parent.Nodes).List.Add(node);
				node.ParentNode = parent;
				RefreshView();
			}
			else if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < list.Count)
			{
				TreeListNode node = Find(nodes, n => n.Record == list[e.NewIndex]);
				if (node != null && properties[ImageIndexFieldName] != null)
					node.ImageIndex = node.SelectImageIndex = Convert.ToInt32(GetRecordValue(node.Record, ImageIndexFieldName));
				// A changed parent key moves the node under its new parent, as BuildNodes would place it.
				TreeListNode parent = node == null ? null : FindNodeByKeyID(GetRecordValue(node.Record, ParentFieldName));
				if (node != null && parent != node.ParentNode && parent != node)
				{
					(node.ParentNode == null ? nodes : node.ParentNode.Nodes).List.Remove(node);
					(parent == null ? nodes : parent.Nodes).List.Add(node);
					node.ParentNode = parent;
				}
				RefreshView();
			}
			else
			{
				// A table bound in its BeginInit gets its columns at its EndInit.
				if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
					properties = ListBindingHelper.GetListItemProperties(list);
				BuildNodes();
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			TreeListNode node = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
			if (node != null && CalcNodeDragImageIndex != null)
				CalcNodeDragImageIndex(this, new CalcNodeDragImageIndexEventArgs(node, e));
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged(e);
			grid.ContextMenu = ContextMenu;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			refreshPending = false;
			RefreshView();
		}

		internal object GetRecordValue(object record, string field)
		{
			PropertyDescriptor pd = field == null || properties == null ? null : properties[field];
			return pd == null ? null : pd.GetValue(record);
		}

		internal void SetRecordValue(object record, string field, object value)
		{
			PropertyDescriptor pd = field == null || properties == null ? null : properties[field];
			if (pd == null)
				return;
			if (value is string && pd.PropertyType != typeof(string))
				value = TypeDescriptor.GetConverter(pd.PropertyType).ConvertFromString((string)value);
			pd.SetValue(record, value ?? DBNull.Value);
			IEditableObject edit = record as IEditableObject;
			if (edit != null)
				edit.EndEdit();
		}

		internal bool RaiseBeforeExpand(TreeListNode node)
		{
			BeforeExpandEventArgs e = new BeforeExpandEventArgs(node);
			if (BeforeExpand != null)
				BeforeExpand(this, e);
			return e.CanExpand;
		}

		// In bound mode the records of the node and its children are deleted too.
		internal void NodeRemoved(TreeListNode node)
		{
			selection.Drop(node);
			if (node.Record is System.Data.DataRowView && boundList != null)
			{
				boundList.ListChanged -= List_ListChanged;
				DeleteRecords(node);
				boundList.ListChanged += List_ListChanged;
				BuildNodes();
			}
			RefreshView();
		}

		static void DeleteRecords(TreeListNode node)
		{
			foreach (TreeListNode child in node.Nodes)
				DeleteRecords(child);
			((System.Data.DataRowView)node.Record).Row.Delete();
		}

		// Without MultiSelect the focused node is the selected one, and selecting another does nothing.
		internal void SetSelected(TreeListNode node, bool selected)
		{
			if (!OptionsSelection.MultiSelect)
				return;
			if (selected)
				selection.Add(node);
			else
				selection.Remove(node);
		}

		// Shows Selection on the rows and raises SelectionChanged.
		internal void ShowSelection()
		{
			if (!InvokeRequired && !refreshPending)
			{
				updating = true;
				foreach (DataGridViewRow r in grid.Rows)
					r.Selected = selection.Contains((TreeListNode)r.Tag);
				updating = false;
			}
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		internal void RefreshColumns()
		{
			if (initializing)
				return;
			updating = true;
			grid.Rows.Clear();
			grid.Columns.Clear();
			foreach (TreeListColumn c in columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
			{
				DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				dc.HeaderText = c.Caption;
				dc.Width = Math.Max(c.Width, c.MinWidth);
				dc.FillWeight = Math.Max(1, dc.Width);
				dc.ReadOnly = !c.OptionsColumn.AllowEdit || !c.OptionsColumn.AllowFocus || c.OptionsColumn.ReadOnly;
				dc.SortMode = DataGridViewColumnSortMode.Programmatic;
				dc.Tag = c;
				c.GridColumnControl = dc;
				grid.Columns.Add(dc);
			}
			updating = false;
			RefreshView();
		}

		// Rebuilds the rows later on the control's thread; EnsureRows does it at once when needed.
		internal void RefreshView()
		{
			if (initializing || unboundLoad > 0 || refreshPending)
				return;
			refreshPending = true;
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(EnsureRows));
		}

		void EnsureRows()
		{
			if (!refreshPending || InvokeRequired)
				return;
			refreshPending = false;
			updating = true;
			grid.ReadOnly = !OptionsBehavior.Editable;
			grid.MultiSelect = OptionsSelection.MultiSelect;
			grid.ColumnHeadersVisible = OptionsView.ShowColumns;
			// Columns are resized at their headers; without them a click by a column's edge selects its node.
			grid.AllowUserToResizeColumns = OptionsView.ShowColumns;
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			grid.CellBorderStyle = OptionsView.ShowHorzLines ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal) : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
			// An open edit ends unsaved with its row, as in DevExpress when its node goes.
			if (grid.IsCurrentCellInEditMode)
				grid.CancelEdit();
			grid.Rows.Clear();
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			if (grid.Columns.Count > 0)
				AddRows(nodes, rows);
			grid.Rows.AddRange(rows.ToArray());
			int row = RowOf(focused);
			if (row >= 0)
				grid.CurrentCell = grid[0, row];
			else
				grid.CurrentCell = null;
			foreach (DataGridViewRow r in grid.Rows)
				r.Selected = selection.Contains((TreeListNode)r.Tag);
			updating = false;
			if (row < 0 && focused != null)
				FocusChanged();
		}

		void AddRows(TreeListNodes list, List<DataGridViewRow> rows)
		{
			foreach (TreeListNode n in Sorted(list))
			{
				DataGridViewRow r = new DataGridViewRow();
				r.CreateCells(grid);
				r.Tag = n;
				for (int i = 0; i < grid.Columns.Count; i++)
					r.Cells[i].Value = n.GetValue(grid.Columns[i].Tag);
				rows.Add(r);
				if (n.Expanded)
					AddRows(n.Nodes, rows);
			}
		}

		IEnumerable<TreeListNode> Sorted(TreeListNodes list)
		{
			TreeListColumn c = columns.Cast<TreeListColumn>().FirstOrDefault(x => x.SortOrder != SortOrder.None);
			if (c == null)
				return list.List.ToArray();
			return list.List.ToArray().OrderBy(n => n, Comparer<TreeListNode>.Create(delegate(TreeListNode a, TreeListNode b)
			{
				object va = a.GetValue(c), vb = b.GetValue(c);
				int result;
				try
				{
					result = Comparer.Default.Compare(va is DBNull ? null : va, vb is DBNull ? null : vb);
				}
				catch (ArgumentException)
				{
					result = string.Compare(Convert.ToString(va), Convert.ToString(vb));
				}
				CompareNodeValuesEventArgs e = new CompareNodeValuesEventArgs(a, b, c, result);
				if (CompareNodeValues != null)
					CompareNodeValues(this, e);
				return c.SortOrder == SortOrder.Descending ? -e.Result : e.Result;
			}));
		}

		void Bind()
		{
			if (initializing)
				return;
			if (boundList != null)
				boundList.ListChanged -= List_ListChanged;
			try
			{
				list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			}
			catch (ArgumentException)
			{
				list = null;
			}
			boundList = list as IBindingList;
			if (boundList != null)
				boundList.ListChanged += List_ListChanged;
			properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
			if (list != null)
				BuildNodes();
		}

		void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			OnDataListChanged(sender, e);
		}

		// Builds the nodes from the bound list; nodes whose parent key is not found are roots.
		void BuildNodes()
		{
			HashSet<object> expanded = new HashSet<object>(byKey.Where(p => p.Value.Expanded).Select(p => p.Key));
			// The focused record may be a row that left its table (a cleared table): no key to find again.
			System.Data.DataRowView focusedRow = focused == null ? null : focused.Record as System.Data.DataRowView;
			object focusedKey = focused == null || focused.Record == null || focusedRow != null && (focusedRow.Row.RowState == System.Data.DataRowState.Detached || focusedRow.Row.RowState == System.Data.DataRowState.Deleted) ? null : GetRecordValue(focused.Record, KeyFieldName);
			byKey.Clear();
			nodes.List.Clear();
			List<TreeListNode> all = new List<TreeListNode>();
			for (int i = 0; i < list.Count; i++)
				all.Add(CreateRecordNode(list[i], i));
			foreach (TreeListNode n in all)
			{
				TreeListNode parent = FindNodeByKeyID(GetRecordValue(n.Record, ParentFieldName));
				if (parent == n)
					parent = null;
				n.ParentNode = parent;
				(parent == null ? nodes : parent.Nodes).List.Add(n);
			}
			foreach (object key in expanded)
				if (byKey.ContainsKey(key))
					byKey[key].Expanded = true;
			focused = FindNodeByKeyID(focusedKey);
			selection.Set(new ArrayList());
			RefreshView();
		}

		TreeListNode CreateRecordNode(object record, int index)
		{
			// The node Id is the integer key when there is one, else the record index.
			object key = GetRecordValue(record, KeyFieldName);
			TreeListNode node = new TreeListNode(this, null, key is int || key is long || key is short ? Convert.ToInt32(key) : index);
			node.Record = record;
			if (key != null && !(key is DBNull))
				byKey[key] = node;
			object image = GetRecordValue(record, ImageIndexFieldName);
			if (image != null && !(image is DBNull))
				node.ImageIndex = node.SelectImageIndex = Convert.ToInt32(image);
			return node;
		}

		static TreeListNode Find(TreeListNodes list, Func<TreeListNode, bool> match)
		{
			foreach (TreeListNode n in list.List)
			{
				TreeListNode found = match(n) ? n : Find(n.Nodes, match);
				if (found != null)
					return found;
			}
			return null;
		}

		TreeListNode NodeAt(int row)
		{
			return row >= 0 && row < grid.Rows.Count ? (TreeListNode)grid.Rows[row].Tag : null;
		}

		int RowOf(TreeListNode node)
		{
			for (int i = 0; node != null && i < grid.Rows.Count; i++)
				if (grid.Rows[i].Tag == node)
					return i;
			return -1;
		}

		int TextIndent(TreeListNode node)
		{
			int indent = node.Level * Indent + (OptionsView.ShowButtons ? Indent : 2);
			if (StateImageList != null)
				indent += StateImageList.ImageSize.Width + 2;
			if (SelectImageList != null)
				indent += SelectImageList.ImageSize.Width + 2;
			return indent;
		}

		bool OnButton(TreeListNode node, int column, int x)
		{
			return column == 0 && node.HasChildren && x >= node.Level * Indent && x < node.Level * Indent + Indent;
		}

		void FocusChanged()
		{
			TreeListNode node = grid.CurrentRow == null ? null : (TreeListNode)grid.CurrentRow.Tag;
			if (node == focused)
				return;
			TreeListNode old = focused;
			focused = node;
			RaiseFocus(old);
		}

		void RaiseFocus(TreeListNode old)
		{
			if (FocusedNodeChanged != null)
				FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, focused));
			if (AfterFocusNode != null)
				AfterFocusNode(this, new NodeEventArgs(focused));
		}

		void SelectionFromGrid()
		{
			ArrayList selected = new ArrayList();
			foreach (DataGridViewRow r in grid.Rows)
				if (r.Selected)
					selected.Add(r.Tag);
			selection.Set(selected);
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			TreeListNode node = NodeAt(e.RowIndex);
			TreeListColumn c = e.ColumnIndex >= 0 ? grid.Columns[e.ColumnIndex].Tag as TreeListColumn : null;
			if (node == null || c == null)
				return;
			if (e.ColumnIndex == 0)
				e.CellStyle.Padding = new Padding(TextIndent(node), 0, 0, 0);
			if (c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit))
			{
				e.Value = c.ColumnEdit.GetDisplayText(e.Value);
				e.FormattingApplied = true;
			}
			else if (!string.IsNullOrEmpty(c.Format.FormatString) && e.Value is IFormattable)
			{
				e.Value = ((IFormattable)e.Value).ToString(c.Format.FormatString, null);
				e.FormattingApplied = true;
			}
		}

		// Paints the +/- button, the state image and the node image before the text of the first column.
		void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			TreeListNode node = NodeAt(e.RowIndex);
			if (node == null || e.ColumnIndex != 0)
				return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			Rectangle b = e.CellBounds;
			int x = b.X + node.Level * Indent;
			if (OptionsView.ShowButtons)
			{
				if (node.HasChildren)
				{
					Rectangle box = new Rectangle(x + 3, b.Y + (b.Height - 9) / 2, 8, 8);
					e.Graphics.FillRectangle(Brushes.White, box);
					e.Graphics.DrawRectangle(Pens.Gray, box);
					e.Graphics.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
					if (!node.Expanded)
						e.Graphics.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
				}
				x += Indent;
			}
			x = DrawImage(e.Graphics, StateImageList, node.StateImageIndex, x, b);
			DrawImage(e.Graphics, SelectImageList, node == focused ? node.SelectImageIndex : node.ImageIndex, x, b);
			e.Handled = true;
		}

		static int DrawImage(Graphics g, ImageList images, int index, int x, Rectangle bounds)
		{
			if (images == null)
				return x;
			if (index >= 0 && index < images.Images.Count)
				g.DrawImage(images.Images[index], x, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
			return x + images.ImageSize.Width + 2;
		}

		void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			TreeListNode node = NodeAt(e.RowIndex);
			if (node != null && e.Button == MouseButtons.Left && OptionsView.ShowButtons && OnButton(node, e.ColumnIndex, e.X))
				node.Expanded = !node.Expanded;
		}

		void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
			if (focused != null && (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left) && focused.HasChildren)
			{
				focused.Expanded = e.KeyCode == Keys.Right;
				e.Handled = true;
			}
		}

		void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			TreeListColumn c = (TreeListColumn)grid.Columns[e.ColumnIndex].Tag;
			if (e.Button != MouseButtons.Left || !c.OptionsColumn.AllowSort)
				return;
			SortOrder order = c.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			foreach (TreeListColumn other in columns)
				if (other != c)
					other.SortOrder = SortOrder.None;
			c.SortOrder = order;
			c.GridColumnControl.HeaderCell.SortGlyphDirection = order;
		}

		// Repository items other than check boxes edit through their own editor control.
		void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			TreeListColumn c = (TreeListColumn)grid.Columns[e.ColumnIndex].Tag;
			TreeListNode node = NodeAt(e.RowIndex);
			if (c.ColumnEdit == null || c.ColumnEdit is RepositoryItemCheckEdit)
				return;
			e.Cancel = true;
			CellEditor.Show(grid, e.ColumnIndex, e.RowIndex, c.ColumnEdit, node.GetValue(c), delegate(object value)
			{
				BaseContainerValidateEditorEventArgs args = Validate(value);
				if (args.Valid)
					node.SetValue(c, args.Value);
				return args.Valid;
			});
		}

		void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (!grid.IsCurrentCellInEditMode)
				return;
			BaseContainerValidateEditorEventArgs args = Validate(e.FormattedValue);
			grid.Rows[e.RowIndex].ErrorText = args.Valid ? "" : args.ErrorText;
			e.Cancel = !args.Valid;
		}

		BaseContainerValidateEditorEventArgs Validate(object value)
		{
			BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(value);
			args.Valid = true;
			if (ValidatingEditor != null)
				ValidatingEditor(this, args);
			return args;
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			RefreshColumns();
			Bind();
		}

		class ExpandOperation : TreeListOperation
		{
			public override void Execute(TreeListNode node)
			{
				node.Expanded = true;
			}
		}
	}
}

/*
 * A user control that shows computers in a tree and fills each computer's Status and InstallID
 * cells from installation records that Dispatcher looks up by computer name. The constructor
 * builds the tree and then calls RefreshData, which walks the nodes recursively. Group nodes are
 * skipped and only leaf computers are queried. Double-clicking a node opens the shared install-log
 * dock panel of Main_Begin.main for that computer's installation. Selecting a node also selects
 * all of its descendants, and sorting orders nodes by State first and then by name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.AutoInstall;
using BrivaNo.Tools;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Repository;


namespace BrivaNo.Communication.Functions.AutoInstall
{
	public class AutoInstall_ComputerTree : BrivaNo.Communication.PositionLoader.LoadXtraUserControl
	{
		public BrivaNo.Communication.PositionLoader.LoadTreeList ComputerTreeList;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnState;
		
		private BrivaNo.Communication.PositionLoader.LoadBarManager barManager_AutoInstall_ComputerTree;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private BrivaNo.Communication.Localization.LocalizableBar statusbar_autoinstall_ComputerTree;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		public BrivaNo.Tools.MyProgressBar barEditItem1;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;

		private System.ComponentModel.Container components = null;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnStatus;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnInstallID;
		
		/// <summary>
		/// Re-entry guard for ComputerTreeList_SelectionChanged. UpdateSelection sets Selected on
		/// nodes, which can raise SelectionChanged again while the first call is still running.
		/// </summary>
		private bool selectionUpdate = false;
		
		public AutoInstall_ComputerTree()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent because it needs ComputerTreeList to exist. It also
			// runs before RefreshData, so the defaults are in place when the nodes are filled.
			BrivaNo.Communication.Functions.Properties.Default.LoadDefaults(ComputerTreeList);
			
			this.RefreshData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Only Name and Status get a VisibleIndex. State and InstallID stay hidden and serve only
		/// as data cells for sorting, refreshing and the log lookup.
		/// </summary>
		private void InitializeComponent()
		{
			this.ComputerTreeList = new BrivaNo.Communication.PositionLoader.LoadTreeList();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnInstallID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.barManager_AutoInstall_ComputerTree = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.statusbar_autoinstall_ComputerTree = new BrivaNo.Communication.Localization.LocalizableBar();
			this.barEditItem1 = new BrivaNo.Tools.MyProgressBar();
			this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.ComputerTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager_AutoInstall_ComputerTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			this.SuspendLayout();
			
			// ComputerTreeList
			this.ComputerTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
			this.ComputerTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.ComputerTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
			this.ComputerTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ComputerTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.ComputerTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.ComputerTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.ComputerTreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.ComputerTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.ComputerTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.ComputerTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
			this.ComputerTreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.ComputerTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.ComputerTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
			this.ComputerTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ComputerTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnState,
            this.treeListColumnStatus,
            this.treeListColumnInstallID});
			this.ComputerTreeList.DataMember = "HostTreeList";
			this.ComputerTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ComputerTreeList.Location = new System.Drawing.Point(0, 0);
			this.ComputerTreeList.Name = "ComputerTreeList";
			this.ComputerTreeList.BeginUnboundLoad();
			this.ComputerTreeList.AppendNode(new object[] {
            "Workgroup",
            null,
            null,
            null}, -1);
			this.ComputerTreeList.AppendNode(new object[] {
            "4",
            null,
            null,
            null}, 0);
			this.ComputerTreeList.AppendNode(new object[] {
            "1_1",
            null,
            null,
            null}, 1);
			this.ComputerTreeList.AppendNode(new object[] {
            "3",
            null,
            null,
            null}, 0);
			this.ComputerTreeList.AppendNode(new object[] {
            "2",
            null,
            null,
            null}, 0);
			this.ComputerTreeList.AppendNode(new object[] {
            "1",
            null,
            null,
            null}, 0);
			this.ComputerTreeList.EndUnboundLoad();
			this.ComputerTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ComputerTreeList.OptionsSelection.InvertSelection = true;
			this.ComputerTreeList.OptionsSelection.MultiSelect = true;
			this.ComputerTreeList.OptionsView.ShowFocusedFrame = false;
			
			this.ComputerTreeList.Size = new System.Drawing.Size(432, 371);
			this.ComputerTreeList.TabIndex = 0;
			this.ComputerTreeList.DoubleClick += new System.EventHandler(this.ComputerTreeList_DoubleClick);
			this.ComputerTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.ComputerTreeList_CompareNodeValues);
			this.ComputerTreeList.SelectionChanged += new System.EventHandler(this.ComputerTreeList_SelectionChanged);
			this.ComputerTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComputerTreeList_MouseDown);
			this.ComputerTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.ComputerTreeList_AfterFocusNode);
			// treeListColumnName
			this.treeListColumnName.Caption = "Name";
			this.treeListColumnName.FieldName = "Name";
			this.treeListColumnName.Name = "treeListColumnName";
			this.treeListColumnName.OptionsColumn.AllowEdit = false;
			this.treeListColumnName.OptionsColumn.ReadOnly = true;
			this.treeListColumnName.VisibleIndex = 0;
			this.treeListColumnName.Width = 95;
			// treeListColumnState
			this.treeListColumnState.Caption = "State";
			this.treeListColumnState.FieldName = "State";
			this.treeListColumnState.Name = "treeListColumnState";
			this.treeListColumnState.OptionsColumn.AllowEdit = false;
			this.treeListColumnState.OptionsColumn.AllowFocus = false;
			this.treeListColumnState.SortOrder = System.Windows.Forms.SortOrder.Descending;
			this.treeListColumnState.Width = 20;
			// treeListColumnStatus
			this.treeListColumnStatus.Caption = "Status";
			this.treeListColumnStatus.FieldName = "treeListColumnStatus";
			this.treeListColumnStatus.Name = "treeListColumnStatus";
			this.treeListColumnStatus.VisibleIndex = 1;
			
			// treeListColumnInstallID
			this.treeListColumnInstallID.Caption = "InstallID";
			this.treeListColumnInstallID.FieldName = "treeListColumnInstallID";
			this.treeListColumnInstallID.Name = "treeListColumnInstallID";
			
			// 
			// barManager_AutoInstall_ComputerTree
			// 
			this.barManager_AutoInstall_ComputerTree.AllowCustomization = false;
			this.barManager_AutoInstall_ComputerTree.AllowMoveBarOnToolbar = false;
			this.barManager_AutoInstall_ComputerTree.AllowQuickCustomization = false;
			this.barManager_AutoInstall_ComputerTree.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusbar_autoinstall_ComputerTree});
			this.barManager_AutoInstall_ComputerTree.DockControls.Add(this.barDockControlTop);
			this.barManager_AutoInstall_ComputerTree.DockControls.Add(this.barDockControlBottom);
			this.barManager_AutoInstall_ComputerTree.DockControls.Add(this.barDockControlLeft);
			this.barManager_AutoInstall_ComputerTree.DockControls.Add(this.barDockControlRight);
			this.barManager_AutoInstall_ComputerTree.Form = this;
			this.barManager_AutoInstall_ComputerTree.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1});
			this.barManager_AutoInstall_ComputerTree.MaxItemId = 4;
			this.barManager_AutoInstall_ComputerTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemProgressBar2});
			this.barManager_AutoInstall_ComputerTree.StatusBar = this.statusbar_autoinstall_ComputerTree;
			// 
			// statusbar_autoinstall_ComputerTree
			// 
			this.statusbar_autoinstall_ComputerTree.BarName = "StatusBar";
			this.statusbar_autoinstall_ComputerTree.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.statusbar_autoinstall_ComputerTree.DockCol = 0;
			this.statusbar_autoinstall_ComputerTree.DockRow = 1;
			this.statusbar_autoinstall_ComputerTree.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.statusbar_autoinstall_ComputerTree.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barEditItem1, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			this.statusbar_autoinstall_ComputerTree.OptionsBar.AllowQuickCustomization = false;
			this.statusbar_autoinstall_ComputerTree.OptionsBar.DisableClose = true;
			this.statusbar_autoinstall_ComputerTree.OptionsBar.DisableCustomization = true;
			this.statusbar_autoinstall_ComputerTree.OptionsBar.DrawDragBorder = false;
			this.statusbar_autoinstall_ComputerTree.OptionsBar.UseWholeRow = true;
			this.statusbar_autoinstall_ComputerTree.Text = "Custom 1";
			// 
			// barEditItem1
			// 
			this.barEditItem1.Caption = "Loading ...";
			this.barEditItem1.Edit = this.repositoryItemProgressBar2;
			this.barEditItem1.Id = 3;
			this.barEditItem1.Name = "barEditItem1";
			this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.barEditItem1.Width = 300;
			// 
			// repositoryItemProgressBar2
			// 
			this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			
			// AutoInstall_ComputerTree
			this.Controls.Add(this.ComputerTreeList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AutoInstall_ComputerTree";
			this.Size = new System.Drawing.Size(432, 392);
			((System.ComponentModel.ISupportInitialize)(this.ComputerTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager_AutoInstall_ComputerTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Local events
		
		#region 双击主机显示安装日志
		/// <summary>
		/// The panel title joins the localized "Install log" text with the focused node's Name. If
		/// the server log panel is visible, the install log is tabbed into it and made the active
		/// tab. Otherwise it is docked at the bottom.
		/// </summary>
		public void ShowInstallLogPanel()
		{
			//安装日志移动到当前浮动的日志的位置
			Main_Begin.main.dockPanel_MB_InstallLog.Text=MainDatabase.GetString("Install log")+" - "+(string)this.ComputerTreeList.FocusedNode[this.treeListColumnName];
			Main_Begin.ShowDockPanel(Main_Begin.main.dockPanel_MB_InstallLog);
			
			if(Main_Begin.main.dockPanel_MB_ServerLog.Visibility==DevExpress.XtraBars.Docking.DockVisibility.Visible)
			{
				Main_Begin.main.dockPanel_MB_InstallLog.DockAsTab(Main_Begin.main.dockPanel_MB_ServerLog);
				Main_Begin.main.dockPanel_MB_InstallLog.ParentPanel.ActiveChild=Main_Begin.main.dockPanel_MB_InstallLog;
			}
			else
			{
				Main_Begin.main.dockPanel_MB_InstallLog.DockTo(DevExpress.XtraBars.Docking.DockingStyle.Bottom, 0);
			}
		}
		public void ComputerTreeList_DoubleClick(object sender, System.EventArgs e)
		{
			if(ComputerTreeList.FocusedNode==null) return;
			
			//target Computer Host
			try
			{
				// The unboxing cast throws when the cell is null or not a long, for example before
				// any refresh has stored an ID. That sends control to the catch block, which looks
				// the ID up by name instead.
				long ID=(long)ComputerTreeList.FocusedNode[this.treeListColumnInstallID];
				
				// An ID of 0 means there is no installation for this computer, so the log panel is
				// hidden instead of shown.
				if(ID==0)
				{
					Main_Begin.main.dockPanel_MB_InstallLog.Hide();
				}
				else
				{
					//Installation Running !
				
					ShowInstallLogPanel();
					
					Main_Begin.main.My_DP_InstallLog.InitDataFrom(ID);
				}
				
			}
			catch(Exception ex)
			{
				Logger.DoNothing(ex);
				try
				{
					// This fallback queries Dispatcher by computer name. When it finds an
					// installation, it caches the ID and status on the node, so the next
					// double-click takes the fast path above.
					long ID=Dispatcher.GetTargetInstallation((string)ComputerTreeList.FocusedNode[this.treeListColumnName]);
					if(ID!=0)
					{
						ShowInstallLogPanel();
					
						Main_Begin.main.My_DP_InstallLog.InitDataFrom(ID);
						
						ComputerTreeList.FocusedNode[this.treeListColumnInstallID]=ID;
						
						//does a installation exists ?
						Dispatcher.InstallationStatus sqlData=Dispatcher.GetInstallStatus(ID);
						ComputerTreeList.FocusedNode[this.treeListColumnStatus]=Dispatcher.BuildString(sqlData.status,sqlData.process);
					}
					else
					{
						Main_Begin.main.dockPanel_MB_InstallLog.Hide();
					}
				}
				catch(Exception exa)
				{
					Logger.DoNothing(exa);
					Main_Begin.main.dockPanel_MB_InstallLog.Hide();
				}
			}
		}
		#endregion
		
		public override void RefreshLocal()
		{
			base.RefreshLocal();
			this.barManager_AutoInstall_ComputerTree.RefreshLocal();
		}
		/// <summary>
		/// A computer with no installation (ID 0) gets an empty status, and its InstallID cell is
		/// left as it is.
		/// </summary>
		private void RefreshAComputer(string name,DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			//does a installation exists ?			
			long ID=Dispatcher.GetTargetInstallation(name);

			if(ID==0)
			{
				node[this.treeListColumnStatus]="";
			}
			else
			{
				Dispatcher.InstallationStatus sqlData=Dispatcher.GetInstallStatus(ID);
				node[this.treeListColumnStatus]=Dispatcher.BuildString(sqlData.status,sqlData.process);				
			
				//set ID just saves a lot of disk-accesses
				node[this.treeListColumnInstallID]=ID;
			}
		}

		private void RefreshNodeData(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			try
			{
				// A node counts as a computer only when its State is set and is not -1. Any other
				// node is treated as a group, and its children are visited instead.
				if(node[this.treeListColumnState]!=null && (int)node[this.treeListColumnState]!=-1)
				{
					//really a client
					this.RefreshAComputer((string)node[this.treeListColumnName],node);
				}
				else
				{
					//iterate children
					foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node1 in node.Nodes)
					{
						RefreshNodeData(node1);
					}
				}
			}
			catch(Exception e)
			{
				// Each recursive call has its own try block. An error on one node is therefore
				// logged and skipped, and its siblings are still refreshed.
				Logger.DoNothing(e);
			}
		}
		
		public void RefreshData()
		{
			//nodes
			lock(ComputerTreeList.Nodes.SyncRoot)
			{
				foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node in ComputerTreeList.Nodes)
				{
					RefreshNodeData(node);
				}
			}
		}
		
		/// <summary>
		/// Marks the node and, recursively, every node below it as selected.
		/// </summary>
		private void UpdateSelection(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			node.Selected = true;
			if(node.Nodes == null)
				return;
			foreach(DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
				UpdateSelection(child);
		}

		#endregion
		private void ComputerTreeList_SelectionChanged(object sender, System.EventArgs e)
		{
			if(selectionUpdate)
				return;
			selectionUpdate = true;
			// The guard has to be cleared before this early return. Otherwise every later
			// selection change would be ignored.
			if(this.ComputerTreeList.Selection == null)
			{
				selectionUpdate = false;
				return;
			}
			try
			{
				foreach(TreeListNode node in this.ComputerTreeList.Selection)
					UpdateSelection(node);
			}
			catch(Exception ex)
			{
				Logger.DoNothing(ex);
			}
			selectionUpdate = false;
			//Alle Unterknoten selektieren
		}

		private void ComputerTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// The install controls are enabled only when at least one install package row exists.
			// The show-log button is enabled on any focus change.
			if(MainDatabase.MainData.dataTableInstallPackage.Rows.Count>0)
			{
				Main_Begin.main.autoInstall_toolbars1.AutoInstall_lookupEdit.Enabled = true;
				Main_Begin.main.autoInstall_toolbars1.AutoInstall_textedit.Enabled = true;
				Main_Begin.main.autoInstall_toolbars1.barButtonItemInstall.Enabled = true;
				Main_Begin.main.autoInstall_toolbars1.AutoUpdate_undoButton.Enabled = true;
				
			}
			
			Main_Begin.main.autoInstall_toolbars1.barbuttonitem_install_showlog.Enabled = true;
		}

		private void ComputerTreeList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListNode node;
			Point myPoint = new Point(e.X,e.Y);

			node = this.ComputerTreeList.CalcHitInfo(myPoint).Node;
			// Clicking a node that is already selected clears the whole selection.
			if(node != null && this.ComputerTreeList.Selection.Contains(node))
			{
				this.ComputerTreeList.Selection.Clear();
			}
			  
		}

		/// <summary>
		/// Column 1 is State and column 0 is Name. Equal States fall back to a case-insensitive
		/// name comparison, so "b" against "A" compares "b" with "a" and gives a positive result.
		/// Different States give -1 when Node1's State is lower, so 1 against 2 gives -1. A failed
		/// cast, such as a null State, makes the two nodes compare as equal.
		/// </summary>
		private void ComputerTreeList_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
		{
			try
			{
				if((int)e.Node1[1] == (int)e.Node2[1])
				{
					e.Result = ((string)e.Node1[0]).ToLower().CompareTo(((string)e.Node2[0]).ToLower());
				}
				else
				{
					e.Result = (int)e.Node1[1] < (int)e.Node2[1] ? -1 : 1;
				}
			}
			catch(Exception ex)
			{
				Logger.DoNothing(ex);
				e.Result = 0;
			}
		}
	}
}

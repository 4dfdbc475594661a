namespace BrivaNo.Communication.Functions.AutoUpdate
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;


    public class AutoUpdate_HostTree : BrivaNo.Communication.PositionLoader.LoadXtraUserControl
    {
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnState;
        public BrivaNo.Communication.PositionLoader.LoadTreeList treeList_hostTree;
        private BrivaNo.Communication.PositionLoader.LoadBarManager barManager_autoupdate_HostTree;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BrivaNo.Communication.PositionLoader.LoadBar bar_autoUpdate_hostTree;
        public BrivaNo.Tools.MyProgressBar barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAutoInstallID;

		private System.ComponentModel.Container components = null;

        private bool selectionUpdate = false;

		public AutoUpdate_HostTree()
		{
            //
			// Erforderlich für die Windows Form-Designerunterstützung
            // 
            this.InitializeComponent();
            BrivaNo.Communication.Functions.Properties.Default.LoadDefaults(this.treeList_hostTree);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
        private void InitializeComponent()
        {
            this.treeList_hostTree = new BrivaNo.Communication.PositionLoader.LoadTreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnAutoInstallID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager_autoupdate_HostTree = new BrivaNo.Communication.PositionLoader.LoadBarManager();
            this.bar_autoUpdate_hostTree = new BrivaNo.Communication.PositionLoader.LoadBar();
            this.barEditItem1 = new BrivaNo.Tools.MyProgressBar();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_hostTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_autoupdate_HostTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList_hostTree
            // 
            this.treeList_hostTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_hostTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnState,
            this.treeListColumnStatus,
            this.treeListColumnAutoInstallID});
            this.treeList_hostTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_hostTree.Location = new System.Drawing.Point(0, 0);
            this.treeList_hostTree.Name = "treeList_hostTree";
            this.treeList_hostTree.BeginUnboundLoad();
            this.treeList_hostTree.AppendNode(new object[] {
            "WorkGroup1",
            null,
            null,
            null}, -1);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host1",
            null,
            null,
            null}, 0);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host2",
            null,
            null,
            null}, 0);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host3",
            null,
            null,
            null}, 0);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host4",
            null,
            null,
            null}, 0);
            this.treeList_hostTree.AppendNode(new object[] {
            "WorkGroup2",
            null,
            null,
            null}, -1);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host5",
            null,
            null,
            null}, 5);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.012",
            null,
            null,
            null}, 6);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.023",
            null,
            null,
            null}, 6);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.019",
            null,
            null,
            null}, 6);
            this.treeList_hostTree.AppendNode(new object[] {
            "Host6",
            null,
            null,
            null}, 5);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.012",
            null,
            null,
            null}, 10);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.019",
            null,
            null,
            null}, 10);
            this.treeList_hostTree.AppendNode(new object[] {
            "Version 2.023",
            null,
            null,
            null}, 10);
            this.treeList_hostTree.EndUnboundLoad();
            this.treeList_hostTree.Size = new System.Drawing.Size(448, 338);
            this.treeList_hostTree.TabIndex = 0;
            this.treeList_hostTree.SelectionChanged += new System.EventHandler(this.treeList_hostTree_SelectionChanged);
            this.treeList_hostTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_hostTree_MouseDown);
            this.treeList_hostTree.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_hostTree_AfterFocusNode);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowFocus = false;
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnName.Width = 224;
            // 
            // treeListColumnState
            // 
            this.treeListColumnState.Caption = "State";
            this.treeListColumnState.FieldName = "State";
            this.treeListColumnState.Name = "treeListColumnState";
            this.treeListColumnState.OptionsColumn.AllowEdit = false;
            this.treeListColumnState.OptionsColumn.AllowFocus = false;
            this.treeListColumnState.Width = 314;
            // 
            // treeListColumnStatus
            // 
            this.treeListColumnStatus.Caption = "Status";
            this.treeListColumnStatus.FieldName = "Status";
            this.treeListColumnStatus.Name = "treeListColumnStatus";
            this.treeListColumnStatus.OptionsColumn.AllowFocus = false;
            this.treeListColumnStatus.OptionsColumn.AllowSort = false;
            this.treeListColumnStatus.VisibleIndex = 1;
            this.treeListColumnStatus.Width = 203;
            // 
            // treeListColumnAutoInstallID
            // 
            this.treeListColumnAutoInstallID.Caption = "InstallID";
            this.treeListColumnAutoInstallID.FieldName = "treeListColumnAutoInstallID";
            this.treeListColumnAutoInstallID.Name = "treeListColumnAutoInstallID";
            // 
            // barManager_autoupdate_HostTree
            // 
            this.barManager_autoupdate_HostTree.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_autoUpdate_hostTree});
            this.barManager_autoupdate_HostTree.DockControls.Add(this.barDockControlTop);
            this.barManager_autoupdate_HostTree.DockControls.Add(this.barDockControlBottom);
            this.barManager_autoupdate_HostTree.DockControls.Add(this.barDockControlLeft);
            this.barManager_autoupdate_HostTree.DockControls.Add(this.barDockControlRight);
            this.barManager_autoupdate_HostTree.Form = this;
            this.barManager_autoupdate_HostTree.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1});
            this.barManager_autoupdate_HostTree.MaxItemId = 1;
            this.barManager_autoupdate_HostTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager_autoupdate_HostTree.StatusBar = this.bar_autoUpdate_hostTree;
            // 
            // bar_autoUpdate_hostTree
            // 
            this.bar_autoUpdate_hostTree.BarName = "Statusbar";
            this.bar_autoUpdate_hostTree.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar_autoUpdate_hostTree.DockCol = 0;
            this.bar_autoUpdate_hostTree.DockRow = 1;
            this.bar_autoUpdate_hostTree.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar_autoUpdate_hostTree.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barEditItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar_autoUpdate_hostTree.OptionsBar.AllowQuickCustomization = false;
            this.bar_autoUpdate_hostTree.OptionsBar.DrawDragBorder = false;
            this.bar_autoUpdate_hostTree.OptionsBar.UseWholeRow = true;
            this.bar_autoUpdate_hostTree.Text = "Custom 1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.AutoFillWidth = true;
            this.barEditItem1.Caption = "Loading ...";
            this.barEditItem1.Edit = this.repositoryItemProgressBar1;
            this.barEditItem1.Id = 0;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem1.Width = 300;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(448, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 338);
            this.barDockControlBottom.Size = new System.Drawing.Size(448, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 360);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(448, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 360);
            // 
            // AutoUpdate_HostTree
            // 
            this.Controls.Add(this.treeList_hostTree);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AutoUpdate_HostTree";
            this.Size = new System.Drawing.Size(448, 360);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_hostTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_autoupdate_HostTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void UpdateSelection(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            node.Selected = true;

            if (node.Nodes == null)
                return;

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in node.Nodes)
                UpdateSelection(childNode);
        }

        private void treeList_hostTree_SelectionChanged(object sender, System.EventArgs e)
        {
            if (selectionUpdate)
                return;

            selectionUpdate = true;

            if (treeList_hostTree.Selection == null)
            {
                selectionUpdate = false;
                return;
            }

            //try to select, case of additionnal node is there. it will crash.
            try
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode selNode in treeList_hostTree.Selection)
                    UpdateSelection(selNode);
            }
            catch (Exception ex) { Logger.DoNothing(ex); }

            selectionUpdate = false;
        }

        private void treeList_hostTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node;
            Point point = new Point(e.X, e.Y);
            node = treeList_hostTree.CalcHitInfo(point).Node;
            if (node != null && treeList_hostTree.Selection.Contains(node))
            {
                treeList_hostTree.Selection.Clear();
            }
        }

        private void treeList_hostTree_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            Main_Begin.main.autoInstall_toolbars1.AutoInstall_lookupEdit.Enabled = true;
            Main_Begin.main.autoInstall_toolbars1.barButtonItemInstall.Enabled = true;
            Main_Begin.main.autoInstall_toolbars1.AutoUpdate_undoButton.Enabled = true;
        }

        /// <summary>
        /// Fills the tree with the hosts, each with its install status and, under it, the agent
        /// versions the server keeps for it.
        /// </summary>
        public void RefreshData()
        {
            DataBase.MainDatabase db = DataBase.MainDatabase.MainData;
            treeList_hostTree.BeginUnboundLoad();
            treeList_hostTree.Nodes.Clear();
            foreach (System.Data.DataRow host in db.dataTableHosts.Select("", db.dataColumnHostName.ColumnName))
            {
                string name = (string)host[db.dataColumnHostName];
                long install = AutoInstall.Dispatcher.GetTargetInstallation(name);
                string info = "";
                if (install != 0)
                {
                    AutoInstall.Dispatcher.InstallationStatus status = AutoInstall.Dispatcher.GetInstallStatus(install);
                    info = AutoInstall.Dispatcher.BuildString(status.status, status.process);
                }
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList_hostTree.AppendNode(new object[] { name, 0, info, install }, null);
                foreach (Dispatcher.VersionInfo version in Dispatcher.GetVersionInfos((long)host[db.dataColumnHostID]))
                    treeList_hostTree.AppendNode(new object[] { version.revision + " " + version.description, -1, version.time.ToString(), null }, node);
            }
            treeList_hostTree.EndUnboundLoad();
        }

        public override void RefreshLocal()
        {
            base.RefreshLocal();

            this.barManager_autoupdate_HostTree.RefreshLocal();
        }
    }
}

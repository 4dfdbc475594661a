#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.DataBase;

#endregion

namespace BrivaNo.Communication.Functions.Hostgroup
{
    /// <summary>
    /// Summary description for HostTreeList.
    /// </summary>
    public class HostTreeList : HostTreeListBase
    {
        #region Public Members

		public override void RefreshLocal()
		{
			base.RefreshLocal ();
		}


        #endregion
        #region Public Designed Members

        /// <summary>
        /// Name is the only column with a visible index; every other column below gets VisibleIndex
        /// -1 and only carries values that the code reads through node[column].
        /// </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        /// <summary>
        /// Holds the node type, unboxed as short and compared with MainDatabase.Types. The data
        /// column must therefore hold Int16 values, because unboxing to a different type throws
        /// InvalidCastException.
        /// </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn colType;
	    /// <summary>
	    /// Unboxed as short and compared with Blocker.Precedence.Inherited. Inherited nodes open no
	    /// properties window and disable the actions submenu.
	    /// </summary>
	    public DevExpress.XtraTreeList.Columns.TreeListColumn colActivePrecedence;
        public DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceInit;
        /// <summary>
        /// Bound to the field "CleintMode" as written in InitializeComponent. The data column must
        /// carry that exact name, or this column stays unbound and reading it in BuildMenuForNode
        /// fails.
        /// </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn colClientMode;

        public DevExpress.XtraTreeList.Columns.TreeListColumn colNewDevice;
        public DevExpress.XtraTreeList.Columns.TreeListColumn colArmored;
		/// <summary>
		/// Database ID used for dispatcher calls and drag payloads; unboxed as long, so the data
		/// column must hold Int64.
		/// </summary>
		public DevExpress.XtraTreeList.Columns.TreeListColumn colRealID;

        /// <summary>
        /// Unboxed as int and compared with Images.akcionData. Nodes with that image are refused
        /// for properties, ID lookup, drops, deletion and toolbar state.
        /// </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn colImageIndex;

        #endregion

        #region Internal Members

        /// <summary>
        /// Stays false until InitActions runs. While false, left clicks never start a drag and
        /// OnDragEnter and OnDragDrop fall straight through to the base tree.
        /// </summary>
        bool IsFirst = false;
        /// <summary>
        /// Written by HostTreeList_SelectionChanged just before it calls BuildMenuForNode, which
        /// reads it to detect a multi-node selection.
        /// </summary>
        int selectedNodeCount = 0;

        #endregion

        #region Constructors

        public HostTreeList()
        {
            // Must run first, because the lines below dereference colName, which only exists once
            // InitializeComponent has created it.
            InitializeComponent();

            OptionsSelection.MultiSelect = true;
            AllowDrop = true;

            colName.OptionsColumn.AllowEdit = false;
            colName.OptionsColumn.AllowFocus = false;
            colName.OptionsColumn.AllowSize = false;
            colName.OptionsColumn.ReadOnly = true;

            // Each node's icon index comes from the data column named by MainDatabase's image
            // index column, and is looked up in the icon list assigned on the next line.
            ImageIndexFieldName = MainDatabase.MainData.dataColumnHostTreeListImageIndex.ColumnName;

            this.SelectImageList = MainDatabase.MainData.mainRuleImageIcons;

            // Headers are hidden, so the tree shows only the Name column.
            OptionsView.ShowColumns = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Until this runs, drags and double-clicks get only base behaviour, and BuildMenuForNode
        /// is never called because it is reached only from the selection-change handler.
        /// </summary>
        public void InitActions()
        {
            IsFirst = true;
            DoubleClick += new EventHandler(onMouseDoubleClick);
            SelectionChanged += new EventHandler(HostTreeList_SelectionChanged);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the nine columns, binds each one to a field of the HostTreeList data member, and
        /// hides all of them except Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colActivePrecedence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceInit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colClientMode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNewDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colArmored = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRealID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colImageIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            // 
            // HostTreeList
            // 
            this.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colType,
			this.colActivePrecedence,
            this.colDeviceInit,
            this.colClientMode,
            this.colNewDevice,
            this.colArmored,
			this.colRealID,
            this.colImageIndex});

            this.DataMember = "HostTreeList";
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.VisibleIndex = 0;
            this.colName.Width = 49;
            // 
            // colType
            // 
            this.colType.Caption = "";
            this.colType.FieldName = "Type";
            this.colType.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colType.Name = "colType";
            this.colType.Width = 49;
            this.colType.VisibleIndex = -1;
			// 
			// colActivePrecedence
			// 
			this.colActivePrecedence.Caption = "";
			this.colActivePrecedence.FieldName = "ActivePrecedence";
			this.colActivePrecedence.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colActivePrecedence.Name = "colActivePrecedence";
			this.colActivePrecedence.Width = 50;
			this.colActivePrecedence.VisibleIndex = -1;
            //
            //colDeviceInit
            //
            this.colDeviceInit.Caption = "";
            this.colDeviceInit.FieldName = "DeviceInit";
            this.colDeviceInit.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDeviceInit.Name = "colDeviceInit";
            this.colDeviceInit.Width = 50;
            this.colDeviceInit.VisibleIndex = -1;
            //
            //colClientMode
            //
            this.colClientMode.Caption = "";
            this.colClientMode.FieldName = "CleintMode";
            this.colClientMode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colClientMode.Name = "colClientMode";
            this.colClientMode.Width = 50;
            this.colClientMode.VisibleIndex = -1;
            //
            //colArmored
            //
            this.colArmored.Caption = "";
            this.colArmored.FieldName = "Armored";
            this.colArmored.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colArmored.Name = "colArmored";
            this.colArmored.Width = 50;
            this.colArmored.VisibleIndex = -1;
            //
            //colNewDevice
            //
            this.colNewDevice.Caption = "";
            this.colNewDevice.FieldName = "NewDevice";
            this.colNewDevice.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNewDevice.Name = "colNewDevice";
            this.colNewDevice.Width = 50;
            this.colNewDevice.VisibleIndex = -1;
            //
            //colImageIndex
            //
            this.colImageIndex.Caption = "";
            this.colImageIndex.FieldName = "ImageIndex";
            this.colImageIndex.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colImageIndex.Name = "colImageIndex";
            this.colImageIndex.Width = 50;
            this.colImageIndex.VisibleIndex = -1;
            //
            //colRealID
            //
            this.colRealID.Caption = "";
            this.colRealID.FieldName = "RealID";
            this.colRealID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRealID.Name = "colRealID";
            this.colRealID.Width = 50;
            this.colRealID.VisibleIndex = -1;
            // 
            // HostTreeList
            // 
            this.Name = "HostTreeList";
        }

        /// <summary>
        /// Also reached from OnMouseDown when a drag ends unaccepted, and from OnDragDrop when an
        /// item is dropped on itself, so all three paths share these guards. The focused node must
        /// exist, since its indexer is used without a check.
        /// </summary>
        void onMouseDoubleClick(Object sender, EventArgs e)
        {
            // The properties window opens only when all three tests pass: the node is not
            // EveryHost, its precedence is not Inherited, and its image is not akcionData.
            if ((short)this.FocusedNode[colType] != (short)MainDatabase.Types.EveryHost
                && (short)this.FocusedNode[colActivePrecedence] != (short)BrivaNo.Communication.Functions.Blockers.Blocker.Precedence.Inherited
                && (int)this.FocusedNode[colImageIndex] != (int)MainDatabase.MainData.Images.akcionData)
            {
                Main_Begin.AddPropertiesWindow((long)this.FocusedNode[colRealID], (MainDatabase.Types)((short)this.FocusedNode[colType]));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns 0 for akcionData nodes and also for any exception, such as a null node or a
        /// value that is not a boxed long. A returned 0 therefore does not separate those cases.
        /// </summary>
        public long GetNodeID(TreeListNode node)
        {
            try
            {
                if ((int)node[colImageIndex] != (int)MainDatabase.MainData.Images.akcionData)
                {
                    return (long)node[colRealID];
                }
            }
            catch (Exception e)
            { Logger.DoNothing(e); }

            return 0;
        }

        /// <summary>
        /// True only for a Host-typed node without the akcionData image; any exception while
        /// reading the cells yields false.
        /// </summary>
        public bool IsHostNode(TreeListNode node)
        {
            try
            {
                if ((short)node[colType] == (short)MainDatabase.Types.Host
                    && (int)node[colImageIndex] != (int)MainDatabase.MainData.Images.akcionData)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.DoNothing(e);
            }

            return false;
        }

        /// <summary>
        /// Applies the same two rejections as IsNodeValidReportTarget to FocusedNode, but without a
        /// try/catch. With no focused node, the indexer on null throws NullReferenceException.
        /// </summary>
        public bool IsFocusedValidReportTarget()
        {
            if ((short)this.FocusedNode[colType] == (short)MainDatabase.Types.EveryHost)
            {
                // do not allow to delete EveryHost

                return false;
            }

            if ((int)this.FocusedNode[colImageIndex] == (int)MainDatabase.MainData.Images.akcionData)
            {
                // do not allow to edit filter nodes
                // edit the original filter

                return false;
            }

            return true;
        }

        /// <summary>
        /// OnDragDrop uses this as its target test. Because EveryHost is rejected here, OnDragDrop
        /// lets EveryHost through by a separate check.
        /// </summary>
        public bool IsNodeValidReportTarget(TreeListNode node)
        {
            if ((short)node[colType] == (short)MainDatabase.Types.EveryHost)
            {
                // do not allow to delete EveryHost
                return false;
            }

            if ((int)node[colImageIndex] == (int)MainDatabase.MainData.Images.akcionData)
            {
                // do not allow to edit filter nodes
                // edit the original filter
                return false;
            }

            return true;
        }

        /// <summary>
        /// Falls back to Other when no node is focused or the cast fails. In that case
        /// HostTreeList_SelectionChanged deselects the first selected node whose type differs from
        /// Other.
        /// </summary>
        public MainDatabase.Types GetFocusedType()
        {
            try
            {
                return (MainDatabase.Types)((short)this.FocusedNode[colType]);
            }
            catch (Exception e)
            { Logger.DoNothing(e); }

            return MainDatabase.Types.Other;
        }

        /// <summary>
        /// Same conversion as GetFocusedType for an arbitrary node. DeleteSelection passes
        /// ParentNode here, which is null for top-level nodes and so yields Other.
        /// </summary>
        public MainDatabase.Types GetNodeType(TreeListNode node)
        {
            try
            {
                return (MainDatabase.Types)((short)node[colType]);
            }
            catch (Exception e)
            { Logger.DoNothing(e); }

            return MainDatabase.Types.Other;
        }

        /// <summary>
        /// Resolves the name only from the type and id passed in; it does not read the focus. Any
        /// type other than Host, HostGroup or EveryHost returns an empty string.
        /// </summary>
        public string GetFocusedName(MainDatabase.Types type, long id)
        {
            switch (type)
            {
                case MainDatabase.Types.Host:
                    return MainDatabase.GetHostName(id);
                case MainDatabase.Types.HostGroup:
                    return MainDatabase.GetHostGroupName(id);
                case MainDatabase.Types.EveryHost:
                    return MainDatabase.GetEveryHostName();
            }

            return "";
        }

        /// <summary>
        /// Unguarded, unlike GetNodeID. It throws when nothing is focused or when the focused
        /// node's RealID is not a boxed long.
        /// </summary>
        public long GetFocusedID()
        {
            return (long)this.FocusedNode[colRealID];
        }

        #endregion

        #region Action Methods
		
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Hit-tests the press point; node is null when the press lands on empty space.
            TreeListNode node = this.CalcHitInfo(new Point(e.X, e.Y)).Node;

            // Only a left press after InitActions takes the drag path. Right presses, and every
            // press before InitActions, go to the else branch.
            if (IsFirst && e.Button == MouseButtons.Left)
            {
                if (node == null)
                {
                    base.OnMouseDown(e);
                    return;
                }
                else
                {
                    // A drag starts only when the press lands on a host node that is already
                    // selected. A press on an unselected node goes to the base tree, which selects
                    // it, so dragging needs that node to be selected first.
                    if (IsHostNode(node) && this.Selection.Contains(node))
                    {
                        // multiselection only for host


                        long[] ids = new long[this.Selection.Count];
                        // Gathers the RealID of every selected node. HostTreeList_SelectionChanged
                        // has already dropped the first node whose type differed from the focused
                        // type, and the payload's type is taken from the pressed node.
                        for (int i = 0; i < ids.Length; i++)
                        {
                            ids[i] = (long)this.Selection[i][colRealID];
                        }

                        // DoDragDrop does not return until the data is dropped or the drag is
                        // cancelled; the result is the effect the target accepted.
                        DragDropEffects effect =
                            this.DoDragDrop(CDragDropHandler.CreateDragData(ids, (MainDatabase.Types)(short)node[colType],
                            CDragDropHandler.Source.RuleGroup), DragDropEffects.All);
                        // When no target accepts the data, the press is handled like a
                        // double-click and opens properties for the focused node. base.OnMouseDown
                        // is not called on this path.
                        if (effect == DragDropEffects.None)
                        {
                            onMouseDoubleClick(this, new EventArgs());
                        }
                    }
                    else
                    {
                        base.OnMouseDown(e);
                        return;
                    }
                }
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (node == null)
                    {
                        // A right press on empty space replaces ContextMenu with a new, empty
                        // menu.
                        this.ContextMenu = new ContextMenu();
                    }
                    else if (!this.Selection.Contains(node))
                    {
                        // select only the right clicked node
                        this.Selection.Clear();

                        // For example, with hosts A and B selected, a right press on unselected
                        // host C leaves only C selected. A right press on A keeps both A and B.
                        node.Selected = true;
                    }
                }
                    
                 // Every path of the else branch ends here, so the base tree still handles focus
                 // and selection for right presses and for presses before InitActions.
                 base.OnMouseDown(e);
            }
        }		
        private void HostTreeList_SelectionChanged(object sender, EventArgs e)
        {
            // Counts again from zero on each change. The count stops at the first node whose type
            // differs from the focused node's type.
            selectedNodeCount = 0;
            MainDatabase.Types type = this.GetFocusedType();

            foreach (TreeListNode node in Selection)
            {
                // For example, if the focus is on a host and the selection is host, host, group,
                // the group is deselected and selectedNodeCount ends at 2.
                if ((short)node[colType] != (short)type)
                {
                    node.Selected = false;
                    // The loop stops right after it changes Selection, so enumeration does not go
                    // on over the altered collection. Only the first mismatching node is removed.
                    break;
                }
                selectedNodeCount++;
            }

            // Runs after the count is final, because BuildMenuForNode reads selectedNodeCount.
            BuildMenuForNode();
        }
		
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (!IsFirst)
            {
                base.OnDragEnter(drgevent);
                return;
            }

            if (CDragDropHandler.IsCyvoRaDrag(drgevent))
            {
                // The base tree runs first, so the Effect set below overrides whatever the base
                // assigned.
                base.OnDragEnter(drgevent);
                CDragDropHandler data = CDragDropHandler.GetFromDropArgs(drgevent);

                // Copy is offered for the nine payload types listed; any other type gets None, so
                // the cursor shows that the drop is refused.
                switch (data.type)
                {
                    case MainDatabase.Types.Host:
                    case MainDatabase.Types.HostGroup:
                    case MainDatabase.Types.EveryHost:
                    case MainDatabase.Types.Filter:
                    case MainDatabase.Types.LogFilter:
                    case MainDatabase.Types.Printer:
                    case MainDatabase.Types.Quarantine:
                    case MainDatabase.Types.Role:
                    case MainDatabase.Types.SpecialDevice:
                        drgevent.Effect = DragDropEffects.Copy;
                        break;
                    default:
                        drgevent.Effect = DragDropEffects.None;
                        break;
                }
            }
            else
            {
                base.OnDragEnter(drgevent);
            }
        }

        /// <summary>
        /// Links each blocker ID to the host through the given dispatcher. DB_TransactionError
        /// pushes i to ids.Length, which ends the loop, and every other code moves on to the next
        /// ID. For example, with ids {5, 6, 7} and a transaction error on 6, ID 7 is never tried.
        /// No result is returned to the caller.
        /// </summary>
        private void AddFiltersToHost(long id, long[] ids, IBlockerDispatcher dispatcher)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                int res = dispatcher.AddBlockerToHost(id, ids[i]);

                if (res == (int)ErrorTypes.DB_TransactionError)
                {
                    i = ids.Length;
                    continue;
                }
                else if (res == (int)ErrorTypes.DB_ExistingBlocker)
                {
                    continue;
                }
                else if (res == (int)ErrorTypes.Err_Success)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Same loop as AddFiltersToHost, but the IDs are linked to a host group through
        /// AddBlockerToHostGroup.
        /// </summary>
        private void AddFiltersToHostGroup(long id, long[] ids, IBlockerDispatcher dispatcher)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                int res = dispatcher.AddBlockerToHostGroup(id, ids[i]);

                if (res == (int)ErrorTypes.DB_TransactionError)
                {
                    i = ids.Length;
                    continue;
                }
                else if (res == (int)ErrorTypes.DB_ExistingBlocker)
                {
                    continue;
                }
                else if (res == (int)ErrorTypes.Err_Success)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Adds each dragged host to the group through the static HostGroupDispatcher; the same
        /// codes stop or continue the loop as in AddFiltersToHost.
        /// </summary>
        private void AddHostToHostGroup(long id, long[] ids)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                int res = HostGroupDispatcher.AddHostToHostGroup(id, ids[i]);

                if (res == (int)ErrorTypes.DB_TransactionError)
                {
                    i = ids.Length;
                    continue;
                }
                else if (res == (int)ErrorTypes.DB_ExistingBlocker)
                {
                    continue;
                }
                else if (res == (int)ErrorTypes.Err_Success)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Same loop for the EveryHost target, which takes no target ID, so only the blocker IDs
        /// are passed on.
        /// </summary>
        private void AddFiltersToEveryHost(long[] id, IBlockerDispatcher dispatcher)
        {
            for (int i = 0; i < id.Length; i++)
            {
                int res = dispatcher.AddBlockerToEveryHost(id[i]);

                if (res == (int)ErrorTypes.DB_TransactionError)
                {
                    i = id.Length;
                    continue;
                }
                else if (res == (int)ErrorTypes.DB_ExistingBlocker)
                {
                    continue;
                }
                else if (res == (int)ErrorTypes.Err_Success)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Overwrites the array in place. The Role cases in OnDragDrop pass a copy, so the drag
        /// payload's own id array stays unchanged.
        /// </summary>
        private void ChangeToRealIDs(long[] ruleGroupIDs)
        {
            for (int i = 0; i < ruleGroupIDs.Length; i++)
            {
                ruleGroupIDs[i] = RuleTree.IDToRealID(ruleGroupIDs[i]);
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (!IsFirst)
            {
                base.OnDragDrop(drgevent);
                return;
            }

            if (CDragDropHandler.IsCyvoRaDrag(drgevent))
            {
                TreeListNode node;
                Point p = new Point(drgevent.X, drgevent.Y);
                // DragEventArgs gives screen coordinates, which are converted to client
                // coordinates before the hit test.
                p = PointToClient(p);
                node = this.CalcHitInfo(p).Node;
                // Dropping on empty space or on a node with the akcionData image does nothing. In
                // that case base.OnDragDrop is not reached either.
                if (node == null || GetNodeType(node) != MainDatabase.Types.EveryHost && !IsNodeValidReportTarget(node))
                {
                    return;
                }

                // In the guard above, && binds tighter than ||, so an EveryHost node passes even
                // though IsNodeValidReportTarget rejects it. Any other node must pass that test.
                CDragDropHandler data = CDragDropHandler.GetFromDropArgs(drgevent);
                long realNodeId = (long)node[colRealID];

                // Dropping a single item on the node it came from, matched by type and RealID, is
                // handled like a double-click on the focused node; base.OnDragDrop is skipped.
                if (data.type == GetNodeType(node)
                    && data.id.Length == 1
                    && realNodeId == data.id[0])
                {
                    onMouseDoubleClick(this, new EventArgs());
                    return;
                }

                // The target node's type picks the receiver and the payload type picks the
                // dispatcher. Payload types without a case here are accepted by OnDragEnter but
                // change nothing.
                switch (GetNodeType(node))
                {
                    case MainDatabase.Types.Host:
                        // A host target takes only blocker-type payloads; a Host payload dropped
                        // on a host falls to default and does nothing.
                        if (IsHostNode(node))
                        {
                            switch (data.type)
                            {
                                case MainDatabase.Types.Filter:
                                    AddFiltersToHost(realNodeId, data.id, Dispatcher.filterDispatcher);
                                    break;
                                case MainDatabase.Types.LogFilter:
                                    AddFiltersToHost(realNodeId, data.id, Dispatcher.logfilterDispatcher);
                                    break;
                                case MainDatabase.Types.Printer:
                                    AddFiltersToHost(realNodeId, data.id, Dispatcher.printerDispatcher);
                                    break;
                                case MainDatabase.Types.Quarantine:
                                    AddFiltersToHost(realNodeId, data.id, Dispatcher.quarantineDispatcher);
                                    break;
                                case MainDatabase.Types.Role:
                                    // Role IDs from the drag are converted with
                                    // RuleTree.IDToRealID on a copy before they are linked.
                                    long[] ruleGroupIDs = new long[data.id.Length];
                                    data.id.CopyTo(ruleGroupIDs, 0);
                                    ChangeToRealIDs(ruleGroupIDs);
                                    AddFiltersToHost(realNodeId, ruleGroupIDs, Dispatcher.ruleDispatcher);
                                    break;
                                case MainDatabase.Types.SpecialDevice:
                                    AddFiltersToHost(realNodeId, data.id, Dispatcher.specialDeviceDispatcher);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Shown when IsHostNode rejects the target, for example when reading
                            // its cells throws.
                            Comm_Window.Message(
                                (int)TextId.ProblemHostError,
                                (int)TextId.ProblemHostInternalDelete, true,
                                Comm_Window.CheckIndexes.No_Check,
                                Comm_Window.MessageType.Error);
                        }
                        break;
                    // Host groups take the same blocker payloads and also Host payloads, which add
                    // group membership through AddHostToHostGroup.
                    case MainDatabase.Types.HostGroup:
                        switch (data.type)
                        {
                            case MainDatabase.Types.Filter:
                                AddFiltersToHostGroup(realNodeId, data.id, Dispatcher.filterDispatcher);
                                break;
                            case MainDatabase.Types.LogFilter:
                                AddFiltersToHostGroup(realNodeId, data.id, Dispatcher.logfilterDispatcher);
                                break;
                            case MainDatabase.Types.Printer:
                                AddFiltersToHostGroup(realNodeId, data.id, Dispatcher.printerDispatcher);
                                break;
                            case MainDatabase.Types.Quarantine:
                                AddFiltersToHostGroup(realNodeId, data.id, Dispatcher.quarantineDispatcher);
                                break;
                            case MainDatabase.Types.Role:
                                long[] ruleGroupIDs = new long[data.id.Length];
                                data.id.CopyTo(ruleGroupIDs, 0);
                                ChangeToRealIDs(ruleGroupIDs);
                                AddFiltersToHostGroup(realNodeId, ruleGroupIDs, Dispatcher.ruleDispatcher);
                                break;
                            case MainDatabase.Types.SpecialDevice:
                                AddFiltersToHostGroup(realNodeId, data.id, Dispatcher.specialDeviceDispatcher);
                                break;
                            case MainDatabase.Types.Host:
                                AddHostToHostGroup(realNodeId, data.id);
                                break;
                            default:
                                break;
                        }
                        break;
                    case MainDatabase.Types.EveryHost:
                        // EveryHost takes blocker payloads only; a Host payload is ignored here.
                        switch (data.type)
                        {
                            case MainDatabase.Types.Filter:
                                AddFiltersToEveryHost(data.id, Dispatcher.filterDispatcher);
                                break;
                            case MainDatabase.Types.LogFilter:
                                AddFiltersToEveryHost(data.id, Dispatcher.logfilterDispatcher);
                                break;
                            case MainDatabase.Types.Printer:
                                AddFiltersToEveryHost(data.id, Dispatcher.printerDispatcher);
                                break;
                            case MainDatabase.Types.Quarantine:
                                AddFiltersToEveryHost(data.id, Dispatcher.quarantineDispatcher);
                                break;
                            case MainDatabase.Types.Role:
                                long[] ruleGroupIDs = new long[data.id.Length];
                                data.id.CopyTo(ruleGroupIDs, 0);
                                ChangeToRealIDs(ruleGroupIDs);
                                AddFiltersToEveryHost(ruleGroupIDs, Dispatcher.ruleDispatcher);
                                break;
                            case MainDatabase.Types.SpecialDevice:
                                AddFiltersToEveryHost(data.id, Dispatcher.specialDeviceDispatcher);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Reached after any handled drop and for drags that are not IsCyvoRaDrag, but not
            // after the early returns above.
            base.OnDragDrop(drgevent);
        }
		
        public void DeleteSelection()
        {
            // The focused node must pass, while the action is taken on the type of the first
            // selected node. The loops end because each pass removes Selection[0].
            if (IsFocusedValidReportTarget())
            {
                if (this.Selection.Count > 0)
                {
                    switch (GetNodeType(this.Selection[0]))
                    {
                        case MainDatabase.Types.Host:
                            while (this.Selection.Count > 0)
                            {
                                TreeListNode node = this.Selection[0];

                                // A host is removed only from a parent HostGroup; the host record
                                // itself is not deleted. A top-level host has a null parent, which
                                // GetNodeType maps to Other, so it is only deselected.
                                if (GetNodeType(node.ParentNode) == MainDatabase.Types.HostGroup)
                                {
                                    HostGroupDispatcher.RemoveHostFromHostGroup(
                                        GetNodeID(node.ParentNode),
                                        GetNodeID(node));
                                }

                                try
                                {
                                    this.Selection.Remove(node);
                                }
                                catch (Exception e2)
                                {
                                    Logger.DoNothing(e2);
                                }
                            }
                            break;
                        case MainDatabase.Types.HostGroup:
                            while (this.Selection.Count > 0)
                            {
                                TreeListNode node = this.Selection[0];

                                // GetNodeID returns 0 for akcionData nodes, and that 0 is passed
                                // to DeleteHostGroup as it is.
                                long id = GetNodeID(node);

                                HostGroupDispatcher.DeleteHostGroup(id);

                                try
                                {
                                    this.Selection.Remove(node);
                                }
                                catch (Exception e2)
                                {
                                    Logger.DoNothing(e2);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
		
        /// <summary>
        /// Any exception from the base tree's handling of a data source change is swallowed, so a
        /// failed refresh leaves the tree as it was instead of throwing.
        /// </summary>
        protected override void OnDataListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                base.OnDataListChanged(sender, e);
            }
            catch
            {
            }
        }
		
        /// <summary>
        /// Builds a menu item with localized text. The item is checked and disabled only for a host
        /// when currentvalue equals itemvalue, so the current setting cannot be chosen again.
        /// </summary>
        private MenuItem GenerateItem(string name, bool host, int itemvalue, int currentvalue, EventHandler handler)
        {
            MenuItem item = new MenuItem(MainDatabase.GetString(name),
                handler);

            if (host && (currentvalue == itemvalue))
            {
                item.Checked = true;
                item.Enabled = false;
            }

            return item;
        }
		
        private void BuildMenuForNode()
        {
            if (this.Selection == null)
            {
                return;
            }

            // onlyActions stays true when every selected node has the akcionData image, and also
            // for an empty selection, since the loop then never runs.
            bool onlyActions = true;
            foreach (TreeListNode node in Selection)
            {
                if ((int)node[colImageIndex] != (int)MainDatabase.MainData.Images.akcionData)
                {
                    onlyActions = false;
                    break;
                }
            }

            if (onlyActions)
            {
                // disable icon buttons

                try
                {
                    // Nine toggle buttons on the main form are released and disabled; failures are
                    // logged and ignored.
                    Main_Begin.main.barButtonItem3.Down = false;
                    Main_Begin.main.barButtonItem4.Down = false;
                    Main_Begin.main.barButtonItem5.Down = false;
                    Main_Begin.main.barButtonItem6.Down = false;
                    Main_Begin.main.barButtonItem7.Down = false;
                    Main_Begin.main.barButtonItem8.Down = false;
                    Main_Begin.main.barButtonItem9.Down = false;
                    Main_Begin.main.barButtonItem10.Down = false;
                    Main_Begin.main.barButtonItem11.Down = false;
                    Main_Begin.main.barButtonItem3.Enabled = false;
                    Main_Begin.main.barButtonItem4.Enabled = false;
                    Main_Begin.main.barButtonItem5.Enabled = false;
                    Main_Begin.main.barButtonItem6.Enabled = false;
                    Main_Begin.main.barButtonItem7.Enabled = false;
                    Main_Begin.main.barButtonItem8.Enabled = false;
                    Main_Begin.main.barButtonItem9.Enabled = false;
                    Main_Begin.main.barButtonItem10.Enabled = false;
                    Main_Begin.main.barButtonItem11.Enabled = false;
                }
                catch (Exception e)
                {
                    Logger.DoNothing(e);
                }
                return;
            }

            try
            {
                // The actions submenu is turned on here and may be turned off again below.
                Main_Begin.main.barSubItem_MBMH_Actions.Enabled = true;
            }
            catch (Exception e)
            {
                Logger.DoNothing(e);
            }

            // True only when exactly one node is selected and it is a Host.
            bool host = (Selection.Count == 1)
                && ((short)Selection[0][colType] == (short)MainDatabase.Types.Host) ? true : false;

            bool isActiveHost = true;

            int armor = 0;
            int devInit = 0;
            int devNew = 0;
            int hidden = 0;

            // With more than one node of the same type selected, there is no single state to show,
            // so all nine buttons are released and enabled and the actions submenu stays on.
            if (selectedNodeCount > 1)
            {
                host = false;

                // disable icon buttons

                Main_Begin.main.barButtonItem3.Down = false;
                Main_Begin.main.barButtonItem4.Down = false;
                Main_Begin.main.barButtonItem5.Down = false;
                Main_Begin.main.barButtonItem6.Down = false;
                Main_Begin.main.barButtonItem7.Down = false;
                Main_Begin.main.barButtonItem8.Down = false;
                Main_Begin.main.barButtonItem9.Down = false;
                Main_Begin.main.barButtonItem10.Down = false;
                Main_Begin.main.barButtonItem11.Down = false;
                Main_Begin.main.barButtonItem3.Enabled = true;
                Main_Begin.main.barButtonItem4.Enabled = true;
                Main_Begin.main.barButtonItem5.Enabled = true;
                Main_Begin.main.barButtonItem6.Enabled = true;
                Main_Begin.main.barButtonItem7.Enabled = true;
                Main_Begin.main.barButtonItem8.Enabled = true;
                Main_Begin.main.barButtonItem9.Enabled = true;
                Main_Begin.main.barButtonItem10.Enabled = true;
                Main_Begin.main.barButtonItem11.Enabled = true;

                return;
            }
            else if (Selection.Count == 1)
            {
                // Only a single selection updates the precedence check; otherwise isActiveHost
                // stays true.
                isActiveHost = (short)Selection[0][colActivePrecedence] != (short)BrivaNo.Communication.Functions.Blockers.Blocker.Precedence.Inherited;
            }

            // The submenu is turned off for an EveryHost selection or an inherited host; Count ==
            // 0 is also tested here.
            if (Selection.Count == 0 
                || (short)Selection[0][colType] == (short)MainDatabase.Types.EveryHost
                || !isActiveHost)
            {
                try
                {
                    Main_Begin.main.barSubItem_MBMH_Actions.Enabled = false;
                }
                catch (Exception e)
                {
                    Logger.DoNothing(e);
                }
                return;
            }

            if (host)
            {
                // These four values are unboxed as int, so their data columns must hold Int32.
                armor = (int)Selection[0][colArmored];
                devInit = (int)Selection[0][colDeviceInit];
                devNew = (int)Selection[0][colNewDevice];
                hidden = (int)Selection[0][colClientMode];

                // For each setting, the button matching the current value is pressed and disabled
                // and its partners are released and enabled. For example, armor 1 presses and
                // disables barButtonItem4 and enables barButtonItem3. A value with no case leaves
                // that group of buttons unchanged.
                switch (armor)
                {
                    case 0: // not armored
                        Main_Begin.main.barButtonItem3.Down = true;
                        Main_Begin.main.barButtonItem4.Down = false;
                        Main_Begin.main.barButtonItem3.Enabled = false;
                        Main_Begin.main.barButtonItem4.Enabled = true;
                        break;
                    case 1: // armored
                        Main_Begin.main.barButtonItem3.Down = false;
                        Main_Begin.main.barButtonItem4.Down = true;
                        Main_Begin.main.barButtonItem3.Enabled = true;
                        Main_Begin.main.barButtonItem4.Enabled = false;
                        break;
                    default:
                        break;
                }

                switch (devInit)
                {
                    case 0: // strong
                        Main_Begin.main.barButtonItem7.Down = true;
                        Main_Begin.main.barButtonItem8.Down = false;
                        Main_Begin.main.barButtonItem7.Enabled = false;
                        Main_Begin.main.barButtonItem8.Enabled = true;
                        break;
                    case 1: // weak
                        Main_Begin.main.barButtonItem7.Down = false;
                        Main_Begin.main.barButtonItem8.Down = true;
                        Main_Begin.main.barButtonItem7.Enabled = true;
                        Main_Begin.main.barButtonItem8.Enabled = false;
                        break;
                    default:
                        break;
                }

                switch (hidden)
                {
                    case 0: // verbose
                        Main_Begin.main.barButtonItem5.Down = true;
                        Main_Begin.main.barButtonItem6.Down = false;
                        Main_Begin.main.barButtonItem5.Enabled = false;
                        Main_Begin.main.barButtonItem6.Enabled = true;
                        break;
                    case 1: // silent
                        Main_Begin.main.barButtonItem5.Down = false;
                        Main_Begin.main.barButtonItem6.Down = true;
                        Main_Begin.main.barButtonItem5.Enabled = true;
                        Main_Begin.main.barButtonItem6.Enabled = false;
                        break;
                    default:
                        break;
                }

                // New-device handling uses three buttons, 9, 10 and 11, so only one of them is
                // pressed at a time.
                switch (devNew)
                {
                    case 0: // normal
                        Main_Begin.main.barButtonItem9.Down = true;
                        Main_Begin.main.barButtonItem10.Down = false;
                        Main_Begin.main.barButtonItem11.Down = false;
                        Main_Begin.main.barButtonItem9.Enabled = false;
                        Main_Begin.main.barButtonItem10.Enabled = true;
                        Main_Begin.main.barButtonItem11.Enabled = true;
                        break;
                    case 1: // read-only
                        Main_Begin.main.barButtonItem9.Down = false;
                        Main_Begin.main.barButtonItem10.Down = true;
                        Main_Begin.main.barButtonItem11.Down = false;
                        Main_Begin.main.barButtonItem9.Enabled = true;
                        Main_Begin.main.barButtonItem10.Enabled = false;
                        Main_Begin.main.barButtonItem11.Enabled = true;
                        break;
                    case 2: // blocked
                        Main_Begin.main.barButtonItem9.Down = false;
                        Main_Begin.main.barButtonItem10.Down = false;
                        Main_Begin.main.barButtonItem11.Down = true;
                        Main_Begin.main.barButtonItem9.Enabled = true;
                        Main_Begin.main.barButtonItem10.Enabled = true;
                        Main_Begin.main.barButtonItem11.Enabled = false;
                        break;
                    default:
                        break;
                }
            }
        }
		
        /// <summary>
        /// Each of these four helpers sends the node's RealID and a value to one
        /// HostGroupDispatcher setter.
        /// </summary>
        private void SetNewDeviceAction(TreeListNode node, int action)
        {
            HostGroupDispatcher.SetHostNewDeviceAction((long)node[colRealID], action);
        }
		
        private void SetDeviceInit(TreeListNode node, int init)
        {
            HostGroupDispatcher.SetHostDeviceInit((long)node[colRealID], init);
        }
		
        private void SetArmorMode(TreeListNode node, int armor)
        {
            // Armor mode is written through SetHostServiceStop.
            HostGroupDispatcher.SetHostServiceStop((long)node[colRealID], armor);
        }
		
        private void SetClientMode(TreeListNode node, int init)
        {
            HostGroupDispatcher.SetHostHiddenMode((long)node[colRealID], init);
        }

        /// <summary>
        /// Writes Armored for each selected node except EveryHost. Image and precedence are not
        /// checked here.
        /// </summary>
        public void subitemArmorArmor_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetArmorMode(node, (int)MainDatabase.Host.Armored.Armored);
                }
            }
        }

        /// <summary>
        /// Same loop, writing Unarmored.
        /// </summary>
        public void subitemArmorUnarmor_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetArmorMode(node, (int)MainDatabase.Host.Armored.Unarmored);
                }
            }
        }

        /// <summary>
        /// Same loop, setting DeviceInit.Strong through SetDeviceInit.
        /// </summary>
        public void subitemDeviceInitStrong_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetDeviceInit(node, (int)MainDatabase.Host.DeviceInit.Strong);
                }
            }
        }

        /// <summary>
        /// Same loop, setting DeviceInit.Weak.
        /// </summary>
        public void subitemDeviceInitWeak_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetDeviceInit(node, (int)MainDatabase.Host.DeviceInit.Weak);
                }
            }
        }

        /// <summary>
        /// Same loop, setting NewDevice.Normal through SetNewDeviceAction.
        /// </summary>
        public void subitemNewDeviceActionNormal_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetNewDeviceAction(node, (int)MainDatabase.Host.NewDevice.Normal);
                }
            }
        }

        /// <summary>
        /// Same loop, setting NewDevice.ReadOnly.
        /// </summary>
        public void subitemNewDeviceActionReadOnly_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetNewDeviceAction(node, (int)MainDatabase.Host.NewDevice.ReadOnly);
                }
            }
        }

        /// <summary>
        /// Same loop, setting NewDevice.Blocked.
        /// </summary>
        public void subitemNewDeviceActionBlocked_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetNewDeviceAction(node, (int)MainDatabase.Host.NewDevice.Blocked);
                }
            }
        }

        /// <summary>
        /// Same loop, setting InHideMode.Verbose through SetClientMode.
        /// </summary>
        public void subitemClientModeVerbose_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetClientMode(node, (int)MainDatabase.Host.InHideMode.Verbose);
                }
            }
        }

        /// <summary>
        /// Same loop, setting InHideMode.Silent.
        /// </summary>
        public void subitemClientModeSilent_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in this.Selection)
            {
                if ((short)node[colType] != (short)MainDatabase.Types.EveryHost)
                {
                    SetClientMode(node, (int)MainDatabase.Host.InHideMode.Silent);
                }
            }
        }
		
        #endregion
    }
}

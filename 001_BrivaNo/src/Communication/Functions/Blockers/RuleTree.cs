/*
 * Shows the main data set's rule-group table as a tree and turns user actions on it into
 * dispatcher calls. Renaming, dragging nodes or blockers onto groups, deleting and exporting all
 * pass RealID values to the dispatchers. Where this file changes RuleGroups rows itself, it does
 * so only after the dispatcher call returns true. Each row has its own ID, which parent links use,
 * and a RealID, which the dispatchers use; IDToRealID maps one to the other. MouseDown starts
 * every drag, and the drop handler sets Scroll on rejected drops, which MouseDown reads back to
 * tell a plain click from a drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BrivaNo.Communication.DataBase;
using Types = BrivaNo.Communication.DataBase.MainDatabase.Types;
using BrivaNo.Communication.Export;
using System.DirectoryServices;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// This is the treeview that lets us look at the Rule tree
	/// </summary>
	public class RuleTree : LoadXtraUserControl, IExportable
	{
		/// <summary>
		/// Bound to the RuleGroups member of the main data set through RuleTreeBase, so each node
		/// is one row of dataTableRuleGroups.
		/// </summary>
		private RuleTreeBase ruleTreeBase1;

        /// <summary>
        /// Only colName gets a visible index; the other columns are hidden and are used as keys to
        /// read row values from nodes. colID holds the row's own rule-group ID, colRealID the ID
        /// the dispatchers work with, and colType the short type code.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRealID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
		private System.ComponentModel.Container components = null;

		public RuleTree()
		{
			InitializeComponent();
            // Runs after InitializeComponent, because the tree control must exist before its
            // defaults can be loaded onto it.
            Communication.Functions.Properties.Default.LoadDefaults(ruleTreeBase1);

            this.ruleTreeBase1.SelectImageList = MainDatabase.MainData.mainRuleImageIcons;
        }

        /// <summary>
        /// Searches only the direct children of the first root node. Any exception, such as an
        /// empty tree, is swallowed, and the method then returns null, the same as when no child
        /// matches.
        /// </summary>
        private TreeListNode findNode(long id)
        {
            try
            {
                foreach (TreeListNode node in ruleTreeBase1.Nodes[0].Nodes)
                {
                    // Compares against RealID, not the row ID, so callers pass a dispatcher ID.
                    if ((long)node[colRealID] == id)
                        return node;
                }
 
            }
            catch (Exception e)
            {
                Logger.DoNothing(e);
            }
            
            return null;
        }

        public void FocusNode(long id)
        {
            // Adds a row in the same column order that AddBlocker uses: new rule ID, parent 0,
            // empty name, RuleGroup type, time 0, RealID = id, and the RuleGroup value as image
            // index. The node for id then exists before findNode searches for it.
            MainDatabase.MainData.dataTableRuleGroups.Rows.Add(new object[] { MainDatabase.GetRuleID(id, true), 0, "", (short)Types.RuleGroup, 0, id, (int)Types.RuleGroup });
            this.ruleTreeBase1.Focus();
            this.ruleTreeBase1.Nodes[0].Expanded = true;
            // findNode only looks under the first root, so this relies on the row just added
            // appearing there. A null result is passed through unchanged.
            this.ruleTreeBase1.SetFocusedNode(this.findNode(id));
        }

        public void CreateRuleGroup()
        {
            // A return value of 0 is taken to mean that no group was created, so nothing is added
            // or focused.
            long newGroupID = ((CRuleGroupDispatcher)Dispatcher.Discpatchers[5]).AddBlocker(string.Empty);
            if (newGroupID != 0)
            {
                this.FocusNode(newGroupID);
                this.ruleTreeBase1.Focus();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary/> 
		private void InitializeComponent()
		{
            this.ruleTreeBase1 = new BrivaNo.Communication.Functions.Blockers.RuleTreeBase();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRealID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ruleTreeBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // ruleTreeBase1
            // 
            this.ruleTreeBase1.AllowDrop = true;
            this.ruleTreeBase1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colTime,
            this.colID,
            this.colRealID,
            this.colType});
            this.ruleTreeBase1.DataMember = "RuleGroups";
            this.ruleTreeBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleTreeBase1.Location = new System.Drawing.Point(0, 0);
            this.ruleTreeBase1.Name = "ruleTreeBase1";
            this.ruleTreeBase1.OptionsView.ShowColumns = false;
            this.ruleTreeBase1.OptionsView.ShowIndicator = false;
            this.ruleTreeBase1.Size = new System.Drawing.Size(150, 150);
            this.ruleTreeBase1.TabIndex = 0;
            this.ruleTreeBase1.DoubleClick += new System.EventHandler(this.ruleTreeBase1_DoubleClick);
            this.ruleTreeBase1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ruleTreeBase1_MouseDown);
            this.ruleTreeBase1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ruleTreeBase1_DragDrop);
            this.ruleTreeBase1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ruleTreeBase1_DragEnter);
            this.ruleTreeBase1.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.ruleTreeBase1_CalcNodeDragImageIndex);
            this.ruleTreeBase1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ruleTreeBase1_ValidatingEditor);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.VisibleIndex = 0;
            this.colName.Width = 42;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "Time";
            this.colTime.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTime.Name = "colTime";
            this.colTime.Width = 43;
            // 
            // colID
            // 
            this.colID.Caption = "";
            this.colID.FieldName = "ID";
            this.colID.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colID.Name = "colID";
            // 
            // colRealID
            // 
            this.colRealID.Caption = "";
            this.colRealID.FieldName = "RealID";
            this.colRealID.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colRealID.Name = "colRealID";
            // 
            // colType
            // 
            this.colType.Caption = "";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            // 
            // RuleTree
            // 
            this.Controls.Add(this.ruleTreeBase1);
            this.Name = "RuleTree";
            ((System.ComponentModel.ISupportInitialize)(this.ruleTreeBase1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Checks a rename typed into the name cell by sending it to the dispatcher that matches
        /// the node's type, keyed by RealID. The edit is accepted only when that dispatcher returns
        /// true.
        /// </summary>
        private void ruleTreeBase1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value != ruleTreeBase1.FocusedNode[colName])
            {
                long realid = (long)ruleTreeBase1.FocusedNode[colRealID];
                bool success = false;

                // A type code not listed below leaves success false, so the edit is rejected with
                // the error text.
                switch((short)ruleTreeBase1.FocusedNode[colType])
                {
                    case (short)Types.RuleGroup:
                        success = Dispatcher.Discpatchers[5].SetBlockerName(realid, (string)e.Value);
                        break;

                    case (short)Types.Filter:
                        success = Dispatcher.filterDispatcher.SetBlockerName(realid, (string)e.Value);
                        break;

                    case (short)Types.LogFilter:
                        success = Dispatcher.logfilterDispatcher.SetBlockerName(realid, (string)e.Value);
                        break;

                    case (short)Types.Quarantine:
                        success = Dispatcher.quarantineDispatcher.SetBlockerName(realid, (string)e.Value);
                        break;

                    case (short)Types.SpecialDevice:
                        success = Dispatcher.specialDeviceDispatcher.SetBlockerName(realid, (string)e.Value);
                        break;

                    case (short)Types.Printer:
                        success = Dispatcher.printerDispatcher.SetBlockerName(realid, (string)e.Value);
                        break;
                }

                if (success)
                {
                    e.Valid = true;
                }
                else
                {
                    e.Valid = false;
                    e.ErrorText = "Change not successful";
                }
            }
        }

        /// <summary>
        /// Every mouse press on a node starts a drag. DoDragDrop does not return until the drag
        /// ends, and the effect it returns is used afterwards to detect a plain click.
        /// </summary>
        private void ruleTreeBase1_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point point = new Point(e.X, e.Y);
            TreeListHitInfo info = ruleTreeBase1.CalcHitInfo(point);
            TreeListNode node = info.Node;

            if (node == null)
                return;

            long[] ids;

            // Pressing on a node that is already selected drags the whole selection. Pressing
            // anywhere else drags just that node. Either way, the IDs are row IDs, not RealIDs.
            if (ruleTreeBase1.Selection.Contains(node))
            {
                ids = new long[ruleTreeBase1.Selection.Count];

                for(int i = 0; i < ids.Length; i++)
                {
                    ids[i] = (long)ruleTreeBase1.Selection[i][colID];
                }
            }
            else
            {
                ids = new long[1];
                ids[0] = (long)node[colID];
            }

            // The drag type comes from the pressed node only, even when several selected nodes are
            // dragged.
            DragDropEffects done = this.DoDragDrop(CDragDropHandler.CreateDragData(ids, (Types)(short)node[colType], CDragDropHandler.Source.RuleGroup), DragDropEffects.All);

            // A plain click with no drag ends with Scroll, which this control's drop handler sets
            // for rejected drops; combined with the hit still being on the edit box and the node
            // still selected, it is treated as a click that opens the properties window. Under Mono
            // such a click drops nowhere and ends with None, on the node's cell.
            HitInfoType hit = ruleTreeBase1.CalcHitInfo(point).HitInfoType;
            if ((done == DragDropEffects.Scroll || done == DragDropEffects.None) && (hit == HitInfoType.EditBox || hit == HitInfoType.Cell) && ruleTreeBase1.Selection.Contains(node))
            {
                // A RealID of 0 has no properties window to open, which is the same guard the
                // double-click handler uses.
                if ((long)node[colRealID] == 0)
                    return;

                Main_Begin.AddPropertiesWindow((long)node[colRealID], (Types)(short)node[colType]);
            }
        }

        private void ruleTreeBase1_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags recognised by CDragDropHandler show the Move cursor; all others show
            // None.
            if (CDragDropHandler.IsCyvoRaDrag(e))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        //
        // Converts the id of a blocker to a RealID

        public static long IDToRealID(long id)
        {
            // The filter string is built from the number, so the query matches on RuleGroupID.
            DataRow[] temprows = MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRuleGroupID.ColumnName + " = " + id.ToString());
            if (temprows.Length < 1)
            {
                // 0 stands for "no such row", and the callers treat a 0 result as the root or an
                // unknown group.
                return 0;
            }
            else
            {
                // When several rows share the ID, the first row's RealID is used.
                return (long)temprows[0][MainDatabase.MainData.dataColumnRealID];
            }
        }

        //
        // Checks if the child blocker exists under the parent
        // parent: the id of the parent
        // child: the id of the child to look for

        public bool IsChild(long parent, long child)
        {
            // Depth-first search down the ParentID links. For example, if row 2 has parent 1 and
            // row 3 has parent 2, IsChild(1, 3) reads the children of 1, finds 2, which is not 3,
            // and recurses into IsChild(2, 3), which finds 3 and returns true.
            DataRow[] childfind = MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRuleGroupParentID.ColumnName + " = " + parent.ToString());
            bool found = false;
            // The loop stops as soon as any branch returns true.
            for (int i = 0; i < childfind.Length && found == false; i++)
            {
                long temp = (long)childfind[i][MainDatabase.MainData.dataColumnRuleGroupID];
                if (temp == child)
                {
                    found = true;
                }
                else
                {
                    found = this.IsChild(temp, child);
                }
            }
            return found;
        }

        /// <summary>
        /// Moves group chie under group parr. Both arguments are row IDs; they are turned into
        /// RealIDs for the dispatcher.
        /// </summary>
        private void SetParent(long parr, long chie)
        {
            long parrreal = RuleTree.IDToRealID(parr);
            // A target with no RealID, such as parent 0, is ignored here; moves to the root go
            // through MoveBlocker instead.
            if (parrreal == 0)
                return;

            // If the new parent is below chie, the move would put chie under its own descendant.
            // The move is refused with a message instead.
            if (IsChild(chie, parr) == true)
            {
                Comm_Window.Message(238, 239, false, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
                return;
            }

            DataRow[] rows = MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRuleGroupID.ColumnName + " = " + (chie).ToString());
            if (rows.Length > 0)
            {
                long realid = (long)rows[0][MainDatabase.MainData.dataColumnRealID];
                // Moving a group to the parent it already has makes no dispatcher call.
                if (parr != (long)rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID])
                {
                    if (Dispatcher.ruleDispatcher.SetParent(parrreal, realid))
                    {
                        // The local parent link changes only after the dispatcher accepts the
                        // move, so the tree never shows an unconfirmed parent.
                        rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID] = parr;
                    }
                }
            }
            
        }

        /// <summary>
        /// Moves the row blocker under group groupi. Both are row IDs; a groupi with no RealID (for
        /// example 0) means the row is taken out of its group and placed at the top level.
        /// </summary>
        private void MoveBlocker(long groupi, long blocker)
        {
            long groupireal = RuleTree.IDToRealID(groupi);
            DataRow[] rows = MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRuleGroupID.ColumnName + " = " + (blocker).ToString());
            if (rows.Length > 0)
            {
                if (groupireal == 0)
                {
                    // The old group's RealID comes from the row's current ParentID. The row's
                    // ParentID is set to 0 only if the dispatcher confirms the removal.
                    if (Dispatcher.ruleDispatcher.RemoveBlockerFromGroup(RuleTree.IDToRealID((long)rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID])
                        , RuleTree.IDToRealID(blocker)) == true)
                    {
                        rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID] = 0;
                        return;
                    }
                }
                else
                {
                    // Dropping onto the group the row already belongs to does nothing.
                    if (groupi == (long)rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID])
                    {
                        return;
                    }

                    // The blocker is added to the new group first and then removed from the old
                    // one.
                    if (Dispatcher.ruleDispatcher.AddBlocker(groupireal, RuleTree.IDToRealID(blocker)) == true)
                    {
                        if (Dispatcher.ruleDispatcher.RemoveBlockerFromGroup(RuleTree.IDToRealID((long)rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID])
                            , RuleTree.IDToRealID(blocker)) == true)
                        {
                            rows[0][MainDatabase.MainData.dataColumnRuleGroupParentID] = groupi;
                            return;
                        }
                        
                        else
                        {
                            // If the removal fails, the blocker now belongs to both groups. A copy
                            // of the row is added under groupi with a fresh rule ID, and the
                            // original row stays under its old parent.
                            DataRow newRow = MainDatabase.MainData.dataTableRuleGroups.NewRow();

                            newRow.ItemArray = rows[0].ItemArray;
                            newRow[MainDatabase.MainData.dataColumnRuleGroupID] = MainDatabase.GetRuleID(blocker, false);
                            newRow[MainDatabase.MainData.dataColumnRuleGroupParentID] = groupi;
                            MainDatabase.MainData.dataTableRuleGroups.Rows.Add(newRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds blocker to group groupi. Here blocker is an ID from the blockers table, stored as
        /// RealID in the rule-group table, while groupi is a row ID.
        /// </summary>
        private void AddBlocker(long groupi, long blocker)
        {
            long groupireal = IDToRealID(groupi);

            //If the blocker already exists under that group

            DataRow[] rows = MainDatabase.MainData.dataTableRuleGroups.Select("("
                                                    + MainDatabase.MainData.dataColumnRealID.ColumnName + "=" + blocker.ToString() + ") and ("
                                                    + MainDatabase.MainData.dataColumnRuleGroupParentID.ColumnName + "=" + groupi.ToString() + ")");
            // If a row with this RealID already sits under groupi, the blocker is not added again.
            if (rows.Length > 0)
                return;

            // The blocker must exist in dataTableBlockers, because the new row copies its name,
            // type, last update and image index from there.
            rows = MainDatabase.MainData.dataTableBlockers.Select(MainDatabase.MainData.dataColumnBlockerID.ColumnName + " = " + blocker.ToString());
            if (rows.Length > 0)
            {
                if (Dispatcher.ruleDispatcher.AddBlocker(groupireal, blocker))
                {
                    DataRow newRow = MainDatabase.MainData.dataTableRuleGroups.NewRow();

                    // Same column order as the row built in FocusNode: rule ID, ParentID, name,
                    // type, time, RealID, image index.
                    newRow.ItemArray = new object[] { MainDatabase.GetRuleID(blocker, false), groupi
                                                    , rows[0][MainDatabase.MainData.dataColumnBlockerName]
                                                    , rows[0][MainDatabase.MainData.dataColumnBlockerType]
                                                    , rows[0][MainDatabase.MainData.dataColumnBlockerLastUpdate]
                                                    , blocker
                                                    , rows[0][MainDatabase.MainData.dataColumnBlockerImageIndex] };
                    MainDatabase.MainData.dataTableRuleGroups.Rows.Add(newRow);
                }

            }
        }

        private void ruleTreeBase1_DragDrop(object sender, DragEventArgs e)
        {
            CDragDropHandler dragstuff = CDragDropHandler.GetFromDropArgs(e);


            // The drop event gives screen coordinates, so they are converted to the tree's client
            // coordinates before the hit test.
            System.Drawing.Point point = ruleTreeBase1.PointToClient(new Point(e.X, e.Y));
            TreeListHitInfo info = ruleTreeBase1.CalcHitInfo(point);
            TreeListNode node = info.Node;

            if (node == null)
            {
                // Scroll marks a rejected drop. MouseDown in this control reads it back as a plain
                // click.
                e.Effect = DragDropEffects.Scroll;
                return;
            }

            // Dropping onto a rule group: Role-typed drags re-parent groups, and blocker-typed
            // drags move or add blockers.
            if ((short)node[colType] == (short)Types.RuleGroup)
            {
                long groupi = (long)node[colID];
                switch (dragstuff.type)
                {
                    case Types.Role:
                        bool stop = true;
                        // If the target group is one of the dragged IDs, the whole drop is
                        // rejected instead of trying to put a group under itself.
                        for (int i = 0; i < dragstuff.id.Length && stop != false; i++)
                        {
                            if (dragstuff.id[i] == groupi)
                            {
                                stop = false;
                            }
                        }

                        if (stop)
                        {
                            for (int i = 0; i < dragstuff.id.Length; i++)
                            {
                                // A target group with ID 0 cannot be a parent for SetParent, so
                                // each dragged row is moved to the top level instead.
                                if (groupi == 0)
                                {
                                    this.MoveBlocker(0, dragstuff.id[i]);
                                }
                                else
                                {
                                    this.SetParent(groupi, dragstuff.id[i]);
                                }
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Scroll;
                        }

                        break;

                    case Types.Quarantine:
                    case Types.SpecialDevice:
                    case Types.Printer:
                    case Types.LogFilter:
                    case Types.Filter:
                        // Blockers dragged from inside this tree are moved out of their current
                        // group. Blockers from any other source are added, and their existing
                        // group memberships are kept.
                        if (dragstuff.source == CDragDropHandler.Source.RuleGroup)
                        {
                            for (int i = 0; i < dragstuff.id.Length; i++)
                            {
                                this.MoveBlocker(groupi, dragstuff.id[i]);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dragstuff.id.Length; i++)
                            {
                                this.AddBlocker(groupi, dragstuff.id[i]);
                            }
                        }
                        // Any other drag type dropped on a group changes nothing and leaves the
                        // effect unchanged.
                        break;




                }
            }
            else if (dragstuff.type == Types.Role && (short)node[colType] == (short)DBNET.KMTypes.Computer)
            {
                // Dropping Role-typed rows onto a Computer node moves each of them to the top
                // level.
                for (int i = 0; i < dragstuff.id.Length; i++)
                {
                    this.MoveBlocker(0, dragstuff.id[i]);
                }
            }
            else if (dragstuff.source == CDragDropHandler.Source.Role)
            {
                // Dropping on a non-group node from a role source adds the blockers to that node's
                // parent group; a node without a parent rejects the drop.
                if (node.ParentNode == null)
                {
                    e.Effect = DragDropEffects.Scroll;
                    return;
                }
                // The parent's row ID is used, so AddBlocker resolves it to a RealID itself.
                long parentid = (long)node.ParentNode[colID];
                for (int i = 0; i < dragstuff.id.Length; i++)
                {
                    this.AddBlocker(parentid, dragstuff.id[i]);
                }

            }
            else
            {
                e.Effect = DragDropEffects.Scroll;
                return;
            }
        }

        private void ruleTreeBase1_DoubleClick(object sender, EventArgs e)
        {
            // Rows with RealID 0 have no properties window.
            if ((long)ruleTreeBase1.FocusedNode[colRealID] == 0)
                return;

            Main_Begin.AddPropertiesWindow((long)ruleTreeBase1.FocusedNode[colRealID], (Types)(short)ruleTreeBase1.FocusedNode[colType]);
        }

        private void ruleTreeBase1_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // -1 selects no image for the dragged node.
            e.ImageIndex = -1;
        }

        //
        //
        // Deletes all selected nodes in the treeview and removes them from their parent

        public void DeleteSelection()
        {
            // Only the first selected node is acted on. Groups are deleted by their RealID.
            // Blockers are removed from the group above them, using both RealIDs, and a blocker at
            // the top level is left alone. No RuleGroups row is changed here.
            if (ruleTreeBase1.Selection.Count > 0)
            {
                switch ((short)ruleTreeBase1.Selection[0][colType])
                {
                    case (short)Types.RuleGroup:
                        Dispatcher.ruleDispatcher.DeleteBlocker((long)ruleTreeBase1.Selection[0][colRealID]);
                        break;
                    case (short)Types.Filter:
                    case (short)Types.LogFilter:
                    case (short)Types.SpecialDevice:
                    case (short)Types.Printer:
                    case (short)Types.Quarantine:
                        if (ruleTreeBase1.Selection[0].ParentNode != null)
                        {
                            Dispatcher.ruleDispatcher.RemoveBlockerFromGroup(
                                (long)ruleTreeBase1.Selection[0].ParentNode[colRealID],
                                (long)ruleTreeBase1.Selection[0][colRealID]);
                        }
                        break;
                }

                
            }
        }

        private void ExportNode(TreeListNode node, Export.Export export)
        {
            // Passes both the row ID and the RealID. The -1 is passed as given.
            Dispatcher.ruleDispatcher.ExportToExport(export, (long)node[colID], (long)node[colRealID], -1);
        }

        public void ExportSelection(BrivaNo.Communication.Export.Export export)
        {
            foreach (TreeListNode node in ruleTreeBase1.Selection)
            {
                ExportNode(node, export);
            }
        }

        public void ExportAll(BrivaNo.Communication.Export.Export export)
        {
            // Nodes holds only the top-level nodes, so only these are passed to ExportNode.
            foreach (TreeListNode node in ruleTreeBase1.Nodes)
            {
                ExportNode(node, export);
            }
        }


    }
}

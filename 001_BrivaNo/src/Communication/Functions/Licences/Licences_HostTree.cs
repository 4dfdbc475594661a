/*
 * Keeps a list of hosts in sync with the main host and licence tables and shows it in a tree list,
 * where focusing, clicking or selecting a host updates the licence panel and toolbar on the main
 * form. The constructor builds the local table in InitializeComponent, hands it to the tree list,
 * then fills it through RefreshData. RefreshData merges the local rows with the main host rows by
 * host ID, and it also writes a host image index back into the main database. The event handlers
 * read the focused node's host name and licence ID from this table, so they rely on RefreshData
 * having run first.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Authentication;
using BrivaNo.Communication.Functions.ServerConsole;

using DevExpress.XtraEditors;

namespace BrivaNo.Communication.Functions.Licences
{
    #region Licences_HostTree

    /// <summary>
    /// The static licencesHostTree field points at the most recently constructed instance, so other
    /// code reaches whichever of these controls was created last.
    /// </summary>
    public class Licences_HostTree : XtraUserControl
    {
        #region properties

        /// <summary>
        /// Public tree list bound to dataSet's "Table"; only the HostName column is visible, while
        /// HostID and LicenceID are kept so the handlers can read them from a node.
        /// </summary>
        public MyHostTreeList treeList_licences_hosts;
        public DevExpress.XtraTreeList.Columns.TreeListColumn colHostID;
        public DevExpress.XtraTreeList.Columns.TreeListColumn colLicenceID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHostName;
        private System.Windows.Forms.ImageList imageList_hoststate;
        private System.Data.DataSet dataSet;
        /// <summary>
        /// Local table with the columns HostID (long), LicenceID (long), HostName, ImageIndex (int)
        /// and an auto-increment ID; RefreshData writes the first four of them.
        /// </summary>
        private System.Data.DataTable dataTable;
        public DataColumn dataColumnHostID;
        private DataColumn dataColumnLicenceID;
        private DataColumn dataColumnHostName;
        private DataColumn dataColumnImageIndex;
        private DataColumn dataColumn1;
        private System.ComponentModel.IContainer components;
        public DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;

        //static properties
        public static Licences_HostTree licencesHostTree;

        #endregion




        //construct
        public Licences_HostTree()
            : base()
        {
            // Must run first: it creates dataTable and the tree list that the next two lines use.
            this.InitializeComponent();
            Licences_HostTree.licencesHostTree = this;
            this.treeList_licences_hosts.SetDataTable(this.dataTable);
            this.RefreshData();
        }


        public void RefreshData()
        {
            // Takes a snapshot of the local rows sorted by HostID; the merge below needs both
            // arrays in ascending host ID order.
            DataRow[] licencesData = this.dataTable.Select("", this.dataColumnHostID.ColumnName);
            DataTable hosts = MainDatabase.MainData.dataTableHosts;
            string fieldName1 = MainDatabase.MainData.dataColumnHostImageIndex.ColumnName;
            string op = "<>";
            // Main host rows whose image index is not 36, also sorted by host ID; only these hosts
            // end up in the list.
            DataRow[] hostsData = hosts.Select(fieldName1 + op + 36, MainDatabase.MainData.dataColumnHostID.ColumnName);

            // Two-pointer merge, with p walking the local rows and q walking the host rows. For
            // example, with local IDs [1,3] and host IDs [2,3]: 1<2 removes local 1; 3>2 adds host
            // 2; 3==3 updates the row in place.
            int p = 0, q = 0;
            for (; p < licencesData.Length && q < hostsData.Length; )
            {
                // Both casts need a non-null long host ID in each row; a DBNull value throws
                // InvalidCastException here.
                int compare = ((long)licencesData[p][this.dataColumnHostID]).CompareTo((long)hostsData[q][MainDatabase.MainData.dataColumnHostID]);
                if (compare == 0)	//eleget teljesitettunk a lekerdezesnek
                {
                    //hargy imageIndexu es engedelyt mutatjuk
                    long id = (long)hostsData[q][MainDatabase.MainData.dataColumnHostID];
                    // Only the first matching licence row (licence[0]) is used, even if a host has
                    // several.
                    DataRow[] licence = MainDatabase.MainData.dataTableLicenses.Select(
                    MainDatabase.MainData.dataColumnLicenceHostID.ColumnName + " = " + id);
                    //a hostTableban megadjuk a kepernyn a a kilitest / engedelyt
                    lock (this.dataTable.Rows.SyncRoot)
                    {
                        if (licence.Length > 0)						//ha van licenc
                        {
                            // A known client type sets the host's image index in the main database
                            // and picks the local image index: the first type writes 0 to the
                            // database and keeps local 0, the second writes 32 and uses 3, and the
                            // third writes 33 and uses 4. Any other type leaves the local index at
                            // 0 and does not touch the database.
                            int type = (int)licence[0][MainDatabase.MainData.dataColumnLicenceClientType];
                            int imageIndex = 0;
                            switch (type)
                            {
                                //ellenorzes hogy van ilyen photo manager vagy play client
                                case 134912:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 0);
                                        break;
                                    }
                                case 134913:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 32);
                                        imageIndex = 3;
                                        break;
                                    }
                                case 134914:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 33);
                                        imageIndex = 4;
                                        break;
                                    }
                            }
                            // Rewrites the existing row in place, in column order HostID,
                            // LicenceID, HostName, ImageIndex; the auto-increment ID column is not
                            // in the array.
                            licencesData[p].ItemArray = new object[]{id,
									licence[0][MainDatabase.MainData.dataColumnLicenceLicenceID],
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									imageIndex};
                        }
                        else											//ha nincs
                        {
                            // A host with no licence gets LicenceID 0 and image index 1.
                            licencesData[p].ItemArray = new object[]{id,
									0,
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									1};
                        }
                    }
                    p++;
                    q++;
                }
                else if (compare < 0)
                {
                    // The local host ID is smaller than the current host ID, so that host has left
                    // the filtered host list and its row is dropped; only p advances.
                    ServerConsolePage.SafeRemove(this.dataTable, licencesData[p]);
                    p++;
                }
                else
                {
                    // The host ID is smaller than the local one, so this host has no local row
                    // yet: a new row is built and added, and only q advances.
                    long id = (long)hostsData[q][MainDatabase.MainData.dataColumnHostID];
                    DataRow row = this.dataTable.NewRow();
                    DataRow[] licence = MainDatabase.MainData.dataTableLicenses.Select(
                    MainDatabase.MainData.dataColumnLicenceHostID.ColumnName + " = " + id);
                    lock (this.dataTable.Rows.SyncRoot)
                    {
                        if (licence.Length > 0)						//ha van licenc
                        {
                            int type = (int)licence[0][MainDatabase.MainData.dataColumnLicenceClientType];
                            int imageIndex = 0;
                            switch (type)
                            {
                                //ellenorzes hogy van ilyen photo manager vagy play client
                                case 134912:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 0);
                                        break;
                                    }
                                case 134913:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 32);
                                        imageIndex = 3;
                                        break;
                                    }
                                case 134914:
                                    {
                                        MainDatabase.SetHostImageIndex(id, 33);
                                        imageIndex = 4;
                                        break;
                                    }
                            }
                            row.ItemArray = new object[]{id,
									licence[0][MainDatabase.MainData.dataColumnLicenceLicenceID],
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									imageIndex};
                        }
                        else											//ha nincs
                        {
                            row.ItemArray = new object[]{id,
									0,
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									1};
                        }
                        // The row joins the table only after its values are set, so the tree list
                        // never sees a half-filled row.
                        ServerConsolePage.SafeAddRow(this.dataTable, row);	//hozzaadjuk a hostTablahoz a hostot
                    }
                    q++;
                }
            }
            // Any local rows left after the host list runs out belong to hosts that are no longer
            // present, and are removed.
            while (p < licencesData.Length)
            {
                ServerConsolePage.SafeRemove(this.dataTable, licencesData[p]);
                p++;
            }

            // Any host rows left after the local rows run out are new, and get the same licence
            // lookup and row construction as the branch above.
            for (; q < hostsData.Length; q++)
            {
                long id = (long)hostsData[q][MainDatabase.MainData.dataColumnHostID];
                DataRow row = this.dataTable.NewRow();
                DataRow[] licence = MainDatabase.MainData.dataTableLicenses.Select(
                MainDatabase.MainData.dataColumnLicenceHostID.ColumnName + " = " + id);
                if (licence.Length > 0)						//ha van licenc
                {
                    int type = (int)licence[0][MainDatabase.MainData.dataColumnLicenceClientType];
                    int imageIndex = 0;
                    switch (type)
                    {
                        //ellenorzes hogy van ilyen photo manager vagy play client
                        case 134912:
                            {
                                MainDatabase.SetHostImageIndex(id, 0);
                                break;
                            }
                        case 134913:
                            {
                                MainDatabase.SetHostImageIndex(id, 32);
                                imageIndex = 3;
                                break;
                            }
                        case 134914:
                            {
                                MainDatabase.SetHostImageIndex(id, 33);
                                imageIndex = 4;
                                break;
                            }
                    }
                    // The values are set through MainDatabase.SetRowItemArray_Safe here rather
                    // than inside the SyncRoot lock used in the merge loop.
                    MainDatabase.SetRowItemArray_Safe(row, new object[]{id,
									licence[0][MainDatabase.MainData.dataColumnLicenceLicenceID],
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									imageIndex});
                }
                else											//ha nincs
                {
                    MainDatabase.SetRowItemArray_Safe(row, new object[]{id,
									0,
                                    hostsData[q][MainDatabase.MainData.dataColumnHostName],
									1});
                }
                ServerConsolePage.SafeAddRow(this.dataTable, row);	//hozzaadjuk a hostTablahoz a hostot
            }
        }


        #region dispose rutinok

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns imageList_hoststate, then lets the base
            // class release the control's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Licences_HostTree));
            this.dataSet = new System.Data.DataSet();
            this.dataTable = new System.Data.DataTable();
            this.dataColumnHostID = new System.Data.DataColumn();
            this.dataColumnLicenceID = new System.Data.DataColumn();
            this.dataColumnHostName = new System.Data.DataColumn();
            this.dataColumnImageIndex = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.imageList_hoststate = new System.Windows.Forms.ImageList(this.components);
            this.treeList_licences_hosts = new BrivaNo.Communication.Functions.Licences.MyHostTreeList();
            this.colHostID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLicenceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHostName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_licences_hosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("hu-HU");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable});
            // 
            // dataTable
            // 
            this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostID,
            this.dataColumnLicenceID,
            this.dataColumnHostName,
            this.dataColumnImageIndex,
            this.dataColumn1});
            this.dataTable.TableName = "Table";
            // 
            // dataColumnHostID
            // 
            this.dataColumnHostID.ColumnName = "HostID";
            this.dataColumnHostID.DataType = typeof(long);
            // 
            // dataColumnLicenceID
            // 
            this.dataColumnLicenceID.ColumnName = "LicenceID";
            this.dataColumnLicenceID.DataType = typeof(long);
            // 
            // dataColumnHostName
            // 
            this.dataColumnHostName.ColumnName = "HostName";
            // 
            // dataColumnImageIndex
            // 
            this.dataColumnImageIndex.ColumnName = "ImageIndex";
            this.dataColumnImageIndex.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.AutoIncrement = true;
            this.dataColumn1.AutoIncrementSeed = 42;
            this.dataColumn1.ColumnName = "ID";
            this.dataColumn1.DataType = typeof(int);
            // 
            // imageList_hoststate
            // 
            this.imageList_hoststate.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_hoststate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_hoststate.ImageStream")));
            this.imageList_hoststate.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeList_licences_hosts
            // 
            this.treeList_licences_hosts.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList_licences_hosts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList_licences_hosts.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList_licences_hosts.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList_licences_hosts.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.treeList_licences_hosts.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList_licences_hosts.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList_licences_hosts.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList_licences_hosts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colHostID,
            this.colLicenceID,
            this.colHostName});
            this.treeList_licences_hosts.DataMember = "Table";
            this.treeList_licences_hosts.DataSource = this.dataSet;
            this.treeList_licences_hosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_licences_hosts.Location = new System.Drawing.Point(0, 0);
            this.treeList_licences_hosts.Name = "treeList_licences_hosts";
            this.treeList_licences_hosts.OptionsBehavior.Editable = false;
            this.treeList_licences_hosts.OptionsSelection.MultiSelect = true;
            this.treeList_licences_hosts.OptionsView.ShowButtons = false;
            this.treeList_licences_hosts.OptionsView.ShowColumns = false;
            this.treeList_licences_hosts.OptionsView.ShowHorzLines = false;
            this.treeList_licences_hosts.OptionsView.ShowIndicator = false;
            this.treeList_licences_hosts.OptionsView.ShowVertLines = false;
            this.treeList_licences_hosts.SelectImageList = this.imageList_hoststate;
            this.treeList_licences_hosts.Size = new System.Drawing.Size(200, 472);
            this.treeList_licences_hosts.StateImageList = this.imageList_hoststate;
            this.treeList_licences_hosts.TabIndex = 0;
            this.treeList_licences_hosts.SelectionChanged += new System.EventHandler(this.treeList_licences_hosts_SelectionChanged);
            this.treeList_licences_hosts.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_licences_hosts_AfterFocusNode);
            this.treeList_licences_hosts.Click += new System.EventHandler(this.treeList_licences_hosts_Click);
            // 
            // colHostID
            // 
            this.colHostID.Caption = "HostID";
            this.colHostID.FieldName = "HostID";
            this.colHostID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHostID.Name = "colHostID";
            this.colHostID.Width = 62;
            // 
            // colLicenceID
            // 
            this.colLicenceID.Caption = "LicenceID";
            this.colLicenceID.FieldName = "LicenceID";
            this.colLicenceID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLicenceID.Name = "colLicenceID";
            this.colLicenceID.Width = 62;
            // 
            // colHostName
            // 
            this.colHostName.Caption = "HostName";
            this.colHostName.FieldName = "HostName";
            this.colHostName.Name = "colHostName";
            this.colHostName.OptionsColumn.AllowEdit = false;
            this.colHostName.OptionsColumn.AllowFocus = false;
            this.colHostName.OptionsColumn.ReadOnly = true;
            this.colHostName.VisibleIndex = 0;
            this.colHostName.Width = 93;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Statusbar", new System.Guid("61e8bb28-4883-4ac8-b117-c74895625c4d"))});
            this.barManager1.DockControls.Add(barDockControlTop);
            this.barManager1.DockControls.Add(barDockControlBottom);
            this.barManager1.DockControls.Add(barDockControlLeft);
            this.barManager1.DockControls.Add(barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 1;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // Licences_HostTree
            // 
            this.Controls.Add(this.treeList_licences_hosts);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Name = "Licences_HostTree";
            this.Size = new System.Drawing.Size(200, 472);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_licences_hosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region rowAndHost select

        /// <summary>
        /// Does anything only when the control is hosted in a SplitGroupPanel. It shows the licence
        /// panel, puts the focused host's name in the editor's NullText, and fills the host info
        /// from the licence whose ID is on the node. Exceptions go to Logger.DoNothing and are not
        /// rethrown.
        /// </summary>
        internal void treeList_licences_hosts_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (this.Parent is DevExpress.XtraEditors.SplitGroupPanel)
            {
                try
                {
                    // The host name comes from FocusedNode while the licence ID comes from e.Node;
                    // the Click handler passes the focused node, so in that path both are the same
                    // node.
                    Main_Begin.main.autoInstall_toolbars1.licences_Main1.panelControl3.Visible = true;
                    Main_Begin.main.autoInstall_toolbars1.SetActivate();
                    Main_Begin.main.autoInstall_toolbars1.licences_Main1.repositoryItemTextEditHostName.NullText =
                        (string)this.treeList_licences_hosts.FocusedNode[this.colHostName];


                    //itt valtoztatunk az info-kon, amit kapcsolat csinal 
                    DataRow[] licence = MainDatabase.MainData.dataTableLicenses.Select(
    MainDatabase.MainData.dataColumnLicenceLicenceID.ColumnName + " = " + (long)e.Node[this.colLicenceID]);
                    // Hosts that RefreshData stored with LicenceID 0 look up "LicenceID = 0"; when
                    // that finds no row, the panel gets SetHostInfo(0, 0).
                    if (licence.Length > 0)
                    {
                        DataRow row = licence[0];
                        Main_Begin.main.autoInstall_toolbars1.licences_Main1.SetHostInfo(
                            (int)row[MainDatabase.MainData.dataColumnLicenceClientType],
                            (int)row[MainDatabase.MainData.dataColumnLicenceType],
                            (DateTime)row[MainDatabase.MainData.dataColumnLicenceTime1],
                            (DateTime)row[MainDatabase.MainData.dataColumnLicenceTime2]
                            );
                    }
                    else
                    {
                        Main_Begin.main.autoInstall_toolbars1.licences_Main1.SetHostInfo(0, 0);
                    }
                    //melyik gombnak legyen erteke
                    Main_Begin.main.autoInstall_toolbars1.SetRenew();
                }
                catch (Exception ee)
                {
                    Logger.DoNothing(ee);
                }
            }
        }

        public void SetTransfer()
        {
            // Transfer is enabled only when exactly one node is selected, the active host count is
            // above zero, and the authentication check for the given right passes.
            Main_Begin.main.autoInstall_toolbars1.barEditItemLicenceTransfer.Enabled =
                (this.treeList_licences_hosts.Selection.Count == 1 &&
                MainDatabase.ActiveHostNum > 0 &&
                Authentication.Authentication.Enabled(4294942722u));
        }

        /// <summary>
        /// Re-evaluates the transfer button on each selection change, but only inside a
        /// SplitGroupPanel and only once Main_Begin.main exists; exceptions are passed to
        /// Logger.DoNothing.
        /// </summary>
        private void treeList_licences_hosts_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Parent is DevExpress.XtraEditors.SplitGroupPanel)
            {
                try
                {
                    if (Main_Begin.main != null)
                    {
                        this.SetTransfer();
                    }
                }
                catch (Exception ee)
                {
                    Logger.DoNothing(ee);
                }
            }
        }

        // if we 'not' in popup container control
        private void treeList_licences_hosts_Click(object sender, EventArgs e)
        {
            // Replays the focus handler for the focused node, so clicking the node that already
            // has focus still refreshes the panel, since focus does not change in that case. The
            // replayed handler itself acts only inside a SplitGroupPanel.
            if (!(this.Parent is DevExpress.XtraEditors.PopupContainerControl))
            {
                // The sender is cast with "as", so a sender that is not a TreeList gives null, and
                // reading FocusedNode then throws NullReferenceException.
                DevExpress.XtraTreeList.NodeEventArgs args = new DevExpress.XtraTreeList.NodeEventArgs(
                    (sender as DevExpress.XtraTreeList.TreeList).FocusedNode);
                this.treeList_licences_hosts_AfterFocusNode(sender, args);
            }
        }
        #endregion


    }
    #endregion
}

/*
 * Keeps a flat tree table of hosts and host groups in step with the host, host group and
 * membership tables, and offers small lookups and a sort for ID arrays. InitTreeListData seeds
 * fixed entries: tree rows with IDs 0, 1 and 2, plus one row each for rule groups, blockers and
 * archives. RefreshLocal later renames those entries in the current language. RefreshHostData
 * pulls host details from the dispatcher into the hosts table and then calls
 * RefreshTreeListFromHostData, which merges them into the tree rows and their copies inside
 * groups. The group and membership sync methods use the same merge of two ID-sorted lists, and
 * every new tree row takes its ID from the shared static lastID counter.
 */
namespace BrivaNo.Communication.DataBase
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using BrivaNo;
    using BrivaNo.Communication;
    using BrivaNo.Communication.Functions;
    using static BrivaNo.Communication.Functions.AutoReport.Dispatcher;
    using BrivaNo.Communication.Functions.Hostgroup;
    using BrivaNo.Communication.Functions.Licences;
    using BrivaNo.Communication.ServerCommunication;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Datenbank
    /// </summary>
    public partial class MainDatabase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Helper-Methode. Kann eigentlich auch entfernt werden.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="index"></param>
        public static void SetNodeImageIndex(TreeListNode node, int index)
        {
            // One assignment sets both the normal and the selected image, so the node shows the
            // same icon whether or not it is selected.
            node.ImageIndex = node.SelectImageIndex = index;
        }

        /// <summary>
        /// Holt den Archiv-Namen zur gegebenen Archiv-ID aus der Datenbank.
        /// </summary>
        /// <param name="id">Archiv-ID</param>
        /// <returns>Archiv-Name gefunden: Archiv-Name\nArchiv nicht gefunden: ""</returns>
        public static string GetArchiveName(long id)
        {
            // The filter is built as text, such as "ID = 7", from the column name and the numeric
            // ID. If several rows match, the first one is used. If none matches, the method
            // returns "".
            System.Data.DataRow[] rows = MainDatabase.MainData.dataTableArchives.Select(MainDatabase.MainData.dataColumnArchiveID.ColumnName + " = " + id);
            if (rows.Length > 0)
                return ((string)rows[0][MainDatabase.MainData.dataColumnArchiveName]);
            else
                return ("");
        }

        /// <summary>
        /// Holt die Activprecedence aus den vorhandenen Daten.
        /// </summary>
        /// <param name="type">Typ des zu suchenden Eintrages.</param>
        /// <param name="active">Flag, welches ausgwertet wird.</param>
        /// <param name="precedence">Flag, welches ausgewertet wird.</param>
        /// <returns>Aktivierung des Gerätes.</returns>
        private short GetAktPrec(MainDatabase.Types type, int active, int precedence)
        {
            // Maps a row type and two flags to a state number. A host gets 3 when inactive, 4 when
            // active with precedence and 5 when active without it. A host group gets 2, the
            // every-host root gets 1 and any other type gets 0. For example, active=1 and
            // precedence=0 for a host gives 5.
            switch (type)
            {
                case MainDatabase.Types.Host:
                    // Only a value above zero counts as set. Callers pass 1 or 0 taken from the
                    // host's bool columns.
                    if (active > 0)
                    {
                        if (precedence > 0)
                            return 4;
                        else
                            return 5;
                    }
                    else
                        return 3;

                case MainDatabase.Types.HostGroup:
                    return 2;

                case MainDatabase.Types.EveryHost:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Liefert den lokalisierten Namen des Root Node (EveryHost) zurueck.
        /// </summary>
        /// <returns>Lokalisierer EveryHostName fuer: Root Node</returns>
        public static string GetEveryHostName()
        {
            // InitTreeListData and RefreshLocal both call this, so the root label comes from the
            // same text key in both places.
            return (MainDatabase.GetString("Every Host"));
        }

        /// <summary>
        ///  Methode, welche die Daten für die TreeListTable erstellt und in die Datenbank einträgt.
        /// </summary>
        public void InitTreeListData()
        {
            // Clearing first means that running this again rebuilds the fixed rows rather than
            // adding a second set.
            this.HostTreeListTable.Rows.Clear();
            System.Data.DataRow row = HostTreeListTable.NewRow();

            // The values follow the tree table's column order: name, tree ID, type, state, two
            // host flags, ParentID, RealID, sorter text, armor, revision and image index. A
            // ParentID of -1 puts the row at the top level. Hosts are later placed under tree ID
            // 0.
            row.ItemArray = new object[12] {
                MainDatabase.GetString("Hosts"),
                (long)0,
                MainDatabase.Types.Other,
                0,
                0,
                0,
                -1,
                0,
                "0",
                -1,
                "",
                0 };
            AddRow(HostTreeListTable, row);

            row = HostTreeListTable.NewRow();
            // Tree ID 1 is the parent of every host group row that
            // RefreshTreeListFromHostGroupData creates.
            row.ItemArray = new object[12] {
                (MainDatabase.GetString("Host Groups")),
                (long)1,
                MainDatabase.Types.Other,
                0,
                0,
                0,
                -1,
                0,
                "1",
                -1,
                "",
                1 };
            AddRow(HostTreeListTable, row);

            row = HostTreeListTable.NewRow();
            // Tree ID 2 is the every-host root. Its state value 1 matches what GetAktPrec returns
            // for EveryHost. IDs 0 to 2 are reserved, which is why lastID is raised to at least 2
            // before new IDs are handed out.
            row.ItemArray = new object[12] {
                (MainDatabase.GetEveryHostName()),
                (long)2,
                MainDatabase.Types.EveryHost,
                1,
                0,
                0,
                -1,
                0,
                "2",
                -1,
                "",
                2 };
            AddRow(HostTreeListTable, row);

            this.dataTableRuleGroups.Rows.Clear();
            row = dataTableRuleGroups.NewRow();
            // The root rule group gets ID 0 and parent -1. RefreshLocal finds it again by that ID.
            row.ItemArray = new object[] { 0, -1, MainDatabase.GetString("Root"), MainDatabase.Types.Role, 0, 0, MainDatabase.Types.Role };
            AddRow(dataTableRuleGroups, row);

            this.dataTableBlockers.Rows.Clear();
            row = dataTableBlockers.NewRow();
            // The printer list blocker gets ID 0 and image index 35, so GetBlockerImageIndex(0)
            // returns 35 after this runs.
            row.ItemArray = new object[] { 0, MainDatabase.GetString("Printer List"), MainDatabase.Types.PrinterList, (long)0, 35 };
            AddRow(dataTableBlockers, row);

            // Archive ID 0 is the real-time entry. GetArchiveName(0) returns its localized name.
            row = MainDatabase.MainData.dataTableArchives.NewRow();
            row.ItemArray = new object[] {
                0,
                MainDatabase.GetString("Real-time Logs")
            };
            AddRow(MainDatabase.MainData.dataTableArchives, row);
            // Element 1 of the item array is the name just stored, so the data source label
            // matches the archive row.
            Main_Begin.setDataSourceName((string)row.ItemArray[1]);
        }

        /// <summary>
        /// Methode, welche die lokalisierten Namen der festen Einträge (Wurzelknoten, Root-Regelgruppe,
        /// Druckerliste und Echtzeit-Archiv) aktualisiert.
        /// </summary>
        public void RefreshLocal()
        {
            DataRow[] rows;
            // Each fixed row is found by its reserved ID and renamed only if it exists. Calling
            // this before InitTreeListData therefore changes nothing.
            rows = this.HostTreeListTable.Select(this.HostTreeListID.ColumnName + " = " + 0);
            if (rows.Length > 0)
                rows[0][this.HostTreeListName] = MainDatabase.GetString("Hosts");
            rows = this.HostTreeListTable.Select(this.HostTreeListID.ColumnName + " = " + 1);
            if (rows.Length > 0)
                rows[0][this.HostTreeListName] = MainDatabase.GetString("Host Groups");
            rows = this.HostTreeListTable.Select(this.HostTreeListID.ColumnName + " = " + 2);
            if (rows.Length > 0)
                rows[0][this.HostTreeListName] = MainDatabase.GetEveryHostName();
            rows = this.dataTableRuleGroups.Select(this.dataColumnRuleGroupID.ColumnName + " = 0");
            if (rows.Length > 0)
                rows[0][this.dataColumnRuleGroupName] = MainDatabase.GetString("Root");
            rows = this.dataTableBlockers.Select(this.dataColumnBlockerID.ColumnName + " = 0");
            if (rows.Length > 0)
                rows[0][this.dataColumnBlockerName] = MainDatabase.GetString("Printer List");
            rows = this.dataTableArchives.Select(this.dataColumnArchiveID.ColumnName + " = 0");
            if (rows.Length > 0)
            {
                rows[0][this.dataColumnArchiveName] = MainDatabase.GetString("Real-time Logs");
                // The data source name is updated together with the archive row, as
                // InitTreeListData does, so both show the same language.
                Main_Begin.setDataSourceName((string)rows[0].ItemArray[1]);
            }
        }

        /// <summary>
        /// Holt den ImageIndex des Blockers aus den vorhandenen Daten.
        /// </summary>
        /// <param name="id">ID des Blockers.</param>
        /// <returns>ImageIndex aus der Datenbank, ansonsten -1</returns>
        public static int GetBlockerImageIndex(long id)
        {
            // Returns -1 when no blocker has this ID. Otherwise it returns the stored image index,
            // which must be held as an int for the cast to work.
            System.Data.DataRow[] rows = MainDatabase.MainData.dataTableBlockers.Select(MainDatabase.MainData.dataColumnBlockerID.ColumnName + "=" + id);
            if (rows.Length > 0)
                return ((int)rows[0][MainDatabase.MainData.dataColumnBlockerImageIndex]);
            else
                return (-1);
        }

        /// <summary>
        /// Führt die Synchronisation der TreeListTable mit der HostTables durch.
        /// Ziemlich verschachtelt, da ich so die Synchronisation nachträglich durchführen kann. Wenn ich JEDE Änderung in Echtzeit durchführe wäre die Netzlast
        /// viel zu hoch.
        /// </summary>
        private void RefreshTreeListFromHostData()
        {
            // lastID is shared static state for all tree IDs. Raising it to 2 makes the first
            // ++lastID give 3, so generated IDs stay clear of the reserved IDs 0, 1 and 2.
            if (MainDatabase.lastID < 2)
                MainDatabase.lastID = 2;
            // Host rows are the direct children of tree ID 0. Both arrays are sorted by host ID
            // (RealID here, ID in the hosts table), which the merge below depends on.
            System.Data.DataRow[] HostTreeListTableRows = HostTreeListTable.Select("ParentID=" + 0, dataColumnHostTreeListRealID.ToString());
            // An empty filter selects every host row.
            System.Data.DataRow[] dataTableHostsRows = dataTableHosts.Select("", dataColumnHostID.ColumnName);
            int i = 0;
            int j = 0;

            // Sorted merge of the two lists: equal IDs update the tree row, a smaller host ID is
            // missing from the tree and is added, and a smaller tree ID has no host and is
            // removed. Example: tree IDs [3,5,7] and hosts [3,4,7,9] give update 3, add 4, delete
            // 5, update 7, and then the tail loop adds 9.
            for (; (i < HostTreeListTableRows.Length) && (j < dataTableHostsRows.Length); )
            {
                Int64 HostTreeListTableID = (Int64)HostTreeListTableRows[i][dataColumnHostTreeListRealID];
                Int64 dataTableHostsID = (Int64)dataTableHostsRows[j][dataColumnHostID];
                System.Data.DataRow ServiceRow;

                if (dataTableHostsID == HostTreeListTableID)
                {
                    // The writes to the shared tree table happen while holding its row
                    // collection's SyncRoot. The group methods and the report lookups lock the
                    // same kind of object.
                    lock (HostTreeListTable.Rows.SyncRoot)
                    {
                        // The state is recomputed from the host's current Active and Precedence
                        // flags rather than copied.
                        HostTreeListTableRows[i][dataColumnHostTreeListAktPrecedence] = this.GetAktPrec(MainDatabase.Types.Host,
                                (bool)dataTableHostsRows[j][dataColumnHostActive] ? 1 : 0,
                                (bool)dataTableHostsRows[j][dataColumnHostPrecedence] ? 1 : 0);
                        // The name is also written into the sorter column, so the tree sorts by
                        // the current host name.
                        HostTreeListTableRows[i][HostTreeListName] = HostTreeListTableRows[i][dataColumnHostTreeListSorter] = dataTableHostsRows[j][dataColumnHostName];
                        HostTreeListTableRows[i][dataColumnHostTreeListArmored] = dataTableHostsRows[j][dataColumnHostArmored];
                        HostTreeListTableRows[i][HostTreeListNewDevice] = dataTableHostsRows[j][dataColumnHostNewDeviceAction];
                        HostTreeListTableRows[i][HostTreeListDeviceInit] = dataTableHostsRows[j][dataColumnDeviceInit];
                        // The numeric revision is stored in the tree as text built by
                        // BuildRevisionString.
                        HostTreeListTableRows[i][this.dataColumnHostTreeListRevision] = BuildRevisionString((long)dataTableHostsRows[j][this.dataColumnHostRevision]);
                        HostTreeListTableRows[i][this.dataColumnHostTreeListImageIndex] = dataTableHostsRows[j][this.dataColumnHostImageIndex];
                        HostTreeListTableRows[i][this.dataColumnHostTreeListClientMode] = dataTableHostsRows[j][this.dataColumnHostClientMode];
                    }
                    // The updated row becomes the source for refreshing this host's copies inside
                    // groups, below.
                    ServiceRow = HostTreeListTableRows[i];
                    i++;
                    j++;
                }
                else if (dataTableHostsID < HostTreeListTableID)
                {
                    // The host exists but has no tree row yet. It gets a fresh tree ID, ParentID
                    // 0, RealID equal to the host ID and its name as sorter text. Only j advances,
                    // so the same tree row is compared with the next host.
                    System.Data.DataRow Row = HostTreeListTable.NewRow();
                    Row.ItemArray = new object[]{
                            dataTableHostsRows[j][dataColumnHostName],
                            ++lastID,
                            MainDatabase.Types.Host,
                            this.GetAktPrec(MainDatabase.Types.Host,
                            (bool)dataTableHostsRows[j][dataColumnHostActive] ? 1 : 0,
                            (bool)dataTableHostsRows[j][dataColumnHostPrecedence] ? 1 : 0),
                            dataTableHostsRows[j][dataColumnDeviceInit],
                            dataTableHostsRows[j][dataColumnHostNewDeviceAction],
                            (long)0,
                            dataTableHostsRows[j][dataColumnHostID],
                            dataTableHostsRows[j][dataColumnHostName],
                            dataTableHostsRows[j][this.dataColumnHostArmored],
                            BuildRevisionString((long)dataTableHostsRows[j][this.dataColumnHostRevision]),
                            dataTableHostsRows[j][this.dataColumnHostImageIndex],
                            dataTableHostsRows[j][this.dataColumnHostClientMode]
                        };
                    AddRow(HostTreeListTable, Row);
                    ServiceRow = Row;
                    j++;
                }
                else
                {
                    // The tree row's host no longer exists in the hosts table, so rows with that
                    // RealID are deleted. continue skips the group copy refresh because there is
                    // no source row.
                    DeleteCondition(HostTreeListTable, dataColumnHostTreeListRealID + "=" + HostTreeListTableID);
                    i++;
                    continue;
                }
                // Copies of a host inside groups sit under a group's tree ID, which comes from
                // lastID and is at least 3. "ParentID>2" therefore excludes the direct host rows
                // (parent 0) and the group rows themselves (parent 1).
                System.Data.DataRow[] HostGroupRows = this.HostTreeListTable.Select("ParentID>" + 2 + " and RealID=" + dataTableHostsID);
                lock (HostTreeListTable.Rows.SyncRoot)
                {
                    foreach (System.Data.DataRow HostGroupRow in HostGroupRows)
                    {
                        // Each copy takes its data from ServiceRow but keeps its own values at
                        // positions 1, 6 and 7, so its tree ID and its place under the group
                        // stay as they were.
                        HostGroupRow.ItemArray = new object[]{
                                ServiceRow[0],
                                HostGroupRow[1],
                                ServiceRow[2],
                                ServiceRow[3],
                                ServiceRow[4],
                                ServiceRow[5],
                                HostGroupRow[6],
                                HostGroupRow[7],
                                ServiceRow[8],
                                ServiceRow[9],
                                ServiceRow[10],
                                ServiceRow[11],
                                ServiceRow[12]
                            };
                    }
                }
            }
            // Tree rows left over after all hosts are used up have no host anymore and are
            // deleted.
            for (; i < HostTreeListTableRows.Length; i++)
            {
                Int64 TempID = ((Int64)HostTreeListTableRows[i][dataColumnHostTreeListRealID]);
                DeleteCondition(HostTreeListTable, dataColumnHostTreeListRealID + "=" + TempID);
            }
            // Hosts left over after all tree rows are used up are added with the same column
            // layout as in the merge loop. Each one then refreshes any group copies that carry its
            // ID.
            for (; j < dataTableHostsRows.Length; j++)
            {
                Int64 dataTableHostsID = (Int64)dataTableHostsRows[j][dataColumnHostID];
                System.Data.DataRow ServiceRow = HostTreeListTable.NewRow();
                ServiceRow.ItemArray = new object[]{
                            dataTableHostsRows[j][dataColumnHostName],
                            ++lastID,
                            MainDatabase.Types.Host,
                             this.GetAktPrec(MainDatabase.Types.Host,
                            (bool)dataTableHostsRows[j][dataColumnHostActive] ? 1 : 0,
                            (bool)dataTableHostsRows[j][dataColumnHostPrecedence] ? 1 : 0),
                            dataTableHostsRows[j][dataColumnDeviceInit],
                            dataTableHostsRows[j][dataColumnHostNewDeviceAction],
                            (long)0,
                            dataTableHostsRows[j][dataColumnHostID],
                            dataTableHostsRows[j][dataColumnHostName],
                            dataTableHostsRows[j][this.dataColumnHostArmored],
                            BuildRevisionString((long)dataTableHostsRows[j][this.dataColumnHostRevision]),
                            dataTableHostsRows[j][this.dataColumnHostImageIndex],
                            dataTableHostsRows[j][this.dataColumnHostClientMode]
                        };
                AddRow(HostTreeListTable, ServiceRow);

                DataRow[] HostGroupRows = this.HostTreeListTable.Select("ParentID>" + 2 + " and RealID=" + dataTableHostsID);

                lock (HostTreeListTable.Rows.SyncRoot)
                {
                    foreach (System.Data.DataRow HostGroupRow in HostGroupRows)
                    {
                        HostGroupRow.ItemArray = new object[]{
                                ServiceRow[0],
                                HostGroupRow[1],
                                ServiceRow[2],
                                ServiceRow[3],
                                ServiceRow[4],
                                ServiceRow[5],
                                HostGroupRow[6],
                                HostGroupRow[7],
                                ServiceRow[8],
                                ServiceRow[9],
                                ServiceRow[10],
                                ServiceRow[11],
                                ServiceRow[12]
                            };
                    }
                }
            }
        }

        /// <summary>
        /// Führt eine Sync zwischen dem TreeListTable und den HostGroups aus. (Die ersten mit ParentID=1)
        /// </summary>
        private void RefreshTreeListFromHostGroupData()
        {
            // Group rows are the children of tree ID 1, sorted by RealID. The filter "TRUE"
            // matches every host group, and those are sorted by ID so the two lists can be merged.
            System.Data.DataRow[] HostTreeListTableRows = HostTreeListTable.Select("ParentID = " + 1, "RealID");
            System.Data.DataRow[] dataTableHostGroupsRows = dataTableHostGroups.Select("TRUE", "ID");
            int i = 0;
            int j = 0;
            // Same merge rule as for hosts: equal IDs update, a smaller tree RealID means the
            // group is gone, and a smaller group ID means the group is missing from the tree.
            while (i < HostTreeListTableRows.Length && j < dataTableHostGroupsRows.Length)
            {


                if ((Int64)HostTreeListTableRows[i][dataColumnHostTreeListRealID] == (Int64)dataTableHostGroupsRows[j][dataColumnHostGroupID])
                {
                    lock (HostTreeListTable.Rows.SyncRoot)
                    {
                        // Only the name is refreshed. The tree ID stays the same, so member rows
                        // under this group keep a valid parent.
                        HostTreeListTableRows[i][HostTreeListName] = dataTableHostGroupsRows[j][dataColumnHostGroupName];
                    }
                    i++;
                    j++;

                }
                else if ((Int64)HostTreeListTableRows[i][dataColumnHostTreeListRealID] < (Int64)dataTableHostGroupsRows[j][dataColumnHostGroupID])
                {
                    // The member rows whose ParentID is this group's tree ID are deleted first,
                    // and then the group row itself. This order leaves no member rows pointing at
                    // a parent that was removed.
                    DeleteCondition(HostTreeListTable, this.dataColumnHostTreeListParentID.ColumnName + "=" + HostTreeListTableRows[i][HostTreeListID]);
                    RemoveRow(HostTreeListTable, HostTreeListTableRows[i]);
                    i++;
                }
                else
                {
                    // A new group row gets ParentID 1, RealID equal to the group ID, state 2 from
                    // GetAktPrec, and fixed values for armor (-1), revision ("") and client mode
                    // (-1).
                    System.Data.DataRow ServiceRow = HostTreeListTable.NewRow();
                    ServiceRow.ItemArray = new object[]{
                            dataTableHostGroupsRows[j][dataColumnHostGroupName],
                            ++lastID,
                            MainDatabase.Types.HostGroup,
                             GetAktPrec(MainDatabase.Types.HostGroup, 0, 0),
                            0,
                            0,
                            (long)1,
                            dataTableHostGroupsRows[j][dataColumnHostGroupID],
                            dataTableHostGroupsRows[j][dataColumnHostGroupName],
                            -1, // Armor
                            "", // Revision
                            HostImageIndexes.HostGroup,
                            -1 //ClientMode
                        };
                    AddRow(HostTreeListTable, ServiceRow);
                    j++;
                }
            }
            // Tree groups left after every host group has been matched are removed in the same
            // way, children first.
            while (i < HostTreeListTableRows.Length)
            {
                DeleteCondition(HostTreeListTable, this.dataColumnHostTreeListParentID.ColumnName + "=" + HostTreeListTableRows[i][HostTreeListID]);
                RemoveRow(HostTreeListTable, HostTreeListTableRows[i]);
                i++;
            }
            // Host groups left after every tree group has been matched get new rows under tree ID
            // 1.
            for (; j < dataTableHostGroupsRows.Length; j++)
            {
                System.Data.DataRow ServiceRow = HostTreeListTable.NewRow();
                ServiceRow.ItemArray = new object[]{
                        dataTableHostGroupsRows[j][dataColumnHostGroupName],
                        ++lastID,
                        MainDatabase.Types.HostGroup,
                         GetAktPrec(MainDatabase.Types.HostGroup, 0, 0),
                        0,
                        0,
                        (long)1,
                        dataTableHostGroupsRows[j][dataColumnHostGroupID],
                        dataTableHostGroupsRows[j][dataColumnHostGroupName],
                        -1, // Armor
                        "", // Revision
                        HostImageIndexes.HostGroup,
                        -1 //ClientMode
                    };
                AddRow(HostTreeListTable, ServiceRow);
            }
        }

        /// <summary>
        /// Führt die Syncronisation der TreeListTable mit den HostGroupHosts aus.
        /// Sync der Childrens der ersten Ebene.
        /// </summary>
        private void RefreshTreeListFromHostGroupHostData()
        {
            // Each group row directly under tree ID 1 is processed on its own, using its RealID to
            // find memberships and its tree ID to find its child rows.
            System.Data.DataRow[] RootHostTreeListGroupRows = this.HostTreeListTable.Select("ParentID = " + 1);
            foreach (System.Data.DataRow HostTreeListGroupRow in RootHostTreeListGroupRows)
            {
                // Neu Sortieren
                System.Data.DataRow[] id_HostGroupHostsRows = this.dataTableHostGroupHosts.Select("HostGroupID = " + HostTreeListGroupRow[this.dataColumnHostTreeListRealID], "HostID");

                // The memberships for the group's real ID, sorted by HostID, are merged against
                // the group's tree children, sorted by RealID.
                System.Data.DataRow[] id_HostTreeListHostRows = this.HostTreeListTable.Select("ParentID = " + HostTreeListGroupRow[HostTreeListID], dataColumnHostTreeListRealID.ColumnName);

                int i = 0;  // HostGroupHosts
                int j = 0;  // HostTreeListHosts
                // If the membership's host ID is larger, the tree child has no membership and is
                // removed. If it is smaller, the membership has no copy yet and one is created.
                // Matching IDs leave the row as it is.
                for (; i < id_HostGroupHostsRows.Length && j < id_HostTreeListHostRows.Length; )
                {
                    if ((long)id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostID] == (long)id_HostTreeListHostRows[j][this.dataColumnHostTreeListRealID])
                    {
                        i++; // Passt!
                        j++;
                    }
                    else if ((long)id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostID] > (long)id_HostTreeListHostRows[j][this.dataColumnHostTreeListRealID])
                    {
                        RemoveRow(this.HostTreeListTable, (id_HostTreeListHostRows[j]));
                        j++; // Er soll einen zum löschen holen wenn er nicht anpassen kann.
                    }
                    else
                    {
                        // Both lookups take the first row whose RealID matches. Each needs at
                        // least one match, because an empty result makes the [0] index throw.
                        System.Data.DataRow[] HostGroupRows = this.HostTreeListTable.Select("RealID = " + id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostGroupID]);
                        System.Data.DataRow[] HostRows = this.HostTreeListTable.Select("RealID = " + id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostID]);

                        System.Data.DataRow Service = this.HostTreeListTable.NewRow();

                        // The copy takes every column from the host's row except two. Column 1
                        // gets a fresh tree ID, and ParentID (column 6) gets the tree ID (column
                        // 1) of the row found for the group ID.
                        Service.ItemArray = new object[]{
                            HostRows[0][0],
                            ++MainDatabase.lastID,
                            HostRows[0][2],
                            HostRows[0][3],
                            HostRows[0][4],
                            HostRows[0][5],
                            HostGroupRows[0][1],
                            HostRows[0][7],
                            HostRows[0][8],
                            HostRows[0][9],
                            HostRows[0][10],
                            HostRows[0][11],
                            HostRows[0][12]
                        };
                        AddRow(this.HostTreeListTable, Service);
                        i++; // Er soll das Element einfügen.
                    }
                }

                // Memberships left after the tree children run out get copies built the same way.
                while (i < id_HostGroupHostsRows.Length)
                {
                    DataRow[] HostGroupRows = this.HostTreeListTable.Select("RealID = " + id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostGroupID]);
                    DataRow[] HostRows = this.HostTreeListTable.Select("RealID = " + id_HostGroupHostsRows[i][this.dataColumnHostGroupHostsHostID]);

                    System.Data.DataRow Service = this.HostTreeListTable.NewRow();

                    Service.ItemArray = new object[]{
                            HostRows[0][0],
                            ++MainDatabase.lastID,
                            HostRows[0][2],
                            HostRows[0][3],
                            HostRows[0][4],
                            HostRows[0][5],
                            HostGroupRows[0][1],
                            HostRows[0][7],
                            HostRows[0][8],
                            HostRows[0][9],
                            HostRows[0][10],
                            HostRows[0][11],
                            HostRows[0][12]
                        };
                    AddRow(this.HostTreeListTable, Service);
                    i++; // Er soll das Element einfügen.
                }

                // Tree children left after the memberships run out belong to hosts no longer in
                // the group and are removed.
                for (; j < id_HostTreeListHostRows.Length; j++)
                {
                    RemoveRow(this.HostTreeListTable, (id_HostTreeListHostRows[j])); // Er soll einen zum löschen holen wenn er nicht anpassen kann.
                }
            }
        }

        /// <summary>
        /// Ermittelt die Anzahl aller gemachten Auswertungen des AutoReports.
        /// </summary>
        /// <param name="id">ID des AutoReports.</param>
        /// <returns>Anzahl gefundenen Auswertungen.</returns>
        public static int GetAutoReportRunCount(long id)
        {
            // Starting with an empty array means the method returns 0 rather than failing if
            // nothing is assigned. The Select runs under the runs table's SyncRoot lock.
            System.Data.DataRow[] rows = new System.Data.DataRow[0]; // [0]; Ein leeres Array erzeugen um null zu vermeiden.
            lock (MainDatabase.MainData.dataTableAutoReportRuns.Rows.SyncRoot)
            {
                rows = MainDatabase.MainData.dataTableAutoReportRuns.Select(MainDatabase.MainData.dataColumnAutoReportReportID.ColumnName + "=" + id);
            }
            return (rows.Length);
        }

        /// <summary>
        /// Ermittlet den zur ID gehörenden ReportType des AutoReports.
        /// </summary>
        /// <param name="id">ID des AutoReports.</param>
        /// <returns>ReportType ansonsten Max (wenn nichts gefunden wurde)</returns>
        public static BaseInfo.ReportTypes getReportType(long id)
        {
            // Max serves as the "not found" result when no auto report has this ID.
            BaseInfo.ReportTypes reportTypes = BaseInfo.ReportTypes.Max;

            lock (MainDatabase.MainData.dataTableAutoReports.Rows.SyncRoot)
            {
                System.Data.DataRow[] rows = MainDatabase.MainData.dataTableAutoReports.Select(MainDatabase.MainData.dataColumnAutoReportID.ColumnName + "=" + id);
                // The report type is stored as an int and converted to the enum through an int
                // cast.
                if (rows.Length > 0) // gefunden.
                    reportTypes = (BaseInfo.ReportTypes)(int)rows[0][MainDatabase.MainData.dataColumnAutoReportReportType];
            }
            return reportTypes;
        }

        /// <summary>
        /// Ermittelt den HostImageIndex des Host aus der Datenbank.
        /// </summary>
        /// <param name="hostID">Host der ermittelt werden soll.</param>
        /// <returns>HostImageIndex</returns>
        public static int getHostImageIndex(long hostID)
        {
            // The host's image is chosen from its licence row, found by host ID. The first
            // matching row is used.
            System.Data.DataRow[] rows = MainDatabase.MainData.dataTableLicenses.Select(MainDatabase.MainData.dataColumnLicenceHostID.ColumnName + "=" + hostID);
            if (rows.Length > 0)
            {
                int type = (int)rows[0][MainDatabase.MainData.dataColumnLicenceClientType];
                // Three specific client type codes map to images 0, 33 and 32. Any other code, or
                // a host with no licence row, gets 31.
                switch (type)
                {
                    case 134912:
                        return (0);

                    case 134914:
                        return (33);

                    case 134913:
                        return (32);

                    default:
                        return (31);
                }
            }
            else
                return (31);
        }

        /// <summary>
        /// Ermittelt den HostImageIndex des Host aus der Datenbank.
        /// </summary>
        /// <param name="hostID">Host der ermittelt werden soll.</param>
        /// <param name="info">Host-Informationen; reine GUI-Hosts erhalten ein eigenes Bild.</param>
        /// <returns>HostImageIndex</returns>
        public static int getHostImageIndex(long hostID, HostGroupDispatcher.HostInfo info)
        {
            // A host used only through the GUI gets image 36 whatever its licence says.
            if (info.isOnlyGUI)
                return (36);
            else
                return (MainDatabase.getHostImageIndex(hostID));
        }

        /// <summary>
        /// Aktualisiert die Datenbank wenn sich etwas verändert hat.
        /// </summary>
        /// <remarks>ACHTUNG! Im Gegenstaz zu jeder ANDEREN Methodesetzt diese Methode KEIN invokeRequired.</remarks>
        public static void RefreshHostData()
        {
            // Nothing happens unless the updater reports pending host updates. In that case the
            // tree and the licence tree are not refreshed either.
            if ((BrivaNo.Communication.Functions.UpdateChecker.updater.NeedsUpdate(MessageTypes.Updates.HOST)) == true)
            {
                // The dispatcher's host list decides which hosts are checked. Each ID is looked up
                // in the local hosts table.
                long[] hostIDs = HostGroupDispatcher.GetHostList();
                foreach (long id in hostIDs)
                {
                    System.Data.DataRow[] rows = MainDatabase.MainData.dataTableHosts.Select("ID=" + id);
                    // The update time from the updater is compared with the stored LastUpdate.
                    // Equal values skip the host, so its info and revision are not fetched again.
                    long lastHostUpdate = (BrivaNo.Communication.Functions.UpdateChecker.updater.GetUpdateTime(MessageTypes.Updates.HOST, id));
                    if (rows.Length > 0)
                    {
                        if (lastHostUpdate != (long)rows[0][MainDatabase.MainData.dataColumnHostLastUpdate])
                        {
                            HostGroupDispatcher.HostInfo info = HostGroupDispatcher.GetHostInfo(id);
                            long hostRevision = HostGroupDispatcher.GetCurrentRevision(id);
                            int image = MainDatabase.getHostImageIndex(id, info);
                            // When the info is not valid, the existing row stays unchanged, and a
                            // missing row is not created.
                            if (info.isValid())
                            {
                                // SetRowItemArray_Safe writes the values in the hosts table's
                                // column order, including the new update time. The next run
                                // therefore skips this host until its time changes.
                                SetRowItemArray_Safe(
                                    rows[0],
                                    id,
                                    info.name,
                                    info.active,
                                    info.precedence,
                                    info.newDevice,
                                    info.deviceInit,
                                    lastHostUpdate,
                                    hostRevision,
                                    info.armor,
                                    image,
                                    info.clientMode,
                                    info.isOnlyGUI
                                );
                                // The host's blockers are refreshed only after its row holds the
                                // new data.
                                MainDatabase.RefreshHostBlockers(id);
                            }
                        }
                    }
                    else
                    {
                        HostGroupDispatcher.HostInfo info = HostGroupDispatcher.GetHostInfo(id);
                        if (info.isValid())
                        {
                            System.Data.DataRow newRow = MainDatabase.MainData.dataTableHosts.NewRow();
                            long hostRevision = HostGroupDispatcher.GetCurrentRevision(id);
                            int image = MainDatabase.getHostImageIndex(id, info);
                            // The twelve values follow the hosts table's column order: ID, name,
                            // active, precedence, new device, device init, last update, revision,
                            // armor, image, client mode, GUI-only.
                            newRow.ItemArray = new object[12] { id, info.name, info.active, info.precedence, info.newDevice, info.deviceInit, lastHostUpdate, hostRevision, info.armor, image, info.clientMode, info.isOnlyGUI };
                            AddRow(MainDatabase.MainData.dataTableHosts, newRow);
                            MainDatabase.RefreshHostBlockers(id);
                        }
                    }
                }
                // The tree is rebuilt once after all hosts are processed rather than once per
                // host, and only when an update was reported.
                MainDatabase.MainData.RefreshTreeListFromHostData();
                // The licence tree is refreshed only when an instance of it exists.
                if (Licences_HostTree.licencesHostTree != null)
                    Licences_HostTree.licencesHostTree.RefreshData();
            }
        }

        /// <summary>
        /// Sortiert das übergebene Array.
        /// Kann bei Bedarf verbessert werden.
        /// </summary>
        /// <remarks>Wird gebraucht um die Host-Hostgroup-Zuordnung zu ermittlen.</remarks>
        /// <param name="ids">Das Array mit den Zahlen zu sortieren.</param>
        /// <param name="start">Den Anfang des Bereiches der Sortiert werden soll.</param>
        /// <param name="end">Das Ende des Bereiches der Sortiert werden soll (einschließlich).</param>
        private static void Sort(long[] ids, int start, int end)
        {
            // In-place ascending quicksort of ids[start..end], both ends inclusive. The pivot
            // value stays at index p, and p moves by one whenever an element has to cross it. A
            // range of zero or one element returns at once.
            if (start >= end)
                return;
            // The middle element is the pivot. For start 0 and end 2, p is 1.
            int p = (start + end) / 2;
            int x = end;
            int i = start;
            while (x > i)
            {
                // x moves left past elements not smaller than the pivot and stops at a smaller one
                // or at p.
                while (x > p && ids[x] >= ids[p])
                    x--;
                // i moves right past elements not larger than the pivot and stops at a larger one
                // or at p. Equal values may stay on either side.
                while (i < p && ids[i] <= ids[p])
                    i++;
                // Both scans have reached the pivot, so everything left of p is no larger and
                // everything right of p is no smaller than it.
                if (x <= i)
                    break;
                long t;
                if (x > p)
                {
                    if (i < p)
                    {
                        // A large element on the left and a small one on the right trade places,
                        // and both scans move on.
                        t = ids[i];
                        ids[i] = ids[x];
                        ids[x] = t;
                        x--;
                        i++;
                    }
                    else
                    {
                        // The left side is done but a small element remains on the right. The
                        // pivot shifts to p+1, the small element takes index p, and the old p+1
                        // value goes to x.
                        if (x > p + 1)
                        {
                            t = ids[p + 1];
                            ids[p + 1] = ids[p];
                            ids[p] = ids[x];
                            ids[x] = t;
                        }
                        else
                        {
                            // The small element is right next to the pivot, so the two swap and
                            // the pivot moves up one place.
                            t = ids[x];
                            ids[x] = ids[p];
                            ids[p] = t;
                            x--;
                        }
                        p++;
                    }
                }
                else
                {
                    // Mirror case: the right side is done but a large element remains on the left,
                    // so the pivot shifts down one place. Example: [5,1,3] swaps 5 with pivot 1 to
                    // give [1,5,3] and p=0. Sorting [5,3] on the right then gives [1,3,5].
                    if (i + 1 < p)
                    {
                        t = ids[p - 1];
                        ids[p - 1] = ids[p];
                        ids[p] = ids[i];
                        ids[i] = t;
                    }
                    else
                    {
                        t = ids[i];
                        ids[i] = ids[p];
                        ids[p] = t;
                        i++;
                    }
                    p--;
                }
            }
            // The pivot is in its final place, so only the ranges on either side of it are sorted
            // further.
            Sort(ids, start, p - 1);
            Sort(ids, p + 1, end);
        }

        /// <summary>
        /// Sortiert die übergebenen IDs.
        /// </summary>
        /// <param name="ids">IDs die sortiert werden sollen.</param>
        public static void sort(long[] ids)
        {
            // An empty array gives end -1, so Sort returns at once.
            Sort(ids, 0, ids.Length - 1);
        }

        /// <summary>
        /// Sortiert das übergebene Array.
        /// Kann bei Bedarf verbessert werden.
        /// </summary>
        /// <remarks>Wird gebraucht um die Host-Hostgroup-Zuordnung zu ermittlen.</remarks>
        /// <param name="ids">Das Array mit den Zahlen zu sortieren.</param>
        /// <param name="start">Den Anfang des Bereiches der Sortiert werden soll.</param>
        /// <param name="end">Das Ende des Bereiches der Sortiert werden soll (einschließlich).</param>
        private static void Sort(int[] ids, int start, int end)
        {
            // Same algorithm as the long[] overload, applied to int values.
            if (start >= end)
                return;
            int p = (start + end) / 2;
            int x = end;
            int i = start;
            while (x > i)
            {
                while (x > p && ids[x] >= ids[p])
                    x--;
                while (i < p && ids[i] <= ids[p])
                    i++;
                if (x <= i)
                    break;
                int t;
                if (x > p)
                {
                    if (i < p)
                    {
                        t = ids[i];
                        ids[i] = ids[x];
                        ids[x] = t;
                        x--;
                        i++;
                    }
                    else
                    {
                        if (x > p + 1)
                        {
                            t = ids[p + 1];
                            ids[p + 1] = ids[p];
                            ids[p] = ids[x];
                            ids[x] = t;
                        }
                        else
                        {
                            t = ids[x];
                            ids[x] = ids[p];
                            ids[p] = t;
                            x--;
                        }
                        p++;
                    }
                }
                else
                {
                    if (i + 1 < p)
                    {
                        t = ids[p - 1];
                        ids[p - 1] = ids[p];
                        ids[p] = ids[i];
                        ids[i] = t;
                    }
                    else
                    {
                        t = ids[i];
                        ids[i] = ids[p];
                        ids[p] = t;
                        i++;
                    }
                    p--;
                }
            }
            Sort(ids, start, p - 1);
            Sort(ids, p + 1, end);
        }

        /// <summary>
        /// Sortiert die übergebenen IDs.
        /// </summary>
        /// <param name="ids">IDs die sortiert werden sollen.</param>
        public static void sort(int[] ids)
        {
            // Sorts the whole array in ascending order. An empty array returns at once, as in the
            // long[] overload.
            Sort(ids, 0, ids.Length - 1);
        }

    }

}

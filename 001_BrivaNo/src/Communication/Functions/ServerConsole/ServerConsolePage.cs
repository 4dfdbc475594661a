/*
 * Shows server log lines in a grid and keeps the grid up to date. addDataRow parses each raw line
 * into a five-value row: time, category, description with IDs resolved to names, supportID and
 * category letter. It passes the row to the items collector, and timer_Tick later copies collected
 * rows into ConsoleTable and can scroll to the end. The static Safe* helpers run table edits on
 * the main form's thread through a blocking Invoke when the caller is on another thread. Construct
 * the page first, then call Init, which registers the static tabpage reference and starts
 * collection and the timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Data;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions.Monitor;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Communication.Functions.ServerConsole
{
    public class ServerConsolePage : LoadXtraUserControl
    {
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colsupportID;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Reentrancy guard for timer_Tick, so a tick raised while rows are being inserted returns
        /// at once.
        /// </summary>
        private bool isInTick = false;
        private LoadDataGrid gridView1;
        private System.Data.DataSet ConsoleData;
        private BrivaNo.Communication.PositionLoader.LoadGridControl ConsoleGrid;
        public System.Data.DataTable ConsoleTable;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;

        /// <summary>
        /// Set by Init to the most recently initialised page; it stays null until Init runs.
        /// </summary>
        public static ServerConsolePage tabpage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public LoadBarManager barManager_ServerConsole;
        private System.Data.DataColumn dataColumnCategoryLetter;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryLetter;
        private DataBase.ServerLogCategoryLookUpEdit repositoryItemLookUpEditCategory;
        public LoadBar bar_ServerConsole;

        /// <summary>
        /// Holds incoming rows until the next tick and owns the timer whose Tick event drives
        /// insertion into ConsoleTable.
        /// </summary>
        Monitor.MonitorCollector.CollectedItemsStruct items;

        private delegate void SafeRemove_Item(System.Data.DataTable table, System.Data.DataRow row);
        /// <summary>
        /// Runs on the main form's thread when marshalled; an IndexOutOfRangeException from the
        /// removal is swallowed, so the call never fails for that reason.
        /// </summary>
        private static void SafeRemove_Invoke(System.Data.DataTable table, System.Data.DataRow row)
        {
            try
            {
                table.Rows.Remove(row);
            }
            catch (IndexOutOfRangeException ex)
            {
                Logger.DoNothing(ex);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so a background caller blocks until the UI thread has removed the
        /// row.
        /// </summary>
        public static void SafeRemove(System.Data.DataTable table, System.Data.DataRow row)
        {
            if (IsInvokeRequired)
            {
                Main_Begin.main.Invoke(new SafeRemove_Item(SafeRemove_Invoke), new object[] { table, row });
            }
            else
            {
                SafeRemove_Invoke(table, row);
            }
        }

        private delegate void SafeRemove_Index(System.Data.DataTable table, int row);
        /// <summary>
        /// Removes by position; unlike the row overload, no exception is caught here.
        /// </summary>
        public static void SafeRemove_Invoke(System.Data.DataTable table, int row)
        {
            table.Rows.RemoveAt(row);
        }

        public static void SafeRemove(System.Data.DataTable table, int row)
        {
            if (IsInvokeRequired)
            {
                Main_Begin.main.Invoke(new SafeRemove_Index(SafeRemove_Invoke), new object[] { table, row });
            }
            else
            {
                SafeRemove_Invoke(table, row);
            }
        }

        private delegate void SafeAddRow_Item(System.Data.DataTable table, System.Data.DataRow row);
        private static void SafeAddRow_Invoke(System.Data.DataTable table, System.Data.DataRow row)
        {
            table.Rows.Add(row);
        }

        /// <summary>
        /// Returns false before Main_Begin.main exists, so early calls run directly on the calling
        /// thread.
        /// </summary>
        private static bool IsInvokeRequired
        {
            get
            {
                if (Main_Begin.main == null)
                {
                    return false;
                }

                return Main_Begin.main.InvokeRequired;
            }
        }

        public static void SafeAddRow(System.Data.DataTable table, System.Data.DataRow row)
        {
            if (IsInvokeRequired)
            {
                Main_Begin.main.Invoke(new SafeAddRow_Item(SafeAddRow_Invoke), new object[] { table, row });
            }
            else
            {
                SafeAddRow_Invoke(table, row);
            }
        }

        private delegate void SafeClear_Item(System.Data.DataTable table);
        private static void SafeClear_Invoke(System.Data.DataTable table)
        {
            table.Rows.Clear();
        }

        public static void SafeClear(System.Data.DataTable table)
        {
            if (IsInvokeRequired)
            {
                Main_Begin.main.Invoke(new SafeClear_Item(SafeClear_Invoke), new object[] { table });
            }
            else
            {
                SafeClear_Invoke(table);
            }
        }

        /// <summary>
        /// Converts the last data-source index to a grid row handle and scrolls it into view; on an
        /// empty table the index is -1, and any failure is swallowed.
        /// </summary>
        public void MakeLastVisible()
        {
            try
            {
                Monitor.MonitorPage.MakeRowVisible_Safe(this.gridView1, gridView1.GetRowHandle(ConsoleTable.Rows.Count - 1));
            }
            catch (Exception ex)
            {
                Logger.DoNothing(ex);
            }
        }

        public DateTime GetTimeStamp(long s)
        {
            return Time.toDateTime(s);
        }

        /// <summary>
        /// Values run from 0 to 9 in declaration order; the int value goes into the Category
        /// column, and the lookup editor displays it.
        /// </summary>
        public enum Categories : int
        {
            Info = 0,
            Warning,
            UtilLog,
            NetLog,
            Error,
            AuthFailed,
            AuthSuccess,
            Install,
            No_Category,
            Unknown
        }

        /// <summary>
        /// Both a space and '?' map to No_Category; any letter not listed maps to Unknown.
        /// </summary>
        public Categories GetCategory(char ch)
        {
            switch (ch)
            {
                case ' ':
                    return Categories.No_Category;
                case '?':
                    return Categories.No_Category;
                case 'I':
                    return Categories.Info;
                case 'W':
                    return Categories.Warning;
                case 'T':
                    return Categories.UtilLog;
                case 'N':
                    return Categories.NetLog;
                case 'E':
                    return Categories.Error;
                case 'U':
                    return Categories.AuthFailed;
                case 'A':
                    return Categories.AuthSuccess;
                case 'L':
                    return Categories.Install;
                default:
                    return Categories.Unknown;
            }
        }

        /// <summary>
        /// Counts consecutive ASCII digits from startpos and stops at the first non-digit or the
        /// end of the string. For "#42x", starting at 1, it returns 2, and it returns 0 when
        /// startpos is at or past the end.
        /// </summary>
        private int getNumLen(string str, int startpos)
        {
            int endpos;
            int length = 0;
            for (endpos = startpos; endpos < str.Length; endpos++)
            {
                if (str[endpos] < '0' || str[endpos] > '9')
                {
                    break;
                }
                length++;
            }
            return length;
        }

        /// <summary>
        /// Replaces each '#' followed by digits with ':' and the name from findIDName, recursing on
        /// the rest of the string. For example, "user #42 left" becomes "user :" + findIDName(42) +
        /// " left". A '#' with no digits after it is kept as is. A digit run too long for Int64
        /// throws OverflowException, and addDataRow's catch then drops the line.
        /// </summary>
        private string BuildStringWithIDName(string original)
        {
            int hashChar = original.IndexOf("#");
            string result = original;
            if (hashChar >= 0)
            {
                int len = getNumLen(original, hashChar + 1);
                if (len > 0)
                {
                    result = original.Substring(0, hashChar) + ":" + DataBase.MainDatabase.findIDName(Convert.ToInt64(original.Substring(hashChar + 1, len))) + BuildStringWithIDName(original.Substring(hashChar + len + 1));
                }
                else
                {
                    result = original.Substring(0, hashChar + 1) + BuildStringWithIDName(original.Substring(hashChar + 1));
                }
            }
            return result;
        }

        private object[] getDataArray(string message)
        {
            int position = 0;
            // The five slots follow ConsoleTable's column order: Time, Category, Description,
            // supportID, CategoryLetter.
            object[] result = new object[5];
            if (message.StartsWith("["))
            {
                position = message.IndexOf(']');
                try
                {
                    // The text between the first brackets is parsed as hexadecimal. If parsing
                    // fails, slot 0 stays null and parsing continues.
                    result[0] = GetTimeStamp(Convert.ToInt64(message.Substring(1, position - 1), 16));
                }
                catch (Exception e)
                {
                    Logger.DoNothing(e);
                }
                // An optional second bracket holds the supportID in hex; for example, "[1A]" gives
                // 26.
                if (message[position + 1] == '[')
                {
                    int start = position + 2;
                    position = message.IndexOf("]", start);
                    if (position > 0)
                    {
                        result[3] = Convert.ToInt64(message.Substring(start, position - start), 16);
                    }
                    else
                    {
                        result[3] = 0;
                        // With no closing bracket, position falls back to the '[' index, so the
                        // offsets below are measured from there.
                        position = start - 1;
                    }
                }
                else
                {
                    result[3] = 0;
                }
                // The category letter is read three characters past the last closing bracket, and
                // the description starts six past it. With the bracket at index 9, the letter is
                // at 12 and the description begins at 15.
                result[1] = GetCategory(message[position + 3]);
                result[4] = message[position + 3];
                position += 6;
                result[2] = BuildStringWithIDName(message.Substring(position));
            }
            else
            {
                // A line that does not start with '[' yields an empty array, and addDataRow then
                // skips it.
                result = new object[0];
            }
            return result;
        }

        public ServerConsolePage()
        {
            InitializeComponent();

            items = new BrivaNo.Communication.Functions.Monitor.MonitorCollector.CollectedItemsStruct();

            // Subscribed here, before Init can start the timer, so no tick is missed.
            items.timer.Tick += new EventHandler(timer_Tick);

            ConsoleGrid.Load += new EventHandler(ConsoleGrid_Load);
        }

        public void Init()
        {
            Text = "Console";
            tabpage = this;

            // When this permission check passes, the existing tail of the system log is loaded
            // into ConsoleCollector before live collection begins.
            if (Authentication.Authentication.Enabled(16712720u))
            {
                ConsoleCollector.AddTail(Dispatcher.GetTailOfSystemLog(RegistryHandler.TailOfSystemLog));

                try
                {
                    if (Main_Begin.main.buttonServerConsoleAutoscroll.Checked)
                    {
                        MakeLastVisible();
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoNothing(ex);
                }
            }

            // Collection and the timer start only when this separate check passes; otherwise no
            // rows reach the table.
            if (Authentication.Authentication.Enabled(16714000u))
            {
                ConsoleCollector.StartCollect();
                items.timer.Start();
            }
        }

        public void ClearData()
        {
            // Clears the table on the calling thread without marshalling, unlike SafeClear.
            ConsoleTable.Rows.Clear();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();

            this.colCategoryLetter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConsoleGrid = new BrivaNo.Communication.PositionLoader.LoadGridControl();
            this.ConsoleData = new System.Data.DataSet();
            this.ConsoleTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumnCategoryLetter = new System.Data.DataColumn();
            this.gridView1 = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsupportID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager_ServerConsole = new BrivaNo.Communication.PositionLoader.LoadBarManager();
            this.bar_ServerConsole = new BrivaNo.Communication.PositionLoader.LoadBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemLookUpEditCategory = new BrivaNo.Communication.DataBase.ServerLogCategoryLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_ServerConsole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // colCategoryLetter
            // 
            this.colCategoryLetter.Caption = "Category ID";
            this.colCategoryLetter.FieldName = "CategoryLetter";
            this.colCategoryLetter.Name = "colCategoryLetter";
            this.colCategoryLetter.OptionsColumn.AllowEdit = false;
            this.colCategoryLetter.OptionsColumn.AllowFocus = false;
            this.colCategoryLetter.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colCategoryLetter.OptionsColumn.AllowIncrementalSearch = false;
            this.colCategoryLetter.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colCategoryLetter.OptionsColumn.AllowMove = false;
            this.colCategoryLetter.OptionsColumn.AllowSize = false;
            this.colCategoryLetter.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colCategoryLetter.OptionsColumn.ReadOnly = true;
            this.colCategoryLetter.OptionsColumn.ShowCaption = false;
            this.colCategoryLetter.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ConsoleGrid
            // 
            this.ConsoleGrid.DataMember = "Console";
            this.ConsoleGrid.DataSource = this.ConsoleData;
            this.ConsoleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConsoleGrid.EmbeddedNavigator.Name = "";
            this.ConsoleGrid.Location = new System.Drawing.Point(0, 24);
            this.ConsoleGrid.MainView = this.gridView1;
            this.ConsoleGrid.Name = "ConsoleGrid";
            this.ConsoleGrid.popupMenuItemMenu = null;
            this.ConsoleGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemLookUpEditCategory});
            this.ConsoleGrid.Size = new System.Drawing.Size(671, 280);
            this.ConsoleGrid.TabIndex = 1;
            this.ConsoleGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									   this.gridView1});
            // 
            // ConsoleData
            // 
            this.ConsoleData.DataSetName = "NewDataSet";
            this.ConsoleData.Locale = new System.Globalization.CultureInfo("hu-HU");
            this.ConsoleData.Tables.AddRange(new System.Data.DataTable[] {
                                                                             this.ConsoleTable});
            // 
            // ConsoleTable
            // 
            this.ConsoleTable.Columns.AddRange(new System.Data.DataColumn[] {
                                                                                this.dataColumn1,
                                                                                this.dataColumn2,
                                                                                this.dataColumn3,
                                                                                this.dataColumn4,
                                                                                this.dataColumnCategoryLetter});
            this.ConsoleTable.TableName = "Console";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "Time";
            this.dataColumn1.DataType = typeof(System.DateTime);
            // 
            // dataColumn2
            // 
            this.dataColumn2.AllowDBNull = false;
            this.dataColumn2.ColumnName = "Category";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn2.DefaultValue = "0";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.ColumnName = "Description";
            this.dataColumn3.DefaultValue = "";
            // 
            // dataColumn4
            // 
            this.dataColumn4.AllowDBNull = false;
            this.dataColumn4.Caption = "SupportID";
            this.dataColumn4.ColumnName = "supportID";
            this.dataColumn4.DataType = typeof(ulong);
            // 
            // dataColumnCategoryLetter
            // 
            this.dataColumnCategoryLetter.AllowDBNull = false;
            this.dataColumnCategoryLetter.ColumnName = "CategoryLetter";
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(237)), ((System.Byte)(255)));
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            this.gridView1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(237)), ((System.Byte)(255)));
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.colCategoryLetter,
																							 this.colTime,
																							 this.colCategory,
																							 this.colDescription,
																							 this.colsupportID});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.White;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colCategoryLetter;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = "E";
            styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.Yellow;
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.Black;
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colCategoryLetter;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = "W";
            styleFormatCondition3.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            styleFormatCondition3.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            styleFormatCondition3.Appearance.Options.UseBackColor = true;
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.ApplyToRow = true;
            styleFormatCondition3.Column = this.colCategoryLetter;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Value1 = "L";
            this.gridView1.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
                                                                                                        styleFormatCondition1,
                                                                                                        styleFormatCondition2,
                                                                                                        styleFormatCondition3});
            this.gridView1.GridControl = this.ConsoleGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.DisplayFormat.FormatString = "yyy.MM.dd. HH:mm:ss";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowEdit = false;
            this.colTime.OptionsColumn.AllowFocus = false;
            this.colTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colTime.OptionsColumn.AllowSize = false;
            this.colTime.OptionsColumn.FixedWidth = true;
            this.colTime.OptionsColumn.ReadOnly = true;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 126;
            // 
            // colCategory
            // 
            this.colCategory.Caption = "Category";
            this.colCategory.ColumnEdit = this.repositoryItemLookUpEditCategory;
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.OptionsColumn.AllowEdit = false;
            this.colCategory.OptionsColumn.AllowFocus = false;
            this.colCategory.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colCategory.OptionsColumn.AllowSize = false;
            this.colCategory.OptionsColumn.FixedWidth = true;
            this.colCategory.OptionsColumn.ReadOnly = true;
            this.colCategory.OptionsColumn.ShowInCustomizationForm = false;
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 1;
            this.colCategory.Width = 104;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 350;
            // 
            // colsupportID
            // 
            this.colsupportID.Caption = "Support ID";
            this.colsupportID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colsupportID.FieldName = "supportID";
            this.colsupportID.Name = "colsupportID";
            this.colsupportID.OptionsColumn.AllowEdit = false;
            this.colsupportID.OptionsColumn.AllowFocus = false;
            this.colsupportID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colsupportID.OptionsColumn.AllowSize = false;
            this.colsupportID.OptionsColumn.FixedWidth = true;
            this.colsupportID.OptionsColumn.ReadOnly = true;
            this.colsupportID.Visible = true;
            this.colsupportID.VisibleIndex = 3;
            this.colsupportID.Width = 89;
            // 
            // barManager_ServerConsole
            // 
            this.barManager_ServerConsole.AllowCustomization = false;
            this.barManager_ServerConsole.AllowMoveBarOnToolbar = false;
            this.barManager_ServerConsole.AllowQuickCustomization = false;
            this.barManager_ServerConsole.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                                                                                          this.bar_ServerConsole});
            this.barManager_ServerConsole.DockControls.Add(this.barDockControlTop);
            this.barManager_ServerConsole.DockControls.Add(this.barDockControlBottom);
            this.barManager_ServerConsole.DockControls.Add(this.barDockControlLeft);
            this.barManager_ServerConsole.DockControls.Add(this.barDockControlRight);
            this.barManager_ServerConsole.Form = this;
            this.barManager_ServerConsole.MaxItemId = 0;
            // 
            // bar_ServerConsole
            // 
            this.bar_ServerConsole.BarName = "Server Log";
            this.bar_ServerConsole.DockCol = 0;
            this.bar_ServerConsole.DockRow = 0;
            this.bar_ServerConsole.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar_ServerConsole.Enabled = true;
            this.bar_ServerConsole.OptionsBar.AllowQuickCustomization = false;
            this.bar_ServerConsole.OptionsBar.DisableClose = true;
            this.bar_ServerConsole.OptionsBar.DisableCustomization = true;
            this.bar_ServerConsole.OptionsBar.DrawDragBorder = false;
            this.bar_ServerConsole.OptionsBar.UseWholeRow = true;
            this.bar_ServerConsole.Text = "Server Log";
            // 
            // repositoryItemLookUpEditCategory
            // 
            this.repositoryItemLookUpEditCategory.AutoHeight = false;
            this.repositoryItemLookUpEditCategory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEditCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemLookUpEditCategory.Name = "repositoryItemLookUpEditCategory";
            // 
            // ServerConsolePage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.ConsoleGrid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ServerConsolePage";
            this.Size = new System.Drawing.Size(671, 304);
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_ServerConsole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCategory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Holds a table and a row and adds the row when asked; Init must run first, because a
        /// default instance has a null table.
        /// </summary>
        private struct rowAdder
        {
            private System.Data.DataTable table;
            private System.Data.DataRow row;
            public void AddRow()
            {
                table.Rows.Add(row);
            }

            public void Init(System.Data.DataTable t, System.Data.DataRow r)
            {
                table = t;
                row = r;
            }
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Undoes grouping, filtering and sorting on the four data columns. It then hides and
        /// reshows them and restores the order Time, Category, Description, Support ID.
        /// </summary>
        public void resetColumns()
        {
            colTime.UnGroup();
            colCategory.UnGroup();
            colDescription.UnGroup();
            colsupportID.UnGroup();

            colTime.ClearFilter();
            colCategory.ClearFilter();
            colDescription.ClearFilter();
            colsupportID.ClearFilter();

            colTime.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            colCategory.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            colDescription.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            colsupportID.SortOrder = DevExpress.Data.ColumnSortOrder.None;

            colTime.Visible = colCategory.Visible = colDescription.Visible = colsupportID.Visible = false;
            colTime.Visible = colCategory.Visible = colDescription.Visible = colsupportID.Visible = true;

            colTime.VisibleIndex = 0;
            colCategory.VisibleIndex = 1;
            colDescription.VisibleIndex = 2;
            colsupportID.VisibleIndex = 3;
        }

        /// <summary>
        /// Scrolls to the last row when the grid loads if autoscroll is on; any exception, such as
        /// the main form not existing yet, is ignored.
        /// </summary>
        private void ConsoleGrid_Load(object sender, EventArgs e)
        {
            try
            {
                if (Main_Begin.main.buttonServerConsoleAutoscroll.Checked)
                {
                    MakeLastVisible();
                }
            }
            catch { }
        }

        /// <summary>
        /// The row comes from NewRow but is not added to ConsoleTable here. It waits in items until
        /// timer_Tick inserts it. A null message fails inside the try and is swallowed.
        /// </summary>
        public void addDataRow(string message)
        {
            if (message == "")
            {
                return;
            }

            DataRow r = ConsoleTable.NewRow();
            try
            {
                object[] a = getDataArray(message);
                if (a.Length > 0)
                {
                    r.ItemArray = a;
                    // Rewrites column 1 through MainDatabase.GetString on the UI thread before the
                    // row is queued.
                    ChangeRowString_Safe(r, 1);
                    items.AddItem(r);

                }
            }
            catch (Exception ex)
            {
                Logger.DoNothing(ex);
            }
        }

        private delegate void ChangeString(DataRow row, int index);
        /// <summary>
        /// Replaces the value at index with GetString's result for it; any exception, including a
        /// failed cast to string, leaves the value unchanged.
        /// </summary>
        private static void ChangeRowString_Invoke(DataRow row, int index)
        {
            try
            {
                row[index] = BrivaNo.Communication.DataBase.MainDatabase.GetString(((string)row[index]));
            }
            catch { }
        }

        public static void ChangeRowString_Safe(DataRow row, int index)
        {
            if (Main_Begin.main == null || !Main_Begin.main.InvokeRequired)
            {
                ChangeRowString_Invoke(row, index);
            }
            else
            {
                Main_Begin.main.Invoke(new ChangeString(ChangeRowString_Invoke), new object[] { row, index });
            }
        }

        /// <summary>
        /// Disables the timer while inserting so ticks cannot pile up. When InsertToTable returns
        /// true and autoscroll is checked, it scrolls to the newest row, then re-enables and
        /// restarts the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (isInTick)
            {
                return;
            }
            isInTick = true;
            items.timer.Enabled = false;
            if (items.InsertToTable(ConsoleTable))
            {
                if (Main_Begin.main.buttonServerConsoleAutoscroll.Checked)
                {
                    MakeLastVisible();
                }
            }
            isInTick = false;
            items.timer.Enabled = true;
            items.timer.Start();
        }
    }
}

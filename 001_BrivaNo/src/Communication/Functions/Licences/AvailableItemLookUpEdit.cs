/*
 * Turns licence rows into lookup choices, one per distinct mix of client type, start day and end
 * day, with a count of how many licences share it. The constructor filters the source view and
 * binds the editor to a grouped table that shows only groups with Num>0, then builds the groups.
 * Each instance registers in a static list, so refreshAll can rebuild all of them, moving to the
 * main form's thread if needed. GetInfoByID maps a chosen group ID back to the licence fields that
 * are passed on to host activation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Licences
{
    public class AvailableItemLookUpEdit : BrivaNo.Communication.Localization.LocalizableLookUpEdit
    {
        /// <summary>
        /// Date-only format used both in the display text and in filter date literals, so grouping
        /// and matching compare whole days, not times.
        /// </summary>
        private const string DateFormatString = "yyyy.MM.dd";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DataSet dataSet;
        /// <summary>
        /// Supplies the licence rows that RefreshData reads. Its designer filter is replaced in the
        /// constructor.
        /// </summary>
        private BrivaNo.Communication.DataBase.AvailableLicencesView dataView;
        /// <summary>
        /// The view the editor shows. InitializeComponent gives it the filter Num&gt;0 over
        /// dataTable.
        /// </summary>
        private System.Data.DataView dataView_Main;
        /// <summary>
        /// Grouped table. RefreshData's ItemArray depends on its first four columns staying in this
        /// order: ClientType, StartTime, EndTime, Num.
        /// </summary>
        private System.Data.DataTable dataTable;
        private System.Data.DataColumn dataColumnCType;
        private System.Data.DataColumn dataColumnStart;
        private System.Data.DataColumn dataColumnEnd;
        private System.Data.DataColumn dataColumnNum;
        private System.Data.DataColumn dataColumnAllInOne;
        private System.Data.DataColumn dataColumnLicenceType;
        private System.Data.DataColumn dataColumnExpiration;
        private System.Data.DataColumn dataColumnID;
        public bool HasValidItems
        {
            get
            {
                // Counts every grouped row, not just the Num>0 rows the editor shows.
                return dataTable.Rows.Count > 0;
            }
        }
        /// <summary>
        /// Finds the group whose ID matches. If none matches, it returns a default LookInfo with
        /// zero ints and DateTime.MinValue dates.
        /// </summary>
        public LookInfo GetInfoByID(int id)
        {
            LookInfo retval = new LookInfo();
            DataRow [] list = dataTable.Select(dataColumnID.ColumnName + "=" + id.ToString());
            if (list.Length > 0)
            {
                retval.clientType = (int)list[0][dataColumnCType];
                retval.expirationType = (int)list[0][dataColumnExpiration];
                retval.licenceType = (int)list[0][dataColumnLicenceType];
                retval.start = (DateTime)list[0][dataColumnStart];
                retval.end = (DateTime)list[0][dataColumnEnd];
            }

            return retval;
        }
        public struct LookInfo
        {
            public DateTime start;
            public DateTime end;
            public int clientType;
            public int expirationType;
            public int licenceType;
        }

        private static ArrayList All_Items = null;

		public AvailableItemLookUpEdit()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (All_Items == null)
            {
                All_Items = new ArrayList();
            }

            All_Items.Add(this);

            // Replaces the designer filter, so the source keeps only licences whose host ID column
            // is -1.
            dataView.RowFilter = MainDatabase.MainData.dataColumnLicenceHostID.ColumnName + "=-1";
            // The binding needs ValueMember and DisplayMember set before RefreshData fills the
            // table.
            DataSource = dataView_Main;
            ValueMember = dataColumnID.ColumnName;
            DisplayMember = dataColumnAllInOne.ColumnName;
            RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                
                // Unregisters the control so refreshAll no longer rebuilds a disposed editor. Any
                // exception from the removal is ignored.
                try
                {
                    All_Items.Remove(this);
                }
                catch { }
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a filter that matches a column between midnight of time's day and midnight of the
        /// next day. With day D and column StartTime, it gives ((StartTime&gt;#D#)
        /// and(StartTime&lt;#D+1#)).
        /// </summary>
        private string staticstring(DateTime time, string column)
        {
            return "((" + column + ">" + "#" + time.ToString(DateFormatString) + "#) and(" +
                column + "<" + "#" + time.AddDays(1).ToString(DateFormatString) + "#))";
        }

        private void InitializeComponent()
        {
            this.dataSet = new System.Data.DataSet();
            this.dataTable = new System.Data.DataTable();
            this.dataColumnCType = new System.Data.DataColumn();
            this.dataColumnStart = new System.Data.DataColumn();
            this.dataColumnEnd = new System.Data.DataColumn();
            this.dataColumnNum = new System.Data.DataColumn();
            this.dataColumnAllInOne = new System.Data.DataColumn();
            this.dataColumnID = new System.Data.DataColumn();
            this.dataView = new BrivaNo.Communication.DataBase.AvailableLicencesView();
            this.dataView_Main = new System.Data.DataView();
            this.dataColumnLicenceType = new System.Data.DataColumn();
            this.dataColumnExpiration = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView_Main)).BeginInit();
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
            this.dataColumnCType,
            this.dataColumnStart,
            this.dataColumnEnd,
            this.dataColumnNum,
            this.dataColumnAllInOne,
            this.dataColumnID,
            this.dataColumnLicenceType,
            this.dataColumnExpiration});
            this.dataTable.TableName = "Table";
            // 
            // dataColumnCType
            // 
            this.dataColumnCType.ColumnName = "ClientType";
            this.dataColumnCType.DataType = typeof(int);
            // 
            // dataColumnStart
            // 
            this.dataColumnStart.ColumnName = "StartTime";
            this.dataColumnStart.DataType = typeof(System.DateTime);
            // 
            // dataColumnEnd
            // 
            this.dataColumnEnd.ColumnName = "EndTime";
            this.dataColumnEnd.DataType = typeof(System.DateTime);
            // 
            // dataColumnNum
            // 
            this.dataColumnNum.ColumnName = "Num";
            this.dataColumnNum.DataType = typeof(int);
            // 
            // dataColumnAllInOne
            // 
            this.dataColumnAllInOne.ColumnName = "AllInOne";
            // 
            // dataColumnID
            // 
            this.dataColumnID.AutoIncrement = true;
            this.dataColumnID.ColumnName = "ID";
            this.dataColumnID.DataType = typeof(int);
            this.dataView.RowFilter = "HostID= 0";
            this.dataView_Main.RowFilter = "Num>0";
            this.dataView_Main.Table = this.dataTable;
            // 
            // dataColumnLicenceType
            // 
            this.dataColumnLicenceType.ColumnName = "LicenceType";
            this.dataColumnLicenceType.DataType = typeof(int);
            // 
            // dataColumnExpiration
            // 
            this.dataColumnExpiration.ColumnName = "Expiration";
            this.dataColumnExpiration.DataType = typeof(int);
            // 
            // AvailableItemLookUpEdit
            // 
            this.Name = "AvailableItemLookUpEdit";
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView_Main)).EndInit();

        }

        public bool HasLicences
        {
            get
            {
                return dataTable.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Re-localizes first, then rebuilds, so the AllInOne text picks up the refreshed client
        /// type names.
        /// </summary>
        public override void RefreshLocal()
        {
            base.RefreshLocal();
            RefreshData();
        }

        public void RefreshData()
        {
            // Rebuilds from scratch, and the ID column keeps counting from its auto-increment
            // seed. An ID read before a rebuild need not name the same group after it.
            dataTable.Rows.Clear();
            foreach (DataRowView row in dataView)
            {
                DataRow Licence = row.Row;
                // Looks for an existing group with the same client type, the same start day and
                // the same end day.
                string filter = 
                    "(" + dataColumnCType.ColumnName + "=" + ((int)Licence[MainDatabase.MainData.dataColumnLicenceClientType]).ToString() + ") and (" +
                    staticstring((DateTime)Licence[MainDatabase.MainData.dataColumnLicenceTime1], dataColumnStart.ColumnName) + ") and (" +
                    staticstring((DateTime)Licence[MainDatabase.MainData.dataColumnLicenceTime2], dataColumnEnd.ColumnName) + ")";
                
                
                DataRow [] clientTypeRow = dataTable.Select(filter);
                if (clientTypeRow.Length > 0)
                {
                    // Another licence falls into this group, so its count goes up by one.
                    clientTypeRow[0][dataColumnNum] = ((int)clientTypeRow[0][dataColumnNum] + 1);
                }
                else
                {
                    DataRow newTypeRow = dataTable.NewRow();
                    // The four values fill ClientType, StartTime, EndTime and Num in column order,
                    // with the count starting at 1.
                    newTypeRow.ItemArray = new object[] { Licence[MainDatabase.MainData.dataColumnLicenceClientType], Licence[MainDatabase.MainData.dataColumnLicenceTime1], Licence[MainDatabase.MainData.dataColumnLicenceTime2], 1 };
                    // The display text is the client type name, a space, the start date, a colon
                    // and the end date, in yyyy.MM.dd.
                    newTypeRow[dataColumnAllInOne] =
                        (MainDatabase.GetString(MainDatabase.StringTypes.ClientType, (int)Licence[MainDatabase.MainData.dataColumnLicenceClientType])) + ' ' +
                        ((DateTime)Licence[MainDatabase.MainData.dataColumnLicenceTime1]).ToString(DateFormatString) + ':' +
                        ((DateTime)Licence[MainDatabase.MainData.dataColumnLicenceTime2]).ToString(DateFormatString);
                    newTypeRow[dataColumnExpiration] = Licence[MainDatabase.MainData.dataColumnLicenceExpirationType];
                    newTypeRow[dataColumnLicenceType] = Licence[MainDatabase.MainData.dataColumnLicenceType];
                    dataTable.Rows.Add(newTypeRow);
                }
            }
        }
        /// <summary>
        /// Rebuilds every registered editor. It has to run on the UI thread, because it changes
        /// bound tables.
        /// </summary>
        private static void refreshAll_Invoke()
        {
            if (All_Items == null)
            {
                return;
            }

            foreach (AvailableItemLookUpEdit lookUp in All_Items)
            {
                lookUp.RefreshData();
            }
        }
        public static void refreshAll()
        {
            // Runs on the calling thread when the main form is absent or no marshalling is needed.
            // Otherwise it blocks on Invoke until the UI thread has finished the rebuild.
            if (Main_Begin.main == null || (!Main_Begin.main.InvokeRequired))
            {
                refreshAll_Invoke();
            }
            else
            {
                Main_Begin.main.Invoke(new MethodInvoker(refreshAll_Invoke));    
            }
        }
    }
}

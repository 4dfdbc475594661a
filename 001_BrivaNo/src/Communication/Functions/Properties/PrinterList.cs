using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// The printer targets the server knows, by name and description; rows added here are
	/// created on the server when saved. The empty vertical grid only answers PropertyVGrid.
	/// </summary>
	public class PrinterList : PositionLoader.LoadXtraUserControl, IPropertyBase
	{
		private System.Data.DataTable dataTablePrinters;
		private GridControl gridControlPrinters;
		private GridView gridViewPrinters;
		private VGridControl vGridControl1;

		public static PrinterList Create()
		{
			return new PrinterList();
		}

		private PrinterList()
		{
			this.dataTablePrinters = new System.Data.DataTable("Printers");
			this.gridControlPrinters = new GridControl();
			this.gridViewPrinters = new GridView();
			this.vGridControl1 = new VGridControl();
			this.dataTablePrinters.Columns.Add("ID", typeof(long)).DefaultValue = 0L;
			this.dataTablePrinters.Columns.Add("Name", typeof(string)).DefaultValue = "";
			this.dataTablePrinters.Columns.Add("Description", typeof(string)).DefaultValue = "";
			foreach (string field in new string[] {"Name", "Description"})
			{
				GridColumn col = new GridColumn();
				col.Caption = field;
				col.FieldName = field;
				col.Visible = true;
				this.gridViewPrinters.Columns.Add(col);
			}
			this.gridViewPrinters.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			this.gridViewPrinters.OptionsView.ShowGroupPanel = false;
			this.gridControlPrinters.MainView = this.gridViewPrinters;
			this.gridControlPrinters.DataSource = this.dataTablePrinters;
			this.gridControlPrinters.Dock = DockStyle.Fill;
			this.gridControlPrinters.Name = "gridControlPrinters";
			this.vGridControl1.Visible = false;
			this.Controls.Add(this.gridControlPrinters);
			this.Controls.Add(this.vGridControl1);
			this.Name = "PrinterList";
			RefreshData();
		}

		#region IPropertyBase Members

		public VGridControl PropertyVGrid
		{
			get
			{
				return vGridControl1;
			}
		}

		public MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.PrinterList;
		}

		public string name
		{
			get
			{
				return MainDatabase.GetString("Printer List");
			}
		}

		public long BlockerID
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public bool Modified()
		{
			foreach (DataRow row in dataTablePrinters.Rows)
				if (row.RowState == DataRowState.Added)
					return true;
			return false;
		}

		/// <summary>
		/// Creates the added printer targets on the server.
		/// </summary>
		public void BlockerSave()
		{
			foreach (DataRow row in dataTablePrinters.Rows)
			{
				if (row.RowState != DataRowState.Added || (string)row["Name"] == "")
					continue;
				CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
				info.name = (string)row["Name"];
				info.description = (string)row["Description"];
				Blockers.Dispatcher.printerDispatcher.CreatePrinterTarget(info);
				row["ID"] = info.id;
			}
			dataTablePrinters.AcceptChanges();
		}

		public void RefreshData()
		{
			if (Modified())
				return;
			dataTablePrinters.Rows.Clear();
			foreach (long id in Blockers.Dispatcher.printerDispatcher.GetSpecialDevices())
			{
				CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
				info.id = id;
				Blockers.Dispatcher.printerDispatcher.GetPrinterTargetInfo(info);
				dataTablePrinters.Rows.Add(new object[] {id, info.name, info.description});
			}
			dataTablePrinters.AcceptChanges();
		}

		public void Close()
		{
		}

		#endregion
	}
}

using System;
using System.Data;
using DevExpress.XtraTab;
using BrivaNo.Communication.Functions.Monitor;

namespace BrivaNo.Communication.Functions.Report
{
	/// <summary>
	/// The part of ReportGrid that talks to the main window (Main_Begin).
	/// </summary>
	public partial class ReportGrid
	{
		/// <summary>
		/// Opens an FLT page in the FLT tab for the focused row's source entry, the way the
		/// monitor does.
		/// </summary>
		public void createFLT(MonitorPage.FLTType type)
		{
			DataRow row = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
			if (row == null)
				return;
			ContextMenuBuilder.CreateFLT((int)type, (DateTime)row["Time"], (long)row["ClientID"], (string)row["Old Entry"]);
		}

		partial void ShowFinished()
		{
			// The page sits directly on its tab page, whose text names the report.
			XtraTabPage tab = this.Parent as XtraTabPage;
			if (tab != null)
			{
				if (this.isResult)
					Comm_Window.ReportMessage(198, 199, new object[] { this.eventnum }, tab.Text, Comm_Window.CheckIndexes.Report_Finished, tab);
				else
					Comm_Window.ReportMessageNoResult(198, 200, new object[] { 0 }, tab.Text, Comm_Window.CheckIndexes.Report_No_Result, tab);
			}
			Main_Begin.main.tabButtonShowHide();
		}
	}
}

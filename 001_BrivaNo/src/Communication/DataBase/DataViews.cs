using System;
using System.Data;

namespace BrivaNo.Communication.DataBase
{
	/// <summary>
	/// The archives of the server (grid source of the archive list).
	/// </summary>
	public class ArchivesView : DataView
	{
		public ArchivesView()
		{
			Table = MainDatabase.MainData.dataTableArchives;
		}
	}

	/// <summary>
	/// The operators of the server.
	/// </summary>
	public class OperatorView : DataView
	{
		public OperatorView()
		{
			Table = MainDatabase.MainData.dataTableOperators;
		}
	}

	/// <summary>
	/// The auto reports and alerts; the page filters them by start type.
	/// </summary>
	public class AutoReportView : DataView
	{
		public AutoReportView()
		{
			Table = MainDatabase.MainData.dataTableAutoReports;
		}
	}

	/// <summary>
	/// The runs of the auto reports; the page filters them by the selected reports.
	/// </summary>
	public class AutoReportRunView : DataView
	{
		public AutoReportRunView()
		{
			Table = MainDatabase.MainData.dataTableAutoReportRuns;
		}
	}

	/// <summary>
	/// The licences; the look-up edit filters the free ones (no host).
	/// </summary>
	public class AvailableLicencesView : DataView
	{
		public AvailableLicencesView()
		{
			Table = MainDatabase.MainData.dataTableLicenses;
		}
	}
}

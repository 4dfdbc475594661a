using System;
using System.Data;

namespace BrivaNo.Communication.DataBase
{
	// The views of the main database's tables that the designer code binds to grids.

	public class ArchivesView : System.Data.DataView
	{
		public ArchivesView()
		{
			Table = MainDatabase.MainData.dataTableArchives;
		}
	}

	public class OperatorView : System.Data.DataView
	{
		public OperatorView()
		{
			Table = MainDatabase.MainData.dataTableOperators;
		}
	}

	public class AvailableLicencesView : System.Data.DataView
	{
		public AvailableLicencesView()
		{
			Table = MainDatabase.MainData.dataTableLicenses;
		}
	}

	public class AutoReportView : System.Data.DataView
	{
		public AutoReportView()
		{
			Table = MainDatabase.MainData.dataTableAutoReports;
		}
	}

	public class AutoReportRunView : System.Data.DataView
	{
		public AutoReportRunView()
		{
			Table = MainDatabase.MainData.dataTableAutoReportRuns;
		}
	}
}

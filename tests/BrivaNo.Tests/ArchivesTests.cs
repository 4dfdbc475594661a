using System;
using System.Data;
using BrivaNo.Communication.DataBase;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Servers, archives, statistics and rule-set import/export through the main window against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class ArchivesTests
	{
		public ArchivesTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		[Fact]
		public void HomeStatisticsCountTheServersObjects()
		{
			Main_Begin.main.statWrite();
			DataRow row = Main_Begin.main.dataTableStat.Rows[0];
			Assert.Equal(MainDatabase.MainData.dataTableHosts.Rows.Count, row["Hosts"]);
			Assert.Equal(1, row["Operators"]);
		}
	}
}

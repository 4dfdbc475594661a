using System;
using System.Data;
using System.IO;
using System.Linq;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.ServerCommunication;
using Xunit;
using Blockers = BrivaNo.Communication.Functions.Blockers;
using Dispatcher = BrivaNo.Communication.ServerCommunication.Dispatcher;

namespace BrivaNo.Tests
{
	/// <summary>
	/// MainDatabase filled from the stand-in server, its texts, the licence's denied commands, and
	/// an exported rule set imported again.
	/// </summary>
	[Collection("Program")]
	public class DataLayerServerTests : IDisposable
	{
		const string Data = @"<Server>
  <Operator id=""3"" name=""admin"" hash=""d033e22ae348aeb5660fc2140aec35850c4da997"" rights=""FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF FFFFFFFF"" />
  <Host id=""10"" name=""PC-ANNA"" active=""1"" />
  <Host id=""11"" name=""PC-BELA"" active=""1"" />
  <HostGroup id=""30"" name=""Office"" />
  <Member group=""30"" host=""11"" />
  <Blocker id=""40"" kind=""1"" name=""Block USB copies"" />
  <Blocker id=""50"" kind=""5"" name=""Workstations"" />
  <RuleMember group=""50"" blocker=""40"" />
  <Denied op=""0xFFFF0818"" />
</Server>";

		ServerFixture server;

		public DataLayerServerTests()
		{
			server = new ServerFixture(Data);
			try
			{
				MainWindow.Open(server.Port);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public void Dispose()
		{
			server.Dispose();
		}

		static string[] Column(DataTable table, DataColumn column)
		{
			return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
		}

		[Fact]
		public void HoldsTheHostsGroupsBlockersAndRuleTreeOfTheServer()
		{
			MainDatabase db = MainDatabase.MainData;
			Assert.Equal(new[] { "PC-ANNA", "PC-BELA" }, Column(db.dataTableHosts, db.dataColumnHostName).OrderBy(n => n));
			Assert.Equal(new[] { "Office" }, Column(db.dataTableHostGroups, db.dataColumnHostGroupName));
			DataRow member = db.dataTableHostGroupHosts.Rows.Cast<DataRow>().Single();
			Assert.Equal(30L, member[db.dataColumnHostGroupHostsHostGroupID]);
			Assert.Equal(11L, member[db.dataColumnHostGroupHostsHostID]);

			DataRow filter = db.dataTableBlockers.Select(db.dataColumnBlockerID.ColumnName + "=40").Single();
			Assert.Equal("Block USB copies", filter[db.dataColumnBlockerName]);
			Assert.Equal((short)MainDatabase.Types.Filter, Convert.ToInt16(filter[db.dataColumnBlockerType]));

			DataRow group = db.dataTableRuleGroups.Select(db.dataColumnRuleGroupName.ColumnName + "='Workstations'").Single();
			DataRow[] inGroup = db.dataTableRuleGroups.Select(db.dataColumnRuleGroupParentID.ColumnName + "=" + group[db.dataColumnRuleGroupID]);
			Assert.Equal(new[] { "Block USB copies" }, inGroup.Select(r => (string)r[db.dataColumnRuleGroupName]));
		}

		[Fact]
		public void GetStringTakesTheLanguageFileAndFallsBackToTheDefault()
		{
			string file = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid() + ".xml");
			BrivaNo.Communication.Localization.language la = new BrivaNo.Communication.Localization.language();
			la._string.Add_stringRow("Host Groups", "Rechnergruppen", "0");
			using (XMLRegistry.MyStream stream = new XMLRegistry.MyStream(file, false))
				la.WriteXml(stream);
			string before = RegistryHandler.LocalFile;
			try
			{
				RegistryHandler.LocalFile = file;
				Main_Begin.LoadLocalFile();
				Assert.Equal("Rechnergruppen", MainDatabase.GetString("Host Groups"));
				Assert.Equal("Not in the file", MainDatabase.GetString("Not in the file"));
			}
			finally
			{
				RegistryHandler.LocalFile = before;
				File.Delete(file);
			}
		}

		[Fact]
		public void DeniedCommandInLicenceFollowsTheDeniedList()
		{
			Assert.True(MainDatabase.DeniedCommandInLicence(0xFFFF0818u));
			Assert.False(MainDatabase.DeniedCommandInLicence(0xFFFF0820u));
		}

		[Fact]
		public void AnExportedRuleSetImportsWithTheSameRules()
		{
			// Written and read the way the program does (Main_Begin: Export, then MyStream).
			Export export = new Export();
			MainDatabase db = MainDatabase.MainData;
			DataRow group = db.dataTableRuleGroups.Select(db.dataColumnRuleGroupName.ColumnName + "='Workstations'").Single();
			Assert.True(Blockers.Dispatcher.ruleDispatcher.ExportToExport(export, (long)group[db.dataColumnRuleGroupID], 50, -1));
			string file = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid() + ".xml");
			using (XMLRegistry.MyStream stream = new XMLRegistry.MyStream(file, false))
				export.WriteXml(stream);
			Export read = new Export();
			using (XMLRegistry.MyStream stream = new XMLRegistry.MyStream(file, true))
				read.ReadXml(stream);
			File.Delete(file);

			new ImportHandler().Import(read);

			CFilterDispatcher filters = Blockers.Dispatcher.filterDispatcher;
			string[] names = filters.GetBlockerIDs().Select(id => filters.GetBlockerName(id)).ToArray();
			Assert.Equal(2, names.Count(n => n == "Block USB copies"));
			CRuleGroupDispatcher groups = Blockers.Dispatcher.ruleDispatcher;
			long[] copies = groups.GetBlockerIDs().Where(id => groups.GetBlockerName(id) == "Workstations").ToArray();
			Assert.Equal(2, copies.Length);
		}
	}
}

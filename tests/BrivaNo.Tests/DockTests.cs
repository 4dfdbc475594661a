using System;
using System.Data;
using System.Linq;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.Dependencies;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.ServerCommunication;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Property windows, look-up edits and dependency views against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class DockTests
	{
		/// <summary>A filter property window that the test can edit like a user.</summary>
		class EditableFilter : FilterProperties
		{
			public EditableFilter(long id) : base(id) { RefreshData(); }
			public DataTable Properties { get { return dataTableProperties; } }
			public DataTable Paths { get { return dataTablePath; } }
		}

		public DockTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		[Fact]
		public void FilterWindowSavesNameAndPath()
		{
			long id = Communication.Functions.Blockers.Dispatcher.filterDispatcher.AddBlocker("Old");
			EditableFilter window = new EditableFilter(id);
			Assert.Equal("Old", window.name);
			window.Properties.Rows[0]["Name"] = "New";
			window.Paths.Rows.Add(new object[] {"C:\\Secret\\*", false});
			Assert.True(window.Modified());
			window.BlockerSave();
			Assert.False(window.Modified());

			EditableFilter again = new EditableFilter(id);
			Assert.Equal("New", again.name);
			Assert.Equal("C:\\Secret\\*", again.Paths.Rows[0]["Path"]);
		}

		[Fact]
		public void LookUpEditShowsTheTextOfACode()
		{
			Assert.Equal("Read Only", new NewDeviceLookUpEdit().GetDisplayText(1));
		}

		[Fact]
		public void HostDependenciesListItsBlockers()
		{
			CFilterDispatcher filters = Communication.Functions.Blockers.Dispatcher.filterDispatcher;
			long id = filters.AddBlocker("Block USB");
			Assert.Equal((int)ErrorTypes.Err_Success, filters.AddBlockerToHost(12, id));
			DataTable list = HostDependencies.Create(12).dataTableDependencies;
			Assert.Contains(list.Rows.Cast<DataRow>(), r => (long)r["ID"] == id && (string)r["Name"] == "Block USB");
		}
	}
}

using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.Functions.FLT;
using BrivaNo.Communication.Functions.Monitor;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.PositionLoader;
using DevExpress.XtraTreeList;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Monitor, report, FLT, server log and print/export, through the main window against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class TabsJobsTests
	{
		ProgramFixture program;

		public TabsJobsTests(ProgramFixture program)
		{
			this.program = program;
			MainWindow.Open(program.Port);
		}

		/// <summary>Pumps the window's messages until done holds (or 10 s pass).</summary>
		static void Wait(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Application.DoEvents();
		}

		[Fact]
		public void SeekOriginFromTheMonitorShowsTheFileInTheFLTTab()
		{
			Main_Begin main = Main_Begin.main;
			main.xtraTabControl_MT.SelectedTabPageIndex = 1;
			ContextMenuBuilder.CreateFLT((int)MonitorPage.FLTType.SeekOrigin, new DateTime(2026, 12, 13, 8, 20, 0), 10, "E:\\plan.xls");
			FLTTree tree = (FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			TreeList list = tree.Controls.OfType<TreeList>().First();
			Wait(() => list.Nodes.Count > 0);
			Assert.Equal("E:\\plan.xls", list.Nodes[0].GetValue(list.Columns["NewEntry"]));
		}
	}
}

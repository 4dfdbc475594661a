using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Language, workspace, About, the message window's "don't display again" and Paste, through the main window.
	/// </summary>
	[Collection("Program")]
	public class UiTests
	{
		public UiTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		[Fact]
		public void LanguageComboRelabelsTheWindowAndAnotherFileOrEnglishBringsTheDefaultBack()
		{
			Main_Begin main = Main_Begin.main;
			Func<string, string, string[], string> write = (two, name, texts) =>
			{
				string file = RegistryHandler.GetLocalPath() + "Languages" + Path.DirectorySeparatorChar + "EEOSLang" + two + ".xml";
				language la = new language();
				language.headerRow header = la.header.NewheaderRow();
				header.language = name;
				header.version = 1;
				la.header.AddheaderRow(header);
				for (int i = 0; i < texts.Length; i += 2)
					la._string.Add_stringRow(texts[i], texts[i + 1], "0");
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				using (XMLRegistry.MyStream stream = new XMLRegistry.MyStream(file, false))
					la.WriteXml(stream);
				return file;
			};
			string german = write("de", "Deutsch", new[] { "Home", "Startseite", "Licence", "Lizenz" }), french = write("fr", "Francais", new[] { "Help", "Aide" });
			try
			{
				main.LoadLanguageFiles();
				main.imageComboBoxEdit3.EditValue = german;
				Assert.Equal("Startseite", main.xtraTabPage_MT_Home.Text);
				Assert.Equal("Lizenz", main.autoInstall_toolbars1.xtraTabPage_Licence.Text);
				// A file without a text for Home shows the default one.
				main.imageComboBoxEdit3.EditValue = french;
				Assert.Equal("Home", main.xtraTabPage_MT_Home.Text);
				main.imageComboBoxEdit3.EditValue = german;
				main.imageComboBoxEdit3.EditValue = "";
				Assert.Equal("Home", main.xtraTabPage_MT_Home.Text);
				Assert.Equal("Licence", main.autoInstall_toolbars1.xtraTabPage_Licence.Text);
			}
			finally
			{
				RegistryHandler.LocalFile = "";
				File.Delete(german);
				File.Delete(french);
			}
		}

		[Fact]
		public void ExportWritesEveryTextIntoTheUsersFolder()
		{
			LocalExporter.ExportToExport();
			string file = RegistryHandler.GetLocalPath() + "EEOSLangll.xml";
			language la = new language();
			using (XMLRegistry.MyStream stream = new XMLRegistry.MyStream(file, true))
				la.ReadXml(stream);
			File.Delete(file);
			Assert.Contains(la._string.Rows.Cast<System.Data.DataRow>(), r => (string)r["id"] == "Home" && (string)r["text"] == "Home");
		}

		[Fact]
		public void LanguageFileWithoutHeaderIsNotListed()
		{
			string folder = RegistryHandler.GetLocalPath() + "Languages" + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(folder);
			File.WriteAllText(folder + "EEOSLangxx.xml", "<language xmlns=\"http://tempuri.org/language.xsd\"><string><id>Home</id><text>x</text></string></language>");
			try
			{
				Assert.DoesNotContain(LocalExporter.LookUpLanguageFiles(), l => l.twoCharName == "XX");
			}
			finally
			{
				File.Delete(folder + "EEOSLangxx.xml");
			}
		}

		[Fact]
		public void UserWorkspaceKeepsHiddenPanelAndBarAndDefaultShowsThem()
		{
			Main_Begin main = Main_Begin.main;
			typeof(Main_Begin).GetMethod("Main_Begin_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty });
			main.barCheckItem_MB_ServerLog.Checked = false;
			main.bar_MB_GetStart.Visible = false;
			MainWindow.Click("barButtonItem_Workspace_user_ItemClick", main.barButtonItem_Workspace_user);

			MainWindow.Click("barButtonItem_Workspace_Default_ItemClick", main.barButtonItem_Workspace_Default);
			Assert.Equal(DockVisibility.Visible, main.dockPanel_MB_ServerLog.Visibility);
			Assert.True(main.bar_MB_GetStart.Visible);

			MainWindow.Click("barButtonItem1_ItemClick_1", main.barButtonItem1);
			Assert.Equal(DockVisibility.Hidden, main.dockPanel_MB_ServerLog.Visibility);
			Assert.False(main.bar_MB_GetStart.Visible);
			MainWindow.Click("barButtonItem_Workspace_Default_ItemClick", main.barButtonItem_Workspace_Default);
			main.barCheckItem_MB_ServerLog.Checked = true;
		}

		/// <summary>Clipboard data that notes each thread that hands it to a reader.</summary>
		[Serializable]
		class Probe
		{
			public static System.Collections.Generic.List<Thread> Readers = new System.Collections.Generic.List<Thread>();

			[OnSerializing]
			void Read(StreamingContext context)
			{
				lock (Readers)
					Readers.Add(Thread.CurrentThread);
			}
		}

		[Fact]
		public void PasteFollowsTheClipboardAsTheWindowsThreadReadsIt()
		{
			// As in the program, the window has a handle and its thread (the test's) owns the clipboard. That
			// thread pumps nothing for 4 s, in which the refresh thread's check must not read the clipboard itself.
			Main_Begin main = Main_Begin.main;
			IntPtr handle = main.Handle;
			DataObject data = new DataObject(DataFormats.StringFormat, "BlockUSB");
			data.SetData("BrivaNo.Tests.Probe", new Probe());
			Clipboard.SetDataObject(data);
			main.barButtonItem1_MBME_Paste.Enabled = false;
			Thread.Sleep(4000);
			MainWindow.Refresh(() => main.barButtonItem1_MBME_Paste.Enabled);
			Assert.True(main.barButtonItem1_MBME_Paste.Enabled);
			Assert.All(Probe.Readers, t => Assert.Same(Thread.CurrentThread, t));
		}

		[Fact]
		public void APanelsDeleteDeletesItsOwnSelectionWhileAnotherPanelHasTheFocus()
		{
			Main_Begin main = Main_Begin.main;
			long id = Communication.Functions.Blockers.Dispatcher.filterDispatcher.AddBlocker("Own selection");
			var rows = main.My_dP_Filters.Controls.OfType<Communication.Functions.Blockers.BlockerGrid>().First().BlockerGridView;
			Func<int> row = () => Enumerable.Range(0, rows.RowCount).Where(r => (long)rows.GetDataRow(r)[Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID] == id).DefaultIfEmpty(-1).First();
			MainWindow.Refresh(() => row() >= 0);
			// The filter selected in the Filters panel, then the Rule Groups tree takes the focus.
			main.dockPanel_MB_Filters.Show();
			rows.FocusedRowHandle = row();
			main.dP_Rules1.Controls.Find("ruleTreeBase1", true)[0].Select();
			// A click on the Filters panel's own Delete: the mouse goes down on its bar, then the item is clicked.
			ToolStrip bar = main.My_dP_Filters.Controls.OfType<BarDockControl>().SelectMany(d => d.Controls.OfType<ToolStrip>()).First(s => s.Tag == main.My_dP_Filters.bar_DP_Filter);
			ToolStripItem delete = bar.Items.Cast<ToolStripItem>().First(i => i.Tag is BarItemLink && ((BarItemLink)i.Tag).Item == main.barButtonItem_MBME_Delete);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, delete.Bounds.X + 2, delete.Bounds.Y + 2, 0) });
			delete.PerformClick();
			Assert.DoesNotContain(id, Communication.Functions.Blockers.Dispatcher.filterDispatcher.GetBlockerIDs());
		}

		[Fact]
		public void AboutNamesTheProductVersion()
		{
			// The text Help > About shows after the product name (showing the box itself would give the
			// main window a handle, and its refresh thread would then wait on a window no one pumps).
			Assert.Equal("1.0-hotfix#0", typeof(Main_Begin).GetProperty("versionString", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
		}

		[Fact]
		public void DontDisplayAgainIsKeptAndTheMessageStaysAway()
		{
			int index = (int)Comm_Window.CheckIndexes.LicenceMerge_Success;
			try
			{
				Comm_Window.Message(222, 226, false, Comm_Window.CheckIndexes.LicenceMerge_Success, Comm_Window.MessageType.Success);
				Comm_Window window = Application.OpenForms.OfType<Comm_Window>().Last();
				// With no saved place it rises at the right-hand side of the screen.
				for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
				Assert.InRange(window.Left, Screen.PrimaryScreen.WorkingArea.Width / 2, Screen.PrimaryScreen.WorkingArea.Width);
				((DevExpress.XtraEditors.CheckEdit)window.Controls.Find("checkEdit_CW_HideThis", true)[0]).Checked = true;
				window.Close();
				RegistryHandler.reg.SaveToFile();
				XMLRegistry.XMLRegistry saved = new XMLRegistry.XMLRegistry(RegistryHandler.GetLocalPath() + "settings.xml");
				saved.LoadFromFile();
				Assert.Equal(1u, saved.GetRegDWORD("Settings\\MessageCheckBoxes", "Check" + index, 0));

				int open = Application.OpenForms.OfType<Comm_Window>().Count();
				Comm_Window.Message(222, 226, false, Comm_Window.CheckIndexes.LicenceMerge_Success, Comm_Window.MessageType.Success);
				Assert.Equal(open, Application.OpenForms.OfType<Comm_Window>().Count());
			}
			finally
			{
				RegistryHandler.SetCheckBox(index, false);
			}
		}
	}
}

using System;
using System.Linq;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.Authentication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Hostgroup;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using Filters = BrivaNo.Communication.Functions.Blockers.Dispatcher;
using Operators = BrivaNo.Communication.Functions.Operators.Dispatcher;

namespace BrivaNo.Tests
{
	/// <summary>
	/// The login dialog and the main window's switch to a server (Home, "Select a server to connect",
	/// its "..." button) against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class LoginTests
	{
		const uint OperatorsPanel = 4294909954;
		string server;

		public LoginTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
			server = "127.0.0.1:" + program.Port;
		}

		/// <summary>An operator of the server with the password "pw" and every right but the operators' ones.</summary>
		static string Viewer()
		{
			string name = "viewer" + Guid.NewGuid().ToString("N").Substring(0, 8);
			long id = Operators.CreateUser(name);
			Assert.True(Operators.SetPassword(id, "pw"));
			uint[] words = Enumerable.Repeat(0xFFFFFFFFu, 20).ToArray();
			words[11] = 0;
			Authentication.SecurityDescriptor rights = new Authentication.SecurityDescriptor();
			rights.initElement(words);
			Assert.True(Operators.SetDescriptor(id, rights));
			return name;
		}

		/// <summary>Fills the dialog as a user does and presses OK.</summary>
		static void Fill(LoginScreen screen, string server, string user, string password)
		{
			screen.Controls.Find("comboBoxEdit_Server", true)[0].Text = server;
			screen.Controls.Find("textEdit_User", true)[0].Text = user;
			screen.Controls.Find("textEdit_Password", true)[0].Text = password;
			((Button)screen.Controls.Find("simpleButton_Ok", true)[0]).PerformClick();
		}

		/// <summary>The main window's switch to a server, logging in with the dialog it opens.</summary>
		void Switch(string user, string password)
		{
			Switch(server, screen => Fill(screen, server, user, password));
		}

		/// <summary>The main window's switch to the server chosen, its dialog handed to use once it is open.</summary>
		void Switch(string chosen, Action<LoginScreen> use)
		{
			Main_Begin main = Main_Begin.main;
			if (progressBar.progress == null)
				new progressBar();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				LoginScreen screen = Application.OpenForms.OfType<LoginScreen>().FirstOrDefault();
				if (screen == null)
					return;
				timer.Stop();
				use(screen);
			};
			timer.Start();
			main.imageComboBoxEdit2.EditValue = chosen;
			main.imageComboBoxEdit2.Properties.RaiseButtonClick(main.imageComboBoxEdit2, new ButtonPressedEventArgs(main.imageComboBoxEdit2.Properties.Buttons[1]));
			timer.Dispose();
		}

		[Fact]
		public void RightPasswordLogsInWithTheOperatorsRights()
		{
			string viewer = Viewer();
			string before = "server-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			RegistryHandler.ServerName = before;
			using (LoginScreen screen = new LoginScreen())
			{
				screen.Show();
				Fill(screen, server, viewer, "pw");
				Assert.Equal(DialogResult.OK, screen.DialogResult);
			}
			Assert.False(Authentication.Enabled(OperatorsPanel));
			Assert.True(Authentication.Enabled(16712705));
			// The server joins the list that File > Connect to offers; the one before stays.
			Assert.Equal(server, RegistryHandler.ServerName);
			Assert.Contains(before, RegistryHandler.ServerList);
			Assert.Contains(server, RegistryHandler.ServerList);
		}

		/// <summary>The texts of the message windows shown, which are closed.</summary>
		internal static string Shown()
		{
			Comm_Window[] windows = Application.OpenForms.OfType<Comm_Window>().ToArray();
			string text = string.Join("|", windows.Select(w => w.Controls.Find("label1", true)[0].Text));
			foreach (Form window in windows)
				window.Close();
			return text;
		}

		[Fact]
		public void RefusedLoginShowsWhyTheDialogStaysAndTheSessionGoesOn()
		{
			using (LoginScreen screen = new LoginScreen())
			{
				screen.Show();
				Fill(screen, server, "admin", "wrong");
				Assert.Contains("password is wrong", Shown());
				Fill(screen, "127.0.0.1:1", "admin", "admin");
				Assert.Contains("cannot be reached", Shown());
				Assert.True(screen.Visible);
				Assert.NotEqual(DialogResult.OK, screen.DialogResult);
				screen.Close();
			}
			// Left without logging in, the admin's session still answers.
			Assert.Contains("admin", Operators.GetIDs().Select(Operators.GetName));
		}

		[Fact]
		public void SwitchingServerKeepsTheSessionAndItsDataWhileTheDialogIsOpen()
		{
			MainDatabase db = MainDatabase.MainData;
			long filter = Filters.filterDispatcher.AddBlocker("Kept over a switch");
			string row = db.dataColumnBlockerID.ColumnName + "=" + filter;
			// The window holds it, and the notices of earlier changes are closed.
			MainDatabase.RefreshData();
			Application.DoEvents();
			Shown();
			bool kept = false;
			string shown = null;
			string inUse = RegistryHandler.ServerName;
			Switch("127.0.0.1:1", delegate(LoginScreen screen)
			{
				// Another server chosen; a refused try, then a load as the window's refresh thread does, and Cancel.
				Fill(screen, server, "admin", "wrong");
				MainDatabase.RefreshData();
				kept = db.dataTableBlockers.Select(row).Length == 1;
				shown = Shown();
				screen.Close();
			});
			Filters.filterDispatcher.DeleteBlocker(filter);
			Assert.True(kept);
			Assert.DoesNotContain("'Kept over a switch' was deleted", shown);
			// The server in use stays the one stored, which the Servers panel marks and Exit writes.
			Assert.Equal(inUse, RegistryHandler.ServerName);
			Assert.Contains("admin", Operators.GetIDs().Select(Operators.GetName));
		}

		[Fact]
		public void SwitchingServerShowsItsHostsAndTheOperatorsRights()
		{
			Main_Begin main = Main_Begin.main;
			DevExpress.XtraTreeList.TreeList tree = main.MY_dP_Hosts.hostTreeList1;
			object name = tree.Columns["Name"];
			// The Hosts node has the focus, as after opening it.
			tree.FocusedNode = tree.Nodes.Cast<TreeListNode>().First(n => (string)n[name] == MainDatabase.GetString("Hosts"));
			Switch(Viewer(), "pw");
			TreeListNode hosts = tree.Nodes.Cast<TreeListNode>().Single(n => (string)n[name] == MainDatabase.GetString("Hosts"));
			Assert.Equal(new[] { "FILESERVER", "PC-ANNA", "PC-BELA" }, hosts.Nodes.Cast<TreeListNode>().Select(n => (string)n[name]).OrderBy(n => n));
			Assert.All(main.dockPanel_MB_Operators.Controls.Cast<Control>(), c => Assert.False(c.Enabled));

			// The Servers panel, showing another server in use, marks the one logged in to.
			RegistryHandler.ServerName = "elsewhere";
			main.dP_Servers1.serverInfo1.RefreshList();
			Switch("admin", "admin");
			Assert.All(main.dockPanel_MB_Operators.Controls.Cast<Control>(), c => Assert.True(c.Enabled));
			Assert.Contains(server + " *", main.dP_Servers1.serverInfo1.Controls.OfType<ListBox>().First().Items.Cast<string>());
		}
	}

	/// <summary>
	/// Host groups and agent settings of the hosts, as the Hosts panel's tree asks for them.
	/// </summary>
	[Collection("Program")]
	public class HostTests
	{
		HostTreeList tree;

		public HostTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
			tree = Main_Begin.main.MY_dP_Hosts.hostTreeList1;
		}

		TreeListNode Node(string name)
		{
			Func<TreeListNodes, TreeListNode> find = null;
			find = list => list.Cast<TreeListNode>().Select(n => (string)n["Name"] == name ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
			return find(tree.Nodes);
		}

		[Fact]
		public void HostGroupTakesAHostOnceAndShowsItInTheTree()
		{
			string name = "Lab " + Guid.NewGuid().ToString("N").Substring(0, 8);
			long group = HostGroupDispatcher.CreateHostGroup(name);
			Assert.Equal((int)ErrorTypes.Err_Success, HostGroupDispatcher.AddHostToHostGroup(group, 12));
			Assert.Equal((int)ErrorTypes.DB_ExistingBlocker, HostGroupDispatcher.AddHostToHostGroup(group, 12));
			MainWindow.Refresh(() => Node(name) != null && Node(name).Nodes.Count > 0);
			Assert.Equal(new[] { "FILESERVER" }, Node(name).Nodes.Cast<TreeListNode>().Select(n => (string)n["Name"]));
			// Its agent's new revision shows under the group too.
			string revision = MainDatabase.MainData.dataColumnHostTreeListRevision.ColumnName, before = (string)Node("FILESERVER")[revision];
			Assert.True(BrivaNo.Communication.Functions.AutoUpdate.Dispatcher.SetHostRevision(12, 16908288, "upgrade"));
			MainWindow.Refresh(() => (string)Node("FILESERVER")[revision] != before);
			Assert.Equal(Node("FILESERVER")[revision], Node(name).Nodes[0][revision]);
			Assert.True(HostGroupDispatcher.DeleteHostGroup(group));
		}

		[Fact]
		public void NewStorageAccessGoesToTheSelectedHost()
		{
			tree.FocusedNode = Node("PC-BELA");
			tree.FocusedNode.Selected = true;
			tree.subitemNewDeviceActionBlocked_Click(null, null);
			Assert.Equal((int)MainDatabase.Host.NewDevice.Blocked, HostGroupDispatcher.GetHostInfo(11).newDevice);
			MainWindow.Refresh(() => Convert.ToInt32(Node("PC-BELA")["NewDevice"]) == (int)MainDatabase.Host.NewDevice.Blocked);
			Assert.Equal((int)MainDatabase.Host.NewDevice.Blocked, Convert.ToInt32(Node("PC-BELA")["NewDevice"]));
			tree.FocusedNode = Node("PC-BELA");
			tree.FocusedNode.Selected = true;
			tree.subitemNewDeviceActionReadOnly_Click(null, null);
		}
	}
}

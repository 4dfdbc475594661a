using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using BrivaNo.Communication;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.ServerCommunication;
using Dispatcher = BrivaNo.Communication.ServerCommunication.Dispatcher;
using Xunit;

// The console's Dispatcher is one per program, so the test classes that talk to a server take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrivaNo.Tests
{
	/// <summary>
	/// Starts the stand-in server (stubs/Server) on a free loopback port with a copy of its example data file.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		public Process Process;
		public int Port;
		public string DataFile;

		public ServerFixture() : this(null)
		{
		}

		/// <summary>With data, the server starts on that data file instead of the example.</summary>
		internal ServerFixture(string data)
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			Port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ServerFixture).Assembly.Location), "../../../../.."));
			DataFile = Path.Combine(Path.GetTempPath(), "server-" + Port + ".xml");
			if (data != null)
				File.WriteAllText(DataFile, data);
			else
				File.Copy(Path.Combine(root, "stubs/Server/example.xml"), DataFile, true);
			string exe = Path.Combine(root, "stubs/Server/bin/Debug/net48/Server.exe");
			bool mono = Type.GetType("Mono.Runtime") != null;
			ProcessStartInfo psi = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Port + " \"" + DataFile + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process = Process.Start(psi);
			Assert.StartsWith("Listening", Process.StandardOutput.ReadLine());
		}

		public void Dispose()
		{
			Process.Kill();
			Process.WaitForExit();
			File.Delete(DataFile);
		}
	}

	/// <summary>
	/// The main window as Main builds it after a login, once a run, against the example server of
	/// the "Program" collection: MainDatabase and the controls reach the program through
	/// Main_Begin.main. Open logs in to the given server and, when the window stands, loads afresh.
	/// </summary>
	public static class MainWindow
	{
		public static void Open(int port)
		{
			Communication.ServerCommunication.Dispatcher.SetConnectInfo("127.0.0.1:" + port);
			uint[] rights;
			Assert.Equal(LoginResult.Success, Communication.ServerCommunication.Dispatcher.Login("admin", "admin", out rights));
			Communication.Authentication.Authentication.Init(rights);
			if (Main_Begin.main != null)
			{
				// As the window's own switch to another server does: its refresh thread stops first.
				Communication.ServerCommunication.Dispatcher.CloseServerDependentThreads();
				if (Communication.Authentication.progressBar.progress == null)
					new Communication.Authentication.progressBar();
				Main_Begin.main.RefreshWholeData();
				return;
			}
			// The network the main window's printer enumeration finds (the libmpr replacement's listing).
			string listing = Path.GetTempFileName();
			File.WriteAllLines(listing, new string[] { "OFFICE\\PC-ANNA", "printer \\\\PC-ANNA\\Laser" });
			Environment.SetEnvironmentVariable("BRIVANO_NETWORK", listing);
			new Main_Begin();
		}

		/// <summary>
		/// Loads the server's data into the window, as its refresh thread does, until done holds (10 s at most).
		/// </summary>
		public static void Refresh(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				Communication.DataBase.MainDatabase.RefreshData();
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Runs a handler of the main window as a click on its bar item does (no item: no event data).
		/// </summary>
		public static void Click(string handler, DevExpress.XtraBars.BarItem item)
		{
			typeof(Main_Begin).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Invoke(Main_Begin.main, new object[] { item, item == null ? null : new DevExpress.XtraBars.ItemClickEventArgs(item, null) });
		}
	}

	public class ProgramFixture : ServerFixture
	{
		public ProgramFixture()
		{
			MainWindow.Open(Port);
		}
	}

	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<ProgramFixture>
	{
	}

	public class ServerTests : IClassFixture<ServerFixture>
	{
		/// <summary>
		/// A request packed and a reply read by the given code, through the console's Dispatcher.
		/// </summary>
		class Call : IPackable
		{
			uint type;
			Action<CMessage> pack, unpack;
			public uint ReplyType;
			public Exception Error;
			public Call(uint type, Action<CMessage> pack, Action<CMessage> unpack)
			{
				this.type = type;
				this.pack = pack;
				this.unpack = unpack;
			}
			public void PackTo(CMessage message)
			{
				message.Type = type;
				pack?.Invoke(message);
			}
			public void UnPackFrom(CMessage message)
			{
				ReplyType = message.Type;
				unpack?.Invoke(message);
			}
			public void OnError(Exception ex)
			{
				Error = ex;
			}
		}

		ServerFixture server;

		public ServerTests(ServerFixture server)
		{
			this.server = server;
			Dispatcher.SetConnectInfo("localhost:" + server.Port);
		}

		LoginResult Login(string user, string password)
		{
			uint[] rights;
			return Dispatcher.Login(user, password, out rights);
		}

		long UpdateTime(MessageTypes.Updates code, long id)
		{
			Message_DWord64 time = new Message_DWord64();
			Dispatcher.Communicate(new Call(MessageTypes.BuiltUpdateMessage(code), m => m.addDWord64(id), null), time, 0);
			return time.data;
		}

		[Fact]
		public void LogsInWithTheOperatorsRights()
		{
			uint[] rights;
			Assert.Equal(LoginResult.Success, Dispatcher.Login("admin", "admin", out rights));
			Assert.Equal(20, rights.Length);
			Assert.All(rights, w => Assert.Equal(0xFFFFFFFF, w));
		}

		[Fact]
		public void RefusesAWrongPassword()
		{
			Assert.Equal(LoginResult.BadCredentials, Login("admin", "wrong"));
			Assert.Equal(LoginResult.BadCredentials, Login("nobody", "admin"));
		}

		[Fact]
		public void CreatesAHostGroupAndAddsAHost()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			long global = UpdateTime(MessageTypes.Updates.GLOBAL, 0);
			long groups = UpdateTime(MessageTypes.Updates.HOSTGROUP, 0);
			Assert.NotEqual(0, global);

			Message_DWord64 id = new Message_DWord64();
			Dispatcher.Communicate(new Message_String_Length("Office", CCommunicationCommands.CREATEHOSTGROUP), id, 0);
			Assert.NotEqual(0, id.data);
			Message_DWord result = new Message_DWord(-1);
			Dispatcher.Communicate(new Call(CCommunicationCommands.ADDHOSTTOHOSTGROUP, m => { m.addDWord64(id.data); m.addDWord64(11); }, null), result, 0);
			Assert.Equal((int)ErrorTypes.Err_Success, result.data);

			Assert.NotEqual(global, UpdateTime(MessageTypes.Updates.GLOBAL, 0));
			Assert.NotEqual(groups, UpdateTime(MessageTypes.Updates.HOSTGROUP, 0));
			// The group list and the group's hosts: [Q ignored] then the ids, their count from the size.
			long[] list = null, hosts = null;
			Func<CMessage, long[]> ids = m =>
			{
				long[] a = new long[Math.Max(0, (m.Size - m.minSize - 8) >> 3)];
				m.getDWord64();
				for (int i = 0; i < a.Length; i++)
					a[i] = m.getDWord64();
				return a;
			};
			Call getList = new Call(CCommunicationCommands.GETHOSTGROUPLIST, null, m => list = ids(m));
			Dispatcher.Communicate(getList, getList, 0);
			Assert.Contains(id.data, list);
			Call getHosts = new Call(CCommunicationCommands.GETHOSTLISTOFHOSTGROUP, m => m.addDWord64(id.data), m => hosts = ids(m));
			Dispatcher.Communicate(getHosts, getHosts, 0);
			Assert.Equal(new long[] { 11 }, hosts);
			string name = null;
			Call getName = new Call(CCommunicationCommands.GETHOSTGROUPNAME, m => m.addDWord64(id.data), m => name = m.getString(m.Size - 8));
			Dispatcher.Communicate(getName, getName, 0);
			Assert.Equal(CCommunicationCommands.GETHOSTNAMEREP + 1, getName.ReplyType);
			Assert.Equal("Office", name);
			// Stored in the data file.
			Assert.Contains("name=\"Office\"", File.ReadAllText(server.DataFile));
		}

		[Fact]
		public void KeepsAFilterAndItsAssignment()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			CFilterDispatcher filters = new CFilterDispatcher();
			long host = UpdateTime(MessageTypes.Updates.HOST, 10);
			long id = filters.AddBlocker("No USB");
			Assert.NotEqual(0, id);
			CFilterDispatcher.FilterInfo info = new CFilterDispatcher.FilterInfo();
			info.name = "No USB";
			info.Security = 3;
			info.Users = new[] { "anna" };
			info.Path = new[] { "E:\\", "F:\\" };
			Assert.True(filters.SetFilterInfo(id, info));
			CFilterDispatcher.FilterInfo back = filters.GetFilterInfo(id);
			Assert.Equal(3, back.Security);
			Assert.Equal(info.Users, back.Users);
			Assert.Equal(info.Path, back.Path);
			Assert.Contains(id, filters.GetBlockerIDs());
			Assert.Equal((int)ErrorTypes.Err_Success, filters.AddBlockerToHost(10, id));
			Assert.Equal((int)ErrorTypes.DB_ExistingBlocker, filters.AddBlockerToHost(10, id));
			Assert.Equal(new[] { id }, filters.GetBlockerListOfHost(10));
			Assert.NotEqual(host, UpdateTime(MessageTypes.Updates.HOST, 10));
			Assert.True(filters.DeleteBlocker(id));
			Assert.Empty(filters.GetBlockerListOfHost(10));
		}

		/// <summary>
		/// A request with an id and its reply, read whole by the given code.
		/// </summary>
		T Ask<T>(uint type, long id, Func<CMessage, T> read)
		{
			T value = default(T);
			Call call = new Call(type, m => { if (id >= 0) m.addDWord64(id); }, m => value = read(m));
			Dispatcher.Communicate(call, call, 0);
			Assert.Null(call.Error);
			Assert.NotEqual(Protocol.ERR, call.ReplyType);
			return value;
		}

		[Fact]
		public void AnswersFromTheDataFile()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			Assert.Equal(3, Ask(CCommunicationCommands.GETHOSTLIST, -1, m => (m.Size - 16) >> 3));
			Assert.Equal("PC-ANNA", Ask(CCommunicationCommands.GETHOSTNAME, 10, m => m.getString(m.Size - 8)));
			Assert.Equal(1, Ask(CCommunicationCommands.GETHOSTDEVICEACTION, 11, m => m.getDWord()));
			Assert.Equal(0x01010000L, Ask(CCommunicationCommands.ISHOSTGROUPDBSAVED, 10, m => m.getDWord64()));
			Assert.Equal("E:\\", Ask(CCommunicationCommands.GETDRIVEEX, 10, m => { m.getDWord(); return m.getString(m.getDWord()); }));
			Assert.Equal(20L, Ask((uint)MessageType.LICENCE_GETHOSTLICENCE, 10, m => m.getDWord64()));
			Assert.Equal(0xFFFF0818u, Ask((uint)MessageType.AGENT_LICENCECOMMANDS, -1, m => { Assert.Equal(1, m.getDWord()); return (uint)m.getDWord(); }));
			// The licence denies it: refused.
			Call denied = new Call(0xFFFF0818u, m => m.addRaw(new byte[] { 1 }), null);
			Dispatcher.Communicate(denied, denied, 0);
			Assert.Equal(Protocol.ERR, denied.ReplyType);
			Assert.Equal(new[] { 5L, 1L, 0L, 0L, 1L, 0L }, Ask((uint)MessageType.LICENCE_GETLICENCEITEMS, -1, m => new[] { m.getDWord64(), m.getDWord64(), m.getDWord64(), m.getDWord64(), m.getDWord64(), m.getDWord64() }));
			Assert.Equal(2, Ask(0x00FF0B05u, -1, m => m.getDWord()));
			// One server log line per request, the last ones in the tail.
			string[] tail = Ask(0x00FF0410u, 2, m => m.getString((int)m.getDWord64())).Substring(1).Split('\n');
			Assert.EndsWith("] [I] 0x00FF0B05 by admin", tail[0]);
			Assert.EndsWith("] [I] 0x00FF0410 by admin", tail[1]);
		}

		[Fact]
		public void RefusesProductRegistration()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			int result = -1;
			Call register = new Call((uint)MessageType.LICENCE_SENDREGISTRATIONINFO, m =>
			{
				m.addStringLength("registration");
				m.addStringLength("challenge");
				m.addStringLength("response");
				m.addDWord(3);
				m.addRaw(new byte[] { 1, 2, 3 });
			}, m => result = m.getDWord());
			Dispatcher.Communicate(register, register, 0);
			Assert.Equal((uint)MessageType.ACK, register.ReplyType);
			Assert.Equal(0, result);
		}

		class Collector : iMonitor, iReportHandler
		{
			public List<CMessage> Messages = new List<CMessage>();
			public bool HandleMessage(CMessage message)
			{
				lock (Messages)
					Messages.Add(message);
				return false;
			}
			void iReportHandler.HandleMessage(CMessage message)
			{
				HandleMessage(message);
			}
			public void LoadPercentChange(int newValue, int maxValue)
			{
			}
			public void OnLoadStart()
			{
			}
			public CMessage WaitFor(Predicate<CMessage> match)
			{
				for (int i = 0; i < 100; i++, Thread.Sleep(100))
					lock (Messages)
					{
						CMessage m = Messages.Find(match);
						if (m != null)
							return m;
					}
				return null;
			}
		}

		[Fact]
		public void MonitorStreamsEventsAddedToTheDataFile()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			Collector monitor = new Collector();
			int id = Dispatcher.CreateMonitor(new CMessage(Protocol.MONITOR_START), monitor);
			try
			{
				Assert.NotNull(monitor.WaitFor(m => m.Type == Protocol.MONITOR_STATUS && m.getDWord() == 1));
				XmlDocument doc = new XmlDocument();
				doc.Load(server.DataFile);
				XmlElement e = doc.CreateElement("Event");
				e.SetAttribute("host", "12");
				e.SetAttribute("code", "2");
				e.SetAttribute("user", "carl");
				e.SetAttribute("oldentry", "D:\\old.txt");
				doc.DocumentElement.AppendChild(e);
				doc.Save(server.DataFile);
				CMessage ev = monitor.WaitFor(m => m.Type == 2);
				Assert.NotNull(ev);
				ev.getDWord64();
				Assert.Equal(12, ev.getDWord64());
				Assert.Equal("carl", ev.getString(ev.getDWord()));
			}
			finally
			{
				Dispatcher.CloseMonitor(id);
			}
		}

		[Fact]
		public void ReportsFilterTheStoredEvents()
		{
			Assert.Equal(LoginResult.Success, Login("admin", "admin"));
			Collector report = new Collector();
			CMessage request = new CMessage(0x00FF0B09);
			request.addDWord64(0);
			request.addStringLength("E:\\");
			Dispatcher.CreateReport(request, report);
			CMessage block = report.WaitFor(m => m.Type == 0x700);
			Assert.NotNull(block);
			Assert.Equal(2, block.getDWord());
		}
	}
}

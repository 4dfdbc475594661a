using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.ServerCommunication;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Data-layer requests against a loopback answerer that keeps filters in memory.
	/// </summary>
	public class DataLayerTests : IDisposable
	{
		private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private Dictionary<long, string> names = new Dictionary<long, string>();
		private CMessage filterInfo;
		private long nextID = 100;

		public DataLayerTests()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
			// The main window's refresh thread, where a test built it, would poll this server too.
			BrivaNo.Communication.ServerCommunication.Dispatcher.CloseServerDependentThreads();
			// These tests talk to their server without a session; one left by another test would go on.
			typeof(BrivaNo.Communication.ServerCommunication.Dispatcher).GetField("session", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0L);
			BrivaNo.Communication.ServerCommunication.Dispatcher.SetConnectInfo("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		}

		public void Dispose()
		{
			listener.Stop();
		}

		private void Serve()
		{
			try
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					Stream stream = client.GetStream();
					while (true)
					{
						CMessage request = CMessage.ReadFrom(stream);
						Answer(request).WriteTo(stream);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private CMessage Answer(CMessage request)
		{
			CMessage reply = new CMessage(request.Type);
			switch (request.Type)
			{
				case 0x00FF0600:	// create
					names[nextID] = request.getString(request.getDWord());
					reply.addDWord64(nextID++);
					break;
				case 0x00FF0601:	// all ids
					reply.addDWord(names.Count);
					foreach (long id in names.Keys) reply.addDWord64(id);
					break;
				case 0x00FF0602:	// delete
					reply.addDWord(names.Remove(request.getDWord64()) ? 1 : 0);
					break;
				case 0x00FF0604:	// info, as it was set
					request.getDWord64();
					reply.addRaw(filterInfo.getRaw(filterInfo.Remaining));
					break;
				case 0x00FF0605:	// set info
					request.getDWord64();
					filterInfo = new CMessage();
					filterInfo.addRaw(request.getRaw(request.Remaining));
					reply.addDWord(1);
					break;
				case (uint)CMessageDef.FilterName:
					reply.addStringLength(names[request.getDWord64()]);
					break;
				case (uint)CMessageDef.FilterDescription:
					reply.addStringLength("");
					break;
				case (uint)CMessageDef.FilterNameSet:
					long named = request.getDWord64();
					names[named] = request.getString(request.getDWord());
					reply.addDWord(1);
					break;
				default:
					reply.addDWord(0);
					break;
			}
			return reply;
		}

		[Fact]
		public void FilterCreateRenameDeleteReachTheServerAndComeBack()
		{
			CFilterDispatcher filters = new CFilterDispatcher();
			long id = filters.AddBlocker("Block USB copies");
			Assert.NotEqual(0, id);
			Assert.Equal(new long[] { id }, filters.GetBlockerIDs());
			Assert.True(filters.SetBlockerName(id, "Block copies"));
			Assert.Equal("Block copies", filters.GetBlockerName(id));
			Assert.True(filters.DeleteBlocker(id));
			Assert.Empty(filters.GetBlockerIDs());
		}

		[Fact]
		public void ExportedFilterReadsBackWithTheSameRule()
		{
			CFilterDispatcher filters = new CFilterDispatcher();
			long id = filters.AddBlocker("Documents");
			CFilterDispatcher.FilterInfo info = new CFilterDispatcher.FilterInfo();
			info.name = "Documents";
			info.Security = 5;
			info.Users = new string[] { "alice" };
			info.Path = new string[] { @"C:\Docs\", @"D:\Work\" };
			Assert.True(filters.SetFilterInfo(id, info));

			BrivaNo.Communication.Export.Export export = new BrivaNo.Communication.Export.Export();
			Assert.True(filters.ExportToExport(export, 7, id, -1));
			StringWriter xml = new StringWriter();
			export.WriteXml(xml);
			BrivaNo.Communication.Export.Export read = new BrivaNo.Communication.Export.Export();
			read.ReadXml(new StringReader(xml.ToString()));

			BrivaNo.Communication.Export.Export.filterRow row = (BrivaNo.Communication.Export.Export.filterRow)read.filter.Rows[0];
			Assert.Equal("Documents", row.name);
			Assert.Equal(id, row.oldid);
			Assert.Equal(-1, row.parent);
			Assert.Equal(5, row.attributes);
			Assert.Equal("alice", row.GetfilterusersRows()[0].name);
			Assert.Equal(2, row.GetfilterpathsRows().Length);
			Assert.Equal(@"D:\Work\", row.GetfilterpathsRows()[1].name);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrivaNo.Communication.ServerCommunication;
using Xunit;

namespace BrivaNo.Tests
{
	public class ProtocolTests
	{
		/// <summary>
		/// A loopback server answering every request of one connection with answer(request);
		/// the Dispatcher is pointed at it.
		/// </summary>
		private static void Serve(Func<CMessage,CMessage> answer)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback,0);
			listener.Start();
			// The main window's refresh thread, where a test built it, would poll this server too.
			Dispatcher.CloseServerDependentThreads();
			// These tests talk to their server without a session; one left by another test would go on.
			typeof(Dispatcher).GetField("session", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0L);
			Dispatcher.SetConnectInfo("127.0.0.1:"+((IPEndPoint)listener.LocalEndpoint).Port);
			new Thread(delegate()
			{
				try
				{
					using (TcpClient client = listener.AcceptTcpClient())
					{
						Stream stream = client.GetStream();
						while (true)
							answer(CMessage.ReadFrom(stream)).WriteTo(stream);
					}
				}
				catch (Exception)
				{
				}
				listener.Stop();
			}) { IsBackground = true }.Start();
		}

		private class Probe : IPackable
		{
			public long value = -1;
			public Exception error;

			public void PackTo(CMessage message)
			{
				message.Type = 0xFFFF0E02;
				message.addDWord64(7);
			}

			public void UnPackFrom(CMessage message)
			{
				value = message.getDWord64();
			}

			public void OnError(Exception ex)
			{
				error = ex;
			}
		}

		[Fact]
		public void FrameKeepsFieldsInOrder()
		{
			CMessage message = new CMessage(0x00FF0401);
			message.addDWord(-2);
			message.addDWord64(1L<<40);
			message.addStringLength("Győr");
			message.addStringLength64("x");
			MemoryStream stream = new MemoryStream();
			message.WriteTo(stream);
			Assert.Equal(new byte[] { 0x01,0x04,0xFF,0x00,(byte)message.Size,0,0,0 },stream.ToArray().Take(8));

			stream.Position = 0;
			CMessage back = CMessage.ReadFrom(stream);
			Assert.Equal(0x00FF0401u,back.Type);
			Assert.Equal(-2,back.getDWord());
			Assert.Equal(1L<<40,back.getDWord64());
			Assert.Equal("Győr",back.getString(back.getDWord()));
			Assert.Equal("x",back.getString((int)back.getDWord64()));
			Assert.Throws<EndOfStreamException>(() => back.getDWord());
		}

		[Fact]
		public void DispatcherClassPacksRequestAndUnpacksReply()
		{
			CMessage request = null;
			Serve(delegate(CMessage m)
			{
				request = m;
				CMessage reply = new CMessage(m.Type);
				reply.addStringLength64("\nfirst\nsecond");
				return reply;
			});
			string[] tail = Communication.Functions.ServerConsole.Dispatcher.GetTailOfSystemLog(25);

			Assert.Equal(0x00FF0410u,request.Type);
			Assert.Equal(25,request.getDWord64());
			Assert.Equal(0,request.Remaining);
			Assert.Equal(new string[] { "first","second" },tail);
		}

		[Fact]
		public void ReplyOfAnotherTypeLeavesDefaults()
		{
			Serve(delegate(CMessage m)
			{
				CMessage reply = new CMessage(Protocol.ERR);
				reply.addDWord64(5);
				return reply;
			});
			Assert.Empty(Communication.Functions.ServerConsole.Dispatcher.GetTailOfSystemLog(25));
		}

		[Fact]
		public void ShortReplyReachesOnError()
		{
			Serve(delegate(CMessage m)
			{
				CMessage reply = new CMessage(Protocol.ERR);
				reply.addDWord(3);
				return reply;
			});
			Probe probe = new Probe();
			Dispatcher.Communicate(probe,probe,0);
			Assert.IsType<EndOfStreamException>(probe.error);
			Assert.Equal(-1,probe.value);
		}

		[Fact]
		public void CommunicateReturnsListenersAnswer()
		{
			Serve(delegate(CMessage m)
			{
				CMessage reply = new CMessage(m.Type);
				reply.addDWord64(m.getDWord64()*6);
				return reply;
			});
			Probe probe = new Probe();
			Dispatcher.Communicate(probe,probe);
			Assert.Null(probe.error);
			Assert.Equal(42,probe.value);
		}

		[Fact]
		public void LoginSendsDigestAndReturnsRights()
		{
			CMessage request = null;
			Serve(delegate(CMessage m)
			{
				request = m;
				CMessage reply = new CMessage(Protocol.LOGIN);
				reply.addDWord((int)LoginResult.Success);
				reply.addDWord64(99);
				reply.addDWord(2);
				reply.addDWord(-1);
				reply.addDWord(4);
				return reply;
			});
			uint[] rights;
			Assert.Equal(LoginResult.Success,Dispatcher.Login("admin","pw",out rights));

			Assert.Equal(Protocol.LOGIN,request.Type);
			Assert.Equal("admin",request.getString(request.getDWord()));
			Assert.Equal(Dispatcher.PasswordDigest("pw"),request.getRaw(request.getDWord()));
			Assert.Equal(new uint[] { 0xFFFFFFFF,4 },rights);
		}

		[Fact]
		public void NoServerReachesOnError()
		{
			Serve(delegate(CMessage m)
			{
				throw new IOException();
			});
			Probe probe = new Probe();
			Dispatcher.Communicate(probe,probe,0);
			Assert.NotNull(probe.error);
		}
	}
}

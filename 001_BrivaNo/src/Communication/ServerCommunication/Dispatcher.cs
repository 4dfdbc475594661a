using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace BrivaNo.Communication.ServerCommunication
{
	/// <summary>
	/// The console's only way to the server. One control connection carries the request/reply calls,
	/// one at a time; every monitor or report stream has a connection and a thread of its own, opened
	/// with ATTACH and the session that LOGIN returned. The address is "host" or "host:port"; without a
	/// port RegistryHandler.ServerPort is used, and when that is 0, Wire.DefaultPort.
	/// </summary>
	public class Dispatcher
	{
		public struct ThreadStruct
		{
			/// <summary>
			/// Refresh, Monitor, Report and Console threads depend on the server and end with
			/// CloseServerDependentThreads; SaveRegistry and NetWork threads stay.
			/// </summary>
			public enum ThreadReason
			{
				Refresh,
				SaveRegistry,
				NetWork,
				Monitor,
				Report,
				Console
			}

			/// <summary>Never 0 for a registered thread.</summary>
			public int id;
			public Thread thread;
			public ThreadReason reason;
		}

		private class StreamState
		{
			public TcpClient client;
			public bool closed;
		}

		public const int DefaultTimeout = 60000;
		public const int ConnectTimeout = 10000;

		private static object commLock = new object();
		private static string serverName;
		private static string loginServer;
		private static TcpClient control;
		private static Stream controlStream;
		private static long session;
		private static string loggedServer;
		private static long loggedSession;

		private static object threadLock = new object();
		private static Dictionary<int,ThreadStruct> threads = new Dictionary<int,ThreadStruct>();
		private static Dictionary<int,StreamState> streams = new Dictionary<int,StreamState>();
		private static int lastID = 0;

		//-------------- CONNECTION -----------
		/// <summary>
		/// Sets the server for the next login. An open session goes on until that login succeeds;
		/// without one, the next connection goes to that server.
		/// </summary>
		public static void SetConnectInfo(string name)
		{
			lock (commLock)
			{
				loginServer = name;
				if (session==0)
				{
					serverName = name;
					closeControl();
				}
			}
		}

		/// <summary>
		/// Goes back to the server and session of the last successful login (a login refused or cut off).
		/// </summary>
		private static void RestoreConnectInfo()
		{
			lock (commLock)
			{
				serverName = loggedServer;
				closeControl();
				session = loggedSession;
			}
		}

		/// <summary>
		/// Connects anew and logs in: [S user][D 20][SHA-1] -> [D result][Q session][D n] n x D.
		/// On success rights holds the operator's rights words (for Authentication.Init).
		/// </summary>
		public static LoginResult Login(string user,string password,out uint[] rights)
		{
			rights = new uint[0];
			lock (commLock)
			{
				closeControl();
				serverName = loginServer;
				session = 0;
				try
				{
					CMessage message = new CMessage(Protocol.LOGIN);
					message.addStringLength(user);
					new Message_Raw_Length(PasswordDigest(password)).PackTo(message);
					CMessage answer = exchange(message,0);
					if (answer.Type!=Protocol.LOGIN)
						return LoginResult.Denied;
					LoginResult result = (LoginResult)answer.getDWord();
					if (result!=LoginResult.Success)
						return result;
					long id = answer.getDWord64();
					uint[] words = new uint[answer.getDWord()];
					for (int i=0; i<words.Length; i++)
						words[i] = (uint)answer.getDWord();
					session = id;
					loggedServer = serverName;
					loggedSession = id;
					rights = words;
					return result;
				}
				catch (Exception ex)
				{
					Logger.DoLog(ex);
					return LoginResult.NoConnection;
				}
				finally
				{
					// A login refused or cut off leaves the session before it as it was.
					if (session==0 && loggedSession!=0)
						RestoreConnectInfo();
				}
			}
		}

		/// <summary>
		/// The form a password is stored and sent in: SHA-1 of the low byte of each character.
		/// </summary>
		public static byte[] PasswordDigest(string password)
		{
			byte[] bytes = new byte[password.Length];
			for (int i=0; i<bytes.Length; i++)
				bytes[i] = (byte)password[i];
			using (SHA1 sha1 = SHA1.Create())
			{
				return sha1.ComputeHash(bytes);
			}
		}

		private static TcpClient open(string name,long session,out Stream stream)
		{
			string host = name!=null?name:RegistryHandler.ServerName;
			int port = 0;
			int colon = host.LastIndexOf(':');
			if (colon>0 && host.IndexOf(':')==colon && int.TryParse(host.Substring(colon+1),out port))
				host = host.Substring(0,colon);
			if (port==0)
				port = RegistryHandler.ServerPort;
			if (port==0)
				port = Wire.DefaultPort;

			TcpClient client = new TcpClient();
			try
			{
				IAsyncResult connecting = client.BeginConnect(host,port,null,null);
				if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
					throw new TimeoutException("No answer from "+host+":"+port);
				client.EndConnect(connecting);
				client.NoDelay = true;
				stream = client.GetStream();
				stream.ReadTimeout = DefaultTimeout;
				stream.WriteTimeout = DefaultTimeout;
				if (session!=0)
				{
					CMessage attach = new CMessage(Protocol.ATTACH);
					attach.addDWord64(session);
					attach.WriteTo(stream);
					CMessage answer = CMessage.ReadFrom(stream);
					if (answer.Type!=Protocol.ATTACH || answer.getDWord()!=1)
						throw new IOException("The server refused the session");
				}
				return client;
			}
			catch
			{
				client.Close();
				throw;
			}
		}

		private static void closeControl()
		{
			if (control!=null)
				control.Close();
			control = null;
			controlStream = null;
		}

		/// <summary>
		/// Sends on the control connection and reads the reply; a connection that was already open is
		/// tried once more on a new one. Caller holds commLock.
		/// </summary>
		private static CMessage exchange(CMessage message,int timeout)
		{
			bool reused = control!=null;
			try
			{
				return sendReceive(message,timeout);
			}
			catch (Exception)
			{
				if (!reused)
					throw;
			}
			return sendReceive(message,timeout);
		}

		private static CMessage sendReceive(CMessage message,int timeout)
		{
			if (control==null)
				control = open(serverName,session,out controlStream);
			bool done = false;
			try
			{
				controlStream.ReadTimeout = timeout>0?timeout:DefaultTimeout;
				message.WriteTo(controlStream);
				CMessage answer = CMessage.ReadFrom(controlStream);
				done = true;
				return answer;
			}
			finally
			{
				// A call cut off halfway (error, timeout, abort) leaves the connection out of
				// step, so it is dropped.
				if (!done)
					closeControl();
			}
		}

		//-------------- CALLS -----------
		public static void Communicate(IPackable request,IPackable reply)
		{
			Communicate(request,reply,0);
		}

		/// <summary>
		/// Packs request, sends it, waits for one reply and lets reply unpack it. Errors go to OnError:
		/// of request when packing, of reply otherwise; nothing is thrown. timeout in milliseconds,
		/// 0 for DefaultTimeout.
		/// </summary>
		public static void Communicate(IPackable request,IPackable reply,int timeout)
		{
			CMessage message = new CMessage();
			try
			{
				request.PackTo(message);
			}
			catch (Exception ex)
			{
				request.OnError(ex);
				return;
			}
			CMessage answer;
			try
			{
				lock (commLock)
				{
					answer = exchange(message,timeout);
				}
			}
			catch (Exception ex)
			{
				reply.OnError(ex);
				return;
			}
			try
			{
				reply.UnPackFrom(answer);
			}
			catch (Exception ex)
			{
				reply.OnError(ex);
			}
		}

		/// <summary>
		/// Same as Communicate(request,reply); the flag has no use in this layer.
		/// </summary>
		public static void Communicate(IPackable request,IPackable reply,bool flag)
		{
			Communicate(request,reply,0);
		}

		//-------------- STREAMS -----------
		/// <summary>
		/// Opens a stream that sends start and hands every message to handler until it returns true,
		/// the stream is closed or the connection ends. Returns its id (a thread id).
		/// </summary>
		public static int CreateMonitor(CMessage start,iMonitor handler)
		{
			return openStream(start,ThreadStruct.ThreadReason.Monitor,handler.HandleMessage);
		}

		/// <summary>
		/// Opens a report stream: REPORT_BEGIN, REPORT_PROGRESS and data blocks reach handler until REPORT_END.
		/// </summary>
		public static int CreateReport(CMessage request,iReportHandler handler)
		{
			return openStream(request,ThreadStruct.ThreadReason.Report,delegate(CMessage message)
			{
				switch (message.Type)
				{
					case Protocol.REPORT_BEGIN:
						handler.OnLoadStart();
						return false;
					case Protocol.REPORT_PROGRESS:
						handler.LoadPercentChange(message.getDWord(),message.getDWord());
						return false;
					case Protocol.REPORT_END:
						return true;
					default:
						handler.HandleMessage(message);
						return false;
				}
			});
		}

		private static int openStream(CMessage start,ThreadStruct.ThreadReason reason,Func<CMessage,bool> handle)
		{
			StreamState state = new StreamState();
			int id = CreateThread(delegate()
			{
				runStream(state,start,handle);
			},reason,false);
			lock (threadLock)
			{
				streams[id] = state;
			}
			getThread(id).Start();
			return id;
		}

		private static void runStream(StreamState state,CMessage start,Func<CMessage,bool> handle)
		{
			TcpClient client = null;
			try
			{
				Stream stream;
				string name;
				long id;
				lock (commLock)
				{
					name = serverName;
					id = session;
				}
				client = open(name,id,out stream);
				lock (threadLock)
				{
					if (state.closed)
						return;
					state.client = client;
				}
				start.WriteTo(stream);
				stream.ReadTimeout = Timeout.Infinite;
				while (!handle(CMessage.ReadFrom(stream)))
				{
				}
			}
			catch (Exception ex)
			{
				if (!state.closed)
					Logger.DoLog(ex);
			}
			finally
			{
				if (client!=null)
					client.Close();
			}
		}

		/// <summary>
		/// Ends a stream; getThreadStruct(id) no longer finds it.
		/// </summary>
		public static void CloseMonitor(int id)
		{
			lock (threadLock)
			{
				StreamState state;
				if (streams.TryGetValue(id,out state))
				{
					state.closed = true;
					if (state.client!=null)
						state.client.Close();
					streams.Remove(id);
				}
				threads.Remove(id);
			}
		}

		/// <summary>
		/// Ends every monitor and report stream.
		/// </summary>
		public static void CloseMonitors()
		{
			int[] ids;
			lock (threadLock)
			{
				ids = new int[streams.Count];
				streams.Keys.CopyTo(ids,0);
			}
			foreach (int id in ids)
				CloseMonitor(id);
		}

		//-------------- THREADS -----------
		/// <summary>
		/// Registers a background thread running fn (errors are logged) and starts it when start is
		/// true. The entry goes when fn ends.
		/// </summary>
		public static int CreateThread(ThreadStart fn,ThreadStruct.ThreadReason reason,bool start)
		{
			ThreadStruct ts = new ThreadStruct();
			ts.reason = reason;
			lock (threadLock)
			{
				ts.id = ++lastID;
			}
			int id = ts.id;
			ts.thread = new Thread(delegate()
			{
				try
				{
					fn();
				}
				catch (Exception ex)
				{
					if (!(ex is ThreadAbortException))
						Logger.DoLog(ex);
				}
				finally
				{
					lock (threadLock)
					{
						threads.Remove(id);
						streams.Remove(id);
					}
				}
			});
			ts.thread.IsBackground = true;
			ts.thread.Name = reason+" "+id;
			lock (threadLock)
			{
				threads[id] = ts;
			}
			if (start)
				ts.thread.Start();
			return id;
		}

		public static Thread getThread(int id)
		{
			return getThreadStruct(id).thread;
		}

		/// <summary>
		/// The entry of a running (or not yet started) thread; an empty one (id 0) when it has gone.
		/// </summary>
		public static ThreadStruct getThreadStruct(int id)
		{
			lock (threadLock)
			{
				ThreadStruct ts;
				threads.TryGetValue(id,out ts);
				return ts;
			}
		}

		/// <summary>
		/// Ends the streams and the other threads that depend on the server (before a new login).
		/// </summary>
		public static void CloseServerDependentThreads()
		{
			CloseMonitors();
			List<ThreadStruct> ending = new List<ThreadStruct>();
			lock (threadLock)
			{
				foreach (ThreadStruct ts in threads.Values)
					if (ts.reason!=ThreadStruct.ThreadReason.SaveRegistry && ts.reason!=ThreadStruct.ThreadReason.NetWork)
						ending.Add(ts);
				foreach (ThreadStruct ts in ending)
					threads.Remove(ts.id);
			}
			foreach (ThreadStruct ts in ending)
			{
				if (ts.thread==Thread.CurrentThread || !ts.thread.IsAlive)
					continue;
				try
				{
					// Abort only asks the thread to end; the tables are reloaded only once it has.
					ts.thread.Abort();
					ts.thread.Join(5000);
				}
				catch (Exception ex)
				{
					Logger.DoNothing(ex);
				}
			}
		}
	}
}

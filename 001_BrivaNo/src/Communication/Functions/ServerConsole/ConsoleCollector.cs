using System;

using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.ServerConsole
{
	/// <summary>
	/// Feeds the server console page: the tail of the server log, then the live lines of a console
	/// stream (Protocol.CONSOLE_START; each message Protocol.CONSOLE_LINE [S line]; Protocol.ERR
	/// ends it). The lines go to ServerConsolePage.tabpage.addDataRow.
	/// </summary>
	public class ConsoleCollector : iMonitor
	{
		private static object syncRoot = new object();
		private static int streamID = 0;

		/// <summary>Hands the lines to the console page, oldest first.</summary>
		public static void AddTail(string[] lines)
		{
			ServerConsolePage page = ServerConsolePage.tabpage;
			if (page == null || lines == null)
				return;
			foreach (string line in lines)
				page.addDataRow(line);
		}

		/// <summary>Opens the live console stream; a stream opened before is closed first.</summary>
		public static void StartCollect()
		{
			lock (syncRoot)
			{
				if (streamID != 0)
					ServerCommunication.Dispatcher.CloseMonitor(streamID);
				streamID = ServerCommunication.Dispatcher.CreateMonitor(new CMessage(Protocol.CONSOLE_START), new ConsoleCollector());
			}
		}

		public bool HandleMessage(CMessage message)
		{
			if (message.Type == Protocol.ERR)
				return true;
			if (message.Type == Protocol.CONSOLE_LINE)
			{
				ServerConsolePage page = ServerConsolePage.tabpage;
				if (page != null)
					page.addDataRow(message.getString(message.getDWord()));
			}
			return false;
		}
	}
}

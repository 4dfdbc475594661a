using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.ServerUser
{
	/// <summary>
	/// Server settings the console reads.
	/// </summary>
	public class Dispatcher
	{
		/// <summary>0x00FF0960: the server's default mail settings -> [S smtp][D port].</summary>
		private const uint GetEMailParams = 0x00FF0960;

		public class ServerInfo
		{
			public struct EmailStruct
			{
				public string SMTP;
				public int port;
			}
		}

		private class Data_EMailParams : IPackable
		{
			public ServerInfo.EmailStruct mail;

			public void PackTo(CMessage message)
			{
				message.Type = GetEMailParams;
			}

			public void UnPackFrom(CMessage message)
			{
				mail.SMTP = message.getString(message.getDWord());
				mail.port = message.getDWord();
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>The default SMTP server and port; empty and 0 without an answer.</summary>
		public static ServerInfo.EmailStruct getEMailParams()
		{
			Data_EMailParams data = new Data_EMailParams();
			data.mail.SMTP = "";
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.mail;
		}
	}
}

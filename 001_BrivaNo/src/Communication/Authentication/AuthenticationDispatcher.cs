using System;

using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Authentication
{
	/// <summary>
	/// The e-mail address of an operator on the server (Message_TypeIndex.ReqAuthEMail and
	/// SetAuthEMail).
	/// </summary>
	public class AuthenticationDispatcher
	{
		private class Data_AuthEMail : IPackable
		{
			private long id;
			private uint type;
			public string email;
			public int result = -1;

			public Data_AuthEMail(long id, string email, uint type)
			{
				this.id = id;
				this.email = email;
				this.type = type;
			}

			public void PackTo(CMessage message)
			{
				message.Type = type;
				message.addDWord64(id);
				if (type == (uint)Message_TypeIndex.SetAuthEMail)
					message.addStringLength(email);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type != type)
					return;
				if (type == (uint)Message_TypeIndex.SetAuthEMail)
					result = message.getDWord();
				else
					email = message.getString(message.getDWord());
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>The operator's address; empty without an answer.</summary>
		public static string GetAuthEMail(long operatorId)
		{
			Data_AuthEMail data = new Data_AuthEMail(operatorId, "", (uint)Message_TypeIndex.ReqAuthEMail);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.email;
		}

		/// <summary>True when the server took the address.</summary>
		public static bool SetAuthEMail(long operatorId, string email)
		{
			Data_AuthEMail data = new Data_AuthEMail(operatorId, email, (uint)Message_TypeIndex.SetAuthEMail);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.result == 1;
		}
	}
}

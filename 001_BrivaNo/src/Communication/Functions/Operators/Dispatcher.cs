/*
 * Runs operator (user) account operations against the server, one request each. Most methods build
 * a private IPackable request object and pass it to ServerCommunication.Dispatcher.Communicate as
 * both the outgoing and the incoming packet. They then read the reply fields that the object's
 * UnPackFrom filled in. Name, ID-list, e-mail and delete calls forward to other dispatchers along
 * with a message type. Each success flag comes from a result field that keeps its starting value
 * unless a reply is unpacked.
 */
namespace BrivaNo.Communication.Functions.Operators
{
	using System;
	using BrivaNo.Communication.Authentication;
	using BrivaNo.Communication.Functions.Blockers;
	using BrivaNo.Communication.ServerCommunication;
	using System.Xml.Serialization;
	using System.Security.Cryptography;
	public class Dispatcher
	{
		public Dispatcher()
		{
		}
		public static long[] GetIDs() {
            return CRuleGroupDispatcher.GetIDList((uint)Message_TypeIndex.ReqAuthIDList);
		}		
		public static string GetName(long id) {
			return CRuleGroupDispatcher.GetName(id,(uint)Message_TypeIndex.ReqAuthName);
		}
		public static bool SetName(long id,string name) {
			return CRuleGroupDispatcher.SetName(id,name,(uint)Message_TypeIndex.SetAuthName);
		}
		/// <summary>
		/// The second argument is the plain password, which the request constructor hashes. Returns
		/// true only when the server replies 1; result starts at -1, so a missing reply yields
		/// false.
		/// </summary>
		public static bool SetPassword(long id,string name)	{
			Data_SetAuthPassword data = new Data_SetAuthPassword(id,name);
			// The same object is passed as request and reply target, so the server's answer lands
			// in data.result.
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if(data.result!=1) return false;
			else return true;
		}
		public static string GetEmail(long id) {
			return AuthenticationDispatcher.GetAuthEMail(id);
		}
		public static void SetEMail(long id,string name) {
			AuthenticationDispatcher.SetAuthEMail(id,name);
		}
		/// <summary>
		/// Returns null when the reply holds no rights. This also happens when the reply type does
		/// not match, because UnPackFrom then leaves the empty array set in the constructor.
		/// </summary>
		public static Authentication.SecurityDescriptor GetDescription(long id) {
			Data_GetAuthRights data = new Data_GetAuthRights(id);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if(data.rights.Length>0) {
				Authentication.SecurityDescriptor retval = new Authentication.SecurityDescriptor();
				retval.initElement(data.rights);
				return retval;
			}
			return null;
		}
		public static void GetMyDescription() {
			// ID 0 turns the request into a ReqMe query for the current session rather than a
			// specific account.
			Data_GetAuthRights data = new Data_GetAuthRights(0);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if(data.rights.Length>0) {
				Authentication.SecurityDescriptor.initFrom(data.rights);
			}
			// Runs even when no rights arrived, so components are adjusted against whatever
			// descriptor state is already held.
			Auth_Component_Changer.Change_According_Auth();
		}
		public static bool SetDescriptor(long id,Authentication.SecurityDescriptor desc) {
			// desc must not be null; its toArray output is sent as the complete rights list.
			Data_SetAuthRights data=new Data_SetAuthRights(id,desc.toArray());
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if(data.result!=1) return false;
			else return true;
		}
		public static long CreateUser(string name) {
			Data_CreateUser data = new Data_CreateUser(name);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			// The new account's 64-bit ID from the reply, or 0 if nothing was unpacked.
			return data.result;
		}
		public static bool DeleteUser(long user) {
			return CQuarantineDispatcher.ResultMessage(new CQuarantineDispatcher.Data_IDPacker(user,(uint)Message_TypeIndex.DeleteOperator));
		}
		private class Data_SetAuthPassword : IPackable	{
			Message_Raw_Length m_password;
			Message_DWord64 id;
			public int result;
			/// <summary>
			/// Keeps only the low 8 bits of each char, e.g. 'A' (65) becomes byte 65 and U+0141
			/// (321) also becomes 65.
			/// </summary>
			byte[] toByteArray(char[] charr)		{
				byte[] retval = new byte[charr.Length];
				for(int i=0;i<charr.Length;i++)	{
					retval[i]=(byte)charr[i];
				}
				return retval;
			}
			public Data_SetAuthPassword(long Id,string Password) {
				id = new Message_DWord64(Id); 
				SHA1 sha1 = SHA1.Create();
				sha1.Initialize();
				byte[] pwd = toByteArray(Password.ToCharArray());
				// Only the SHA-1 digest of these bytes is sent, wrapped in a Message_Raw_Length
				// field.
				m_password = new Message_Raw_Length(sha1.ComputeHash(pwd));
				result = -1;
			}
			#region IPackable Members
			public void PackTo(CMessage message) {
				
				// The ID goes before the digest; this order is the packet layout.
				id.PackTo(message);
				m_password.PackTo(message);

				message.Type = (uint)Message_TypeIndex.SetAuthPassword;
			}
			public void UnPackFrom(CMessage message) {
				result=message.getDWord();
			}
			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}
			#endregion
		}
		private class Data_GetAuthRights:IPackable		{
			public uint[] rights;
			private long id;
			public Data_GetAuthRights(long Id) {
				id = Id;
				rights = new uint[0];
			}
			#region IPackable Members

			public void PackTo(CMessage message) {
				// A non-zero ID sends the ID with ReqAuthRights; zero sends no payload, with type
				// ReqMe.
				if(id!=0)	{
					message.addDWord64(id);
					message.Type = (uint)Message_TypeIndex.ReqAuthRights;
				} else message.Type = (uint)Message_TypeIndex.ReqMe;
			}

			public void UnPackFrom(CMessage message) {
				// A reply of the wrong type is ignored and rights stays empty.
				if(id!=0) {
					if(message.Type != (uint)Message_TypeIndex.ReqAuthRights) return;
				} else {
					if(message.Type != (uint)Message_TypeIndex.ReqMe) return;
				}
				// The reply is a count followed by that many 32-bit values, e.g. 2,5,9 gives
				// rights {5,9}.
				rights = new uint[message.getDWord()];
				for(int i=0;i<rights.Length;i++) {
					rights[i] = (uint)message.getDWord();
				}
			
			}

			public void OnError(Exception ex) {
				Logger.DoNothing(ex);
			}

			#endregion
		}
		private class Data_SetAuthRights:IPackable
		{
			long id;
			uint[] rights;
			public int result;
			public Data_SetAuthRights(long Id, uint[] RightInit) {
				id = Id;
				rights = RightInit;
			}
			#region IPackable Members

			public void PackTo(CMessage message) {
				message.addDWord64(id);
				// Layout mirrors the reply: ID, count, then values; each uint is cast to int for
				// packing with its bits unchanged.
				message.addDWord(rights.Length);
				for(int i=0;i<rights.Length;i++) {
					message.addDWord((int)rights[i]);
				}
				message.Type = (uint)Message_TypeIndex.SetAuthRights;
				// Set during packing rather than in the constructor, so result is 0 before packing
				// and -1 until a reply is unpacked.
				result=-1;
			}

			public void UnPackFrom(CMessage message) {
				result = message.getDWord();
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}

			#endregion
		}
		private class Data_CreateUser:IPackable	{
			string name;
			public long result;
			public Data_CreateUser(string name) {
				this.name = name;
				result=0;
			}
			#region IPackable Members

			public void PackTo(CMessage message) {
				message.Type = (uint)Message_TypeIndex.AuthAdd;
				message.addStringLength(name);
			}

			public void UnPackFrom(CMessage message) {
				result = message.getDWord64();
			}
			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}

			#endregion
		}

	}
}

using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Common part of the filter, log-filter, special-device, printer and quarantine dispatchers.
	/// Each kind has its own block of message types from its base code: +00 create [S name] ->
	/// [Q id], +01 all ids, +02 delete [Q id] -> [D], +04 get info [Q id], +05 set info [Q id]...,
	/// +10/11/12 add to, remove from and list of a host, +20/21/22 the same for a host group and
	/// +30/31/32 for every host. Names and descriptions use the generic CMessageDef texts. A list
	/// reply is [D n] n x Q, a result reply [D] with 1 for success.
	/// </summary>
	public abstract class CBlockerDispatcher : IBlockerDispatcher
	{
		protected const uint Create = 0x00, GetAll = 0x01, Delete = 0x02, GetInfo = 0x04, SetInfo = 0x05;
		protected const uint HostAdd = 0x10, HostRemove = 0x11, HostList = 0x12;
		protected const uint GroupAdd = 0x20, GroupRemove = 0x21, GroupList = 0x22;
		protected const uint EveryAdd = 0x30, EveryRemove = 0x31, EveryList = 0x32;

		/// <summary>First message type of this kind.</summary>
		protected readonly uint code;

		protected CBlockerDispatcher(uint code)
		{
			this.code = code;
		}

		#region Requests
		/// <summary>
		/// A request of one type whose fields (long as Q, int or bool as D, string as S, long[] as
		/// [D n] n x Q, string[] as [D n] n x S) are packed in order. The reply is kept whole;
		/// it is null on an error or when the server answers Protocol.ERR.
		/// </summary>
		protected class Request : IPackable
		{
			private uint type;
			private object[] fields;
			public CMessage answer;

			public Request(uint type, object[] fields)
			{
				this.type = type;
				this.fields = fields;
			}

			public void PackTo(CMessage message)
			{
				message.Type = type;
				foreach (object field in fields)
				{
					if (field is long) message.addDWord64((long)field);
					else if (field is int) message.addDWord((int)field);
					else if (field is bool) message.addDWord((bool)field ? 1 : 0);
					else if (field is DateTime) message.addDWord64(Time.toInt64((DateTime)field));
					else if (field is long[])
					{
						message.addDWord(((long[])field).Length);
						foreach (long id in (long[])field) message.addDWord64(id);
					}
					else if (field is string[])
					{
						message.addDWord(((string[])field).Length);
						foreach (string text in (string[])field) message.addStringLength(text);
					}
					else message.addStringLength(field as string ?? "");
				}
			}

			public void UnPackFrom(CMessage message)
			{
				answer = message.Type == Protocol.ERR ? null : message;
			}

			public void OnError(Exception ex)
			{
				answer = null;
				Logger.DoLog(ex);
			}
		}

		/// <summary>Sends a request; the reply, or null when there is none.</summary>
		protected static CMessage Call(uint type, params object[] fields)
		{
			Request request = new Request(type, fields);
			ServerCommunication.Dispatcher.Communicate(request, request, 0);
			return request.answer;
		}

		/// <summary>The [D] result of a request; -1 without a reply.</summary>
		protected static int CallResult(uint type, params object[] fields)
		{
			try
			{
				CMessage answer = Call(type, fields);
				return answer == null ? -1 : answer.getDWord();
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
				return -1;
			}
		}

		/// <summary>The [Q] answer of a request; 0 without a reply.</summary>
		protected static long CallID(uint type, params object[] fields)
		{
			try
			{
				CMessage answer = Call(type, fields);
				return answer == null ? 0 : answer.getDWord64();
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
				return 0;
			}
		}

		/// <summary>The [D n] n x Q answer of a request; empty without a reply.</summary>
		protected static long[] CallIDs(uint type, params object[] fields)
		{
			try
			{
				CMessage answer = Call(type, fields);
				return answer == null ? new long[0] : ReadIDs(answer);
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
				return new long[0];
			}
		}

		/// <summary>The S answer of a request; "" without a reply.</summary>
		protected static string CallString(uint type, params object[] fields)
		{
			try
			{
				CMessage answer = Call(type, fields);
				return answer == null ? "" : ReadString(answer);
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
				return "";
			}
		}

		protected static long[] ReadIDs(CMessage message)
		{
			long[] ids = new long[message.getDWord()];
			for (int i = 0; i < ids.Length; ++i) ids[i] = message.getDWord64();
			return ids;
		}

		protected static string ReadString(CMessage message)
		{
			return message.getString(message.getDWord());
		}

		protected static string[] ReadStrings(CMessage message)
		{
			string[] texts = new string[message.getDWord()];
			for (int i = 0; i < texts.Length; ++i) texts[i] = ReadString(message);
			return texts;
		}
		#endregion

		#region Implementations of IBlockerDispatcher
		/// <summary>The new blocker's id, or 0 when the server created none.</summary>
		public long AddBlocker(string name)
		{
			return CallID(code + Create, name);
		}

		public int AddBlockerToHost(long hostid, long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(hostid, blockerid, code + HostAdd);
		}

		public int AddBlockerToHostGroup(long groupid, long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(groupid, blockerid, code + GroupAdd);
		}

		public int AddBlockerToEveryHost(long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(0, blockerid, code + EveryAdd);
		}

		public int RemoveBlockerToHost(long hostid, long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(hostid, blockerid, code + HostRemove);
		}

		public int RemoveBlockerToHostGroup(long groupid, long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(groupid, blockerid, code + GroupRemove);
		}

		public int RemoveBlockerToEveryHost(long blockerid)
		{
			return CFilterDispatcher.AddBlockerTo(0, blockerid, code + EveryRemove);
		}

		public long[] GetBlockerIDs()
		{
			return CallIDs(code + GetAll);
		}

		public string GetBlockerName(long id)
		{
			return CallString((uint)CMessageDef.FilterName, id);
		}

		public string GetBlockerDescription(long id)
		{
			return CallString((uint)CMessageDef.FilterDescription, id);
		}

		public bool SetBlockerName(long id, string name)
		{
			return CallResult((uint)CMessageDef.FilterNameSet, id, name) == 1;
		}

		public bool SetBlockerDescription(long id, string name)
		{
			return CallResult((uint)CMessageDef.FilterDescriptionSet, id, name) == 1;
		}

		public bool DeleteBlocker(long id)
		{
			return CallResult(code + Delete, id) == 1;
		}

		public long[] GetBlockerListOfHost(long id)
		{
			return CallIDs(code + HostList, id);
		}

		public long[] GetBlockerListOfHostGroup(long id)
		{
			return CallIDs(code + GroupList, id);
		}

		public long[] GetBlockerListOfEveryHost()
		{
			return CallIDs(code + EveryList);
		}

		public abstract bool ExportToExport(Export.Export export, long internalid, long id, long parent);

		/// <summary>Fills the columns every exported rule has.</summary>
		protected void FillRow(Export.Export.BlockerRow row, long internalid, long id, long parent)
		{
			row.id = internalid;
			row.oldid = id;
			row.parent = parent;
			row.name = GetBlockerName(id);
			row.description = GetBlockerDescription(id);
		}
		#endregion
	}
}

/*
 * Wraps server round trips for rule groups and blockers behind IBlockerDispatcher. Each public
 * method builds a small IPackable container and passes it to
 * ServerCommunication.Dispatcher.Communicate as both the outgoing and the incoming object, then
 * reads the reply fields back from that same object. The containers take reply data only when the
 * message type matches what they expect, so a mismatched reply leaves their starting values in
 * place (-1 results, empty id arrays). Boolean operations succeed only when the server's result
 * equals 1. ExportToExport walks the local rule-group table and hands each child to the dispatcher
 * for its type, so nested groups are exported recursively.
 */
using System;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Statistics;

using BrivaNo.Communication.Export;
using System.Data;


namespace BrivaNo.Communication.Functions.Blockers
{
	public class CRuleGroupDispatcher : IBlockerDispatcher
	{
		#region Data Containers
		/// <summary>
		/// Sends a 64-bit group id and reads the parent id into pID only when the reply still
		/// carries the GetGroupParent type; otherwise pID keeps its default-constructed value.
		/// </summary>
		private class Data_GetGroupParent : IPackable 
		{
			Message_DWord64 id;
			public Message_DWord64 pID;

			public Data_GetGroupParent(long id) 
			{
				this.id = new Message_DWord64(id);
				pID = new Message_DWord64();
			}

			public void PackTo(CMessage message) 
			{
				this.id.PackTo(message);
				message.Type = (uint)CMessageDef.GetGroupParent;
			}

			public void UnPackFrom(CMessage message) 
			{
				if (message.Type == (uint)CMessageDef.GetGroupParent) 
				{
					this.pID.UnPackFrom(message);
				}
			}

			public void OnError(Exception ex) 
			{
				Logger.DoLog(ex);
			}

			

		}
		/// <summary>
		/// Shared container for id-list queries. The message type given to the constructor is used
		/// both to send the request and to recognise the reply, so a subclass only chooses that
		/// type and whether an id is sent.
		/// </summary>
		public class Data_GetBlockerListOfHost : IPackable 
		{
			Message_DWord64 id = null;
			public long[] blockers;
			protected uint mType;

			public Data_GetBlockerListOfHost(long _id, uint _type) 
			{
				this.id = new Message_DWord64(_id);
				this.blockers = new long[0];
				mType = _type;
			}

			public virtual void PackTo(CMessage message) 
			{
				this.id.PackTo(message);
				message.Type = mType;
			}

			public void UnPackFrom(CMessage message) 
			{
				if (message.Type == mType) 
				{
					// The reply is a 32-bit count followed by that many 64-bit ids; a count of 2
					// leads to two getDWord64 reads. If the type does not match, blockers stays
					// the empty array from the constructor, so a mismatched reply gives an empty
					// list, not null.
					blockers = new long[message.getDWord()];
					for(int i=0; i<blockers.Length; ++i) 
					{
						blockers[i] = message.getDWord64();
					}
				}
			}

			public void OnError(Exception ex) 
			{
				Logger.DoLog(ex);
			}
		}
		private class Data_GetGroupBlockers : Data_GetBlockerListOfHost
		{
			public Data_GetGroupBlockers(long id) : base(id, (uint)CMessageDef.GetGroupBlockers) {}
		}

		private class Data_GetBlockerIDs : Data_GetBlockerListOfHost
		{
			public Data_GetBlockerIDs() : base(0, (uint)CMessageDef.BlockerGetAllIDs) {}
			/// <summary>
			/// Sends only the message type and no id, so the 0 passed to the base constructor never
			/// reaches the message.
			/// </summary>
			public override void PackTo(CMessage message)
			{
				message.Type = mType;
			}
		}

		/// <summary>
		/// The reply text is read only when the reply type equals the request type; otherwise name
		/// keeps its freshly constructed state.
		/// </summary>
		private class Data_GetBlockerName : IPackable 
		{
			public Message_String_Length name = null;
			Message_DWord64 id = null;
			
			uint mType = 0;

			public Data_GetBlockerName(long _id, uint type) 
			{
				this.id = new Message_DWord64(_id);
				this.name = new Message_String_Length();
				this.mType = type;
			}

			public void PackTo(CMessage message) 
			{
				id.PackTo(message);
				message.Type = this.mType;
			}

			public void UnPackFrom(CMessage message) 
			{
				if (message.Type == this.mType) 
				{
					name.UnPackFrom(message);
				}
			}

			public void OnError(Exception ex) 
			{
				Logger.DoLog(ex);
			}
		}

	
		private class Data_SetBlockerName : IPackable
		{
			/// <summary>
			/// Starts at -1 and is overwritten only by an OpenOk reply, so SetName reports false
			/// for any other reply type.
			/// </summary>
			public Message_DWord result;
			Message_DWord64 id;
			Message_String_Length name;
			uint type;

			public Data_SetBlockerName(long id, string name, uint type)
			{
				this.id = new Message_DWord64(id);
				this.name = new Message_String_Length(name);
				this.type = type;
				this.result = new Message_DWord(-1);
			}

			public void PackTo(CMessage message)
			{
				message.Type = this.type;
				this.id.PackTo(message);
				this.name.PackTo(message);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == (uint)CMessageDef.OpenOk)
				{
					this.result.UnPackFrom(message);
				}
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public class Data_GetBlockerListOfEveryHost : Data_GetBlockerListOfHost
		{
			public Data_GetBlockerListOfEveryHost(uint type) : base(0, type) {}
			public override void PackTo(CMessage message)
			{
				message.Type = mType;
			}
		}

		/// <summary>
		/// Sends a bare CGroupCreate request with no payload. UnPackFrom replaces id with a new
		/// Message_DWord64 before checking the type, and OnError does the same, so after a
		/// non-OpenOk reply or an error id holds that default value, which AddBlocker compares with
		/// 0.
		/// </summary>
		private class Data_CreateGroup : IPackable
		{
			public Message_DWord64 id;

			public void PackTo(CMessage message)
			{
				message.Type = (uint)CMessageDef.CGroupCreate;
			}

			public void UnPackFrom(CMessage message)
			{
				this.id = new Message_DWord64();

				if ( message.Type == (uint)CMessageDef.OpenOk )
					this.id.UnPackFrom(message);
			}

			public void OnError(Exception ex)
			{
				this.id = new Message_DWord64();
			}

		}

		/// <summary>
		/// Carries two ids and a caller-chosen message type, packing child before parent. It serves
		/// GroupParent, GroupBlkrAdd and GroupBlkrRemove, and result stays -1 unless an OpenOk
		/// reply arrives.
		/// </summary>
		private class Data_SetParent : IPackable 
		{
			public Message_DWord result;
			Message_DWord64 child;
			Message_DWord64 parent;

			uint mType;
			
			public Data_SetParent(long parent, long child, uint type) 
			{
				this.parent = new Message_DWord64(parent);
				this.result = new Message_DWord(-1);
				this.child = new Message_DWord64(child);
				this.mType = type;
			}

			public void PackTo(CMessage message) 
			{
				message.Type = mType;
				this.child.PackTo(message);
				this.parent.PackTo(message);
			}

			public void UnPackFrom(CMessage message) 
			{
				if (message.Type == (uint)CMessageDef.OpenOk) 
				{
					this.result.UnPackFrom(message);
				}
			}

			public void OnError(Exception ex) 
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>
		/// Follows the same -1 / OpenOk result convention as Data_SetParent, with the delete
		/// message type supplied by the caller.
		/// </summary>
		private class Data_RemoveBlocker : IPackable 
		{
			Message_DWord64 id;
			public Message_DWord result;
			uint type;
			
			public Data_RemoveBlocker(long id, uint type)
			{
				this.id = new Message_DWord64(id);
				this.type = type;
				this.result = new Message_DWord(-1);
			}

			public void PackTo(CMessage message) 
			{
				this.id.PackTo(message);
				message.Type = this.type;
			}

			public void UnPackFrom(CMessage message) 
			{
				if (message.Type == (uint)CMessageDef.OpenOk) 
				{
					this.result.UnPackFrom(message);
				}
			}

			public void OnError(Exception ex) 
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

		#region Group Methods

		/// <summary>
		/// Returns an empty array rather than null when the reply type is not GetGroupBlockers.
		/// </summary>
		public long[] GetGroupBlockers(long id)
		{
			Data_GetGroupBlockers data = new Data_GetGroupBlockers(id);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.blockers;
		}

		/// <summary>
		/// Returns whatever pID holds after the round trip; no failure value is checked here.
		/// </summary>
		public long GetGroupParent(long id)
		{
			Data_GetGroupParent data = new Data_GetGroupParent(id);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.pID.data;
		}
		#endregion

		#region Implementations of IBlockerDispatcher 
		/// <summary>
		/// Both the add and the remove methods forward to CFilterDispatcher.AddBlockerTo. Only the
		/// message type selects the operation and the target scope, and the every-host variants
		/// pass 0 as the target id.
		/// </summary>
		public int RemoveBlockerToHost(long hostid, long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(hostid, blockerid, (uint)CMessageDef.PcBlkrRemove));
		}

		public int RemoveBlockerToHostGroup(long groupid, long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(groupid, blockerid, (uint)CMessageDef.PcGroupBlkrRemove));
		}

		public int RemoveBlockerToEveryHost(long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(0, blockerid, (uint)CMessageDef.BlockerAllPcRemove));
		}

		public int AddBlockerToHost(long hostid, long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(hostid, blockerid, (uint)CMessageDef.PcBlkrAdd));
		}

		public int AddBlockerToHostGroup(long groupid, long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(groupid, blockerid, (uint)CMessageDef.PcGroupBlkrAdd));
		}

		public int AddBlockerToEveryHost(long blockerid)
		{
			return (CFilterDispatcher.AddBlockerTo(0, blockerid, (uint)CMessageDef.BlockerAllPcAdd));
		}

		public long[] GetBlockerIDs()
		{

			Data_GetBlockerIDs data = new Data_GetBlockerIDs();
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.blockers;
		}

		/// <summary>
		/// Sends FilterName directly, while GetBlockerDescription goes through the static GetName
		/// with FilterDescription; both read the name field the same way.
		/// </summary>
		public string GetBlockerName(long id)
		{

			Data_GetBlockerName dt = new Data_GetBlockerName(id, (uint)CMessageDef.FilterName);
			ServerCommunication.Dispatcher.Communicate(dt, dt, 0);
			return dt.name.data;
			
		}

		public string GetBlockerDescription(long id)
		{
			return GetName(id, (uint)CMessageDef.FilterDescription);
		}

		public bool SetBlockerName(long id, string name)
		{
			return SetName(id, name, (uint)CMessageDef.FilterNameSet);
		}

		public bool SetBlockerDescription(long id, string name)
		{
			return SetName(id, name, (uint)CMessageDef.FilterDescriptionSet);
		}

		public bool DeleteBlocker(long id)
		{
			return DeleteBlocker(id, (uint) CMessageDef.FilterDel);
		
		}

		public long[] GetBlockerListOfHost(long id)
		{
			return GetIDList(id, (uint) CMessageDef.PcBlkrListLen);
		}

		public long[] GetBlockerListOfHostGroup(long id)
		{
			return GetIDList(id, (uint) CMessageDef.PcGroupBlkrListLen);
		}

		public long[] GetBlockerListOfEveryHost()
		{
			return GetIDList((uint)CMessageDef.BlockerEachPcListLen);
		}

		/// <summary>
		/// Adds one rulegroup row keyed by the caller's internal id and fills name and description
		/// with two server round trips for the real id. It then selects children from the local
		/// rule-group table whose parent column equals internalid; for example, internalid 42
		/// builds the filter "&lt;parent column&gt; = 42".
		/// </summary>
		public virtual bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			Export.Export.rulegroupRow row = export.rulegroup.NewrulegroupRow();
			row.id = internalid;
			row.parent = parent;
			row.name = GetBlockerName(id);
			row.description = GetBlockerDescription(id);

			DataRow[] childs = MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRuleGroupParentID + " = " + internalid.ToString());

			export.rulegroup.AddrulegroupRow(row);

			// Each child is exported with this group's internalid as its parent. Code 8 routes
			// back to CRuleGroupDispatcher through ruleDispatcher, so subgroups are exported
			// depth-first. A type code not listed in the switch is skipped without notice, and the
			// method returns true in every case.
			foreach (DataRow child in childs)
			{
				long childID = (long)child[MainDatabase.MainData.dataColumnRuleGroupID];
				long childRealID = (long)child[MainDatabase.MainData.dataColumnRealID];
				switch ((short)child[MainDatabase.MainData.dataColumnRuleGroupType])
				{
					case 8:
						Dispatcher.ruleDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
					case 3:
						Dispatcher.filterDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
					case 4:
						Dispatcher.logfilterDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
					case 5:
						Dispatcher.specialDeviceDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
					case 6:
						Dispatcher.printerDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
					case 7:
						Dispatcher.quarantineDispatcher.ExportToExport(export, childID, childRealID, internalid);
						break;
				}
			}
			
			return true;
		}

		#endregion
		#region Helper Methods

		


		#region Static Methods
		/// <summary>
		/// Public static helpers that need no instance. The type chooses which list is requested
		/// for the given id.
		/// </summary>
		public static long[] GetIDList(long id, uint type)
		{
			Data_GetBlockerListOfHost data = new Data_GetBlockerListOfHost(id, type);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.blockers;
		}

		/// <summary>
		/// Variant for lists not tied to one id: only the message type is sent.
		/// </summary>
		public static long[] GetIDList(uint type)
		{

			Data_GetBlockerListOfEveryHost data = new Data_GetBlockerListOfEveryHost(type);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.blockers;
		}

		/// <summary>
		/// True only for a result of exactly 1. The initial -1, a non-OpenOk reply and any other
		/// value all give false.
		/// </summary>
		public static bool SetName(long id, string name, uint type)
		{
			Data_SetBlockerName data = new Data_SetBlockerName(id, name, type);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if (data.result.data == 1)
				return true;
			return false;
		}

		public static string GetName(long id, uint type)
		{
			Data_GetBlockerName data = new Data_GetBlockerName(id, type);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			return data.name.data;
		}

		#endregion

		#endregion
		/// <summary>
		/// Makes two round trips: it creates the group, then names it if the returned id is
		/// non-zero. The naming result is not checked, so a non-zero id is returned even if
		/// SetBlockerName fails; 0 means no group was created and no name was sent.
		/// </summary>
		public long AddBlocker(string name)
		{
			Data_CreateGroup data = new Data_CreateGroup();
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if ( data.id.data != 0 )
				SetBlockerName(data.id.data, name);
			return data.id.data;
		}

		public bool SetParent(long par, long chi)
		{
			Data_SetParent data = new Data_SetParent(par, chi, (uint)CMessageDef.GroupParent);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if ( data.result.data == 1 )
				return true;
			return false;
		}

		/// <summary>
		/// Reuses Data_SetParent with the blocker in the parent slot and the group in the child
		/// slot, so the group id is packed first and the blocker id second.
		/// </summary>
		public bool AddBlocker(long group, long blocker)
		{
			Data_SetParent data = new Data_SetParent(blocker, group, (uint)CMessageDef.GroupBlkrAdd);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if ( data.result.data == 1 )
				return true;
			return false;
		}

		public bool RemoveBlockerFromGroup(long group, long blocker)
		{
			Data_SetParent data = new Data_SetParent(blocker, group, (uint)CMessageDef.GroupBlkrRemove);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if ( data.result.data == 1 )
				return true;
			return false;
		}

		#region Static Methods

		/// <summary>
		/// Static, so DeleteBlocker(long) reuses it with FilterDel; true only when an OpenOk reply
		/// carries result 1.
		/// </summary>
		public static bool DeleteBlocker(long id, uint type)
		{
			Data_RemoveBlocker data = new Data_RemoveBlocker(id, type);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
			if ( data.result.data == 1 )
				return true;
			return false;
		}

		#endregion
	}
}

/*
 * Wraps the server calls for archives. Listing and naming reuse CRuleGroupDispatcher helpers,
 * switching the data source reuses CQuarantineDispatcher's ID message, and the condition property
 * reads or writes the day and size limits.
 */
using System;

using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Archive
{
	public class Dispatcher
	{
		private const uint OP_GETARCHIVELIST=0xFFFF0E01;
		private const uint OP_GETARCHIVENAME=0xFFFF0E02;
		private const uint OP_SETDATASOURCE=0xFF0950;
		private const uint OP_SETARCHIVEDAYSCONDITION=0xFF0931;
		private const uint OP_SETARCHIVESIZECONDITION=0xFF0930;
		private const uint OP_GETARCHIVECONDITION=0xFF000932;

		/// <summary>
		/// PackTo must run before UnPackFrom because it creates retval; a reply of another type
		/// leaves both fields at 0.
		/// </summary>
		private class Data_GetArchiveCondition : IPackable
		{
			public ArchiveCondition retval;
			#region IPackable Members

			public void PackTo(CMessage message)
			{
				message.Type=OP_GETARCHIVECONDITION;
				retval=new ArchiveCondition();
			}
			public void UnPackFrom(CMessage message)
			{
				if(message.Type==OP_GETARCHIVECONDITION)
				{
					retval.days=message.getDWord();
					// Inverse of the setter's size*1048576/100 with integer truncation: size 10 is
					// sent as 104857 and read back as 9.
					retval.size=message.getDWord()*100/1048576;
				}
			}
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}

			#endregion
		}
		public struct ArchiveCondition
		{
			public int size;
			public int days;
		}
		public static long[] GetArchiveList()
		{
			return CRuleGroupDispatcher.GetIDList(OP_GETARCHIVELIST);
		}
		public static string GetArchiveName(long id)
		{
			return CRuleGroupDispatcher.GetName(id,OP_GETARCHIVENAME);
		}
		public static bool SetDataSource(long id)
		{
			return CQuarantineDispatcher.ResultMessage(new CQuarantineDispatcher.Data_IDPacker(id,OP_SETDATASOURCE));
		}
		public static ArchiveCondition condition
		{
			get
			{
				Data_GetArchiveCondition d=new Data_GetArchiveCondition();
				ServerCommunication.Dispatcher.Communicate(d,d,0);
				return d.retval;
			}
			set
			{
				Message_DWord dsize=new Message_DWord(value.days,OP_SETARCHIVEDAYSCONDITION);
				ServerCommunication.Dispatcher.Communicate(dsize,dsize,0);
				// Days and size go out as two separate messages. size*1024*1024 is int arithmetic,
				// so it fits only for sizes up to 2047.
				Message_DWord dsize2=new Message_DWord(value.size*1024*1024/100,OP_SETARCHIVESIZECONDITION);
				ServerCommunication.Dispatcher.Communicate(dsize2,dsize2,0);
			}
		}
	}
}

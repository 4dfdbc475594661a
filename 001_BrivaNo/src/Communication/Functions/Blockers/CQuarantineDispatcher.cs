using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Client side of quarantines (message types from 0xFFFF0F00), and the generic id requests
	/// other dispatchers use. A quarantine's info is [S path][D exceptions][D copyPaste]
	/// [D dragDrop][D printer][D remoteAccess], its allowed processes and users and its exception
	/// paths (each [D n] n x S), and its exception printers ([D n] n x Q). +05 sets the flags,
	/// +06 the path, +07 to +0A add to the four lists.
	/// </summary>
	public class CQuarantineDispatcher : CBlockerDispatcher
	{
		private const uint SetPath = 0x06, AddProcess = 0x07, AddUser = 0x08, AddPath = 0x09, AddPrinter = 0x0A;

		public enum EventControl
		{
			Normal,
			Except_User,
			Except_Process,
			Except_Target,
			Except_Target_Process
		}

		public enum CopyPasteFlags
		{
			AllowAll,
			Default,
			In_Process,
			Excepted_Process,
			Deny
		}

		public enum PrinterFlags
		{
			Excepted_Printer,
			Filter_Printer,
			Deny
		}

		public enum RemoteAccessMode
		{
			Local,
			Network,
			Normal
		}

		public class QuarantineFlags
		{
			public EventControl exceptions;
			public CopyPasteFlags copyPaste;
			public CopyPasteFlags dragDrop;
			public PrinterFlags printer;
			public RemoteAccessMode remoteAccess;
		}

		/// <summary>
		/// Request of one 64-bit id with the given message type; the reply goes elsewhere.
		/// </summary>
		public class Data_IDPacker : IPackable
		{
			private long id;
			private uint type;

			public Data_IDPacker(long id, uint messageType)
			{
				this.id = id;
				this.type = messageType;
			}

			public void PackTo(CMessage message)
			{
				message.addDWord64(id);
				message.Type = type;
			}

			public void UnPackFrom(CMessage message)
			{
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public CQuarantineDispatcher() : base(0xFFFF0F00) {}

		#region Generic requests
		/// <summary>Sends the request; true when the server answers [D] 1.</summary>
		public static bool ResultMessage(IPackable request)
		{
			Message_DWord result = new Message_DWord(-1);
			ServerCommunication.Dispatcher.Communicate(request, result, 0);
			return result.data == 1;
		}

		/// <summary>Deletes or clears the object id; true on success.</summary>
		public static bool ClearMessage(long id, uint messageType)
		{
			return ResultMessage(new Data_IDPacker(id, messageType));
		}

		/// <summary>Asks for the object id and unpacks the answer into reply.</summary>
		public static void GetMessage(long id, uint messageType, IPackable reply)
		{
			ServerCommunication.Dispatcher.Communicate(new Data_IDPacker(id, messageType), reply, 0);
		}
		#endregion

		public bool Set_QuarantineFlags(long id, QuarantineFlags flags)
		{
			return CallResult(code + SetInfo, id, (int)flags.exceptions, (int)flags.copyPaste, (int)flags.dragDrop,
				(int)flags.printer, (int)flags.remoteAccess) == 1;
		}

		public bool Set_QuarantinePath(long id, string path)
		{
			return CallResult(code + SetPath, id, path) == 1;
		}

		public bool AddAllowedProcessToQuarantine(long id, string process)
		{
			return CallResult(code + AddProcess, id, process) == 1;
		}

		public bool AddAllowedUserToQuarantine(long id, string user)
		{
			return CallResult(code + AddUser, id, user) == 1;
		}

		public bool AddExceptionPathToQuarantine(long id, string path)
		{
			return CallResult(code + AddPath, id, path) == 1;
		}

		public bool AddExceptionPrinterToQuarantine(long id, long printerTargetId)
		{
			return CallResult(code + AddPrinter, id, printerTargetId) == 1;
		}

		public override bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			CMessage answer = Call(code + GetInfo, id);
			if (answer == null) return false;
			Export.Export.quarantineRow row = export.quarantine.NewquarantineRow();
			FillRow(row, internalid, id, parent);
			string[] processes, users, paths;
			long[] printers;
			try
			{
				row.path = ReadString(answer);
				row.exceptions = answer.getDWord();
				row.copypaste = answer.getDWord();
				row.dragdrop = answer.getDWord();
				row.printer = answer.getDWord();
				row.remoteaccess = answer.getDWord();
				processes = ReadStrings(answer);
				users = ReadStrings(answer);
				paths = ReadStrings(answer);
				printers = ReadIDs(answer);
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
				return false;
			}
			export.quarantine.AddquarantineRow(row);
			foreach (string process in processes) export.allowprocess.AddItem(internalid, process);
			foreach (string user in users) export.allowuser.AddItem(internalid, user);
			foreach (string path in paths) export.exceptionpath.AddItem(internalid, path);
			CPrinterDispatcher targets = new CPrinterDispatcher();
			foreach (long printer in printers)
			{
				CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
				info.id = printer;
				targets.GetPrinterTargetInfo(info);
				export.exceptionprinter.AddItem(internalid, info.name);
			}
			return true;
		}
	}

	/// <summary>
	/// Blocker states of a host-tree row (its ActivePrecedence column), as GetAktPrec gives them.
	/// </summary>
	public class Blocker
	{
		public enum Precedence : short
		{
			None		= 0,
			EveryHost	= 1,
			Group		= 2,
			Inherited	= 3,
			Active		= 4,
			NoPrecedence	= 5
		}
	}
}

using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Client side of printer filters (message types from 0xFFFF6010) and of printer targets:
	/// 0xFFFF6000 create target [S name][S description] -> [Q id], 0xFFFF6001 all target ids,
	/// 0xFFFF6002 target info [Q id] -> [S name][S description]. A filter's info is
	/// [D negated][D n] n x Q targets; +05 sets the negation, +06 adds targets.
	/// </summary>
	public class CPrinterDispatcher : CBlockerDispatcher
	{
		private const uint TargetCreate = 0xFFFF6000, TargetList = 0xFFFF6001, TargetInfo = 0xFFFF6002, AddTargets = 0x06;

		public class CPrinterInfo
		{
			public long id;
			public string name = "";
			public string description = "";
		}

		public CPrinterDispatcher() : base(0xFFFF6010) {}

		/// <summary>Ids of the printer targets.</summary>
		public long[] GetSpecialDevices()
		{
			return CallIDs(TargetList);
		}

		/// <summary>Fills name and description for info.id.</summary>
		public void GetPrinterTargetInfo(CPrinterInfo info)
		{
			try
			{
				CMessage answer = Call(TargetInfo, info.id);
				if (answer == null) return;
				info.name = ReadString(answer);
				info.description = ReadString(answer);
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>Creates a target; its new id is written into info.id (0 on failure).</summary>
		public void CreatePrinterTarget(CPrinterInfo info)
		{
			info.id = CallID(TargetCreate, info.name, info.description);
		}

		public bool AddTargetToFilter(long[] targetIds, long filterId)
		{
			return CallResult(code + AddTargets, filterId, targetIds) == 1;
		}

		public bool SetFilterNegate(long filterId, bool negated)
		{
			return CallResult(code + SetInfo, filterId, negated) == 1;
		}

		public override bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			CMessage answer = Call(code + GetInfo, id);
			if (answer == null) return false;
			Export.Export.printerRow row = export.printer.NewprinterRow();
			FillRow(row, internalid, id, parent);
			long[] targets;
			try
			{
				row.negated = answer.getDWord() != 0;
				targets = ReadIDs(answer);
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
				return false;
			}
			export.printer.AddprinterRow(row);
			foreach (long target in targets)
			{
				CPrinterInfo info = new CPrinterInfo();
				info.id = target;
				GetPrinterTargetInfo(info);
				export.printeritem.AddItem(internalid, info.name).description = info.description;
			}
			return true;
		}
	}
}

using System;

using BrivaNo.Communication.Functions.Monitor;
using BrivaNo.Communication.Functions.Report;

namespace BrivaNo.Communication
{
	/// <summary>
	/// What the context menus of the event grids open.
	/// </summary>
	public class ContextMenuBuilder
	{
		/// <summary>
		/// Opens an FLT page in the FLT tab for one event; fltType is a MonitorPage.FLTType.
		/// </summary>
		public static void CreateFLT(int fltType, DateTime time, long agentID, string path)
		{
			ReportGrid.FLT_TYPES type;
			switch ((MonitorPage.FLTType)fltType)
			{
				case MonitorPage.FLTType.Create:
					type = ReportGrid.FLT_TYPES.Creation;
					break;
				case MonitorPage.FLTType.SeekOrigin:
					type = ReportGrid.FLT_TYPES.Origin;
					break;
				case MonitorPage.FLTType.SeekOriginAll:
					type = ReportGrid.FLT_TYPES.OriginAndFLT;
					break;
				case MonitorPage.FLTType.CraeteAll:
					type = ReportGrid.FLT_TYPES.Cycle;
					break;
				default:
					type = ReportGrid.FLT_TYPES.FromTime;
					break;
			}
			Main_Begin.AddReport(ReportGrid.builtMessage(type, time, agentID, path), path, true, 0, null);
		}
	}
}

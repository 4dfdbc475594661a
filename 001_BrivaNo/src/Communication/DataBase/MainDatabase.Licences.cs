using System;
using System.Data;

namespace BrivaNo.Communication.DataBase
{
	/// <summary>
	/// Look-ups and table fillers of the main database that the other parts call.
	/// </summary>
	public partial class MainDatabase
	{
		/// <summary>Number of blockers of the type (for the statistics table).</summary>
		public static int getBlockerTypeNum(Types type)
		{
			return MainData.dataTableBlockers.Select(MainData.dataColumnBlockerType.ColumnName + "=" + ((short)type).ToString()).Length;
		}

		/// <summary>
		/// True when the licence forbids the command. The denied list is loaded from the server the
		/// first time it is needed.
		/// </summary>
		public static bool DeniedCommandInLicence(long command)
		{
			if (!MainData.DeniedCommandsSet)
			{
				RefreshLicences();
			}
			lock (MainData.dataTableDeniedCommands.Rows.SyncRoot)
			{
				return MainData.dataTableDeniedCommands.Select(MainData.dataColumnDeniedCommand.ColumnName + "=" + ((int)command).ToString()).Length > 0;
			}
		}

		/// <summary>
		/// Refills the licences and the commands the licence denies, when the server's licence data
		/// changed or the denied list was never loaded.
		/// </summary>
		public static void RefreshLicences()
		{
			if (!Functions.UpdateChecker.updater.NeedsUpdate(ServerCommunication.MessageTypes.Updates.LICENCE) && MainData.DeniedCommandsSet)
			{
				return;
			}
			long[] licences = Functions.Licences.Dispatcher.GetLicenceList();
			DataRow[] rows = MainData.dataTableLicenses.Select();
			foreach (DataRow row in rows)
			{
				RemoveRow(MainData.dataTableLicenses, row);
			}
			foreach (long id in licences)
			{
				Functions.Licences.Dispatcher.AgentLicenceInfo info = Functions.Licences.Dispatcher.GetLicenceInfo(id);
				DataRow row = MainData.dataTableLicenses.NewRow();
				row.ItemArray = new object[] { id, info.hostID, (int)info.clientType, (int)info.licenceType, (int)info.expirationType, info.timeData1, info.timeData2 };
				AddRow(MainData.dataTableLicenses, row);
			}
			int[] denied = Functions.Licences.Dispatcher.GetLicenseDeniedCommand();
			lock (MainData.dataTableDeniedCommands.Rows.SyncRoot)
			{
				MainData.dataTableDeniedCommands.Rows.Clear();
				foreach (int command in denied)
				{
					MainData.dataTableDeniedCommands.Rows.Add(new object[] { command });
				}
				MainData.DeniedCommandsSet = true;
			}
		}

		/// <summary>
		/// Sets the translation of a text from a language file; Old keeps the previous one.
		/// </summary>
		public static void CreateLanguageRow(string id, string text)
		{
			lock (MainData.dataTableLanguage.Rows.SyncRoot)
			{
				string key = GetDefaultStringKey(id);
				DataRow[] rows = MainData.dataTableLanguage.Select(MainData.dataColumnLanguageDefault.ColumnName + "='" + key + "'");
				if (rows.Length > 0)
				{
					rows[0][MainData.dataColumnLanguageOld] = rows[0][MainData.dataColumnLanguageNew];
					rows[0][MainData.dataColumnLanguageNew] = text;
				}
				else
				{
					MainData.dataTableLanguage.Rows.Add(new object[] { key, id, text });
				}
			}
		}

		/// <summary>Id of the printer target with this name, or 0.</summary>
		public static long GetPrinterIDByName(string name)
		{
			DataRow[] rows = MainData.dataTablePrinters.Select(MainData.dataColumnPrinterName.ColumnName + "='" + name.Replace("'", "''") + "'");
			return rows.Length > 0 ? (long)rows[0][MainData.dataColumnPrinterID] : 0;
		}

		/// <summary>Id of the device record with this name, or 0.</summary>
		public static long GetDeviceByName(string name)
		{
			DataRow[] rows = MainData.dataTableSpecialDevices.Select(MainData.dataColumnSpecialDeviceName.ColumnName + "='" + name.Replace("'", "''") + "'");
			return rows.Length > 0 ? (long)rows[0][MainData.dataColumnSpecialDeviceID] : 0;
		}
	}
}

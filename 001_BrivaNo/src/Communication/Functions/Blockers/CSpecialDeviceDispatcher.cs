using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Client side of device filters (message types from 0xFFFF5010) and of the device records:
	/// 0xFFFF5000 create [S name][S description][D capability] -> [Q id], 0xFFFF5001 all ids,
	/// 0xFFFF5002 info [Q id] -> [S name][S description][D capability]. A filter's info is
	/// [D n] n x ([Q device][D newDeviceAction]); +05 sets the action for one device.
	/// </summary>
	public class CSpecialDeviceDispatcher : CBlockerDispatcher
	{
		private const uint DeviceCreate = 0xFFFF5000, DeviceList = 0xFFFF5001, DeviceInfo = 0xFFFF5002;

		/// <summary>A device record; name is the device path (\Device\...).</summary>
		public class SpecialDeviceInfo
		{
			public long id;
			public string name = "";
			public string description = "";
			public int capability;
		}

		public CSpecialDeviceDispatcher() : base(0xFFFF5010) {}

		public long[] GetSpecialDevices()
		{
			return CallIDs(DeviceList);
		}

		/// <summary>Fills name, description and capability for info.id.</summary>
		public void GetSpecialDeviceInfo(SpecialDeviceInfo info)
		{
			try
			{
				CMessage answer = Call(DeviceInfo, info.id);
				if (answer == null) return;
				info.name = ReadString(answer);
				info.description = ReadString(answer);
				info.capability = answer.getDWord();
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>Creates a device record; its new id is written into info.id (0 on failure).</summary>
		public void CreateSpecialDevice(SpecialDeviceInfo info)
		{
			info.id = CallID(DeviceCreate, info.name, info.description, info.capability);
		}

		/// <summary>Ids of the devices the filter covers, and their actions.</summary>
		private long[] GetRules(long filterId, out int[] actions)
		{
			actions = new int[0];
			try
			{
				CMessage answer = Call(code + GetInfo, filterId);
				if (answer == null) return new long[0];
				long[] devices = new long[answer.getDWord()];
				actions = new int[devices.Length];
				for (int i = 0; i < devices.Length; ++i)
				{
					devices[i] = answer.getDWord64();
					actions[i] = answer.getDWord();
				}
				return devices;
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
				return new long[0];
			}
		}

		public long[] GetSpecialDeviceFilterSpecialDeviceList(long filterId)
		{
			int[] actions;
			return GetRules(filterId, out actions);
		}

		public bool SetFilterSpecialDeviceRule(long filterId, long deviceId, int newDeviceAction)
		{
			return CallResult(code + SetInfo, filterId, deviceId, newDeviceAction) == 1;
		}

		/// <summary>Exports the filter with its first device, as the import recreates one.</summary>
		public override bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			Export.Export.specialdevicesRow row = export.specialdevices.NewspecialdevicesRow();
			FillRow(row, internalid, id, parent);
			int[] actions;
			long[] devices = GetRules(id, out actions);
			if (devices.Length > 0)
			{
				SpecialDeviceInfo info = new SpecialDeviceInfo();
				info.id = devices[0];
				GetSpecialDeviceInfo(info);
				row.device = info.name;
				row.devicedescription = info.description;
				row.deviceCapability = info.capability;
				row.newdeviceAction = actions[0];
			}
			export.specialdevices.AddspecialdevicesRow(row);
			return true;
		}
	}
}

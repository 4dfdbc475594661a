/*
 * Maps a fixed list of device names to special-device categories. The SpecialDeviceType enum and
 * the devices array are paired by position. FindName goes from category to name by index,
 * FindByName goes back from name to index, and FindMainType turns that index into a
 * MainDatabase.Types value.
 */
using System;
using System.Data.Common;
using BrivaNo.Communication.DataBase;


namespace BrivaNo.Communication.Functions.Blockers
{
	public class CSpecialDeviceContainer
	{
		/// <summary>
		/// Values run from 0 to 11 and MAX is 12, the number of entries devices must hold in the
		/// same order. A new type needs a matching array entry at the same position.
		/// </summary>
		public enum SpecialDeviceType : int
		{
			Floppy_Drives,
			CDDVD_Writers,
			Infrared,
			Bluetooth,
			FireWire,
			Wireless,
			COM_Port,
			LPT_Port,
			Microsoft_Network_Access,
			Novell_Network_Access,
			USB_Controllers,
			PCMCIA_Adapters,
			MAX
		}

		public class CSpecialDeviceInfo
		{
			public SpecialDeviceType type;
			public string deviceID;
			public CSpecialDeviceInfo(string deviceID, SpecialDeviceType type)
			{
				this.type = type;
				this.deviceID = deviceID;
			}

			public static CSpecialDeviceInfo []devices = new CSpecialDeviceInfo[]	
			{
				new CSpecialDeviceInfo(@"\Device\Floppy0", SpecialDeviceType.Floppy_Drives),
				new CSpecialDeviceInfo(@"\Device\CdRom0", SpecialDeviceType.CDDVD_Writers),
				new CSpecialDeviceInfo(@"\Device\IrDA", SpecialDeviceType.Infrared),
				new CSpecialDeviceInfo(@"\Device\BTHMS_RFCOMM", SpecialDeviceType.Bluetooth),
				new CSpecialDeviceInfo(@"\Device\1394Bus0", SpecialDeviceType.FireWire),
				new CSpecialDeviceInfo(@"\Device\Ndisuio", SpecialDeviceType.Wireless),
				new CSpecialDeviceInfo(@"\Device\Serial0", SpecialDeviceType.COM_Port),
				new CSpecialDeviceInfo(@"\Device\Parallel0", SpecialDeviceType.LPT_Port),
				new CSpecialDeviceInfo(@"\Device\LanmanRedirector", SpecialDeviceType.Microsoft_Network_Access),
				new CSpecialDeviceInfo(@"\Device\NetWareRedirector", SpecialDeviceType.Novell_Network_Access),
				new CSpecialDeviceInfo(@"\Device\USBPDO-0", SpecialDeviceType.USB_Controllers),
				new CSpecialDeviceInfo(@"\Device\Pcmcia0", SpecialDeviceType.PCMCIA_Adapters)
			};
			/// <summary>
			/// Indexes devices by the enum value, so MAX or any value outside 0–11 throws
			/// IndexOutOfRangeException.
			/// </summary>
			public static string FindName(SpecialDeviceType type)
			{
				return devices[(int)type].deviceID;
			}
			
			/// <summary>
			/// Compares upper-cased strings, so matching ignores case: \device\cdrom0 returns 1.
			/// Returns -1 when nothing matches, and a null name throws NullReferenceException at
			/// the first comparison.
			/// </summary>
			public static int FindByName(string name)
			{
				for(int i=0; i<(int)SpecialDeviceType.MAX; ++i) 
				{
					if ( devices[i].deviceID.ToUpper() == name.ToUpper()) 
					{
						return i;
					}
				}
				return -1;
			}
			/// <summary>
			/// Works through FindByName, so continuing that example, \device\cdrom0 gives
			/// CDDVD_WritersSpecialDevice. An unknown name falls through to -1.
			/// </summary>
			public static int FindMainType(string name)
			{
				switch(FindByName(name))
				{
					case (int) SpecialDeviceType.Bluetooth: return (int) MainDatabase.Types.BluetoothSpecialDevice;
					case ( int )SpecialDeviceType.CDDVD_Writers: return (int) MainDatabase.Types.CDDVD_WritersSpecialDevice;
					case (int) SpecialDeviceType.COM_Port: return (int) MainDatabase.Types.COM_PortSpecialDevice;
					case ( int )SpecialDeviceType.FireWire: return (int) MainDatabase.Types.FireWireSpecialDevice;
					case (int)SpecialDeviceType.Floppy_Drives: return (int)MainDatabase.Types.FloppyDrivesSpecialDevice;
					case (int) SpecialDeviceType.Infrared: return (int) MainDatabase.Types.InfraredSpecialDevice;
					case (int) SpecialDeviceType.LPT_Port: return (int) MainDatabase.Types.LPT_PortSpecialDevice;
					case (int) SpecialDeviceType.Microsoft_Network_Access: return (int) MainDatabase.Types.Microsoft_Network_AccessSpecialDevice;
					case (int) SpecialDeviceType.Novell_Network_Access: return (int) MainDatabase.Types.Novell_Network_AccessSpecialDevice;
					case (int) SpecialDeviceType.PCMCIA_Adapters: return (int) MainDatabase.Types.PCMCIA_AdaptersSpecialDevice;
					case (int) SpecialDeviceType.USB_Controllers: return (int) MainDatabase.Types.USB_ControllersSpecialDevice;
					case (int) SpecialDeviceType.Wireless: return (int) MainDatabase.Types.WirelessSpecialDevice;
				}
				return -1;
			}
		}
	}
}

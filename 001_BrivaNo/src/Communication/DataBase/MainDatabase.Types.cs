using System;

namespace BrivaNo.Communication.DataBase
{
	/// <summary>
	/// The nested types of the main database: object kinds, string categories and the small
	/// value types of the host and rule tables.
	/// </summary>
	public partial class MainDatabase
	{
		/// <summary>
		/// Kind of an object. The value is also its image index in mainRuleImageIcons, and the
		/// blocker kinds (Filter to Quarantine) are the codes stored in the rule-group table.
		/// Rows below Bound are blockers.
		/// </summary>
		public enum Types : short
		{
			Host				= 0,
			HostGroup			= 1,
			EveryHost			= 2,
			Filter				= 3,
			LogFilter			= 4,
			SpecialDevice		= 5,
			Printer				= 6,
			Quarantine			= 7,
			Role				= 8,
			Bound				= 8,
			RuleGroup			= 8,
			Rule				= 8,
			Other				= 11,
			AutoReport			= 12,
			Alert				= 13,
			Report				= 14,
			FLT					= 15,
			Operator			= 16,
			FloppyDrivesSpecialDevice			= 17,
			CDDVD_WritersSpecialDevice			= 18,
			InfraredSpecialDevice				= 19,
			BluetoothSpecialDevice				= 20,
			Archive				= 21,
			FireWireSpecialDevice				= 22,
			WirelessSpecialDevice				= 23,
			COM_PortSpecialDevice				= 24,
			LPT_PortSpecialDevice				= 25,
			Microsoft_Network_AccessSpecialDevice	= 26,
			Novell_Network_AccessSpecialDevice	= 27,
			USB_ControllersSpecialDevice		= 28,
			Server				= 29,
			PCMCIA_AdaptersSpecialDevice		= 30,
			InternetConnection	= 34,
			PrinterList			= 35,
			Spyware				= 37,
			Sniffer				= 38,
			TreeListPrintPlus	= 39,
			TreeListPrintMinus	= 40,
			// The Alerts and the Auto Reports tab's lists open their entries under these names.
			CProduct_AutoReport_ActiveReport	= Alert,
			CProduct_AutoReport_PassiveReport	= AutoReport,
			Floppy_Drives		= 50,
			CDDVD_Writers,
			Infrared,
			Bluetooth,
			Bluetooth_Storage,
			FireWire,
			Wireless,
			COM_Port,
			LPT_Port,
			Microsoft_Network_Access,
			Novell_Network_Access,
			USB_Controllers,
			USB20_Controllers,
			PCMCIA_Adapters
		}

		/// <summary>
		/// Category of a row in the code-to-label table (its Type column).
		/// </summary>
		public enum StringTypes
		{
			Event,
			Type,
			StorageType,
			Result,
			UpdateType,
			ServerlogCategory,
			AutoInstallStatus,
			ReportType,
			AutoInstallProcess,
			EventHandler,
			DragDrop,
			CopyPaste,
			ReportStartType,
			ClientType,
			ReportState,
			RemoteAccess,
			PrinterFlags,
			NewDeviceAction,
			EMailCategory,
			Locked,
			LicenceType,
			DeviceInit,
			ClientMode,
			Boolean,
			ArmorState,
			ProductVersion,
			Default
		}

		/// <summary>
		/// Agent version; packed as major&lt;&lt;24 | minor&lt;&lt;16 | hotfix.
		/// </summary>
		public struct Revision
		{
			public long major;
			public long minor;
			public long hotfix;
		}

		/// <summary>
		/// The codes of a host's settings, as the server sends them.
		/// </summary>
		public class Host
		{
			public enum Armored { Armored = 0, Unarmored = 1 }
			public enum DeviceInit { Strong = 0, Weak = 1 }
			public enum NewDevice { Normal = 0, ReadOnly = 1, Blocked = 2 }
			public enum InHideMode { Verbose = 0, Silent = 1 }
		}

		/// <summary>
		/// Maps a server rule-group id to the local rule-group row id.
		/// </summary>
		public struct RuleIDCollectorItem
		{
			public long realID;
			public long id;
		}

		/// <summary>
		/// Image indexes of the host tree rows that are not hosts.
		/// </summary>
		public static class HostImageIndexes
		{
			public const int HostGroup = 1;
		}

		/// <summary>
		/// Image indexes reached through the instance (MainData.Images).
		/// </summary>
		public class ImageIndexes
		{
			/// <summary>Marks action-data rows, which are not opened or deleted like hosts.</summary>
			public int akcionData = 43;
		}

		public ImageIndexes Images = new ImageIndexes();

		/// <summary>Language of the numbered string tables.</summary>
		public Language g_Language = Language.ENGLISH;

		public delegate void SetRowItemArray(System.Data.DataRow row, object[] items);

		/// <summary>Raised when the number of active hosts changes; never null, so it is raised
		/// without a check.</summary>
		public static event System.Windows.Forms.MethodInvoker OnActiveHostNumChanged = delegate { };
	}
}

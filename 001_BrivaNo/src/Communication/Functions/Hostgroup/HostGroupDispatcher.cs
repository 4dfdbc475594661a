/*
 * Builds the request and reply objects for host, host-group and device calls between MGS and MGC.
 * Each public static method creates an IPackable object, hands it to Dispatcher.Communicate and
 * then reads the fields filled in by that object's UnPackFrom. The reply fields start at a
 * sentinel (usually -1 or 0), so a reply that was never read, or one with an unexpected message
 * type, shows up as that default. No static state is shared between calls. SetInfo_Int32 is the
 * one object reused for several round trips in a row. Device kinds are packed into one int, with
 * the base kind in the low 16 bits and the extended kind above them.
 */
using System;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Blockers;
using Dispatcher = BrivaNo.Communication.ServerCommunication.Dispatcher;
namespace BrivaNo.Communication.Functions.Hostgroup
{
	/// <summary>
	/// Communication between MGS and MGC for all HostGroup functions.
	/// </summary>
	public class HostGroupDispatcher
	{
		/// <summary>
		/// Determines the devices.
		/// </summary>
		public class DeviceStruct
		{
			/// <summary>
			/// Holds one device entry from a GETDRIVEEX reply; the field order below matches the
			/// order the constructor reads from the message.
			/// </summary>
			public string MountPoint;
			public string FileSystemName;
			public string VolumeLabel;
			public int DeviceType;
			public int State;
			public int Flags;
			public int Serial;
			public int ExtendType;
			public bool Locked;
			public char DriveLetter;
			
			/// <summary>
			/// Reads the fields in wire order: each of the three strings is preceded by a DWord
			/// holding its length, then six DWords, then one char. Swapping any two reads would
			/// misalign every later device in the same reply.
			/// </summary>
			public DeviceStruct(CMessage message)
			{
				MountPoint = message.getString(message.getDWord());
				FileSystemName = message.getString(message.getDWord());
				VolumeLabel = message.getString(message.getDWord());
				DeviceType = message.getDWord();
				State = message.getDWord();
				Flags = message.getDWord();
				Serial = message.getDWord();
				ExtendType = message.getDWord();
				// Any non-zero DWord counts as locked; only 0 means unlocked.
				Locked = (message.getDWord() == 0 ? false : true);
				DriveLetter = message.getChar();				
			}
		}
		/// <summary>
		/// Base device kinds, stored in the low 16 bits of a combined device type.
		/// </summary>
		public enum DevicesBase
		{
			UnKnown = 0,
			No_Root_Dir = 1,
			Removeble = 2,
			Fixed = 3,
			Remote = 4,
			CDRom = 5,
			RamDisk = 6
		}
		/// <summary>
		/// Extended device kinds, multiplied by ExtendedDeviceMover before being added to a base
		/// kind.
		/// </summary>
		public enum ExtendedDevices
		{
			UNKNOWN = 0,
			FLOPPY = 1,
			FLOPPY144 = 2,
			FLOPPY120 = 3,
			CDROM = 4,
			DVDROM = 5,
			CD_R = 6,
			CD_RW = 7,
			DVDCDRW = 8,
			DVD_R = 9
		}
		/// <summary>
		/// Combined device types as produced by BuildDeviceType. For example, RemovableFloppy is 2
		/// + 65536 × 1 = 65538 and CDRomDVD_R is 5 + 65536 × 9 = 589829; values without an extended
		/// part equal their base kind.
		/// </summary>
		public enum Devices
		{
			Unknown = 0,
			No_Root_Dir = 1,
			Removeble = 2,			
			RemovableFloppy = 65538,
			RemovableFloppy144 = 131074,
			RemovableFloppy120 = 196610,
			Fixed = 3,
			Remote = 4,
			CDRom = 5,
			CDRomCDRom = 262149,
			CDRomDVDROM = 327685,
			CDRomCD_R = 393221,
			CDRomCD_RW = 458757,
			CDRomDVDCDRW = 524293,
			CDRomDVD_R = 589829,
			RamDisk = 6
		}

		#region Device types
		/// <summary>
		/// Shifts an extended kind into the upper 16 bits; 65536 is 2^16.
		/// </summary>
		public const int ExtendedDeviceMover = 65536;
		/// <summary>
		/// Adds the base kind to the extended kind times 65536. For example, BuildDeviceType(5, 4)
		/// gives 5 + 262144 = 262149, which is Devices.CDRomCDRom.
		/// </summary>
		public static int BuildDeviceType(int base_t,int extended_t)
		{
			return base_t+(ExtendedDeviceMover*(extended_t));
		}
		#endregion
        #region Get_HostDevices
        /// <summary>
        /// Request and reply for one host's drive list; the request carries only the 64-bit host
        /// id.
        /// </summary>
        private class Data_GetDriveEx : IPackable
		{
			private long hostid;
			public DeviceStruct[] devices;
			
			public Data_GetDriveEx(long hostid)
			{
				this.hostid = hostid;
				// Starts as an empty array so that callers get zero devices, not null, when no
				// matching reply is unpacked.
				devices = new DeviceStruct[0];
			}
			
			#region IPackable implementation
			public void PackTo(CMessage message)
			{
				message.Type = CCommunicationCommands.GETDRIVEEX;
				message.addDWord64(hostid);
			}
			
			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETDRIVEEX)
				{
					// The reply starts with a DWord count, followed by that many DeviceStruct
					// records read back to back.
					devices = new DeviceStruct[message.getDWord()];
					for (int i = 0; i < devices.Length; i++)
					{
						devices[i] = new DeviceStruct(message);
					}
				}
			}
			
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
			#endregion
		}
        #endregion
		/// <summary>
		/// Returns whatever UnPackFrom stored; that is an empty array if the reply type was not
		/// GETDRIVEEX.
		/// </summary>
		public static DeviceStruct[] Get_HostDevices(long hostid)
		{
			Data_GetDriveEx getDriveEx = new Data_GetDriveEx(hostid);
			Dispatcher.Communicate(getDriveEx, getDriveEx);
			return getDriveEx.devices;
		}
        #region SetDeviceLocked
        /// <summary>
        /// Shared request shape for device setters: a 64-bit host id, a 32-bit value and a
        /// length-prefixed mount point, sent under the command type given to the constructor.
        /// </summary>
        private class Data_SetDeviceState :IPackable
		{
			private uint type;
			private long host;
		 	private int val;
			private string mount;
			/// <summary>
			/// Starts at 0 so that the public setters report false unless the reply's first DWord
			/// is 1.
			/// </summary>
			public int retval;
			public Data_SetDeviceState(long host, int val,string mount,uint type)
			{
				this.type = type;
				this.mount = mount;
				this.val = val;
				this.host = host;
				retval = 0;
			}
			
			#region IPackable implementation
			public void PackTo(CMessage message)
			{
				message.Type = type;
				message.addDWord64(host);
				message.addDWord(val);
				message.addStringLength(mount);
			}
			
			public void UnPackFrom(CMessage message)
			{
				retval = message.getDWord();
			}
			
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
			#endregion
		}
        #endregion
		#region Hostgrop related
		#region CreateHostGroup
		/// <summary>
		/// Returns the id read from the reply; it stays 0 when nothing is unpacked, because the
		/// constructor seeds it with 0.
		/// </summary>
		public static long CreateHostGroup(string name)
		{
			CreateHostGroupClass create = new CreateHostGroupClass(name);
			Dispatcher.Communicate(create, create);
			return create.id.data;
		}
		private class CreateHostGroupClass : IPackable
		{
			public Message_DWord64 id;
			public Message_String_Length name;

			public CreateHostGroupClass(string _name)
			{
				name = new Message_String_Length(_name);
				id = new Message_DWord64(0);
			}
            #region IPackable Members
            /// <summary>
            /// Packs the name before setting Type; the message type is set independently of the
            /// body content.
            /// </summary>
            public void PackTo(CMessage message)
			{
				name.PackTo(message);
				message.Type = CCommunicationCommands.CREATEHOSTGROUP;
			}

			public void UnPackFrom(CMessage message)
			{
				id.UnPackFrom(message);
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

		#region GetHostList
		/// <summary>
		/// Converts the list of Message_DWord64 entries into plain longs. The empty-reply branch of
		/// UnPackFrom leaves a zero-length array, so the loop never runs in that case.
		/// </summary>
		public static long[] GetHostList()
		{
			Data_GetHostList getList = new Data_GetHostList();
			Dispatcher.Communicate(getList, getList);
			if (getList.hostlist.data == null)
			{
				return new long[0];
			}
			long[] ret = new long[getList.hostlist.data.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				// The cast relies on UnPackFrom having filled data with Message_DWord64 objects
				// whenever the list is non-empty.
				ret[i] = ((Message_DWord64)getList.hostlist.data[i]).data;
			}
			return ret;
		}
		private class Data_GetHostList : IPackable
		{
			public Message_List hostlist;

			public Data_GetHostList()
			{
				hostlist = new Message_List();
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				// Clears the message before setting the type, because this request has no body.
				message.clean();
				message.Type = CCommunicationCommands.GETHOSTLIST;
			}

			public void UnPackFrom(CMessage message)
			{
				// A reply only 4 bytes longer than the minimum size carries no host ids and is
				// treated as an empty list.
				if (message.Size == CCommunicationCommands.MSGMINSIZE + 4)
				{
					hostlist.data = new Message_DWord[0];
					return;
				}
				// Works out the entry count from the payload size: after the minimum header, 8
				// bytes are skipped and each entry is 8 bytes. For example, a payload of minSize +
				// 32 gives (32 − 8) >> 3 = 3 hosts.
				hostlist.length = new Message_DWord((message.Size - message.minSize - 8) >> 3); // /8
				// Reads and discards the leading 8-byte value that the count calculation above
				// left out.
				new Message_DWord64().UnPackFrom(message);
				// Pre-creates one Message_DWord64 per entry so that hostlist.UnPackFrom has typed
				// slots to fill and GetHostList's casts succeed.
				hostlist.data = new Message_DWord64[hostlist.length.data];
				for (int i = 0; i < hostlist.length.data; i++)
				{
					hostlist.data[i] = new Message_DWord64();
				}
				hostlist.UnPackFrom(message);
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		#endregion

		#region GetHostInfo
		/// <summary>
		/// Fetches a host's name. The string length is taken from the reply size rather than read
		/// from the message.
		/// </summary>
		private class Data_GetHostName : IPackable
		{
			public Message_String name;
			public Message_DWord64 id;

			public Data_GetHostName(long ID)
			{
				id = new Message_DWord64(ID);
				name = new Message_String();
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTNAME;
			}
			public void UnPackFrom(CMessage message)
			{
				// Only a GETHOSTNAMEREP reply is parsed; any other type leaves name as freshly
				// constructed.
				if (message.Type == CCommunicationCommands.GETHOSTNAMEREP)
				{
					// Treats everything after the first 8 bytes of the reply size as string
					// content.
					name.length = new Message_DWord(message.Size - 8);
					name.UnPackFrom(message);
				}
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}


		/// <summary>
		/// Fetches a host's precedence. It starts at -1, so HostInfo.isValid fails if the reply
		/// type is not GETHOSTPRECEDENCE.
		/// </summary>
		private class Data_GetHostPrecedence : IPackable
		{
			public Message_DWord precedence;
			public Message_DWord64 id;

			public Data_GetHostPrecedence(long ID)
			{
				id = new Message_DWord64(ID);
				precedence = new Message_DWord(-1);
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTPRECEDENCE;
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETHOSTPRECEDENCE)
				{
					precedence.UnPackFrom(message);
				}
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}


		/// <summary>
		/// Fetches a host's active flag. It defaults to -1 when the reply type does not match, and
		/// isValid checks for that.
		/// </summary>
		private class Data_GetHostActive : IPackable
		{
			public Message_DWord active;
			public Message_DWord64 id;

			public Data_GetHostActive(long ID)
			{
				id = new Message_DWord64(ID);
				active = new Message_DWord(-1);
			}

			public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTACTIVE;
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETHOSTACTIVE)
				{
					active.UnPackFrom(message);
				}
			}
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>
		/// Fetches a host's device-init value, with the same -1 default and type check as the other
		/// getters.
		/// </summary>
		private class Data_GetHostDeviceInit : IPackable
		{
			public Message_DWord init;
			public Message_DWord64 id;

			public Data_GetHostDeviceInit(long ID)
			{
				id = new Message_DWord64(ID);
				init = new Message_DWord(-1);
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTINIT;
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETHOSTINIT)
				{
					init.UnPackFrom(message);
				}
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>
		/// Fetches a host's new-device action, which GetHostInfo stores in HostInfo.newDevice; the
		/// default is -1.
		/// </summary>
		private class Data_GetHostDeviceAction : IPackable
		{
			public Message_DWord deviceaction;
			public Message_DWord64 id;

			public Data_GetHostDeviceAction(long ID)
			{
				id = new Message_DWord64(ID);
				deviceaction = new Message_DWord(-1);
			}

			public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTDEVICEACTION;
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETHOSTDEVICEACTION)
				{
					deviceaction.UnPackFrom(message);
				}
			}
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		/// <summary>
		/// Fetches a host's service value. On a mismatched reply type, the body is read into error
		/// instead of service.
		/// </summary>
		private class Data_GetHostServiceRunning : IPackable
		{
			public Message_DWord service;
			public Message_DWord64 id;
			public Message_DWord error;

			public Data_GetHostServiceRunning(long ID)
			{
				id = new Message_DWord64(ID);
			}

			public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTSERVICE;
				// Both fields are recreated on every PackTo, so a reused object does not keep a
				// previous reply's values.
				error = new Message_DWord(-1);
				service = new Message_DWord();
			}

			public void UnPackFrom(CMessage message)
			{
				// A matching reply resets error to a fresh DWord and reads service.
				if (message.Type == CCommunicationCommands.GETHOSTSERVICE)
				{
					error = new Message_DWord();
					service.UnPackFrom(message);
				}
				else
				{
					// Any other reply type is read as an error code, and service keeps its freshly
					// constructed value.
					error.UnPackFrom(message);
				}
			}
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}


		/// <summary>
		/// Flat snapshot of the settings for either a host or a host group. The group getter fills
		/// only name, deviceInit and newDevice.
		/// </summary>
		public struct HostInfo
		{
			public string name;
			public int active;
			public int precedence;
			public int deviceInit;
			public int newDevice;
			public int armor;
			public int clientMode;

			public bool isOnlyGUI;

			/// <summary>
			/// Requires active, precedence, deviceInit and newDevice to be non-negative and the
			/// name to be non-empty. The -1 defaults of the getters make a missing reply fail here.
			/// armor, clientMode and isOnlyGUI are not checked.
			/// </summary>
			public bool isValid()
			{
				if (active >= 0
					&& precedence >= 0
					&& deviceInit >= 0
					&& newDevice >= 0
					&& name.Length > 0)
					return true;
				else
					return false;
			}
		}

		#region GetHostInfo
		/// <summary>
		/// Makes eight separate round trips for one host (name, active, precedence, device init,
		/// device action, service, client mode, GUI-only) and copies each result into one HostInfo.
		/// Each request is independent, so a failure in one leaves only that field at its default.
		/// </summary>
		public static HostInfo GetHostInfo(long id)
		{
			HostInfo hi = new HostInfo();

			Data_GetHostName ghname = new Data_GetHostName(id);
			Dispatcher.Communicate(ghname, ghname);
			hi.name = ghname.name.data;

			Data_GetHostActive ghactive = new Data_GetHostActive(id);
			Dispatcher.Communicate(ghactive, ghactive);
			hi.active = ghactive.active.data;

			Data_GetHostPrecedence ghprecedence = new Data_GetHostPrecedence(id);
			Dispatcher.Communicate(ghprecedence, ghprecedence);
			hi.precedence = ghprecedence.precedence.data;

			Data_GetHostDeviceInit ghinit = new Data_GetHostDeviceInit(id);
			Dispatcher.Communicate(ghinit, ghinit);
			hi.deviceInit = ghinit.init.data;

			Data_GetHostDeviceAction ghaction = new Data_GetHostDeviceAction(id);
			Dispatcher.Communicate(ghaction, ghaction);
			hi.newDevice = ghaction.deviceaction.data;

			Data_GetHostServiceRunning ghservice = new Data_GetHostServiceRunning(id);
			Dispatcher.Communicate(ghservice, ghservice);
			hi.armor = ghservice.service.data;

			// The client-mode request reuses the generic id packer from CQuarantineDispatcher, and
			// the reply goes into a separate DWord whose preset -1 remains if nothing is read.
			Message_DWord clientmode = new Message_DWord(-1);
			CQuarantineDispatcher.Data_IDPacker idp = new CQuarantineDispatcher.Data_IDPacker(id, CCommunicationCommands.GETCLIENTMODE);
			Dispatcher.Communicate(idp, clientmode);
			hi.clientMode = clientmode.data;

			hi.isOnlyGUI = IsOnlyGui(id);

			return hi;
		}
		public static bool IsOnlyGui(long id)
		{
			CQuarantineDispatcher.Data_IDPacker idp = new CQuarantineDispatcher.Data_IDPacker(id, 4294903076u);
			Message_DWord msg = new Message_DWord();
			Dispatcher.Communicate(idp, msg);
			// Result has to be 1 to trigger the GUI-only behavior
			return (msg.data == 1);
		}
		#endregion

		#region SetHostInfo
		/// <summary>
		/// Sends five setter requests in sequence by reusing one SetInfo_Int32 and switching its
		/// value and command with Change. Every request is still sent after an earlier failure,
		/// because Communicate runs as its own statement. The method returns true only if all five
		/// replies were 1.
		/// </summary>
		public static bool SetHostInfo(long id, HostInfo info)
		{
			bool ret = true;
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, info.newDevice, CCommunicationCommands.SETHOSTACTIVE);

			Dispatcher.Communicate(ushort_int, ushort_int);
			ret = ret && ushort_int.result == 1;

			ushort_int.Change(info.armor, CCommunicationCommands.SETHOSTSERVICE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			ret = ret && ushort_int.result == 1;
			
			ushort_int.Change(info.deviceInit, CCommunicationCommands.SETHOSTINIT);
			Dispatcher.Communicate(ushort_int, ushort_int);
			ret = ret && ushort_int.result == 1;
			
			ushort_int.Change(info.precedence, CCommunicationCommands.SETHOSTPRECEDENCE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			ret = ret && ushort_int.result == 1;

			ushort_int.Change(info.clientMode, CCommunicationCommands.SETCLIENTMODE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			ret = ret && ushort_int.result == 1;

			return ret;
		}
		/// <summary>
		/// Sends a single SETHOSTSERVICE value and returns the raw reply DWord, or -1 if none was
		/// read.
		/// </summary>
		public static int SetHostServiceStop(long id, int val)
		{
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, val, CCommunicationCommands.SETHOSTSERVICE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			return ushort_int.result;
		}
		/// <summary>
		/// Sends a single SETHOSTACTIVE value and returns the raw reply DWord, or -1 if none was
		/// read.
		/// </summary>
		public static int SetHostNewDeviceAction(long id, int val)
		{
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, val, CCommunicationCommands.SETHOSTACTIVE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			return ushort_int.result;
		}
		/// <summary>
		/// Sends a single SETHOSTINIT value and returns the raw reply DWord, or -1 if none was
		/// read.
		/// </summary>
		public static int SetHostDeviceInit(long id, int val)
		{
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, val, CCommunicationCommands.SETHOSTINIT);
			Dispatcher.Communicate(ushort_int, ushort_int);
			return ushort_int.result;
		}
		/// <summary>
		/// Sends a single SETCLIENTMODE value and returns the raw reply DWord, or -1 if none was
		/// read.
		/// </summary>
		public static int SetHostHiddenMode(long id, int val)
		{
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, val, CCommunicationCommands.SETCLIENTMODE);
			Dispatcher.Communicate(ushort_int, ushort_int);
			return ushort_int.result;
		}
		/// <summary>
		/// Generic setter that packs a 64-bit id and a 32-bit value under a configurable command
		/// type and reads back one result DWord.
		/// </summary>
		private class SetInfo_Int32 : IPackable
		{
			private long id;
			private int info;
			private uint type;
			public int result;

			public SetInfo_Int32(long id, int info, uint type)
			{
				this.id = id;
				this.info = info;
				result = -1;
				this.type = type;
			}
			/// <summary>
			/// Lets the same object carry another value and command; the id stays fixed.
			/// </summary>
			public void Change(int info, uint type)
			{
				this.info = info;
				this.type = type;
			}
            #region IPackable Members
            public void PackTo(CMessage message)
			{
				message.Type = type;
				message.addDWord64(id);
				message.addDWord(info);
				// Resets result on every pack, so a reused object never reports the previous
				// command's reply if no new reply is unpacked.
				result = -1;
			}

			public void UnPackFrom(CMessage message)
			{
				result = message.getDWord();
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}

		}
		#endregion

		#region AddHostToHostGroup
		/// <summary>
		/// Passes the group id first and the host id second to the shared AddBlockerTo helper,
		/// together with the ADDHOSTTOHOSTGROUP command.
		/// </summary>
		public static int AddHostToHostGroup(long groupId, long hostId)
		{
			return CFilterDispatcher.AddBlockerTo(groupId, hostId, CCommunicationCommands.ADDHOSTTOHOSTGROUP);
		}
		#endregion

		#region GetHostIDByName
		/// <summary>
		/// Returns the id from the reply, or 0 when nothing was unpacked, because PackTo resets it.
		/// </summary>
		public static long GetHostIDByName(string name)
		{
			NamePacker np = new NamePacker(name);
			Dispatcher.Communicate(np, np);
			return np.id;
		}

		private class NamePacker : IPackable
		{
			string name;
			public long id;
			public NamePacker(string name)
			{
				this.name = name;
			}

            #region IPackable Members
            public void PackTo(CMessage message)
			{
				message.Type = 4294903848u;
				message.addStringLength(name);
				id = 0;
			}

			public void UnPackFrom(CMessage message)
			{
				id = message.getDWord64();
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion
		#endregion
		#endregion
		#region Hostgroup functions

		#region GetHostGroupList
		/// <summary>
		/// Same conversion as GetHostList: the entries become longs, and a null list becomes an
		/// empty array.
		/// </summary>
		public static long[] GetHostGroupList()
		{
			Data_GetHostGroupList getList = new Data_GetHostGroupList();
			Dispatcher.Communicate(getList, getList);
			if (getList.grouplist.data == null)
			{
				return new long[0];
			}
			long[] ret = new long[getList.grouplist.data.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				ret[i] = ((Message_DWord64)getList.grouplist.data[i]).data;
			}
			return ret;
		}
		private class Data_GetHostGroupList :IPackable
		{
			public Message_List grouplist;

			public Data_GetHostGroupList()
			{
				grouplist = new Message_List();
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				message.Type = CCommunicationCommands.GETHOSTGROUPLIST;
			}

			public void UnPackFrom(CMessage message)
			{
				// As in GetHostList, the caller turns a null list into an empty array; this
				// branch and the parse below leave data set.
				if (message.Size == CCommunicationCommands.MSGMINSIZE + 4)
				{
					grouplist.data = new Message_DWord[0];
					return;
				}
				// Same sizing rule as the host list: skip 8 bytes, then 8 bytes per group id. A
				// payload of minSize + 16 yields one group.
				grouplist.length = new Message_DWord((message.Size - message.minSize - 8) >> 3); // /8
				new Message_DWord64().UnPackFrom(message);
				grouplist.data = new Message_DWord64[grouplist.length.data];
				for (int i = 0; i < grouplist.length.data; i++)
				{
					grouplist.data[i] = new Message_DWord64();
				}
				grouplist.UnPackFrom(message);
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

		#region GetHostGroupInfo
		/// <summary>
		/// Returns the name as filled by UnPackFrom; it is only set when the reply carries the
		/// expected type.
		/// </summary>
		public static string GetHostGroupName(long id)
		{
			Data_GetHostGroupName getName = new Data_GetHostGroupName(id);
			Dispatcher.Communicate(getName, getName);
			return getName.name.data;
		}
		private class Data_GetHostGroupName : IPackable
		{
			public Message_String name;
			public Message_DWord64 id;

			public Data_GetHostGroupName(long ID)
			{
				id = new Message_DWord64(ID);
				name = new Message_String();
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTGROUPNAME;
			}
			public void UnPackFrom(CMessage message)
			{
				if (message.Type == CCommunicationCommands.GETHOSTNAMEREP + 1)
				{
					name.length = new Message_DWord(message.Size - 8);
					name.UnPackFrom(message);
				}
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

		#region SetHostGroupInfo
		/// <summary>
		/// Returns true only when the reply DWord is exactly 1; the preset -1 covers a missing
		/// reply.
		/// </summary>
		public static bool SetHostGroupName(long id, string name)
		{
			Data_SetHostGroupName sg = new Data_SetHostGroupName(id, name);
			Dispatcher.Communicate(sg, sg);

			if (sg.error.data == 1)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Packs the group id before the length-prefixed name, then sets SETHOSTGROUPNAME as the
		/// type.
		/// </summary>
		private class Data_SetHostGroupName : IPackable
		{
			public Message_String_Length name;
			public Message_DWord64 id;
			public Message_DWord error;

			public Data_SetHostGroupName(long ID, string GroupName)
			{
				name = new Message_String_Length(GroupName);
				id = new Message_DWord64(ID);
				error = new Message_DWord(-1);
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				id.PackTo(message);
				name.PackTo(message);
				message.Type = CCommunicationCommands.SETHOSTGROUPNAME;
			}

			public void UnPackFrom(CMessage message)
			{
				error.UnPackFrom(message);
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion
		#region DeleteHostGroup
		/// <summary>
		/// Delegates to CQuarantineDispatcher.ClearMessage with the REMOVEHOSTGROUP command and
		/// returns its result.
		/// </summary>
		public static bool DeleteHostGroup(long id)
		{
			return CQuarantineDispatcher.ClearMessage(id, CCommunicationCommands.REMOVEHOSTGROUP);
		}
		#endregion

        #region IsDeviceGloballiLocked
        /// <summary>
        /// Maps the bool to 1 or 0 and reports success only when the reply DWord is 1.
        /// </summary>
        public static bool SetDeviceLocked(long hostid, string mountpoint,bool locked)
		{
			Data_SetDeviceState ds = new Data_SetDeviceState(hostid, (locked ? 1 : 0), mountpoint, CCommunicationCommands.SETDEVICELOCKED);
			Dispatcher.Communicate(ds, ds);
			if (ds.retval == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// Sends the state value as given, through the same request shape as SetDeviceLocked;
        /// success again means a reply of exactly 1.
        /// </summary>
        public static bool SetDeviceState(long hostid, string mountpoint, int state)
		{
			Data_SetDeviceState ds = new Data_SetDeviceState(hostid, state, mountpoint, 16715014u);
			Dispatcher.Communicate(ds, ds);
			if (ds.retval == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        #endregion


        #region SetHostGroupInfo
        /// <summary>
        /// Sends only the parts that are set. A negative newDevice or deviceInit is skipped, and
        /// the name is sent only for a non-zero id. With a HostInfo from GetHostGroupInfo (both
        /// values -1), only the name request goes out. If every part is skipped, the method returns
        /// true without any request.
        /// </summary>
        public static bool SetHostGroupInfo(long id, HostInfo info)
		{
			bool ret = true;
			SetInfo_Int32 ushort_int = new SetInfo_Int32(id, info.newDevice, CCommunicationCommands.SETHOSTACTIVE);

			// Uses &=, so each sent request's result is folded into ret in order.
			if (info.newDevice >= 0)
			{
				Dispatcher.Communicate(ushort_int, ushort_int);
				ret &= ushort_int.result == 1;
			}
			if (info.deviceInit >= 0)
			{
				ushort_int.Change(info.deviceInit, CCommunicationCommands.SETHOSTINIT);
				Dispatcher.Communicate(ushort_int, ushort_int);
				ret &= ushort_int.result == 1;
			}
			if (id != 0)
			{
				Data_SetHostGroupName sg = new Data_SetHostGroupName(id, info.name);
				Dispatcher.Communicate(sg, sg);
				ret &= sg.error.data == 1;
			}
			return ret;
		}
		#endregion

		#region GetHostGroupInfo
		/// <summary>
		/// Fetches only the group name; the other int fields keep their zero defaults.
		/// </summary>
		public static HostInfo GetHostGroupInfo(long id)
		{
			HostInfo hi = new HostInfo();
			Data_GetHostGroupName ghname = new Data_GetHostGroupName(id);
			Dispatcher.Communicate(ghname, ghname);
			hi.name = ghname.name.data;

			//HostInfo.precedence isn't used for groups in MGC
			//HostInfo.active isn't used for groups in MGC
			//HostInfo.armor isn't used for groups in MGC

			hi.deviceInit = -1;
			// The -1 values make SetHostGroupInfo skip these two settings when this HostInfo is
			// passed back unchanged.
			hi.newDevice = -1;
			return hi;
		}
		#endregion

		#region GetHostListOfHostGroup
		/// <summary>
		/// Returns an empty array when no list was parsed; otherwise it casts each entry, just as
		/// GetHostList does.
		/// </summary>
		public static long[] GetHostListOfHostGroup(long id)
		{
			Data_GetHostListOfHostGroup dGetList = new Data_GetHostListOfHostGroup(id);
			Dispatcher.Communicate(dGetList, dGetList);

			if (dGetList.hostlist.data == null)
			{
				return new long[0];
			}
			long[] ret = new long[dGetList.hostlist.data.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				ret[i] = ((Message_DWord64)dGetList.hostlist.data[i]).data;
			}
			return ret;
		}
		private class Data_GetHostListOfHostGroup : IPackable
		{
			public Message_DWord64 groupid;
			public Message_List hostlist;

			public Data_GetHostListOfHostGroup(long GroupID)
			{
				groupid = new Message_DWord64(GroupID);
				hostlist = new Message_List();
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.clean();
				groupid.PackTo(message);
				message.Type = CCommunicationCommands.GETHOSTLISTOFHOSTGROUP;
			}

			public void UnPackFrom(CMessage message)
			{
				// Unlike the other list readers, this one has no check on the minimum message
				// size. The computed count alone decides, so a count of 0 or less yields an empty
				// array.
				hostlist.length = new Message_DWord((message.Size - message.minSize - 8) >> 3); // /8
				if (hostlist.length.data > 0)
				{
					new Message_DWord64().UnPackFrom(message);
					hostlist.data = new Message_DWord64[hostlist.length.data];
					for (int i = 0; i < hostlist.length.data; i++)
					{
						hostlist.data[i] = new Message_DWord64();
					}
					hostlist.UnPackFrom(message);
				}
				else
				{
					hostlist.data = new Message_DWord64[0];
				}
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

		#region RemoveHostFromHostGroup
		/// <summary>
		/// The result comes from CQuarantineDispatcher.ResultMessage; this object supplies only the
		/// request.
		/// </summary>
		public static bool RemoveHostFromHostGroup(long group, long host)
		{
			return CQuarantineDispatcher.ResultMessage(new Data_RemoveHostFromHostGroup(group, host));
		}
		private class Data_RemoveHostFromHostGroup : IPackable
		{
			private long hostID;
			private long groupID;

			public Data_RemoveHostFromHostGroup(long group, long host)
			{
				this.groupID = group;
				this.hostID = host;
			}
            #region IPackable Members

            public void PackTo(CMessage message)
			{
				message.Type = CCommunicationCommands.REMOVEHOSTFROMHOSTGROUP;
				// Packs the host id before the group id, the reverse of the constructor's argument
				// order.
				message.addDWord64(hostID);
				message.addDWord64(groupID);
			}

			public void UnPackFrom(CMessage message)
			{
				// Any attempt to unpack a reply into this object throws.
				throw new System.UnauthorizedAccessException("RemoveHostFromHostGroup can't be unpacked");
			}
			#endregion
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}
		#endregion

        #region IsHostGroupDBSaved
        /// <summary>
        /// Sends the group id with the ISHOSTGROUPDBSAVED command and returns the 64-bit value from
        /// the reply.
        /// </summary>
        public static long GetCurrentRevision(long id)
		{
			CQuarantineDispatcher.Data_IDPacker ipacker = new Blockers.CQuarantineDispatcher.Data_IDPacker(id,  CCommunicationCommands.ISHOSTGROUPDBSAVED);
			Message_DWord64 ret = new Message_DWord64();
			Dispatcher.Communicate(ipacker,ret);
			return ret.data;
		}
        #endregion
		#endregion
	}
}

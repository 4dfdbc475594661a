/*
 * Client-side calls for managing update packages, their components and version records on the
 * server. Each public static method builds a request object that implements IPackable, passes it
 * to ServerCommunication.Dispatcher.Communicate, and reads the result back from the object that
 * unpacked the reply. Most calls use one object both to pack the request and to unpack the answer.
 * The version-info calls use separate request and reply objects. Reply handlers fill their fields
 * only when the reply carries the expected message type, so a mismatched reply leaves the
 * constructor defaults in place.
 */
using System;
using System.ComponentModel;
using System.IO;

using DevExpress.XtraGrid.Columns;

using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.AutoUpdate;

namespace BrivaNo.Communication.Functions.AutoUpdate
{
	public class Dispatcher
	{
		/// <summary>
		/// Data_CreateUpdatePackage sends these values as a 32-bit word, and Data_GetPackageInfo
		/// reads them back the same way. Invalid (0) marks a PackageInfo that no matching reply has
		/// filled.
		/// </summary>
		public enum Update {
			Invalid = 0,
			Client  = 0x00010000,
			Gui     = 0x00020000,
			Server  = 0x00030000,
			Service = 0x00000001,
			Kernel  = 0x00000002,
			EagleGlue = 0x00000003,
			All     = 0x000000ff,
		}
		/// <summary>
		/// Num is not a real component kind: Data_GetComponentInfo uses it as the "not filled"
		/// marker.
		/// </summary>
		public enum Component {
			Installer,
			File,
			Readme,
			Changelog,
			Num
		}
		public struct PackageInfo {
			public long revision;
			public long numberOfComponents;
			public Update type;
		}
		public struct ComponentInfo {
			public long revision;
			public long contentSize;
			public Component type;
			public string filename;
		}
		public class VersionInfo {
			public string   description;
			public string   revision;
			public DateTime time;
			public VersionInfo(CMessage message) {
				UnPackFrom(message);
			}
			/// <summary>
			/// Fields are read in a fixed order: a 64-bit revision formatted by
			/// MainDatabase.BuildRevisionString, a 64-bit time converted by Time.toDateTime, then a
			/// 32-bit length followed by the description. Data_GetVersionInfos calls this once per
			/// entry on the same message, so each call must consume exactly its own fields.
			/// </summary>
			public void UnPackFrom(CMessage message) {
				revision    = MainDatabase.BuildRevisionString(message.getDWord64());
				time        = Time.toDateTime(message.getDWord64());
				description = message.getString(message.getDWord());
			}
		}

		/// <summary>
		/// Returns true only when a reply typed UpdateAddPackage carried a nonzero package id.
		/// </summary>
		public static bool CreateUpdatePackage(Update type, long revision) {
			Data_CreateUpdatePackage data = new Data_CreateUpdatePackage(type,revision);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if (data.id != 0) return true;
			return false;
		}
		/// <summary>
		/// The local file is read while the request is being packed, so an unreadable or empty file
		/// surfaces as FileNotFoundException from PackTo.
		/// </summary>
		public static bool AddComponentToPackage(long package, ComponentInfo info, string localfile) {
			Data_AddComponent data = new Data_AddComponent(package,info,localfile);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			if (data.id != 0) return true;
			return false;
		}
		public static long[] GetComponentList(long package) {
			return CRuleGroupDispatcher.GetIDList(package,(uint)MessageType.UpdateComponentList);
		}
		public static long[] GetPackageList() {
			return CRuleGroupDispatcher.GetIDList((uint)MessageType.UpdatePackageList);
		}
		/// <summary>
		/// If the reply is not typed UpdatePackageInfo, the result keeps type Update.Invalid and
		/// zero counts, so callers should check the type.
		/// </summary>
		public static PackageInfo GetPackageInfo(long package) {
			Data_GetPackageInfo data = new Data_GetPackageInfo(package);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			return data.info;
		}
		/// <summary>
		/// A mismatched reply leaves the type as Component.Num and the filename null.
		/// </summary>
		public static ComponentInfo GetComponentInfo(long packageID, long componentID) {
			Data_GetComponentInfo data = new Data_GetComponentInfo(packageID,componentID);
			ServerCommunication.Dispatcher.Communicate(data,data,0);
			return data.info;
		}
		public static bool SetHostRevision(long hostID, long revision, string description) {
			RevisionPacker packer = new RevisionPacker(hostID,revision,description);
			return CQuarantineDispatcher.ResultMessage(packer);
		}
		/// <summary>
		/// If the reply is not typed Invariant, the answer keeps the empty array from its
		/// constructor, so the result is not null.
		/// </summary>
		public static VersionInfo[] GetVersionInfos(long id) {
			CQuarantineDispatcher.Data_IDPacker              packer = new CQuarantineDispatcher.Data_IDPacker((long)id,(uint)MessageType.Invariant);
			Data_GetVersionInfos answer = new Data_GetVersionInfos();
			ServerCommunication.Dispatcher.Communicate(packer,answer,0);
			return answer.infos;

		}
		/// <summary>
		/// This makes two round trips: first the name is resolved to a 64-bit id, then the id
		/// overload fetches the entries.
		/// </summary>
		public static VersionInfo[] GetVersionInfos(string name) {
			ServerCommunication.Message_String_Length packer = new Message_String_Length(name,(uint)MessageType.UpdateGetVersionInfosFromName);
			Message_DWord64                           answer = new Message_DWord64();
			ServerCommunication.Dispatcher.Communicate(packer,answer,0);
			// A zero id returns an empty array without making the second request.
			if (answer.data != 0) {
				return GetVersionInfos(answer.data);
			} else {
				return new VersionInfo[0];
			}
		}
		private class Data_CreateUpdatePackage : IPackable 
		{
			private Update type;
			private long revision;
			public long id;
			public Data_CreateUpdatePackage(Update type, long revision) {
				this.type     = type;
				this.revision = revision;
				id            = 0;
			}
			/// <summary>
			/// Payload: the update type as a 32-bit word, then the 64-bit revision.
			/// </summary>
			public void PackTo(CMessage message) {
				message.Type = (uint)MessageType.UpdateAddPackage;
				message.addDWord((int)type);
				message.addDWord64(revision);
			}

			/// <summary>
			/// id stays 0 unless the type matches, and that is what CreateUpdatePackage tests.
			/// </summary>
			public void UnPackFrom(CMessage message) {
				if (message.Type == (uint)MessageType.UpdateAddPackage)
				{
					id = message.getDWord64();
				}
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
		public class Data_AddComponent : IPackable
		{
			private const int buffsize = 4096;
			private long package;
			private ComponentInfo info;
			private string localfile;
			public long id;
			public Data_AddComponent(long package, ComponentInfo info, string localfile) {
				this.info      = info;
				this.localfile = localfile;
				this.package   = package;
				id             = 0;
			}

			/// <summary>
			/// Reads the whole file into a growing buffer of 4096-byte blocks, then appends a
			/// 32-bit length and the raw bytes. Example with a 20000-byte file: blocks 0 to 3 fill
			/// the initial 16384 bytes; at i=4 the buffer doubles to 32768 bytes, the read returns
			/// 3616, and the loop stops with length 20000.
			/// </summary>
			public static void AddFileToMessage(string filename, CMessage message) {
				System.IO.FileStream file   = new System.IO.FileStream(filename,System.IO.FileMode.Open,System.IO.FileAccess.Read);
				long                 length = 0;
				byte[]               data   = new byte[4*buffsize];
				int                  blocks = 4;
				int                  i      = 0;
				int                  read;
				do {
					// When the next block would not fit, the buffer doubles and the existing
					// content is copied over.
					if (i >= blocks) {
						byte[] tmp = new byte[2*blocks*buffsize];
						data.CopyTo(tmp,0);
						blocks *= 2;
						data    = tmp;				
					}
					read    = file.Read(data,i*buffsize,buffsize);
					i++;
					length += read;
				} while (read == buffsize);
				file.Close();
				
				// An empty file is reported as FileNotFoundException.
				if (length == 0) {
					throw new System.IO.FileNotFoundException("Could not read file",filename);
				}
				message.addDWord((int)length);
				message.addRaw(data,(int)length);
			}
			/// <summary>
			/// Payload order: package id, component type as a 32-bit word, revision, filename with
			/// a 64-bit length prefix, then the file length and content.
			/// </summary>
			public void PackTo(CMessage message) {
				message.Type = (uint)MessageType.UpdateAddComponent;
				message.addDWord64(package);
				message.addDWord((int)info.type);
				message.addDWord64(info.revision);
				message.addStringLength64(info.filename);
				try {
					AddFileToMessage(localfile,message);
				}catch (Exception ex) {
					Logger.DoNothing(ex);
					throw new System.IO.FileNotFoundException("Could not read file",localfile);
				}
			}

			public void UnPackFrom(CMessage message) {
				if (message.Type == (uint)MessageType.UpdateAddComponent)
				{
					id = message.getDWord64();
				}
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
		private class Data_GetPackageInfo : IPackable
		{
			public PackageInfo info;
			private long id;
			public Data_GetPackageInfo(long package) {
				id = package;
				// Invalid stays in place unless a reply typed UpdatePackageInfo arrives.
				info.type = Update.Invalid;
			}
			public void PackTo(CMessage message) {
				message.addDWord64(id);
				message.Type = (uint)MessageType.UpdatePackageInfo;
			}

			public void UnPackFrom(CMessage message) {
				if (message.Type == (uint)MessageType.UpdatePackageInfo)
				{
					// The read order must match the server's reply layout: revision, component
					// count, then type.
					info.revision           = message.getDWord64();
					info.numberOfComponents = message.getDWord64();
					info.type               = (Update)message.getDWord();
				}
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
		private class Data_GetComponentInfo : IPackable
		{
			private long pid, cid;
			public ComponentInfo info;
			public Data_GetComponentInfo(long package, long component) {
				pid = package;
				cid = component;
				// Num marks info that no matching reply has filled.
				info.type = Component.Num;
			}
			public void PackTo(CMessage message) {
				message.addDWord64(pid);
				message.addDWord64(cid);
				message.Type = (uint)MessageType.UpdateComponentInfo;
			}

			public void UnPackFrom(CMessage message) {
				if (message.Type == (uint)MessageType.UpdateComponentInfo)
				{
					info.revision    = message.getDWord64();
					info.contentSize = message.getDWord64();
					info.type        = (Component)message.getDWord();
					info.filename    = message.getString(message.getDWord());
				}
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
		/// <summary>
		/// Used only as an outgoing request. Unpacking throws.
		/// </summary>
		private class RevisionPacker : IPackable
		{
			private long hid,rid;
			private string desc;

			public RevisionPacker(long hostid, long revisionID, string description) {
				hid  = hostid;
				rid  = revisionID;
				desc = description;
			}
			
			public void PackTo(CMessage message) {
				message.Type = (uint)MessageType.SetRevision;
				message.addDWord64(hid);
				message.addDWord64(rid);
				message.addStringLength(desc);
			}

			public void UnPackFrom(CMessage message) {
				throw new UnauthorizedAccessException("RevisionPacker unpack called");
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
		/// <summary>
		/// Used only to receive a reply. Packing throws.
		/// </summary>
		public class Data_GetVersionInfos : IPackable
		{
			public VersionInfo[] infos;
			public Data_GetVersionInfos() {
				infos = new VersionInfo[0];
			}
			public void PackTo(CMessage message) {
				throw new UnauthorizedAccessException("VersionInfos packed");
			}

			public void UnPackFrom(CMessage message) {
				if (message.Type == (uint)MessageType.Invariant)
				{
					// A 32-bit entry count is followed by that many VersionInfo records, read in
					// sequence.
					infos = new VersionInfo[message.getDWord()];
					for (int i = 0; i < infos.Length; i++) {
						infos[i] = new VersionInfo(message);
					}
				}
			}

			public void OnError(Exception ex) {
				Logger.DoLog(ex);
			}		
		}
	}
}

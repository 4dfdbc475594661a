using System;
using System.IO;
using System.Text;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.AutoInstall
{
	public class Dispatcher
	{
		const int ReadBufferSize = 1024;

		public enum TASK_PROCESS
		{ 
			FIRSTSTART = 0x101, 
			BEFORECONNECT = 0x102,
			WAITRESPONSE = 0x103,
			FINISHED = 0x104,
			FAILED = 0x1FF
		}
		public enum TASK_STATUS
		{
			NONE = 0xF00,
			DNSREFUSED = 0xF01,
			ACCESSDENIED = 0xF02,
			NOENDPOINT = 0xF03,
			RETRYABLEFAIL = 0xF04,
			INPROGRESS = 0xF05,
			FINISHED = 0xF06,
			FAILED = 0xFFF
		}

		public static bool StartInstall(long pack, string name)
		{
			return Blockers.CRuleGroupDispatcher.SetName(pack, name, 0xFFFF0820u);
		}

		public static long[] Updates()
		{
			return Blockers.CRuleGroupDispatcher.GetIDList(0xFFFF0826u);
		}

		public static string BuildString(TASK_STATUS status, TASK_PROCESS process)
		{
			if (status == TASK_STATUS.INPROGRESS)
				return
					MainDatabase.GetString(MainDatabase.StringTypes.AutoInstallStatus, (int)status) +
					":" +
					MainDatabase.GetString(MainDatabase.StringTypes.AutoInstallProcess, (int)process);
			else
				return
					MainDatabase.GetString(MainDatabase.StringTypes.AutoInstallStatus, (int)status);
		}

		public struct InstallationStatus
		{
			public TASK_PROCESS process;
			public TASK_STATUS status;
			public int retryCount;
			public int logSize;

			public void Init()
			{
				process = TASK_PROCESS.FAILED;
				status = TASK_STATUS.FAILED;
				retryCount = -1;
				logSize = -1;
			}
		}

		private class Data_InstallStatus : IPackable
		{
			long id;
			public InstallationStatus status;

			public Data_InstallStatus(long id)
			{
				this.id = id;
				status = new InstallationStatus();
				status.Init();
			}

			public void PackTo(CMessage message)
			{
				message.Type = 0xFFFF0821u;
				message.addDWord64(id);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == 0xFFFF0821u)
				{
					status.process = (TASK_PROCESS)message.getDWord();
					status.status = (TASK_STATUS)message.getDWord();
					status.retryCount = message.getDWord();
					status.logSize = message.getDWord();
				}
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public static InstallationStatus GetInstallStatus(long installid)
		{
			Data_InstallStatus msg = new Data_InstallStatus(installid);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(msg, msg);
			return msg.status;
		}

		private class Data_AbortInstall : IPackable
		{
			long id;
			uint mType;
			public int result;
			public Data_AbortInstall(long id, uint mType)
			{
				this.id = id;
				result = -1;
				this.mType = mType;
			}

			public void PackTo(CMessage message)
			{
				message.Type = mType;
				message.addDWord64(id);
			}

			public void UnPackFrom(CMessage message)
			{
				result = message.getDWord();
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public static bool AbortInstallation(long installid)
		{
			Data_AbortInstall msg = new Data_AbortInstall(installid, 0xFFFF0822u);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(msg, msg);
			if (msg.result != 1)
				return false;
			else
				return true;
		}

		private class Data_GetTargetInstallation : IPackable
		{
			string machine;
			public long id;
			public Data_GetTargetInstallation(string machine)
			{
				id = 0;
				this.machine = machine;
			}

			public void PackTo(CMessage message)
			{
				message.Type = 0xFFFF0823u;
				message.addStringLength(machine);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == 0xFFFF0823u)
				{
					id = message.getDWord64();
				}
			}
			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public static long GetTargetInstallation(string machine)
		{
			Data_GetTargetInstallation msg = new Data_GetTargetInstallation(machine);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(msg, msg);
			return msg.id;
		}

		private class Data_GetTargetLog : IPackable
		{
			long id;
			public string[] logs;
			public Data_GetTargetLog(long id)
			{
				logs = new string[0];
				this.id = id;
			}

			public void PackTo(CMessage message)
			{
				message.Type = 0xFFFF0824u;
				message.addDWord64(id);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == 0xFFFF0824u)
				{
					logs = new string[message.getDWord()];

					for (int i = 0; i < logs.Length; i++)
					{
						logs[i] = message.getString(message.getDWord());
					}
				}
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public static string[] GetTargetLog(long id)
		{
			Data_GetTargetLog msg = new Data_GetTargetLog(id);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(msg, msg);
			return msg.logs;
		}

		public static bool DeleteInstallation(long installid)
		{
			Data_AbortInstall msg = new Data_AbortInstall(installid, 0xFFFF0825u);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(msg, msg);
			if (msg.result != 1)
				return false;
			else
				return true;
		}

		public static long[] GetAllInstallations()
		{
			return Blockers.CRuleGroupDispatcher.GetIDList(0xFFFF0826u);
		}

		public static string GetInstallTarget(long install)
		{
			return Blockers.CRuleGroupDispatcher.GetName(install, 0xFFFF0827u);
		}

		public static long AddWholePackage(string filename)
		{
			byte[] result = new byte[0];
			try
			{
				using (FileStream temp = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					FileInfo finf = new FileInfo(filename);
					result = new byte[finf.Length];
					temp.Read(result, 0, (int)finf.Length);
				}

				Message_Raw issue = new Message_Raw(result, 0xFFFF0818u);
				Message_DWord64 rspn = new Message_DWord64(0);
				BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(issue, rspn);
				return rspn.data;
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
				return 0;
			}
		}

		public static long AddWholePackage(byte[] result)
		{
			Message_Raw issue = new Message_Raw(result, 0xFFFF0818u);
			Message_DWord64 rspn = new Message_DWord64(0);
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(issue, rspn);
			return rspn.data;
		}

		public static bool TransferLicence(long src, long dest)
		{
			Licences.Dispatcher.DoubleIDPacker transfer = new Licences.Dispatcher.DoubleIDPacker(src, dest,
				0xFFFFA002u);
			AutoReport.Dispatcher.OperationResult result = new AutoReport.Dispatcher.OperationResult();
			BrivaNo.Communication.ServerCommunication.Dispatcher.Communicate(transfer, result);
			return result.result == 1;
		}
	}
}

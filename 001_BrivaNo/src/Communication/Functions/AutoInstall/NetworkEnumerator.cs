using System;
using System.Windows.Forms;
using System.DirectoryServices;
using NetEnumerate;
using System.Threading;
using BrivaNo.Communication.PositionLoader;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Tools;

namespace BrivaNo.Communication.Functions.AutoInstall
{
	public class NetworkEnumerator : NetEnumerateControl, INetEnumerator
	{
		private LoadTreeList[] list;
		private TreeListNode[] lastNode;
		private BarItem[] baritems;

		public NetworkEnumerator(LoadTreeList[] list, BarItem[] items)
		{
			this.list = list;
			lastNode = new TreeListNode[list.Length];
			dataLoader = ServerCommunication.Dispatcher.getThread(ServerCommunication.Dispatcher.CreateThread(new ThreadStart(StartInit),
				ServerCommunication.Dispatcher.ThreadStruct.ThreadReason.NetWork, false));
			foreach (LoadTreeList lst in list)
			{
				lst.Nodes.Clear();
			}
			baritems = items;
		}

		public void Start()
		{
			if (!dataLoader.IsAlive)
			{
				dataLoader = new Thread(new ThreadStart(base.StartInit));
				dataLoader.Start();
				for (int i = 0; i < baritems.Length; i++)
					if (baritems[i] != null)
					{
						for (int k = 0; k < baritems[i].Links.Count; k++)
						{
							baritems[i].Links[k].Bar.Visible = true;
						}
						baritems[i].Visibility = BarItemVisibility.Always;
						if (baritems[i] is MyProgressBar)
						{
							(baritems[i] as MyProgressBar).Start();
						}
					}
			}
		}

		public void Stop()
		{
			if (dataLoader != null && dataLoader.IsAlive)
			{
				dataLoader.Abort();
			}
		}

		private Thread dataLoader;

		private TreeListNode AppendNodeWithCheck(object data, TreeListNode node, LoadTreeList list)
		{
			if (node == null)
				foreach (TreeListNode ch in list.Nodes)
				{
					if ((string)ch[list.Columns[0]] == (string)((object[])data)[0])
						return ch;
				}
			else
				foreach (TreeListNode ch in node.Nodes)
				{
					if ((string)ch[list.Columns[0]] == (string)((object[])data)[0])
						return ch;
				}
			return list.AppendNode(data, node);
		}

		private void DoAppendFunc(string data, bool machine, int id)
		{
			if (machine)
			{
				if (lastNode == null)
					return;
				string machineName = data;
				if (data.StartsWith(@"\\"))
					machineName = data.Substring(2);
				long instalid = AutoInstall.Dispatcher.GetTargetInstallation(machineName);
				string info = "";
				if (instalid != 0)
				{
					AutoInstall.Dispatcher.InstallationStatus stat = AutoInstall.Dispatcher.GetInstallStatus(instalid);
					info = Dispatcher.BuildString(stat.status, stat.process);
				}
				AppendNodeWithCheck(
					new object[] { machineName, machine ? 0 : -1, info, instalid }, lastNode[id], list[id]);
			}
			else
				lastNode[id] = AppendNodeWithCheck(new object[] { data, machine ? 0 : -1 }, null, list[id]);
		}

		private void DoAppendNode(string data, bool machine)
		{
			for (int id = 0; id < list.Length; id++)
			{
				if (list[id].InvokeRequired)
				{
					list[id].Invoke(
						new MyAppend(DoAppendFunc), new object[] { data, machine, id  });
				}
				else
				{
					DoAppendFunc(data, machine, id);
				}
			}
		}

		protected override void OnItemFound(string str, bool machine)
		{
			DoAppendNode(str, machine);
		}

		protected override void OnItemSearchFinished()
		{
			for (int i = 0; i < baritems.Length; i++)
				if (baritems[i] != null)
				{
					if (Main_Begin.main.InvokeRequired)
					{
						Main_Begin.main.BeginInvoke(new MyHide(MyItemHide), new object[] { baritems[i] });
					}
					else
					{
						MyItemHide(baritems[i]);
					}
				}
		}

		private void MyItemHide(BarItem item)
		{
			item.Visibility = BarItemVisibility.Never;
			for (int k = 0; k < item.Links.Count; k++)
			{
				item.Links[k].Bar.Visible = false;
			}
			if (item is MyProgressBar)
			{
				(item as MyProgressBar).Stop();
			}
		}
	}
}

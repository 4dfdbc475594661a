/*
 * Searches the Active Directory global catalog for computer objects on a background thread and
 * builds a tree list of domain, organizational units and computers from each result path.
 * Enumerate runs the search and passes every path to AddTreeNode, posting it to the UI thread with
 * BeginInvoke when needed. AddTreeNode parses the path and calls the findNodeWithAdd overloads,
 * which reuse a child with the same first-column text or append one. Start launches the thread and
 * shows the progress bar items, and OnItemSearchFinished hides them again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.DirectoryServices;
using DevExpress.XtraTreeList.Nodes;

using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.AutoInstall
{
	public class ADEnumerator:INetEnumerator
	{
		private static int PathStartSize = 5;
		private const string PathSeparator  = "/";

		private PositionLoader.LoadTreeList			list;
		private DevExpress.XtraBars.BarItem         baritems;
		private System.Threading.Thread             dataLoader;

		public ADEnumerator(PositionLoader.LoadTreeList list,DevExpress.XtraBars.BarItem items)
		{
            this.list	    =list;
            dataLoader		= BrivaNo.Communication.ServerCommunication.Dispatcher.getThread(BrivaNo.Communication.ServerCommunication.Dispatcher.CreateThread(new System.Threading.ThreadStart(Enumerate), BrivaNo.Communication.ServerCommunication.Dispatcher.ThreadStruct.ThreadReason.NetWork, false));
            list.Nodes.Clear();
			this.baritems = items;
		}
		public void Start()
		{
			// While an enumeration is still running, Start does nothing, so two searches never
			// fill the tree at once.
			if(!dataLoader.IsAlive)
			{
                dataLoader	= new System.Threading.Thread(new System.Threading.ThreadStart(Enumerate));
                dataLoader.Start();

				baritems.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				if(baritems is BrivaNo.Tools.MyProgressBar)
				{
					for(int i=0;i<baritems.Links.Count;i++)
							baritems.Links[i].Bar.Visible = true;
					((BrivaNo.Tools.MyProgressBar)baritems).Start();
				}
			}
		}
		public void Stop()
		{
			if(dataLoader!=null && dataLoader.IsAlive)
				dataLoader.Abort();
		}

		public void AddTreeNode(string path)
		{
			int i = path.IndexOf(PathSeparator,PathStartSize);
			if ( i < 0 ) i = PathStartSize;
			String DC = path.Substring(PathStartSize,i-PathStartSize);
			// Only paths containing "CN=" produce a node. The text after the first "CN=", up to
			// the next comma, becomes the computer name.
			int devS  = path.IndexOf("CN=");

			if(devS >= 0)
			{
				String computer = "";
				
				devS += 3;
				if(path.IndexOf(",",devS)>= 0 )
					computer = path.Substring(devS,path.IndexOf(",",devS) - devS);
				else
					computer = path.Substring(devS);

				TreeListNode node  			  = findNodeWithAdd(DC);
				
				int ouS;
				// Organizational units are walked from the last one to the first, each nested
				// under the previous node. In the example, Corp goes under srv and Sales under
				// Corp. Cutting the path at each match lets LastIndexOf find the next inner unit.
				ouS = path.LastIndexOf(",OU=");
				int ouE;
				String str = "";
				while(ouS >= 0 )
				{
					ouS   += 4;
					ouE = path.IndexOf(",",ouS);

					str = "";
					if(ouE>=0)
						str = path.Substring(ouS,ouE - ouS);
					else
						str = path.Substring(ouS);

					node = findNodeWithAdd(str,node);
				
					path = path.Substring(0,ouS-4);
					ouS = path.LastIndexOf(",OU=");

				}
			


				// A target of 0 leaves the status column empty.
				long   target  = Dispatcher.GetTargetInstallation(computer);
                string strInst = "";
				if(target != 0)
				{
					Dispatcher.InstallationStatus install =  Dispatcher.GetInstallStatus(target);
					strInst = Dispatcher.BuildString(install.status,install.process);
				}
				// Computer rows hold name, 0, status text and target, while domain and unit rows
				// carry -1 in the second column.
				findNodeWithAdd(
								computer,
								new object[]{computer,0,strInst,target},
								node
							   );
										
		
			}
		}
        private TreeListNode findNodeWithAdd(string nodename,object[] data,TreeListNode node)
		{
			int i;
			lock(list.Nodes)
			{
				for(i=0;i<node.Nodes.Count;i++)
				{
					// Children are matched by their first column, so a name seen again reuses the
					// existing node instead of adding a duplicate.
					if((string)node.Nodes[i][0]==nodename)
					{
						return node.Nodes[i];
					}
				}
				return list.AppendNode(data,node);
			}
		}
		private TreeListNode findNodeWithAdd(string nodename,TreeListNode node)
		{
			int i;
			lock(list.Nodes)
			{
				for(i=0;i<node.Nodes.Count;i++)
				{
					if((string)node.Nodes[i][0]==nodename)
					{
						return node.Nodes[i];
					}
				}
				return list.AppendNode(new object[]{nodename,-1},node);
			}
		}

		

        private TreeListNode findNodeWithAdd(string nodename)
		{
			int i;
			lock(list.Nodes.SyncRoot)
			{
				for(i=0;i<list.Nodes.Count;i++)
				{
					if((string)list.Nodes[i][0]==nodename)
					{
						return list.Nodes[i];
					}
				}
				return list.AppendNode(new object[]{nodename,-1},null);
			}
		}
		
		public void Enumerate()
		{
			
			// Any failure in the directory search is swallowed. The finish step below still runs,
			// so the progress bar is hidden either way.
			try
			{
			DirectoryEntry de = new DirectoryEntry("GC:");
			IEnumerator enu = de.Children.GetEnumerator();
			// Only the first child of the "GC:" root is searched.
			enu.MoveNext();

			de = (DirectoryEntry) enu.Current;
            DirectorySearcher ds = new DirectorySearcher(de);
			ds.Filter = "(ObjectClass=computer)";
			SearchResultCollection results = ds.FindAll();

			foreach(SearchResult result in results)
			{
				String _path = result.Path;
				// Node adds are queued to the UI thread, and OnItemSearchFinished is queued
				// after them.
				if(list.InvokeRequired)
					list.BeginInvoke(new TreeListStringAdder(AddTreeNode),new object[]{_path});
				else
					AddTreeNode(_path);
			}
			}
			catch(Exception)
			{
			}
			if(list.InvokeRequired)
				list.BeginInvoke(new MethodInvoker(OnItemSearchFinished));
			else
				OnItemSearchFinished();
		}
		/// <summary>
		/// Looks for a child of node, or a root node when node is null, whose first column equals
		/// the first element of data, and appends data only if none matches.
		/// </summary>
		private TreeListNode AppendNodeWithCheck(object data,TreeListNode node,
												 		  PositionLoader.LoadTreeList list)
		{
			if(node == null)
			{
				foreach(TreeListNode item in list.Nodes)
				{
					if((string)item[list.Columns[0]]==(string)((object[])data)[0])
					{
						return item;
					}
				}
			}
			else
			{
				foreach(TreeListNode item in node.Nodes)
				{
					if((string)item[list.Columns[0]]==(string)((object[])data)[0])
					{
						return  item;
					}
				}
			}
			return list.AppendNode(data,node);
		}
		private void OnItemSearchFinished()
		{
			baritems.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			for(int i=0;i<baritems.Links.Count;i++)
				baritems.Links[i].Bar.Visible = false;
			if(baritems is BrivaNo.Tools.MyProgressBar)
				((BrivaNo.Tools.MyProgressBar)baritems).Stop();
		}
	}
}

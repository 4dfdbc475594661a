using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PropertyWindows;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Dependencies
{
	/// <summary>
	/// Dependency view of a property window: a grid of the objects tied to the shown one, by
	/// kind and name. The subclasses say which objects these are.
	/// </summary>
	public abstract class DependencyList : PositionLoader.LoadXtraUserControl, IDependencyBase
	{
		protected long MyID;
		public System.Data.DataTable dataTableDependencies;
		private GridControl gridControlDependencies;
		private GridView gridViewDependencies;

		protected DependencyList(long id)
		{
			MyID = id;
			InitializeComponent();
			RefreshData();
		}

		private void InitializeComponent()
		{
			this.dataTableDependencies = new System.Data.DataTable("Dependencies");
			this.gridControlDependencies = new GridControl();
			this.gridViewDependencies = new GridView();
			this.dataTableDependencies.Columns.Add("ID", typeof(long));
			this.dataTableDependencies.Columns.Add("Type", typeof(string));
			this.dataTableDependencies.Columns.Add("Name", typeof(string));
			this.dataTableDependencies.Columns.Add("Kind", typeof(MainDatabase.Types));
			foreach (string field in new string[] {"Type", "Name"})
			{
				GridColumn col = new GridColumn();
				col.Caption = field;
				col.FieldName = field;
				col.Visible = true;
				this.gridViewDependencies.Columns.Add(col);
			}
			this.gridViewDependencies.OptionsView.ShowGroupPanel = false;
			this.gridControlDependencies.MainView = this.gridViewDependencies;
			this.gridControlDependencies.DataSource = this.dataTableDependencies;
			this.gridControlDependencies.Dock = DockStyle.Fill;
			this.gridControlDependencies.Name = "gridControlDependencies";
			this.Controls.Add(this.gridControlDependencies);
			this.Name = "DependencyList";
			this.Size = new System.Drawing.Size(296, 408);
		}

		protected void Add(long id, MainDatabase.Types type, string name)
		{
			dataTableDependencies.Rows.Add(new object[] {id, MainDatabase.GetString(MainDatabase.StringTypes.Type, (int)type), name, type});
		}

		/// <summary>
		/// Takes the object shown from the selected one: a blocker off a host, a host group or every host, a host out of its group.
		/// </summary>
		protected abstract void Remove(long id, MainDatabase.Types kind);

		/// <summary>
		/// Edit > Clear: removes the selected dependencies.
		/// </summary>
		public void ClearSelection()
		{
			foreach (int row in gridViewDependencies.GetSelectedRows())
			{
				DataRow r = gridViewDependencies.GetDataRow(row);
				if (r != null)
					Remove((long)r["ID"], (MainDatabase.Types)r["Kind"]);
			}
			RefreshData();
		}

		/// <summary>
		/// Adds the blockers and rule groups that the given lists name, one list per blocker kind
		/// in the order of Dispatcher.BlockerTypes.
		/// </summary>
		protected void AddBlockers(Converter<IBlockerDispatcher, long[]> list)
		{
			MainDatabase.Types[] types = {MainDatabase.Types.LogFilter, MainDatabase.Types.Filter, MainDatabase.Types.SpecialDevice,
				MainDatabase.Types.Printer, MainDatabase.Types.Quarantine, MainDatabase.Types.Role};
			for (int i = 0; i < (int)Blockers.Dispatcher.BlockerTypes.Num; i++)
			{
				IBlockerDispatcher dispatcher = Blockers.Dispatcher.Discpatchers[i];
				foreach (long id in list(dispatcher))
					Add(id, types[i], dispatcher.GetBlockerName(id));
			}
		}

		protected abstract void Fill();

		public void RefreshData()
		{
			dataTableDependencies.Rows.Clear();
			try
			{
				Fill();
			}
			catch (Exception e)
			{
				Logger.DoLog(e);
			}
		}

		public void Close()
		{
		}
	}

	/// <summary>
	/// The blockers and rule groups assigned to a host.
	/// </summary>
	public class HostDependencies : DependencyList
	{
		private HostDependencies(long id) : base(id) {}

		public static HostDependencies Create(long id)
		{
			return new HostDependencies(id);
		}

		protected override void Fill()
		{
			AddBlockers(delegate(IBlockerDispatcher d) { return d.GetBlockerListOfHost(MyID); });
		}

		protected override void Remove(long id, MainDatabase.Types kind)
		{
			Blockers.Dispatcher.getDispatcherByType(kind).RemoveBlockerToHost(MyID, id);
		}
	}

	/// <summary>
	/// The blockers and rule groups assigned to a host group, and its hosts.
	/// </summary>
	public class HostGroupDependencies : DependencyList
	{
		private HostGroupDependencies(long id) : base(id) {}

		public static HostGroupDependencies Create(long id)
		{
			return new HostGroupDependencies(id);
		}

		protected override void Fill()
		{
			AddBlockers(delegate(IBlockerDispatcher d) { return d.GetBlockerListOfHostGroup(MyID); });
			foreach (long host in Hostgroup.HostGroupDispatcher.GetHostListOfHostGroup(MyID))
				Add(host, MainDatabase.Types.Host, MainDatabase.GetHostName(host));
		}

		protected override void Remove(long id, MainDatabase.Types kind)
		{
			if (kind == MainDatabase.Types.Host)
				Hostgroup.HostGroupDispatcher.RemoveHostFromHostGroup(MyID, id);
			else
				Blockers.Dispatcher.getDispatcherByType(kind).RemoveBlockerToHostGroup(MyID, id);
		}
	}

	/// <summary>
	/// The blockers and rule groups assigned to every host.
	/// </summary>
	public class EveryHostDependencies : DependencyList
	{
		private EveryHostDependencies(long id) : base(id) {}

		public static EveryHostDependencies Create(long id)
		{
			return new EveryHostDependencies(id);
		}

		protected override void Fill()
		{
			AddBlockers(delegate(IBlockerDispatcher d) { return d.GetBlockerListOfEveryHost(); });
		}

		protected override void Remove(long id, MainDatabase.Types kind)
		{
			Blockers.Dispatcher.getDispatcherByType(kind).RemoveBlockerToEveryHost(id);
		}
	}

	/// <summary>
	/// The hosts, host groups and every-host entry a blocker or rule group is assigned to.
	/// </summary>
	public class BlockerDependencies : DependencyList
	{
		private MainDatabase.Types MyType;

		private BlockerDependencies(long id, MainDatabase.Types type) : base(id)
		{
			MyType = type;
			RefreshData();
		}

		public static BlockerDependencies Create(long id, MainDatabase.Types type)
		{
			return new BlockerDependencies(id, type);
		}

		protected override void Fill()
		{
			IBlockerDispatcher d = Blockers.Dispatcher.getDispatcherByType(MyType);
			if (d == null)
				return;
			if (Array.IndexOf(d.GetBlockerListOfEveryHost(), MyID) >= 0)
				Add(0, MainDatabase.Types.EveryHost, MainDatabase.GetEveryHostName());
			foreach (long group in Hostgroup.HostGroupDispatcher.GetHostGroupList())
				if (Array.IndexOf(d.GetBlockerListOfHostGroup(group), MyID) >= 0)
					Add(group, MainDatabase.Types.HostGroup, MainDatabase.GetHostGroupName(group));
			foreach (long host in Hostgroup.HostGroupDispatcher.GetHostList())
				if (Array.IndexOf(d.GetBlockerListOfHost(host), MyID) >= 0)
					Add(host, MainDatabase.Types.Host, MainDatabase.GetHostName(host));
		}

		protected override void Remove(long id, MainDatabase.Types kind)
		{
			IBlockerDispatcher d = Blockers.Dispatcher.getDispatcherByType(MyType);
			if (kind == MainDatabase.Types.EveryHost)
				d.RemoveBlockerToEveryHost(MyID);
			else if (kind == MainDatabase.Types.HostGroup)
				d.RemoveBlockerToHostGroup(id, MyID);
			else
				d.RemoveBlockerToHost(id, MyID);
		}
	}
}

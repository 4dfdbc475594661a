using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// Property panel of an object that has a name and one more text (a description, an e-mail
	/// address). The subclasses read and write the two through the object's dispatcher.
	/// </summary>
	public abstract class NameProperties : PositionLoader.LoadXtraUserControl, IPropertyBase
	{
		protected long MyID;
		private bool modified = false;
		private bool loading = false;
		protected LocalizableVgridControl vGridControl1;
		protected System.Data.DataTable dataTableProperties;
		protected LocalizableVGridColumn rowName;
		protected LocalizableVGridColumn rowDescription;
		private CategoryRow categoryRowSettings;

		protected NameProperties(long id)
		{
			MyID = id;
			InitializeComponent();
			dataTableProperties.ColumnChanged += new DataColumnChangeEventHandler(dataTableProperties_ColumnChanged);
		}

		private void InitializeComponent()
		{
			this.vGridControl1 = new LocalizableVgridControl();
			this.dataTableProperties = new System.Data.DataTable("Properties");
			this.rowName = new LocalizableVGridColumn();
			this.rowDescription = new LocalizableVGridColumn();
			this.categoryRowSettings = new CategoryRow("Settings");
			this.SuspendLayout();
			this.dataTableProperties.Columns.Add("Name", typeof(string)).DefaultValue = "";
			this.dataTableProperties.Columns.Add("Description", typeof(string)).DefaultValue = "";
			this.rowName.Properties.Caption = "Name";
			this.rowName.Properties.FieldName = "Name";
			this.rowName.Description = "";
			this.rowDescription.Properties.Caption = "Description";
			this.rowDescription.Properties.FieldName = "Description";
			this.rowDescription.Description = "";
			this.categoryRowSettings.ChildRows.AddRange(new BaseRow[] {this.rowName, this.rowDescription});
			this.vGridControl1.Dock = DockStyle.Fill;
			this.vGridControl1.Name = "vGridControl1";
			this.vGridControl1.Rows.AddRange(new BaseRow[] {this.categoryRowSettings});
			this.vGridControl1.DataSource = this.dataTableProperties;
			this.Controls.Add(this.vGridControl1);
			this.Name = "NameProperties";
			this.Size = new System.Drawing.Size(296, 408);
			this.ResumeLayout(false);
		}

		private void dataTableProperties_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (!loading)
				modified = true;
		}

		protected abstract void Read(out string name, out string description);

		protected abstract void Write(string name, string description);

		#region IPropertyBase Members

		public VGridControl PropertyVGrid
		{
			get
			{
				return vGridControl1;
			}
		}

		public abstract MainDatabase.Types GetMyType();

		public string name
		{
			get
			{
				if (dataTableProperties.Rows.Count == 0)
					return "";
				return (string)dataTableProperties.Rows[0]["Name"];
			}
		}

		public long BlockerID
		{
			get
			{
				return MyID;
			}
			set
			{
				MyID = value;
			}
		}

		public bool Modified()
		{
			return modified;
		}

		public void BlockerSave()
		{
			if (!modified || dataTableProperties.Rows.Count == 0)
				return;
			modified = false;
			Write((string)dataTableProperties.Rows[0]["Name"], (string)dataTableProperties.Rows[0]["Description"]);
		}

		/// <summary>
		/// Loads the object unless there are unsaved edits.
		/// </summary>
		public void RefreshData()
		{
			if (modified)
				return;
			string name, description;
			try
			{
				Read(out name, out description);
			}
			catch (Exception e)
			{
				Logger.DoLog(e);
				return;
			}
			loading = true;
			dataTableProperties.Rows.Clear();
			dataTableProperties.Rows.Add(new object[] {name, description});
			loading = false;
		}

		public void Close()
		{
		}

		#endregion
	}

	/// <summary>
	/// Name and description of a blocker or rule group, through its kind's dispatcher.
	/// </summary>
	public abstract class BlockerProperties : NameProperties
	{
		protected BlockerProperties(long id) : base(id)
		{
			RefreshData();
		}

		protected override void Read(out string name, out string description)
		{
			IBlockerDispatcher d = Blockers.Dispatcher.getDispatcherByType(GetMyType());
			name = d.GetBlockerName(MyID);
			description = d.GetBlockerDescription(MyID);
		}

		protected override void Write(string name, string description)
		{
			IBlockerDispatcher d = Blockers.Dispatcher.getDispatcherByType(GetMyType());
			d.SetBlockerName(MyID, name);
			d.SetBlockerDescription(MyID, description);
		}
	}

	public class SpecialDeviceProperties : BlockerProperties
	{
		private SpecialDeviceProperties(long id) : base(id) {}

		public static SpecialDeviceProperties Create(long id)
		{
			return new SpecialDeviceProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.SpecialDevice;
		}
	}

	public class PrinterProperties : BlockerProperties
	{
		private PrinterProperties(long id) : base(id) {}

		public static PrinterProperties Create(long id)
		{
			return new PrinterProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Printer;
		}
	}

	public class QuarantineProperties : BlockerProperties
	{
		private QuarantineProperties(long id) : base(id) {}

		public static QuarantineProperties Create(long id)
		{
			return new QuarantineProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Quarantine;
		}
	}

	public class RuleGroupProperties : BlockerProperties
	{
		private RuleGroupProperties(long id) : base(id) {}

		public static RuleGroupProperties Create(long id)
		{
			return new RuleGroupProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Role;
		}
	}

	/// <summary>
	/// Name of a host group; a group has no description.
	/// </summary>
	public class HostGroupProperties : NameProperties
	{
		private HostGroupProperties(long id) : base(id)
		{
			rowDescription.Visible = false;
			RefreshData();
		}

		public static HostGroupProperties Create(long id)
		{
			return new HostGroupProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.HostGroup;
		}

		protected override void Read(out string name, out string description)
		{
			name = Hostgroup.HostGroupDispatcher.GetHostGroupName(MyID);
			description = "";
		}

		protected override void Write(string name, string description)
		{
			Hostgroup.HostGroupDispatcher.SetHostGroupName(MyID, name);
		}
	}

	/// <summary>
	/// Name and e-mail address of an operator.
	/// </summary>
	public class OperatorProperties : NameProperties
	{
		private OperatorProperties(long id) : base(id)
		{
			rowDescription.Properties.Caption = "E-Mail";
			RefreshData();
		}

		public static OperatorProperties Create(long id)
		{
			return new OperatorProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Operator;
		}

		protected override void Read(out string name, out string description)
		{
			name = Operators.Dispatcher.GetName(MyID);
			description = Operators.Dispatcher.GetEmail(MyID);
		}

		protected override void Write(string name, string description)
		{
			Operators.Dispatcher.SetName(MyID, name);
			Operators.Dispatcher.SetEMail(MyID, description);
		}
	}

	/// <summary>
	/// A server of the settings' server list, by its index there (a negative id for a new one),
	/// with the mail server it uses. Only the name is kept; the mail server is shown as the server reports it.
	/// </summary>
	public class ServerProperties : NameProperties
	{
		// The server's index in the list; MyID stays the id its window was opened with, which the chooser knows.
		private long index;

		private ServerProperties(long id) : base(id)
		{
			index = id;
			rowDescription.Properties.Caption = "SMTP";
			rowDescription.Properties.ReadOnly = true;
			RefreshData();
		}

		public static ServerProperties Create(long id)
		{
			return new ServerProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Server;
		}

		protected override void Read(out string name, out string description)
		{
			string[] servers = RegistryHandler.ServerList;
			name = index >= 0 && index < servers.Length ? servers[index] : "";
			description = name == RegistryHandler.ServerName ? ServerUser.Dispatcher.getEMailParams().SMTP : "";
		}

		protected override void Write(string name, string description)
		{
			System.Collections.ArrayList servers = new System.Collections.ArrayList(RegistryHandler.ServerList);
			if (index >= servers.Count)
				return;
			if (index < 0)
			{
				index = servers.Count;
				servers.Add(name);
			}
			else
				servers[(int)index] = name;
			RegistryHandler.ServerList = (string[])servers.ToArray(typeof(string));
			Main_Begin.main.dP_Servers1.serverInfo1.RefreshList();
			Main_Begin.main.buildConnectTo();
		}
	}

	/// <summary>
	/// An ad-hoc report of the Reports tab. It lives in the console only: its name is kept here
	/// and a new one is numbered.
	/// </summary>
	public class ReportProperties : NameProperties
	{
		private static int counter = 0;
		private string reportName;
		protected LocalizableVGridColumn rowTo;

		protected ReportProperties(long id, string defaultName) : base(id)
		{
			reportName = MainDatabase.GetString(defaultName) + " " + (++counter).ToString();
			rowDescription.Visible = false;
			// What Run asks for: the time window, one host (empty: every host) and a path (prefix for a report).
			dataTableProperties.Columns.Add("From", typeof(DateTime)).DefaultValue = DateTime.Today;
			dataTableProperties.Columns.Add("To", typeof(DateTime)).DefaultValue = DateTime.Today.AddDays(1);
			dataTableProperties.Columns.Add("Host", typeof(string)).DefaultValue = "";
			dataTableProperties.Columns.Add("Path", typeof(string)).DefaultValue = "";
			CategoryRow parameters = new CategoryRow("Parameters");
			foreach (string field in new string[] {"From", "To", "Host", "Path"})
			{
				LocalizableVGridColumn row = new LocalizableVGridColumn();
				row.Properties.Caption = field;
				row.Properties.FieldName = field;
				row.Description = "";
				parameters.ChildRows.Add(row);
				if (field == "To")
					rowTo = row;
			}
			vGridControl1.Rows.Add(parameters);
			RefreshData();
		}

		/// <summary>
		/// The report request: [T from][T to][Q host, 0 = every host][S path prefix][D event mask, 0 = every event].
		/// </summary>
		public virtual ServerCommunication.CMessage BuildMessage()
		{
			DataRow row = dataTableProperties.Rows[0];
			ServerCommunication.CMessage message = new ServerCommunication.CMessage(0x00FF0701);
			message.addDWord64(ServerCommunication.Time.toInt64((DateTime)row["From"]));
			message.addDWord64(ServerCommunication.Time.toInt64((DateTime)row["To"]));
			message.addDWord64(HostID());
			message.addStringLength((string)row["Path"]);
			message.addDWord(0);
			return message;
		}

		protected long HostID()
		{
			DataRow[] hosts = MainDatabase.MainData.dataTableHosts.Select(MainDatabase.MainData.dataColumnHostName.ColumnName + " = '" + ((string)dataTableProperties.Rows[0]["Host"]).Replace("'", "''") + "'");
			return hosts.Length > 0 ? (long)hosts[0][MainDatabase.MainData.dataColumnHostID] : 0;
		}

		public static ReportProperties Create(long id)
		{
			return new ReportProperties(id, "Report");
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Report;
		}

		protected override void Read(out string name, out string description)
		{
			name = reportName;
			description = "";
		}

		protected override void Write(string name, string description)
		{
			reportName = name;
		}
	}

	/// <summary>
	/// A file life-cycle trace of the FLT tab; like a report, it lives in the console only.
	/// </summary>
	public class FLTProperties : ReportProperties
	{
		/// <summary>
		/// Whether the trace tree opens every element as it arrives.
		/// </summary>
		public bool AutoUnpackElements = false;

		private FLTProperties(long id) : base(id, "FLT")
		{
			rowTo.Visible = false;
		}

		/// <summary>
		/// The path's events on the host from the From time on.
		/// </summary>
		public override ServerCommunication.CMessage BuildMessage()
		{
			DataRow row = dataTableProperties.Rows[0];
			return Report.ReportGrid.builtMessage(Report.ReportGrid.FLT_TYPES.FromTime, (DateTime)row["From"], HostID(), (string)row["Path"]);
		}

		public static new FLTProperties Create(long id)
		{
			return new FLTProperties(id);
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.FLT;
		}
	}
	/// <summary>
	/// The console's connection to the central server: the server name and port of the settings.
	/// Nothing here changes them; the login screen does.
	/// </summary>
	public class UpdateProperties : NameProperties
	{
		private UpdateProperties() : base(0)
		{
			rowName.Properties.ReadOnly = true;
			rowDescription.Properties.Caption = "Port";
			rowDescription.Properties.ReadOnly = true;
			RefreshData();
		}

		public static UpdateProperties Create()
		{
			return new UpdateProperties();
		}

		public override MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.InternetConnection;
		}

		protected override void Read(out string name, out string description)
		{
			name = RegistryHandler.ServerName;
			int port = RegistryHandler.ServerPort == 0 ? ServerCommunication.Wire.DefaultPort : RegistryHandler.ServerPort;
			// A "host:port" name carries its own port, as the Dispatcher reads it.
			int colon = name.LastIndexOf(':'), own;
			if (colon > 0 && name.IndexOf(':') == colon && int.TryParse(name.Substring(colon + 1), out own))
			{
				port = own;
				name = name.Substring(0, colon);
			}
			description = port.ToString();
		}

		protected override void Write(string name, string description)
		{
		}
	}
}

/*
 * Keeps the program's working data as one shared UserControl instance whose DataSet tables (hosts,
 * groups, blockers, language strings, rule groups, printers, reports, licences and more) are read
 * and written through static helpers. The MainData getter creates that instance on first use and
 * runs InitMainDatabase, which prepares the tree list, loads a local file, sets up new-device
 * actions and then calls RefreshData. RefreshData refreshes the tables in a fixed order when the
 * updater asks for a global update, advancing LoadingState after each step so the start screen can
 * show a localized step label. Lookups build DataTable.Select filters by joining column names and
 * values, and the language lookups add missing keys so that later calls find them.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using BrivaNo.Communication.Functions.ServerConsole;

namespace BrivaNo.Communication.DataBase
{
public partial class MainDatabase : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Step counter for the loading display. Only IncLoadingState raises it, and only while it is
	/// below LoadingStrings.Length, so it stops at 17.
	/// </summary>
	public static int LoadingState;
	/// <summary>
	/// LookUpID maps this value 0 to Types.EveryHost, and findIDName returns an empty string for
	/// it.
	/// </summary>
	public const long HostsID = 0;
	public const long HostGroupsID = 1;
	public const long EveryHostID = 2;

	/// <summary>
	/// Set to 2 by the constructor, the same value as EveryHostID.
	/// </summary>
	static long lastID;
	private const int BetaValue = 255;
	private System.Data.DataColumn dataColumnHostOnlyGUI;

	private System.Data.DataTable dataTableDeniedCommands;
	private System.Data.DataColumn dataColumnDeniedCommand;

	/// <summary> 
	/// Erforderliche Designervariable.
	/// </summary>
	#region DataTable
	private System.ComponentModel.IContainer components;

	public System.Data.DataSet MainDataSet;
	public System.Data.DataTable dataTableHosts;
	public System.Data.DataColumn dataColumnHostID;
	public System.Data.DataColumn dataColumnHostName;
	public System.Data.DataColumn dataColumnHostActive;
	public System.Data.DataColumn dataColumnHostPrecedence;
	public System.Data.DataColumn dataColumnHostNewDeviceAction;
	public System.Data.DataColumn dataColumnDeviceInit;

	public System.Data.DataTable dataTableHostGroups;
	public System.Data.DataColumn dataColumnHostGroupID;

	public System.Data.DataTable dataTableHostGroupHosts;
	public System.Data.DataColumn dataColumnHostGroupHostsHostID;
	public System.Data.DataColumn dataColumnHostGroupHostsHostGroupID;

	public System.Data.DataTable dataTableBlockers;
	public System.Data.DataColumn dataColumnBlockerID;
	public System.Data.DataColumn dataColumnBlockerName;
	public System.Data.DataColumn dataColumnBlockerType;

	public System.Data.DataTable dataTableHostBlockers;
	public System.Data.DataColumn dataColumnHostBlockerHostID;
	public System.Data.DataColumn dataColumnHostBlockerBlockerID;

	public System.Data.DataTable dataTableHostGroupBlockers;
	public System.Data.DataColumn dataColumnHostGroupBlockerHostGroupID;
	public System.Data.DataColumn dataColumnHostGroupBlockerBlockerID;

	private System.Data.DataColumn dataColumnIcon;
	#endregion

	/// <summary>
	/// Backing field for MainData. InitForLanguage replaces it with a new instance.
	/// </summary>
	private static MainDatabase mainData;

	#region TreeListMainDatabase
	public System.Data.DataColumn dataColumnHostGroupName;
	public System.Data.DataTable HostTreeListTable;
	public System.Data.DataColumn HostTreeListName;
	public System.Data.DataColumn HostTreeListID;
	public System.Data.DataColumn HostTreeListDeviceInit;
	public System.Data.DataColumn HostTreeListNewDevice;
	public System.Data.DataColumn dataColumnHostTreeListParentID;
	public System.Data.DataColumn dataColumnHostTreeListRealID;
	public System.Data.DataColumn dataColumnHostTreeListType;
	public System.Data.DataColumn dataColumnHostTreeListAktPrecedence;
	public System.Data.DataColumn dataColumnHostTreeListSorter;
	public System.Data.DataColumn dataColumnHostLastUpdate;
	public System.Data.DataColumn dataColumnHostGroupLastUpdate;
	public System.Data.DataColumn dataColumnBlockerLastUpdate;
	public System.Data.DataColumn dataColumnHostBlockerBlockerType;
	public System.Data.DataColumn dataColumnHostGroupBlockerBlockerType;

	#endregion

	#region Language
	public System.Data.DataTable dataTableLanguage;
	public System.Data.DataColumn dataColumnLanguageDefault;
	public System.Data.DataColumn dataColumnLanguageOld;
	public System.Data.DataColumn dataColumnLanguageNew;
	#endregion

	#region RuleGroups
	public System.Data.DataTable dataTableRuleGroups;
	public System.Data.DataColumn dataColumnRuleGroupID;
	public System.Data.DataColumn dataColumnRuleGroupParentID;
	public System.Data.DataColumn dataColumnRuleGroupName;
	public System.Data.DataColumn dataColumnRuleGroupType;
	public System.Data.DataColumn dataColumnRuleGroupTime;
	#endregion

	#region SpecialDevices
	public System.Data.DataTable dataTableSpecialDevices;
	public System.Data.DataColumn dataColumnSpecialDeviceID;
	public System.Data.DataColumn dataColumnSpecialDeviceName;
	public System.Data.DataColumn dataColumnSpecialDeviceDescription;
	public System.Data.DataColumn dataColumnSpecialDeviceCapability;
	#endregion

	#region printer
	public System.Data.DataTable dataTablePrinters;
	public System.Data.DataColumn dataColumnRealID;
	public System.Data.DataColumn dataColumnPrinterID;
	public System.Data.DataColumn dataColumnPrinterName;
	public System.Data.DataColumn dataColumnPrinterDescription;
	#endregion

	#region NewDeviceActionDatabase
	public System.Data.DataTable dataTableNewDeviceAction;
	public System.Data.DataColumn dataColumnNewDeviceActionID;
	public System.Data.DataColumn dataColumnNewDeviceActionName;
	#endregion

	#region AutoReport
	public System.Data.DataTable dataTableAutoReports;
	public System.Data.DataColumn dataColumnAutoReportID;
	public System.Data.DataColumn dataColumnAutoReportName;
	public System.Data.DataColumn dataColumnAutoReportStartType;
	public System.Data.DataColumn dataColumnAutoReportCreator;
	public System.Data.DataColumn dataColumnAutoReportCreated;
	public System.Data.DataColumn dataColumnAutoReportLastRun;
	public System.Data.DataColumn dataColumnAutoReportState;
	public System.Data.DataColumn dataColumnAutoReportModified;
	public System.Data.DataColumn dataColumnAutoReportTimeStamp;

	public System.Data.DataTable dataTableAutoReportRuns;
	public System.Data.DataColumn dataColumnAutoReportRunID;
	public System.Data.DataColumn dataColumnAutoReportReportID;
	public System.Data.DataColumn dataColumnAutoReportReportName;
	public System.Data.DataColumn dataColumnAutoReportRunElements;
	public System.Data.DataColumn dataColumnAutoReportRunBlocks;
	public System.Data.DataColumn dataColumnAutoReportRunStartTime;
	public System.Data.DataColumn dataColumnAutoReportRunStopTime;

	public System.Data.DataTable dataTableAutoReportRunClients;
	public System.Data.DataColumn dataColumnAutoReportRunClientRunID;
	public System.Data.DataColumn dataColumnAutoReportRunClientName;
	public System.Data.DataColumn dataColumnAutoReportClientID;
	public System.Data.DataColumn dataColumnAutoReportRunStartType;

	public System.Data.DataColumn dataColumnStringType;
	public System.Data.DataColumn dataColumnAutoReportReportType;
	#endregion

	#region Archive
	public System.Data.DataTable dataTableArchives;
	public System.Data.DataColumn dataColumnArchiveID;
	public System.Data.DataColumn dataColumnArchiveName;
	#endregion

	#region Operator
	public System.Data.DataTable dataTableOperators;
	public System.Data.DataColumn dataColumnOperatorID;
	public System.Data.DataColumn dataColumnOperatorName;
	public System.Data.DataColumn dataColumnOperatorEMail;
	public System.Data.DataColumn dataColumnOperatorTimeStamp;
	#endregion

	#region ImageLists
	public System.Windows.Forms.ImageList mainRuleImageIcons;
	#endregion

	#region InstallaionPackages
	public System.Data.DataTable dataTableInstallPackage;
	public System.Data.DataColumn dataColumnInstallPackageType;
	public System.Data.DataColumn dataColumnInstallPackageId;
	public System.Data.DataColumn dataColumnInstallPackageRevision;
	public System.Data.DataColumn dataColumnInstallPackageTimestamp;
	public System.Data.DataColumn dataColumnNewDeviceActionDefaultName;
	#endregion

	#region Licences
	public System.Data.DataTable dataTableLicenses;
	public System.Data.DataColumn dataColumnLicenceLicenceID;
	public System.Data.DataColumn dataColumnLicenceHostID;
	public System.Data.DataColumn dataColumnLicenceClientType;
	public System.Data.DataColumn dataColumnLicenceType;
	public System.Data.DataColumn dataColumnLicenceExpirationType;
	public System.Data.DataColumn dataColumnLicenceTime1;
	public System.Data.DataColumn dataColumnLicenceTime2;

	public System.Data.DataColumn dataColumnHostRevision;
	public System.Data.DataColumn dataColumnHostTreeListArmored;
	public System.Data.DataColumn dataColumnHostArmored;
	public System.Data.DataColumn dataColumnHostTreeListRevision;
	public System.Data.DataColumn dataColumnHostImageIndex;
	public System.Data.DataColumn dataColumnBlockerImageIndex;
	public System.Data.DataColumn dataColumnRuleGroupsImageIndex;
	public System.Data.DataColumn dataColumnHostTreeListImageIndex;
	private System.Data.DataColumn dataColumnHostClientMode;
	private System.Data.DataColumn dataColumnHostTreeListClientMode;
	#endregion

	#region Static Columns
	/// <summary>
	/// Row adds and removes go through the ServerConsolePage helpers instead of table.Rows.
	/// GetString(string) uses this to insert new language rows.
	/// </summary>
	private static void AddRow(System.Data.DataTable table, System.Data.DataRow row)
	{
		ServerConsolePage.SafeAddRow(table, row);
	}

	private static void RemoveRow(System.Data.DataTable table, System.Data.DataRow row)
	{
		ServerConsolePage.SafeRemove(table, row);
	}

	private static void RemoveRow(System.Data.DataTable table, int row)
	{
		ServerConsolePage.SafeRemove(table, row);
	}

	#region Row.ItemArray


	/// <summary>
	/// Target of the marshaled call. Assigning ItemArray writes every column of the row in table
	/// column order.
	/// </summary>
	public static void SetRowItemArray_Invoke(System.Data.DataRow row, object[] items)
	{
		row.ItemArray = items;
	}

	/// <summary>
	/// When the caller is not on the thread that owns Main_Begin.main, Invoke runs the assignment
	/// on that thread and waits for it to finish. Otherwise the assignment runs directly.
	/// </summary>
	public static void SetRowItemArray_Safe(System.Data.DataRow row, params object[] items)
	{
		if (Main_Begin.main.InvokeRequired)
		{
			// row and items are wrapped in a new array so that items reaches the delegate as a
			// single argument and is not spread into several.
			Main_Begin.main.Invoke(new SetRowItemArray(SetRowItemArray_Invoke), new object[] { row, items });
		}
		else
		{
			SetRowItemArray_Invoke(row, items);
		}
	}
	#endregion



	#endregion

	#region InstallPackage Methods
	/// <summary>
	/// True when at least one package row matches both the type and the quoted revision. For
	/// example, type 3 and revision "1.2" give the filter (&lt;type column&gt;=3) and (&lt;revision
	/// column&gt;='1.2').
	/// </summary>
	public static bool ExistsInstallPackage(long type, string revision)
	{
		System.Data.DataRow[] packages = MainData.dataTableInstallPackage.Select(
			"(" + MainData.dataColumnInstallPackageType.ColumnName + "=" + type.ToString()
			+ ") and (" + MainDatabase.MainData.dataColumnInstallPackageRevision.ColumnName + "='" + revision + "')");
		if (packages.Length != 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	#endregion

	#region Live Methods from LKWDatabase

	/// <summary>
	/// Recounted on every read by selecting host rows whose active column equals 1.
	/// </summary>
	public static int ActiveHostNum
	{
		get
		{
			return MainData.dataTableHosts.Select(MainData.dataColumnHostActive.ColumnName + "=1").Length;
		}
	}


	/// <summary>
	/// Under the lock on the language rows, returns the new-column text of the row keyed by id. On
	/// a miss it adds the row {id, id, _default} and returns _default. Unlike GetString(string),
	/// this overload does not replace apostrophes in id and adds the row directly.
	/// </summary>
	public static string GetString(string id, string _default)
	{
		lock (MainData.dataTableLanguage.Rows.SyncRoot)
		{
			System.Data.DataRow[] select = MainData.dataTableLanguage.Select(MainData.dataColumnLanguageDefault.ColumnName + "='" + id + "'");
			if (select.Length > 0) return (string)select[0][MainData.dataColumnLanguageNew];
			System.Data.DataRow d = MainData.dataTableLanguage.NewRow();
			d.ItemArray = new object[] { id, id, _default };
			MainData.dataTableLanguage.Rows.Add(d);
			return _default;
		}
	}

	/// <summary>
	/// Only id 0 gives EveryHost, and ids found in the host table give Host. Every other id gives
	/// HostGroup, including ids that match nothing.
	/// </summary>
	public static MainDatabase.Types LookUpID(long id)
	{
		if (id == MainDatabase.HostsID) return Types.EveryHost;
		System.Data.DataRow[] hosts = MainData.dataTableHosts.Select(MainData.dataColumnHostID.ColumnName + "=" + id.ToString());
		if (hosts.Length > 0) return Types.Host;
		return Types.HostGroup;
	}

	/// <summary>
	/// The precedence is computed before any lock by casting imageindex to Types. A matching host
	/// row gets the image index, is marked active (1) and gets precedence 0. Every tree-list row
	/// with that real id then gets the image index and the computed precedence, even when no host
	/// row matched.
	/// </summary>
	public static void SetHostImageIndex(long host, int imageindex)
	{
		System.Data.DataRow[] hosts = MainData.dataTableHosts.Select(MainData.dataColumnHostID.ColumnName + "=" + host);
		int prec = MainData.GetAktPrec((Types)imageindex, 1, 0);
		if (hosts.Length > 0)
		{
			lock (MainData.dataTableHosts.Rows.SyncRoot)
			{
				hosts[0][MainData.dataColumnHostImageIndex] = imageindex;
				hosts[0][MainData.dataColumnHostActive] = 1;
				hosts[0][MainData.dataColumnHostPrecedence] = 0;
			}
		}


		hosts = MainData.HostTreeListTable.Select(MainData.dataColumnHostTreeListRealID.ColumnName + "=" + host);

		lock (MainData.HostTreeListTable.Rows.SyncRoot)
		{
			foreach (System.Data.DataRow h in hosts)
			{
				h[MainData.dataColumnHostTreeListImageIndex] = imageindex;
				h[MainData.dataColumnHostTreeListAktPrecedence] = prec;
			}
		}
	}

	/// <summary>
	/// mainData is assigned before InitMainDatabase runs, so the MainData reads inside that
	/// initialization return this same instance instead of creating another. oldActiveNum is reset
	/// here so the first RefreshData compares the active count against 0.
	/// </summary>
	public static MainDatabase MainData
	{
		get
		{
			if (mainData == null)
			{
				oldActiveNum = 0;
				mainData = new MainDatabase();
				mainData.InitMainDatabase();
			}
			return mainData;
		}
	}

	/// <summary>
	/// Adds an operator row only if no row has this id already, so repeated calls with the same id
	/// keep the first name. The last two values are an empty string and 0. This method locks the
	/// table object, not its Rows.SyncRoot.
	/// </summary>
	public static void AddUserRow(long id, string name)
	{
		lock (MainData.dataTableOperators)
		{
			System.Data.DataRow[] ops = MainData.dataTableOperators.Select(
				MainData.dataColumnOperatorID.ColumnName + "=" + id.ToString());
			if (ops.Length == 0)
			{
				System.Data.DataRow dr = MainData.dataTableOperators.NewRow();
				dr.ItemArray = new object[] { id, name, "", 0 };
				MainData.dataTableOperators.Rows.Add(dr);
			}
		}
	}

	public static bool IsHost(long id)
	{
		if (MainData.dataTableHosts.Select(MainData.dataColumnHostID.ColumnName + "=" + id.ToString()).Length > 0) return true;
		return false;
	}

	/// <summary>
	/// Searches in order the tree list (by real id), the blockers, the rule groups (filtered on
	/// dataColumnRealID) and the archives, and returns the first name found. An id found nowhere
	/// comes back as "#" plus the number, so 42 gives "#42".
	/// </summary>
	public static string findIDName(long id)
	{
		/*	Hosts Part	*/
		if (id == MainDatabase.HostsID)
		{
			return "";
		}

		System.Data.DataRow[] hosts = MainData.HostTreeListTable.Select(
			MainData.dataColumnHostTreeListRealID.ColumnName + "=" + id.ToString());
		if (hosts.Length > 0)
		{
			return (string)hosts[0][MainData.HostTreeListName];
		}

		/*	Blocker	Part	*/
		hosts = MainData.dataTableBlockers.Select(
			MainData.dataColumnBlockerID.ColumnName + "=" + id.ToString());
		if (hosts.Length > 0)
		{
			return (string)hosts[0][MainData.dataColumnBlockerName];
		}

		/*	RuleGroup Part	*/
		hosts = MainData.dataTableRuleGroups.Select(
			MainData.dataColumnRealID.ColumnName + "=" + id.ToString());
		if (hosts.Length > 0)
		{
			return (string)hosts[0][MainData.dataColumnRuleGroupName];
		}

		/*	Archive	Part	*/
		hosts = MainData.dataTableArchives.Select(
			MainData.dataColumnArchiveID.ColumnName + "=" + id.ToString());
		if (hosts.Length > 0)
		{
			return (string)hosts[0][MainData.dataColumnArchiveName];
		}

		return "#" + id.ToString();
	}

	/// <summary>
	/// Matches new-device-action rows on both the index and the numeric string type, and returns an
	/// empty string when none matches.
	/// </summary>
	public static string GetString(MainDatabase.StringTypes type, int index)
	{
		lock (MainData.dataTableNewDeviceAction.Rows.SyncRoot)
		{
			System.Data.DataRow[] rows = MainData.dataTableNewDeviceAction.Select(
				"(" + MainData.dataColumnNewDeviceActionID.ColumnName + " = " + index.ToString() +
				") and (" + MainData.dataColumnStringType.ColumnName + "=" + (int)type + ")");
			if (rows.Length > 0)
				return (string)rows[0][MainData.dataColumnNewDeviceActionName];
		}
		return "";
	}

	/// <summary>
	/// Turns each apostrophe into "___" so the key can sit inside a quoted Select filter. For
	/// example, "Don't" becomes "Don___t". SetDefaultLanguage reverses this. null gives an empty
	/// string.
	/// </summary>
	public static string GetDefaultStringKey(string defaultstring)
	{
		if (defaultstring == null) return "";
		return defaultstring.Replace("'", "___");
	}

	/// <summary>
	/// An empty input returns at once without a lookup. On a miss, the escaped key is stored with
	/// the unescaped text as both remaining values, and that text is returned. If adding the row
	/// throws, the error is logged and the default text is still returned.
	/// </summary>
	public static string GetString(string defaultstring)
	{
		if (defaultstring == "") return "";
		string id = GetDefaultStringKey(defaultstring);
		System.Data.DataRow[] select = MainData.dataTableLanguage.Select(MainDatabase.MainData.dataColumnLanguageDefault.ColumnName + "='" + id + "'");
		if (select.Length == 0)
		{
			System.Data.DataRow d = MainData.dataTableLanguage.NewRow();
			d.ItemArray = new object[] { id, defaultstring, defaultstring };
			try
			{
				AddRow(MainData.dataTableLanguage, d);
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
			}
			return defaultstring;
		}
		else
		{
			return (string)select[0][MainData.dataColumnLanguageNew];
		}
	}

	/// <summary>
	/// The translated text is used as a composite format string. For example, "{0} hosts" with 5
	/// gives "5 hosts", and a translation must keep the same placeholders or string.Format throws.
	/// </summary>
	public static string GetStringWithData(string defaultstring, params object[] parameters)
	{
		string result = GetString(defaultstring);
		return string.Format(result, parameters);
	}

	/// <summary>
	/// Returns an empty string when no printer row has this id.
	/// </summary>
	public static string GetPrinterName(long id)
	{
		System.Data.DataRow[] rows = MainData.dataTablePrinters.Select(MainData.dataColumnPrinterID.ColumnName + "=" + id.ToString());
		if (rows.Length > 0)
		{
			return (string)rows[0][MainData.dataColumnPrinterName];
		}
		return "";
	}




	/// <summary>
	/// Sets every row's new text back to its key with "___" turned back into apostrophes, which
	/// drops all translations. The key "EULA_TEXT" instead gets the text from Help_About.EULA_TEXT.
	/// </summary>
	public static void SetDefaultLanguage()
	{
		lock (MainData.dataTableLanguage.Rows)
		{
			foreach (System.Data.DataRow d in MainData.dataTableLanguage.Rows)
			{
				string data = (string)d[MainData.dataColumnLanguageDefault];

				if (data == "EULA_TEXT")
				{
					data = BrivaNo.TAB.Help.Help_About.EULA_TEXT;
				}
				else
				{
					data = data.Replace("___", "'");
				}
				d[MainData.dataColumnLanguageNew] = data;
			}
		}
	}
	#endregion

	#region Refresh Database from Host

	/// <summary>
	/// Shows the label for the current step and then advances. Any exception from the display is
	/// passed to Logger.DoNothing so loading goes on. Once the counter reaches the end of
	/// LoadingStrings, further calls do nothing.
	/// </summary>
	private static void IncLoadingState()
	{
		if (LoadingState < LoadingStrings.Length)
		{
			try
			{
				Main_Begin.SetLoadingState(LoadingState, GetString(LoadingStrings[LoadingState]));
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
			}
			LoadingState++;
		}
	}

	/// <summary>
	/// Keys go through GetString before display. A full RefreshData run advances through the first
	/// 12 of the 17 entries.
	/// </summary>
	private static string[] LoadingStrings =
		new string[] {
			"DATA_INFO_SPECIAL_DEVICES",
			"DATA_INFO_PRINTER_TARGETS",
			"DATA_INFO_LICENCES",
			"DATA_INFO_BLOCKERS",
			"DATA_INFO_HOSTS",
			"DATA_INFO_GROUPS",
			"DATA_INFO_EVERY_HOSTS",
			"DATA_INFO_RULE_GROUPS",
			"DATA_INFO_AUTO_REPORTS",
			"DATA_INFO_ARCHIVES",
			"DATA_INFO_OPERATORS",
			"DATA_INFO_INSTALLPACKAGES",
			"DATA_INFO_EVERY_HOSTS_SELECT",
			"DATA_INFO_CONSOLES",
			"DATA_INFO_CONSOLE_SELECT",
			"DATA_INFO_PREFERENCE",
			"DATA_INFO_END",
		};


	private static RuleIDCollectorItem[] RuleIDCollector;

	/// <summary>
	/// Each refresh is followed by IncLoadingState, so the label for a step is shown after that
	/// step's refresh has returned. If NeedsGlobalUpdate is false, nothing here runs.
	/// </summary>
	public static void RefreshData()
	{
		if (Functions.UpdateChecker.updater.NeedsGlobalUpdate())
		{
			RefreshSpecialDevices(); IncLoadingState();
			RefreshPrinterTargets(); IncLoadingState();
			RefreshLicences(); IncLoadingState();
			RefreshBlockerData(); IncLoadingState();
			RefreshHostData(); IncLoadingState();
			RefreshHostGroupData(); IncLoadingState();
			RefreshEveryHostBlockers(); IncLoadingState();
			RefreshRuleGroups(); IncLoadingState();
			RefreshAutoReports(); IncLoadingState();
			RefreshArchives(); IncLoadingState();
			RefreshOperators(); IncLoadingState();
			RefreshInstallPackage(); IncLoadingState();


			try
			{
				// A failure in statWrite is swallowed so the active-host check below still runs.
				Main_Begin.main.statWrite();
			}
			catch (Exception ex)
			{
				Logger.DoNothing(ex);
			}

			// The change handler runs before oldActiveNum is updated, so the handler still sees
			// the previous count there.
			if (ActiveHostNum != oldActiveNum)
			{
				OnActiveHostNumChanged();
				oldActiveNum = ActiveHostNum;
			}
		}
	}
	#endregion

	public bool DeniedCommandsSet = false;

	private static int oldActiveNum;

	/// <summary>
	/// Private, so instances come only from MainData and InitForLanguage. It builds the designer
	/// components and sets lastID to 2.
	/// </summary>
	private MainDatabase()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		lastID = 2;
	}

	/// <summary>
	/// Replaces the instance without populating it. The MainData getter will then see a non-null
	/// field and skip initialization, so ClearForLanguage must run to load the data.
	/// </summary>
	public static void InitForLanguage()
	{
		mainData = new MainDatabase();
	}

	/// <summary>
	/// Reruns the full initialization on the current instance, including RefreshData.
	/// </summary>
	public static void ClearForLanguage()
	{
		MainData.InitMainDatabase();
	}

	/// <summary>
	/// The order matters: tree-list setup, then the local file, then the new-device actions, then
	/// RefreshData.
	/// </summary>
	public void InitMainDatabase()
	{
		MainData.InitTreeListData();

		Main_Begin.LoadLocalFile();

		InitNewDeviceAction();

		RefreshData();
	}

	/// <summary> 
	/// Die verwendeten Ressourcen bereinigen.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
}

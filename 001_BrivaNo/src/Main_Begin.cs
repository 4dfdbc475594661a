/*
 * Sets up and tears down the main window of the client: the constructor restores the saved window
 * placement and start tab from RegistryHandler, fills the language and server combos, pairs each
 * menu check item with its dock panel, and starts timers and two background threads through the
 * Dispatcher. Language handling goes in two steps: LoadLanguageFiles builds the language combo
 * from the files LocalExporter finds, and LoadLocalFile copies the chosen file's strings into
 * MainDatabase. Layout presets are written by SaveDefaults and read back by LoadDefaults or
 * LoadUser, which both finish with RefreshLocal and buildConnectTo. RefreshWholeData reloads all
 * server data, and Dispose stops monitors and refreshing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading;
using System.Timers;
using BrivaNo.Communication;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.DataBase;
using XMLRegistry;
using BrivaNo.Communication.Printing;
using BrivaNo.Communication.PositionLoader;
namespace BrivaNo
{
	public partial class Main_Begin : LoadXtraForm
	{
		/// <summary>
		/// True only while LoadDefaults or LoadUser is applying form, bar and dock layouts, so that
		/// code reacting to layout changes can tell a restore from a user action.
		/// </summary>
		public	bool PositionsLoading=false;
		/// <summary>
		/// Set by LoadLanguageFiles once at least one file was found and the change handler was
		/// attached; later calls update existing combo items instead of re-checking files.
		/// </summary>
		bool languageinited=false;
		/// <summary>
		/// Set in Dispose before any teardown step runs.
		/// </summary>
		bool IsDisposing=false;
		/// <summary>
		/// Set in Dispose after the monitors are closed.
		/// </summary>
		bool StopRefresh=false;
		int i=0;

		private bool localrefreshing = false;
		private bool monitorProcessKibont = false;
		private bool monitordescKibont = false;

		/************Report monitor********************/
		private bool reportProcessKibont = false;
		private bool reportDescKibont = false;

		private bool autoreportDescKibont = false, autoreportProcessKibont = false;
		private bool alertProcessKibont = false, alertDescKibont = false;
		private bool isPrintTextShow = true;

		#region Checkpanel

		/// <summary>
		/// Looks for the connector that owns the panel and lets it handle the close; the loop ends
		/// at the first match. If no connector owns the panel, such as a container holding tabbed
		/// panels, the same search runs for each child DockPanel in turn.
		/// </summary>
		public void PanelClose(DevExpress.XtraBars.Docking.DockPanel panel)
			{
				bool already=false;
				for (int i=0;i<connectors.Length && !already;i++)
					if (connectors[i].panel==panel)
						{
							connectors[i].ClosedPanel(connectors[i].panel, new DockPanelEventArgs(panel));
							already=true;		
						}
				if (!already)
				{
				
					// The children are copied to an array first, so the loop walks a fixed list
					// even if a close handler changes panel.Controls.
					Control[] c = new Control[panel.Controls.Count];
					panel.Controls.CopyTo(c,0);
					for (int i=0;i<c.Length;i++)
						if (c[i] is DockPanel)
							this.PanelClose(c[i] as DockPanel);

				}

			}
		#endregion
		/// <summary>
		/// Reads a language XML file and collects the rows whose id equals, ignoring case, the
		/// default key that MainDatabase derives from the row's text. If any match, they are
		/// written next to the source with "_check" appended, so "de.xml" gives "de.xml_check". No
		/// file is written when nothing matches, and errors are only logged.
		/// </summary>
		private static void CheckLanguageFile(string path)
		{
			language la=new language();
			
			try
			{
				MyStream reg =new MyStream(path,true);
				la.ReadXml(reg);
				reg.Close();
				language ret = new language();
				foreach (DataRow r in la._string.Rows)
				{
					if (r is language._stringRow)
					{
						language._stringRow sr = (language._stringRow) r;
						if (MainDatabase.GetDefaultStringKey(sr.text).ToUpper()== sr.id.ToUpper())
						{
							language._stringRow nsr = ret._string.New_stringRow();
							nsr.id = sr.id;
							nsr.text = sr.text;
							ret._string.Add_stringRow(nsr);
						}
					}

				}
				if (ret._string.Rows.Count>0)
                    ret.WriteXml(path+"_check");
			}
			catch (System.Exception e)
			{
				BrivaNo.Communication.Logger.DoLog(e);
			}
		}
		/// <summary>
		/// Takes the two characters that start six places before the end of the local language path
		/// and lowercases them, so "lang_DE.xml" gives "de". A path shorter than six characters,
		/// including an empty one, makes Substring throw, and "en" is returned instead.
		/// </summary>
		public static string languageString
		{
			get
			{
				try
				{					
					string path = RegistryHandler.LocalFile;
					return path.Substring(path.Length-6,2).ToLower();

				}
				catch(System.Exception e)
				{
					Logger.DoNothing(e);
					return "en";
				}

			}
		}
		private static string versionString
		{
			get
			{
				System.Version v = new System.Version(Application.ProductVersion);
				return v.Major.ToString()+"."+v.Minor.ToString()+"-hotfix#"+v.Revision.ToString();
			}
		}
		/// <summary>
		/// An empty local file path selects the built-in default language. Otherwise every string
		/// row of the file is loaded into MainDatabase with its text trimmed. Any exception is
		/// swallowed, so a bad file leaves whatever rows were added before the failure.
		/// </summary>
		public static void LoadLocalFile()
		{
			language la=new language();

			try
			{
				string path =RegistryHandler.LocalFile;
				
				if (path=="") 
					MainDatabase.SetDefaultLanguage();
				else
				{
					MyStream reg =new MyStream(path,true);
					la.ReadXml(reg);
					reg.Close();
					foreach (DataRow r in la._string.Rows)
					{
						MainDatabase.CreateLanguageRow((r as language._stringRow).id,(r as language._stringRow).text.Trim());
					}
				}
			}
			catch(System.Exception e)
			{
				Logger.DoNothing(e);
			}

		}
		/// <summary>
		/// Both disabled and hidden, so the page can be neither shown nor selected.
		/// </summary>
		private void HideTabPage(XtraTabPage tabpage)
		{
			tabpage.PageEnabled=tabpage.PageVisible=false;
		}

		private void HideDockPanel(DockPanel panel)
		{
			panel.Visibility=DevExpress.XtraBars.Docking.DockVisibility.Hidden;
				
		}

		/// <summary>
		/// The name must be an existing category: IndexOf gives -1 for an unknown name, and the
		/// indexer is then used with that value.
		/// </summary>
		private void HideCategory(string name)
		{
			int index=barManager_MB.Categories.IndexOf(name);
			barManager_MB.Categories[index].Visible=false;
		}

		/// <summary>
		/// Besides hiding the bar, customization and quick customization are switched off for it.
		/// </summary>
		private void HideBar(LocalizableBar bar)
		{
			bar.Visible=false;
			bar.OptionsBar.DisableCustomization=true;
			bar.OptionsBar.AllowQuickCustomization=false;
			bar.OptionsBar.Hidden=true;
		}

		private void HideButtonItem(BarButtonItem item)
		{
			item.Visibility= BarItemVisibility.Never;
		}

		private void HideBarSubItem(BarSubItem item)
		{
			item.Visibility=BarItemVisibility.Never;
		}
		/// <summary>
		/// Order matters here: tables are emptied and server-dependent threads closed before the
		/// loading state is reset and data is fetched again. Only then is a new refresh thread
		/// started, with its id stored in refreshThreadID, and the console and monitor pages
		/// re-initialised before reconnecting.
		/// </summary>
		public void RefreshWholeData()
		{

			loadisfirst = true;
			pottyCount = 0;
			BrivaNo.Communication.Authentication.progressBar.progress.Text = "Loading";
			MainDatabase.DeleteAllTableRows();
			BrivaNo.Communication.ServerCommunication.Dispatcher.CloseServerDependentThreads();
			MainDatabase.LoadingState=0;
			MainDatabase.RefreshData();
			this.statWrite();


			refreshThreadID = BrivaNo.Communication.ServerCommunication.Dispatcher.CreateThread(new ThreadStart(RefreshTread),BrivaNo.Communication.ServerCommunication.Dispatcher.ThreadStruct.ThreadReason.Refresh,true);
			this.serverConsolePage1.Init();
			this.taB_Monitors1.monitorPage1.Init();
			this.OnConnect();
			this.buildConnectTo();

		}

		/// <summary>
		/// The items are cleared first, so repeated calls do not duplicate servers; each entry uses
		/// the server name as both text and value, with image 62.
		/// </summary>
		private void InitServers()
		{
			string[] servers = RegistryHandler.ServerList;
			this.imageComboBoxEdit2.Properties.Items.Clear();
			foreach (string str in servers)
				imageComboBoxEdit2.Properties.Items.Add(new ImageComboBoxItem(str,str,62));
		}

		public override void LoadPosition(string xmlpos	)
		{
			base.LoadPosition (xmlpos);

		}
		/// <summary>
		/// Applies the default form, bar and dock layouts, records in the registry that defaults
		/// are in use and saves it, then refreshes local state and the connect-to list.
		/// </summary>
		public void LoadDefaults()
		{
			PositionsLoading=true;
			LoadPosition(STR_DefaultMain);
			barManager_MB.LoadPosition(STR_DefaultBar);
			this.dockManager_MB.LoadPosition(STR_DefaultDock);
			RegistryHandler.usedefault=true;
			RegistryHandler.reg.SaveToFile();
			PositionsLoading=false;
			this.RefreshLocal();
			this.buildConnectTo();
		}
		/// <summary>
		/// Same sequence as LoadDefaults but with the user layout keys, and the registry records
		/// that defaults are not in use.
		/// </summary>
		public void LoadUser()
		{
			PositionsLoading=true;
			LoadPosition(STR_UserMain);
			barManager_MB.LoadPosition(STR_UserBar);
			this.dockManager_MB.LoadPosition(STR_UserDock);
			RegistryHandler.usedefault=false;
			RegistryHandler.reg.SaveToFile();
			PositionsLoading=false;
			this.RefreshLocal();
			this.buildConnectTo();
		}

		/// <summary>
		/// Compares the names of LanguageImages values 0 to 9 with the two-character code and
		/// returns the matching index, or -1 if none matches. Index 0 is the one LoadLanguageFiles
		/// treats as English.
		/// </summary>
		private int LookUpLanguageImage(string st)
		{
			for (int i=0;i<10;i++)
			{
				if (((LanguageImages)i).ToString()==st)
					return i;
			}
			return -1;
		}
		/// <summary>
		/// Each file found becomes a combo item with the language name as text, the path as value
		/// and its flag image. On later calls, an item whose path is already listed only has its
		/// image and description updated. On the first call, non-English files are checked when
		/// CheckLanguageFiles is set.
		/// </summary>
		public void LoadLanguageFiles()
		{
			
			LocalExporter.LanguageFileInfo[] langs = LocalExporter.LookUpLanguageFiles();

			bool isequal = false;
			for (int i=0;i<langs.Length;i++)
			{
				bool already=false;
				ImageComboBoxItem im=new ImageComboBoxItem(langs[i].Language, langs[i].path, LookUpLanguageImage(langs[i].twoCharName));
				if (languageinited)
					for (int j=0;j<this.imageComboBoxEdit3.Properties.Items.Count;j++)
					{
						ImageComboBoxItem imt =(ImageComboBoxItem) this.imageComboBoxEdit3.Properties.Items[j];
						if ((string)imt.Value==(string)im.Value)
						{
							imt.ImageIndex = im.ImageIndex;
							imt.Description = im.Description;
							already =true;
							break;
						}
					}
				else
					if (CheckLanguageFiles)
						if (im.ImageIndex!=0)
							CheckLanguageFile(langs[i].path);

				// A new English entry is selected and loaded only when no local file has been
				// chosen yet.
				if (!already)
				{
					this.imageComboBoxEdit3.Properties.Items.Add(im);
					if (im.ImageIndex==0)
						if (RegistryHandler.LocalFile=="")
						{
							RegistryHandler.LocalFile=langs[i].path;
							imageComboBoxEdit3.EditValue=langs[i].path;
							Main_Begin.LoadLocalFile();
						}
				}


				// When the path matches the stored local file, that file is marked as found and
				// the combo selection is made to agree with it.
				if (langs[i].path==RegistryHandler.LocalFile)
				{
					isequal=true;
					if (this.imageComboBoxEdit3.EditValue.ToString()!=langs[i].path)
						imageComboBoxEdit3.EditValue=langs[i].path;
				}
			}
			// The stored local file matched no file found, so the selection is cleared and
			// LocalFile is reset to "", written only if it differs.
			if (!isequal)
			{
				imageComboBoxEdit3.EditValue="";

				if (RegistryHandler.LocalFile!=(string)imageComboBoxEdit3.EditValue)
					RegistryHandler.LocalFile=(string)imageComboBoxEdit3.EditValue;
			}
			bool english =false;
			for (int i=0;i<this.imageComboBoxEdit3.Properties.Items.Count;i++)
				if (this.imageComboBoxEdit3.Properties.Items[i].ImageIndex==0)
				{
					english=true;
					break;
				}
			// An English entry with an empty path is always offered, even without a file on disk;
			// it is selected when no local file is set.
			if (!english)
			{
				ImageComboBoxItem en=new ImageComboBoxItem("English","",0);
				this.imageComboBoxEdit3.Properties.Items.Add(en);
				if (RegistryHandler.LocalFile=="")
					this.imageComboBoxEdit3.SelectedItem=en;
			}

			// The combo is enabled and the change handler attached only once, and only if at least
			// one language file exists.
			if (!languageinited)
			{
				if (langs.Length>0)
				{
					this.imageComboBoxEdit3.Enabled=true;
					this.panelControl_TABHome_Language.Enabled=true;
					this.imageComboBoxEdit3.SelectedIndexChanged+=new EventHandler(imageComboBoxEdit3_SelectedIndexChanged);
					languageinited=true;
				}
			}

		}

		/// <summary>
		/// Both the Default and the User nodes are deleted, so a saved user layout is discarded,
		/// and the current layout is then stored as the new default.
		/// </summary>
		public void SaveDefaults()
		{
			RegistryHandler.reg.DeleteNode("","Default");
			RegistryHandler.reg.DeleteNode("","User");
			this.SavePosition(STR_DefaultMain);
			this.barManager_MB.SavePosition(STR_DefaultBar);
			this.dockManager_MB.SavePosition(STR_DefaultDock);
		}

		public Main_Begin()
		{
			// main is assigned before InitializeComponent, ahead of any of the setup below.
			main=this;
			InitializeComponent();

			barManager_MB.MenuAnimationType = default(AnimationType);
			titleString = this.Text;
			this.barButtonItem_MBME_Copy.Enabled=this.barButtonItem_MBME_Cut.Enabled=false;
			this.dockPanel_MB_InstallLog.Visibility= DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			
			this.dockManager_MB.ActiveChildChanged+= new DevExpress.XtraBars.Docking.DockPanelEventHandler(dockManager_MB_ActiveChildChanged);
			BrivaNo.Communication.Authentication.Auth_Component_Changer.Change_According_Auth();


			this.barSubItemWorkspace.Visibility = BarItemVisibility.Always;
			this.barButtonItem_Workspace_user.Visibility = BarItemVisibility.Always;

			this.barButtonItem_MBMD_USB2.ItemClick+= new ItemClickEventHandler(this.newDevice_itemClick);
			
			this.imageComboBoxEdit2.EditValue = RegistryHandler.ServerName;
			this.LoadLanguageFiles();
			PrintEnum.Create();

			// A saved X of 5000 means no position was stored, and the window is centred; otherwise
			// it opens at the saved location.
			if (RegistryHandler.mainWindowPosition.X==5000)
				this.StartPosition=FormStartPosition.CenterScreen;
			else
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = RegistryHandler.mainWindowPosition;
			}
			// The saved size is shown as it is: scaling to the font at load would widen it at every start.
			this.AutoScale=false;
			// A saved width of 1000 keeps the designer size; any other saved size is applied.
			if (RegistryHandler.mainWindowSize.Width!=1000)
				this.Size=RegistryHandler.mainWindowSize;
			this.WindowState = RegistryHandler.mainWindowState;
			dockManager_MB.ClosingPanel+=new DockPanelCancelEventHandler(dockManager_MB_ClosingPanel);
			 this.barButtonItem_MB_ServerShutDown.ItemClick+= new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_MB_ServerShutDown_ItemClick);
			 this.barButtonItem_MB_ServerSysMark.ItemClick+= new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_MB_ServerSysMark_ItemClick);
			// Caps the monitor depth at seven digits before showing it in the edit box.
			if (RegistryHandler.MonitorMaxDepth>=10000000)
				RegistryHandler.MonitorMaxDepth=9999999;
			MonitorDepthEdit.EditValue=Convert.ToString(RegistryHandler.MonitorMaxDepth);
			this.dockmanager =dockManager_MB;

			InitServers();

			panels = new DockPanel[] {this.dockPanel_MB_Devices, 
										 this.dockPanel_MB_Filters,
										 this.dockPanel_MB_LogFilters,
										 this.dockPanel_MB_Printers,
										 this.dockPanel_MB_Quarantines,
										 this.dockPanel_MB_Rules,
										 this.dockPanel_MB_Servers,
										 this.dockPanel_MB_Operators,
										 this.dockPanel_MB_Archives,
										 this.dockPanel_MB_Hosts,
										 this.dockPanel_MB_Properties,
										 this.dockPanel_MB_ServerLog
									 };
			
		this.connectors = new CheckPanelConnector[] {
														new CheckPanelConnector(this.barCheckItem_MB_Devices,dockPanel_MB_Devices),
														new CheckPanelConnector(this.barCheckItem_MB_Filters,dockPanel_MB_Filters),
														new CheckPanelConnector(this.barCheckItem_MB_Logfilters,dockPanel_MB_LogFilters),
														new CheckPanelConnector(this.barCheckItem_MB_RuleGroups,dockPanel_MB_Rules),
														new CheckPanelConnector(this.barCheckItem_MB_Servers,dockPanel_MB_Servers),
														new CheckPanelConnector(this.barCheckItem_MB_Operators,dockPanel_MB_Operators),
														new CheckPanelConnector(this.barCheckItem_MB_Archives,dockPanel_MB_Archives),
														new CheckPanelConnector(this.barCheckItem_MB_Hosts,dockPanel_MB_Hosts),
														new CheckPanelConnector(this.barCheckItem_MB_Properties,dockPanel_MB_Properties),
														new CheckPanelConnector(this.barCheckItem_MB_Printers,dockPanel_MB_Printers),
														new CheckPanelConnector(this.barCheckItem_MB_Quarantines,dockPanel_MB_Quarantines),
														new CheckPanelConnector(this.barCheckItem_MB_ServerLog,dockPanel_MB_ServerLog)
		
													};										 
			Load+=new EventHandler(Main_Begin_Load);

			
			// The start tab from the registry is applied to the tab control twice, by page and by
			// index, and also to the start-tab combo.
			this.xtraTabControl_MT.SelectedTabPage = this.xtraTabControl_MT.TabPages[(int)RegistryHandler.FirstTABPageOnStart];
			this.xtraTabControl_MT.SelectedTabPageIndex=(int)RegistryHandler.FirstTABPageOnStart;
			this.imageComboBoxEdit1.EditValue=(int)RegistryHandler.FirstTABPageOnStart;
			
			this.RefreshLocal();



			this.toolbarMerge();
			
			// The status field is sized at six pixels per caption character, and the initial
			// caption is kept in printText.
			barStaticItemStatusPrint.Width=barStaticItemStatusPrint.Caption.Length*6;
			printText = barStaticItemStatusPrint.Caption;
			
			this.timer1.Start();
			this.timer_clock.Start();
			this.autoInstall_toolbars1.licences_Main1.InitData();
			this.autoInstall_toolbars1.licences_Main1.TransferToHelp();
			if (editname != null)
				setDataSourceName(editname);
			this.tabImageSetting();
			this.DisablePropertiesButtons();
			statWrite();
			// Starts two background threads: one for saving the registry and one for refreshing,
			// whose id is kept.
			BrivaNo.Communication.ServerCommunication.Dispatcher.CreateThread(new ThreadStart(SaveRegistryThread),BrivaNo.Communication.ServerCommunication.Dispatcher.ThreadStruct.ThreadReason.SaveRegistry,true);
			refreshThreadID = BrivaNo.Communication.ServerCommunication.Dispatcher.CreateThread(new ThreadStart(RefreshTread),BrivaNo.Communication.ServerCommunication.Dispatcher.ThreadStruct.ThreadReason.Refresh,true);

			this.writeWelcomeText();
			this.serverConsolePage1.Init();
			this.taB_Monitors1.monitorPage1.Init();
			this.formWidth=this.Width;
			this.formHeight=this.Height;
			

			this.xtraTabControl_MT.TabPages.TabControl.Width=150;
			
			try
			{
				// The login progress window is closed here; if that fails, the failure is ignored.
				BrivaNo.Communication.Authentication.progressBar.progress.Close();
			}
			catch(System.Exception e)
			{
				Logger.DoNothing(e);
			}

			try
			{

				// The first run shows the first-run panel and bumps the counter so it is not shown
				// again; a sample_user login also triggers a warning message.
				if (RegistryHandler.isFirst==0)
				{
					this.panelControl_FirstRun_Container.Visible=true;
					RegistryHandler.isFirst++;
					if (RegistryHandler.LastLogin=="sample_user")
						Comm_Window.Message(264,265,true,Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Warning);
				}
				else
					this.panelControl_FirstRun_Container.Visible=false;
			}
			catch(System.Exception e)
			{
				Logger.DoNothing(e);
			}
			try
			{
				this.buildConnectTo();
			}
			catch(System.Exception e)
			{
				Logger.DoNothing(e);
			}

			// The Closing handler is attached last, after all setup above has run.
			eventFilter = new EventFilter();
			this.Closing+=new System.ComponentModel.CancelEventHandler(this.Main_Begin_Closing);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Teardown runs only for explicit disposal: flags are set, strings are optionally
			// exported, print enumeration created in the constructor is destroyed, and monitors
			// are closed before refresh is stopped and components are disposed.
			if( disposing )
			{

				IsDisposing=true;
				if (ExportLocalOnDispose)
					BrivaNo.Communication.Localization.LocalExporter.ExportToExport();

				PrintEnum.Destroy();
				BrivaNo.Communication.ServerCommunication.Dispatcher.CloseMonitors();
				StopRefresh=true;
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}

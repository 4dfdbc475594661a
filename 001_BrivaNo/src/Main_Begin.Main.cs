#define LocalVersion
#if LocalVersion
#define BackGroundTasks
#endif

#define RestoreLastPosition

using System;

using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Threading;

using BrivaNo.Dock_Panels;
using static BrivaNo.Dock_Panels.DP_Properties;
using BrivaNo.Communication;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions;
using BrivaNo.Communication.Authentication;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.PropertyWindows;
using Dispatcher = BrivaNo.Communication.Functions.Blockers.Dispatcher;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using DevExpress.UserSkins;

namespace BrivaNo
{
	public partial class Main_Begin : Communication.PositionLoader.LoadXtraForm
	{
		static void CheckAlma()
		{
			if (File.Exists("c:\\alma.txt"))
			{
				byte[] read = new byte[AlmaStart.Length];
				FileStream FS = new FileStream("c:\\alma.txt",FileMode.Open,FileAccess.Read);
				if (FS != null)
				{
					int readlength;
					try
					{
						readlength = FS.Read(read,0,AlmaStart.Length);
					}
					finally
					{
						FS.Close();
					}
					if (readlength == AlmaStart.Length)
					{
						bool stillgood = true;
						for (int i=3;i<AlmaStart.Length && stillgood == true;i++)
						{
							stillgood = AlmaStart[i] == read[i];
						}
						if (!stillgood)
						{
							stillgood = true;
							for (int i=3;i<AlmaStart.Length && stillgood == true;i++)
							{
								stillgood = AlmaStart[i] == read[i-3];
							}
						}
						if (stillgood)
						{
							try
							{
								File.Delete("c:\\alma.txt");
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		[STAThread]
		static void Main(string[] args)
		{
			refreshThreadID = -1;
			aGuiRunning = new Mutex(false, "Global\\EagleEyeOS Administration Client Running");
			aGuiRunning.WaitOne(100, false);
			CheckAlma();
			ExportLocalOnDispose = false;
			int i=0;
			logFileName = RegistryHandler.GetLocalPath()+"error.log";
			CheckLanguageFiles = false;
			while(i<args.Length)
			{
				if (args[i].StartsWith("/"))
				{
					if (args[i] == "/export") ExportLocalOnDispose = true;
					else if (args[i]=="/locale")
					{
						i++;
						RegistryHandler.LocalFile = args[i];
					}
					else if (args[i] == "/log")
					{
						i++;
						logFileName = args[i];
					}
					else if (args[i]=="/check")
					{
						CheckLanguageFiles = true;
					}
					i++;
				}
				else
				{
					RegistryHandler.ServerName = args[i++];
				}
			}
			
			DevExpress.UserSkins.EagleEyeOS20.Register();
			MainDatabase.InitForLanguage();
			LoadLocalFile();

			LoginScreen logScreen = new LoginScreen();
			progressBar _progressBar = new progressBar();
			if (logScreen.ShowDialog() == DialogResult.OK)
			{
				
				_progressBar.Location = logScreen.Location;
				_progressBar.Show();
				try
				{
					MainDatabase.ClearForLanguage();
					RegistryHandler.reg.SaveToFile(); 
					Application.Run(new Main_Begin());
				}
				catch (Exception e)
				{
					Logger.DoLog(e);
				}
				RegistryHandler.reg.SaveToFile();
			}
			_progressBar.Close();
		}
		
		void CreateRuleGroup()
		{
			dP_Rules1.ruleTree1.CreateRuleGroup();
		}

		private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CreateRuleGroup();
		}

		public static void ShowDockPanel(DockPanel panel)
		{
			if(panel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
				panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;                          
			else
				panel.Show();
		}

		public static void AddPropertiesWindow(long id, MainDatabase.Types type)
		{
			try
			{
				main.MY_dP_Properties.view_Properties_onPanels1.vGridControl_VProponP.Visible=true;
				PropertyWindowBase result = PropertyWindowBase.BuildWindows(type, id);
					
				result.Dock=DockStyle.Fill;
				main.MY_dP_Properties.view_Properties_onPanels1.Controls.Add(result);
				main.MY_dP_Properties.view_Properties_onPanels1.Controls.SetChildIndex(result, 0);
				ShowDockPanel(main.dockPanel_MB_Properties);
				main.SetPropertyButton();
			}
			catch(Exception e)
			{
				main.MY_dP_Properties.view_Properties_onPanels1.vGridControl_VProponP.Visible=false;
				Logger.DoNothing(e);
			}
		}

		public static void AddAutoReport(long autoreportID, long reportrunID, string name, bool flt, bool alert)
		{
			if (!alert)
			{
				main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.panelControl_emptyReport.Visible=false;
				if (flt)
					main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.AddFLT(autoreportID, reportrunID, name);
				else
					main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.AddReport(autoreportID, reportrunID, name);
			}
			else
			{
				main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.panelControl_emptyReport.Visible=false;
				if (flt)
					main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.AddFLT(autoreportID, reportrunID, name);
				else
					main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.AddReport(autoreportID, reportrunID, name);
			}
		}
		public static void AddReport(CMessage message,string name,bool flt,long id,object properties)
		{
			if (flt)
			{
				main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.panelControl_emptyReport.Visible=false;
				main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.AddFLT(message,name,(FLTProperties)properties);		
			}
			else
			{
				main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.panelControl_emptyReport.Visible=false;
				main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.AddReport(message,name,(ReportProperties)properties);		
			}
		}

		void SaveRegistryThread()
		{

		}

		void ChangePasteState()
		{
			barButtonItem1_MBME_Paste.Enabled = !barButtonItem1_MBME_Paste.Enabled;
		}

		void RefreshTread()
		{
			int counter=0;
			StopRefresh = false;
			while (!StopRefresh)
			{
				if (counter%3==0)
				{
					try
					{
						bool isPastable = (bool)this.Invoke(new Func<bool>(() => Clipboard.GetDataObject().GetDataPresent(stringType)));
						if (barButtonItem1_MBME_Paste.Enabled != isPastable)
						{
							if (this.InvokeRequired)
								this.BeginInvoke(new MethodInvoker(ChangePasteState));
							else
								this.ChangePasteState();
						}
					}
					catch
					{}
				}
				taB_Monitors1.monitorPage1.SetTableDepth_Safe();
				MainDatabase.RefreshData();
				if (counter%LocalCheckTime==0 && !localrefreshing)
				{
					LoadLanguageFiles();
				}
				Thread.Sleep(1000);
				counter++;
			}
		}

		public void barButtonItem_MBReports_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			AddPropertiesWindow(newID, MainDatabase.Types.Report);
		}

		public void barButtonItem_MBMF_Close_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			switch(xtraTabControl_MT.SelectedTabPageIndex)
			{
				case (int)tabPageIndex.report:
							if (taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count>0)
							{
								taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Remove(taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage);
								if (taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count==0)
									taB_Reports_ToolBars1.taB_Reports_DockPanels1.panelControl_emptyReport.Visible=true;
							}
							break;
				case (int)tabPageIndex.flt:
							if (taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count>0)
							{
								taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Remove(taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage);
								if (taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count==0)
									taB_FLT_Toolbar1.taB_FLT_DockPanel1.panelControl_emptyReport.Visible=true;
							}
							break;
				case (int)tabPageIndex.autoreport:
							if (taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Count>0)
							{
								taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Remove(taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage);
								if (taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Count==0)
									main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.panelControl_emptyReport.Visible=true;
							}
							break;
				case (int)tabPageIndex.alert:
							if (taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count>0)
							{
								taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Remove(taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage);
								if (taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count==0)
									main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.panelControl_emptyReport.Visible=true;
							}
							break;
			}
			tabButtonShowHide();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (xtraTabControl_MT.SelectedTabPageIndex == 0)
			{
				if (i==0)
				{
					i=1;
					kepIndex=4;
					timer1.Interval=150;
				}
				else
				{
					i=0;
					kepIndex=3;
					timer1.Interval=10000;
				}
			}
			else
			{
				if (i==0)
				{
					i=1;
					kepIndex=2;
					timer1.Interval=150;
				}
				else
				{
					i=0;
					kepIndex=1;
					timer1.Interval=10000;
				}
			}
			xtraTabPage_MT_Home.ImageIndex=kepIndex;
			timer1.Start();
		}

		private void barButtonItem_MBPF_StandardFLT_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			AddPropertiesWindow(newID, MainDatabase.Types.FLT);
		}

		public long newID
		{
			get{
				   return ++lastLocalID;
               }
		}

		public static void setDataSourceName(string name)
		{
            try
            {
                main.barStaticItem1.Caption = MainDatabase.GetStringWithData("Data source: {0}", name);
            }
            catch (Exception e)
            {
            	Logger.DoNothing(e);
                editname = name;
            }
		}


		public void tabImageSetting()
		{
			xtraTabPage_MT_Home.ImageIndex=1;
			xtraTabPage_MT_Monitors.ImageIndex=5;
			xtraTabPage_MT_Reports.ImageIndex=7;
			xtraTabPage_MT_FLT.ImageIndex=9;
            xtraTabPage_MT_SLT.ImageIndex = 9;
			xtraTabPage_MT_AutoReports.ImageIndex=11;
			xtraTabPage_MT_Alerts.ImageIndex=13;
			xtraTabPage_MT_Help.ImageIndex=17;
			if (xtraTabControl_MT.SelectedTabPageIndex ==0)
				xtraTabPage_MT_Home.ImageIndex=3;
			if (xtraTabControl_MT.SelectedTabPageIndex ==1)
				xtraTabPage_MT_Monitors.ImageIndex=6;
			if (xtraTabControl_MT.SelectedTabPageIndex ==2)
				xtraTabPage_MT_Reports.ImageIndex=8;
			if (xtraTabControl_MT.SelectedTabPageIndex ==3)
				xtraTabPage_MT_FLT.ImageIndex=10;
            if (xtraTabControl_MT.SelectedTabPageIndex == 4)
                xtraTabPage_MT_SLT.ImageIndex = 10;
			if (xtraTabControl_MT.SelectedTabPageIndex ==5)
				xtraTabPage_MT_AutoReports.ImageIndex=12;
			if (xtraTabControl_MT.SelectedTabPageIndex ==6)
				xtraTabPage_MT_Alerts.ImageIndex=14;
			if (xtraTabControl_MT.SelectedTabPageIndex ==7)
				xtraTabPage_MT_Help.ImageIndex=16;
		}
		private void xtraTabControl_MT_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			tabImageSetting();
			tabButtonShowHide();
			SetDeleteButtonState(dockManager_MB.ActivePanel);

			barButtonItem_MBPF_FLTCreate.Enabled=false;
			barButtonItem_MBPF_OriginFLT_New.Enabled=false;
			barButtonItem_MB_FLT_Special_SeekOriAll.Enabled=false;
			barButtonItem_MB_FLT_CreateAll.Enabled=false;
			int ReportCount=0;
			switch ((tabPageIndex)xtraTabControl_MT.SelectedTabPageIndex)
			{
				case tabPageIndex.alert:
						ReportCount+=taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count;
						break;
				case tabPageIndex.report:
						ReportCount+=taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count;
						break;
				case tabPageIndex.flt:
						ReportCount+=taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count;
						break;
				case tabPageIndex.autoreport:
						ReportCount+=taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Count;
						break;
			}
			if (ReportCount>0)
				SetTabButton(true);
			else
				SetTabButton(false);

			if (xtraTabControl_MT.SelectedTabPageIndex != 7)
			{
				try
				{
					dockPanel_MB_InstallLog.Hide();
				}
				catch (Exception ex)
				{
					Logger.DoNothing(ex);
				}
			}
		}

		void SetItemName(long id, MainDatabase.Types type, string name,long oldid)
		{
			PropertyWindowID awi = new PropertyWindowID();
			awi.id=id;
			awi.type=type;
			bool find=false;
			foreach(ImageComboBoxItem item in MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items)
			{
				if (awi.Equals((PropertyWindowID)item.Value))
				{
					item.Description=name;
					find=true;
				}
			}
			if (!find && (type == MainDatabase.Types.AutoReport || type == MainDatabase.Types.Alert))
			{
				awi.id=oldid;
                foreach (ImageComboBoxItem item in MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items)
				{
					if (awi.Equals((PropertyWindowID)item.Value))
					{
						item.Description=name;
						awi.id=id;
						item.Value=awi;
						MY_dP_Properties.addingItem=true;
						MY_dP_Properties.barEditItem_DPProp_ImageComboBoxEdit.EditValue=awi;
						MY_dP_Properties.addingItem=false;
						break;
					}
				}
			}
		}

		void SaveItem(Control control)
		{
			if (control is PropertyWindowBase) 
			{
				IPropertyBase prop=(control as PropertyWindowBase).getPropertiesWindow();
				if (prop!=null)
					prop.PropertyVGrid.CloseEditor();
				if (prop!=null && prop.Modified())
				{
					prop.BlockerSave();			
					MainDatabase.Types type=prop.GetMyType();
					SetItemName(prop.BlockerID, type, prop.name,(prop is AutoReportProperties)?((prop as AutoReportProperties).createdID):0);
				}
			}
		}
		bool isSaveEnabled()
		{
			if (main.MY_dP_Properties.view_Properties_onPanels1.Controls.Count > 0 &&
				main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] is PropertyWindowBase &&
				(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as PropertyWindowBase).HasType(PropertyWindowBase.SubItems.Property))
			{
					return true;
			}
			return false;
		}

		bool GetTypeButtonState(PropertyWindowBase.SubItems type)
		{
			if (main.MY_dP_Properties.view_Properties_onPanels1.Controls.Count > 0 &&
				main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] is PropertyWindowBase &&
				(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as PropertyWindowBase).HasType(type) && 
				!(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as PropertyWindowBase).IsTypeVisible(type))
			{
				return true;
			}
			return false;
		}

		bool GetClearButtonState()
		{
			if (main.MY_dP_Properties.view_Properties_onPanels1.Controls.Count > 0 &&
				main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] is PropertyWindowBase &&
				(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as PropertyWindowBase).HasType(PropertyWindowBase.SubItems.Dependency))
			{
				return true;
			}
			return false;
		}

		bool IsReportType()
		{
			if (main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] is PropertyWindowBase)
			{
				IPropertyBase property = (main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as PropertyWindowBase).getPropertiesWindow();
				switch (property.GetMyType())
				{
					case MainDatabase.Types.AutoReport:
					case MainDatabase.Types.Report:
					case MainDatabase.Types.FLT:
						return true;
					default:
						return false;
				}
			}
			else
				return false;
		}
		void SetTabButton(bool enabled)
		{
			barButtonItem_MBMF_CloseAll.Enabled=enabled;
			barButtonItem_MBMF_Close.Enabled=enabled;
		}
		void SetPropertyButton()
		{
			ButtonSaveAll.Enabled=MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items.Count>0;
			ButtonSave.Enabled=barButtonItem_MBME_Clear.Enabled=barButtonItem_MBFM_SaveAndClose.Enabled=isSaveEnabled();
			if (GetClearButtonState())
				barButtonItem_MBME_Clear.Enabled=true;
			barButtonItem_MBTBPRO_ViewProperties.Enabled=GetTypeButtonState(PropertyWindowBase.SubItems.Property);
			barButtonItem_MBTBPRO_ViewDependecies.Enabled=GetTypeButtonState(PropertyWindowBase.SubItems.Dependency);
			barButtonItem_MBTBPRO_ViewStatistics.Enabled=GetTypeButtonState(PropertyWindowBase.SubItems.Statistics);
		}
		void DisablePropertiesButtons()
		{
		}
		public void CloseItem(Control control)
		{
			if (control is PropertyWindowBase) 
			{
				(control as PropertyWindowBase).Close();
				SetPropertyButton();
			}
		}

		private void ButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveItem(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]);
			if (e.Item.Name==barButtonItem_MBFM_SaveAndClose.Name)
			{
				CloseItem(main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]);
				if (main.MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items.Count==0)
					main.MY_dP_Properties.view_Properties_onPanels1.vGridControl_VProponP.Visible=false;
			}
		}

		private void ButtonSaveAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			foreach (Control control in MY_dP_Properties.view_Properties_onPanels1.Controls)
			{
				SaveItem(control);
			}
		}

		private void barButtonItem_MBTBFI_NewFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Communication.Functions.Blockers.Dispatcher.filterDispatcher.AddBlocker(MainDatabase.GetString("New Filter"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Filters);
				AddPropertiesWindow(ID, MainDatabase.Types.Filter);
			}
		}

		private void barButtonItemNewDeviceFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Dispatcher.specialDeviceDispatcher.AddBlocker("New Special Device Filter");
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Devices);
				AddPropertiesWindow(ID, MainDatabase.Types.SpecialDevice);
			}
		}

		private void barButtonItem_MBTBRG_NewGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Dispatcher.ruleDispatcher.AddBlocker(MainDatabase.GetString("New Rule Group"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Rules);
				dP_Rules1.ruleTree1.FocusNode(ID);
				AddPropertiesWindow(ID, MainDatabase.Types.Role);
			}
		}

		private void barButtonItem_MBTBLF_NewLogFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Dispatcher.logfilterDispatcher.AddBlocker(MainDatabase.GetString("New Log Filter"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_LogFilters);
				AddPropertiesWindow(ID, MainDatabase.Types.LogFilter);
			}
		}

		private void barButtonItemNewPrinterFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Dispatcher.printerDispatcher.AddBlocker(MainDatabase.GetString("New Printer"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Printers);
				AddPropertiesWindow(ID, MainDatabase.Types.Printer);
			}
		}

		private void barButtonItem_MBTBQ_NewQuarantines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Dispatcher.quarantineDispatcher.AddBlocker(MainDatabase.GetString("New Quarantine"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Quarantines);
				AddPropertiesWindow(ID, MainDatabase.Types.Quarantine);
			}
		}

		private void barButtonItem_MBTBHO_HostGroup_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			long ID = Communication.Functions.Hostgroup.HostGroupDispatcher.CreateHostGroup(MainDatabase.GetString("New Host Group"));
			if (ID != 0)
			{
				ShowDockPanel(dockPanel_MB_Hosts);
				AddPropertiesWindow(ID, MainDatabase.Types.HostGroup);
			}
		}
	}
}

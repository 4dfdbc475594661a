using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.Monitor;

namespace BrivaNo
{
	public partial class Main_Begin
	{
		#region Helpers called from other files

		public static void SetLoadingState(int state, string text)
		{
			if (BrivaNo.Communication.Authentication.progressBar.progress != null)
				BrivaNo.Communication.Authentication.progressBar.progress.SetState(state, text);
		}

		/// <summary>
		/// Lines the label's text takes when wrapped at the width; -1 when the width is too small.
		/// </summary>
		public static int calcLineCount(Control label, int width)
		{
			if (width<=0)
				return -1;
			using (Graphics g=label.CreateGraphics())
			{
				int lines=1;
				float line=0;
				float space=g.MeasureString(" ", label.Font).Width;
				foreach (string word in label.Text.Split(' '))
				{
					float w=g.MeasureString(word, label.Font).Width;
					if (w>width)
						return -1;
					if (line>0 && line+space+w>width)
					{
						lines++;
						line=w;
					}
					else
						line+=(line>0?space:0)+w;
				}
				return lines;
			}
		}

		public static int MeasureString(string[] items, Font font)
		{
			int max=0;
			using (Graphics g=Graphics.FromHwnd(IntPtr.Zero))
				foreach (string s in items)
					if (s!=null)
						max=Math.Max(max, (int)Math.Ceiling(g.MeasureString(s, font).Width));
			return max;
		}

		public static int MeasureData(object dataSource, string displayMember, Font font)
		{
			DataTable table=dataSource as DataTable;
			if (dataSource is DataView)
				table=(dataSource as DataView).Table;
			if (table==null || !table.Columns.Contains(displayMember))
				return 0;
			string[] items=new string[table.Rows.Count];
			for (int i=0;i<items.Length;i++)
				items[i]=Convert.ToString(table.Rows[i][displayMember]);
			return MeasureString(items, font);
		}

		public static void SetBarItemWidth(BarEditItem item, int size)
		{
			item.Width=size;
			foreach (BarItemLink link in item.Links)
				link.UserWidth=size;
		}

		public void SetDeleteButtonState(DockPanel panel)
		{
			while (panel!=null && panel.ActiveControl is DockPanel)
				panel=panel.ActiveControl as DockPanel;
			bool deletable=xtraTabControl_MT.SelectedTabPageIndex==(int)tabPageIndex.autoreport || xtraTabControl_MT.SelectedTabPageIndex==(int)tabPageIndex.alert;
			if (panel!=null)
				foreach (Control c in panel.Controls)
					deletable|=c is BrivaNo.Dock_Panels.IDeletableDockPanel || c is DockPanel==false && c.Controls.Count>0 && c.Controls[0] is BrivaNo.Dock_Panels.IDeletableDockPanel;
			barButtonItem_MBME_Delete.Enabled=deletable;
		}

		internal void DeleteSelection()
		{
			barButtonItem_MBME_Delete_ItemClick(this, new ItemClickEventArgs(barButtonItem_MBME_Delete, null));
		}

		void OnConnect()
		{
			BrivaNo.Communication.Authentication.Auth_Component_Changer.Change_According_Auth();
			writeWelcomeText();
			dP_Servers1.serverInfo1.RefreshList();
			if (RegistryHandler.RunMonitor)
				MonitorCollector.StartCollecting();
		}

		void OnDisconnect()
		{
			MonitorCollector.StopCollecting();
			BrivaNo.Communication.PropertyWindows.PropertyWindowBase.CloseAll();
		}

		/// <summary>
		/// File > Connect to lists the known servers; a click connects to that server.
		/// </summary>
		internal void buildConnectTo()
		{
			barSubItem_MBMF_Connectto.ItemLinks.Clear();
			foreach (string server in RegistryHandler.ServerList)
			{
				BarButtonItem item=new BarButtonItem();
				item.Caption=server;
				item.ItemClick+=new ItemClickEventHandler(connectTo_ItemClick);
				barManager_MB.Items.Add(item);
				barSubItem_MBMF_Connectto.ItemLinks.Add(item);
			}
		}

		private void connectTo_ItemClick(object sender, ItemClickEventArgs e)
		{
			imageComboBoxEdit2.EditValue=e.Item.Caption;
			simpleButton2_Click(sender, EventArgs.Empty);
		}

		void refreshWeblinks()
		{
			foreach (BrivaNo.Communication.Localization.ILocalizable link in new BrivaNo.Communication.Localization.ILocalizable[] {hyperLinkEdit_TABHome_Help, hyperLinkEdit1, hyperLinkEdit9, hyperLinkEdit10, hyperLinkEdit12})
				link.RefreshLocal();
		}

		/// <summary>
		/// The result control (report grid or FLT tree) of the selected page of the current tab.
		/// </summary>
		Control CurrentResult()
		{
			DevExpress.XtraTab.XtraTabControl tabs=null;
			switch ((tabPageIndex)xtraTabControl_MT.SelectedTabPageIndex)
			{
				case tabPageIndex.report: tabs=taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports; break;
				case tabPageIndex.flt: tabs=taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports; break;
				case tabPageIndex.autoreport: tabs=taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports; break;
				case tabPageIndex.alert: tabs=taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports; break;
			}
			if (tabs==null || tabs.SelectedTabPage==null || tabs.SelectedTabPage.Controls.Count==0)
				return null;
			return tabs.SelectedTabPage.Controls[0];
		}

		static void OpenUrl(object url)
		{
			try
			{
				System.Diagnostics.Process.Start(Convert.ToString(url));
			}
			catch (Exception e)
			{
				Logger.DoNothing(e);
			}
		}

		void ShowCenterPage(int index)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.help;
			autoInstall_toolbars1.xtraTabControl_Help.SelectedTabPageIndex=index;
		}

		/// <summary>
		/// The two toggles of a pair: the clicked one is pressed and disabled, the other released.
		/// </summary>
		static void PressOne(BarButtonItem pressed, params BarButtonItem[] items)
		{
			foreach (BarButtonItem item in items)
				item.Down=!(item.Enabled=item!=pressed);
		}

		#endregion

		#region Form and dock manager

		private void Main_Begin_Load(object sender, EventArgs e)
		{
			SavePosition(STR_DefaultMain);
			barManager_MB.SavePosition(STR_DefaultBar);
			dockManager_MB.SavePosition(STR_DefaultDock);
			if (!RegistryHandler.usedefault)
				LoadUser();
		}

		private void Main_Begin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RegistryHandler.mainWindowState=WindowState==FormWindowState.Minimized?FormWindowState.Normal:WindowState;
			RegistryHandler.reg.SaveToFile();
		}

		private void Main_Begin_Resize(object sender, EventArgs e)
		{
			if (WindowState!=FormWindowState.Normal)
				return;
			formWidth=Width;
			formHeight=Height;
			RegistryHandler.mainWindowSize=Size;
		}

		private void Main_Begin_LocationChanged(object sender, EventArgs e)
		{
			if (WindowState==FormWindowState.Normal)
				RegistryHandler.mainWindowPosition=Location;
		}

		private void dockManager_MB_ClosingPanel(object sender, DockPanelCancelEventArgs e)
		{
			PanelClose(e.Panel);
		}

		private void dockManager_MB_ActiveChildChanged(object sender, DockPanelEventArgs e)
		{
			SetDeleteButtonState(e.Panel);
		}

		private void panelControl_BottomContainer_Resize(object sender, EventArgs e)
		{
			if (panelControl_BottomContainer.Controls.Count>0)
				BrivaNo.Tools.Centers.CenterMiddleControl(panelControl_BottomContainer, panelControl_BottomContainer.Controls[0]);
		}

		private void panelControl_TABHome_MainContainer_Resize(object sender, EventArgs e)
		{
			if (panelControl_TABHome_MainContainer.Controls.Count>0)
				BrivaNo.Tools.Centers.CenterMiddleControl(panelControl_TABHome_MainContainer, panelControl_TABHome_MainContainer.Controls[0]);
		}

		private void timer_clock_Tick(object sender, EventArgs e)
		{
			barStaticItemClock.Caption=DateTime.Now.ToString("HH:mm:ss");
		}

		private void timer_Printer_Tick(object sender, EventArgs e)
		{
			isPrintTextShow=!isPrintTextShow;
			barStaticItemStatusPrint.Caption=isPrintTextShow?printText:"";
		}

		#endregion

		#region File menu

		private void barButtonItem_MBMF_Exit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void barButtonItem_MBMF_CloseAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			Control result;
			while ((result=CurrentResult())!=null)
				barButtonItem_MBMF_Close_ItemClick(sender, e);
		}

		private void barButtonItem_MBMF_AllReports_ItemClick(object sender, ItemClickEventArgs e)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.report;
			barButtonItem_MBMF_CloseAll_ItemClick(sender, e);
		}

		private void barButtonItem_MBMF_AllFLT_ItemClick(object sender, ItemClickEventArgs e)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.flt;
			barButtonItem_MBMF_CloseAll_ItemClick(sender, e);
		}

		private void barButtonItem_MBMF_AllAutoReports_ItemClick(object sender, ItemClickEventArgs e)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.autoreport;
			barButtonItem_MBMF_CloseAll_ItemClick(sender, e);
		}

		private void barButtonItem_MBMF_AllAlerts_ItemClick(object sender, ItemClickEventArgs e)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.alert;
			barButtonItem_MBMF_CloseAll_ItemClick(sender, e);
		}

		private void barButtonItem_MBMF_Print_ItemClick(object sender, ItemClickEventArgs e)
		{
			Control result=CurrentResult();
			if (result is BrivaNo.Communication.Functions.Report.ReportGrid)
				(result as BrivaNo.Communication.Functions.Report.ReportGrid).PrintThis();
			else if (result is BrivaNo.Communication.Functions.FLT.FLTTree)
				(result as BrivaNo.Communication.Functions.FLT.FLTTree).PrintThis();
		}

		private void barButtonItem_MBMF_PrintPreview_ItemClick(object sender, ItemClickEventArgs e)
		{
			Control result=CurrentResult();
			if (result is BrivaNo.Communication.Functions.Report.ReportGrid)
				(result as BrivaNo.Communication.Functions.Report.ReportGrid).PrintPreview();
			else if (result is BrivaNo.Communication.Functions.FLT.FLTTree)
				(result as BrivaNo.Communication.Functions.FLT.FLTTree).PrintPreview();
		}

		private void barButtonItem_Export_ItemClick(object sender, ItemClickEventArgs e)
		{
			Control result=CurrentResult();
			if (result is BrivaNo.Communication.Functions.Report.ReportGrid)
				(result as BrivaNo.Communication.Functions.Report.ReportGrid).ExportThis();
			else if (result is BrivaNo.Communication.Functions.FLT.FLTTree)
				(result as BrivaNo.Communication.Functions.FLT.FLTTree).ExportThis();
		}

		private void barButtonItem__MBMF_Import_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (openFileDialogExport.ShowDialog()!=DialogResult.OK)
				return;
			try
			{
				BrivaNo.Communication.Export.Export export=new BrivaNo.Communication.Export.Export();
				XMLRegistry.MyStream file=new XMLRegistry.MyStream(openFileDialogExport.FileName, true);
				export.ReadXml(file);
				file.Close();
				new BrivaNo.Communication.Export.ImportHandler().Import(export);
			}
			catch (Exception ee)
			{
				Logger.DoLog(ee);
			}
		}

		private void hyperLinkEdit3_Click(object sender, EventArgs e)
		{
			barButtonItem__MBMF_Import_ItemClick(sender, null);
		}

		#endregion

		#region Edit menu

		/// <summary>
		/// The innermost focused control, for the clipboard items.
		/// </summary>
		TextBoxBase FocusedText()
		{
			Control c=ActiveControl;
			while (c is ContainerControl && (c as ContainerControl).ActiveControl!=null)
				c=(c as ContainerControl).ActiveControl;
			return c as TextBoxBase;
		}

		private void barButtonItem_MBME_Cut_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (FocusedText()!=null)
				FocusedText().Cut();
		}

		private void barButtonItem_MBME_Copy_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (FocusedText()!=null)
				FocusedText().Copy();
		}

		private void barButtonItem1_MBME_Paste_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (FocusedText()!=null)
				FocusedText().Paste();
		}

		private void barButtonItem_MBME_Clear_ItemClick(object sender, ItemClickEventArgs e)
		{
			// From the Properties panel's bars, or the menu while that panel is active: the dependencies shown lose the selected ones.
			BrivaNo.Communication.PropertyWindows.PropertyWindowBase window=MY_dP_Properties.view_Properties_onPanels1.Controls.Count>0?MY_dP_Properties.view_Properties_onPanels1.Controls[0] as BrivaNo.Communication.PropertyWindows.PropertyWindowBase:null;
			bool properties=e.Link!=null && (e.Link.Bar==bar_MB_Properties || e.Link.Bar==MY_dP_Properties.bar_DPProp_ToolBar) || (e.Link==null || e.Link.Bar==null) && dockManager_MB.ActivePanel==dockPanel_MB_Properties;
			if (properties && window!=null && window.IsTypeVisible(BrivaNo.Communication.PropertyWindows.PropertyWindowBase.SubItems.Dependency))
			{
				foreach (Control c in window.Controls)
					if (c is BrivaNo.Communication.Functions.Dependencies.DependencyList)
						(c as BrivaNo.Communication.Functions.Dependencies.DependencyList).ClearSelection();
				return;
			}
			barButtonItem_MBPM_Clear_ItemClick(sender, e);
		}

		#endregion

		#region View menu

		private void barButtonItem_Workspace_user_ItemClick(object sender, ItemClickEventArgs e)
		{
			SavePosition(STR_UserMain);
			barManager_MB.SavePosition(STR_UserBar);
			dockManager_MB.SavePosition(STR_UserDock);
			RegistryHandler.usedefault=false;
			RegistryHandler.reg.SaveToFile();
		}

		private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
		{
			LoadUser();
		}

		private void barButtonItem_Workspace_Default_ItemClick(object sender, ItemClickEventArgs e)
		{
			LoadDefaults();
		}

		private void barButtonItemFullScreen_ItemClick(object sender, ItemClickEventArgs e)
		{
			bool full=FormBorderStyle!=FormBorderStyle.None;
			FormBorderStyle=full?FormBorderStyle.None:FormBorderStyle.Sizable;
			WindowState=full?FormWindowState.Maximized:FormWindowState.Normal;
		}

		private void barButtonItem_MB_DefCol_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (e.Item==barButtonItem_MB_ResetCol)
				serverConsolePage1.resetColumns();
			else if (xtraTabControl_MT.SelectedTabPageIndex==(int)tabPageIndex.monitor)
				taB_Monitors1.monitorPage1.resetColumn();
			else if (CurrentResult() is BrivaNo.Communication.Functions.FLT.FLTTree)
				(CurrentResult() as BrivaNo.Communication.Functions.FLT.FLTTree).resetColumn();
		}

		#endregion

		#region Result tools: process and description columns

		private void barButtonItemMonitorDetailProcess_ItemClick(object sender, ItemClickEventArgs e)
		{
			monitorProcessKibont=!monitorProcessKibont;
			if (monitorProcessKibont)
				taB_Monitors1.monitorPage1.showDetailProcess();
			else
				taB_Monitors1.monitorPage1.hideDetailProcess();
		}

		private void barButtonItemMonitorShowDesc_ItemClick(object sender, ItemClickEventArgs e)
		{
			monitordescKibont=!monitordescKibont;
			if (monitordescKibont)
				taB_Monitors1.monitorPage1.showDetailDesc();
			else
				taB_Monitors1.monitorPage1.hideDetailDesc();
		}

		private void barButtonItemReportShowProc_ItemClick(object sender, ItemClickEventArgs e)
		{
			reportProcessKibont=!reportProcessKibont;
		}

		private void barButtonItemReportShowDesc_ItemClick(object sender, ItemClickEventArgs e)
		{
			reportDescKibont=!reportDescKibont;
		}

		private void barButtonItemAutoReportProcessSum_ItemClick(object sender, ItemClickEventArgs e)
		{
			autoreportProcessKibont=!autoreportProcessKibont;
		}

		private void barButtonItemAutoReportDescSum_ItemClick(object sender, ItemClickEventArgs e)
		{
			autoreportDescKibont=!autoreportDescKibont;
		}

		private void barButtonItemAlertProcSum_ItemClick(object sender, ItemClickEventArgs e)
		{
			alertProcessKibont=!alertProcessKibont;
		}

		private void barButtonItemAlertDescSum_ItemClick(object sender, ItemClickEventArgs e)
		{
			alertDescKibont=!alertDescKibont;
		}

		#endregion

		#region Monitor, reports, archives, servers, hosts

		private void barButtonItem_MBPM_Start_ItemClick(object sender, ItemClickEventArgs e)
		{
			RegistryHandler.RunMonitor=true;
			MonitorCollector.StartCollecting();
			barButtonItem_MBPM_Start.Enabled=false;
			barButtonItem_MBPM_Stop.Enabled=true;
		}

		private void barButtonItem_MBPM_Stop_ItemClick(object sender, ItemClickEventArgs e)
		{
			RegistryHandler.RunMonitor=false;
			MonitorCollector.StopCollecting();
			barButtonItem_MBPM_Start.Enabled=true;
			barButtonItem_MBPM_Stop.Enabled=false;
		}

		private void hyperLinkEdit2_Click(object sender, EventArgs e)
		{
			xtraTabControl_MT.SelectedTabPageIndex=(int)tabPageIndex.monitor;
		}

		private void barButtonItem_MBPAR_RunNow_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (IsReportType())
			{
				ButtonSave_ItemClick(sender, e);
				// An auto report runs itself; a report or FLT runs into a page of its tab.
				object shown = (main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as Communication.PropertyWindows.PropertyWindowBase).getPropertiesWindow();
				Communication.Functions.Properties.IRunnable runnable = shown as Communication.Functions.Properties.IRunnable;
				if (runnable != null)
					runnable.RunMe();
				Communication.Functions.Properties.ReportProperties report = shown as Communication.Functions.Properties.ReportProperties;
				if (report != null)
					AddReport(report.BuildMessage(), report.name, report is Communication.Functions.Properties.FLTProperties, report.BlockerID, report);
			}
		}

		private void hyperLinkEdit_NewReport_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItem_MBReports_New_ItemClick(sender, null);
		}

		private void hyperLinkEdit_NewFLT_Click(object sender, EventArgs e)
		{
			barButtonItem_MBPF_StandardFLT_New_ItemClick(sender, null);
		}

		private void hyperLinkEdit_NewAutoReport_Click(object sender, EventArgs e)
		{
			barButtonItem_MBPAR_AutoReport_New_ItemClick(sender, null);
		}

		private void hyperLinkEdit_NewAlert_Click(object sender, EventArgs e)
		{
			barButtonItem_MBPA_Alert_New_ItemClick(sender, null);
		}

		/// <summary>
		/// Archives panel: the archive list control inside it.
		/// </summary>
		BrivaNo.Communication.Functions.Archive.Archives ArchiveList()
		{
			foreach (Control c in dP_Archives1.Controls)
				if (c is BrivaNo.Communication.Functions.Archive.Archives)
					return c as BrivaNo.Communication.Functions.Archive.Archives;
			return null;
		}

		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ArchiveList()!=null)
				ArchiveList().setSource();
		}

		private void barButtonItem_MB_ArchiveStat_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ArchiveList()!=null)
				ArchiveList().viewArchiveStat();
		}

		private void barSubItem_MB_Servers_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowDockPanel(dockPanel_MB_Servers);
			AddPropertiesWindow(-newID, MainDatabase.Types.Server);
		}

		private void barButtonItem_MB_ServerShutDown_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowDockPanel(dockPanel_MB_Servers);
		}

		private void barButtonItem_MB_ServerSysMark_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowDockPanel(dockPanel_MB_Servers);
		}

		private void hostFileSystemModify(object sender, ItemClickEventArgs e)
		{
			PressOne(e.Item as BarButtonItem, barButtonItem7, barButtonItem8);
			if (e.Item==barButtonItem7)
				MY_dP_Hosts.hostTreeList1.subitemDeviceInitStrong_Click(null, null);
			else
				MY_dP_Hosts.hostTreeList1.subitemDeviceInitWeak_Click(null, null);
		}

		private void hostAccessModify(object sender, ItemClickEventArgs e)
		{
			PressOne(e.Item as BarButtonItem, barButtonItem9, barButtonItem10, barButtonItem11);
			if (e.Item==barButtonItem9)
				MY_dP_Hosts.hostTreeList1.subitemNewDeviceActionNormal_Click(null, null);
			else if (e.Item==barButtonItem10)
				MY_dP_Hosts.hostTreeList1.subitemNewDeviceActionReadOnly_Click(null, null);
			else
				MY_dP_Hosts.hostTreeList1.subitemNewDeviceActionBlocked_Click(null, null);
		}

		#endregion

		#region New objects from the Home links and the device menu

		/// <summary>The items in SpecialDeviceType's order; the new filter blocks the kind's device, or is plain for any other item.</summary>
		private void newDevice_itemClick(object sender, ItemClickEventArgs e)
		{
			int kind=Array.IndexOf(new BarItem[] { barButtonItem_MBTBDE_NewFloppy, barButtonItem__MBTBDE_NewCD, barButtonItem_MBTBDE_NewInfrared,
				barButtonItem_MBTBDE_NewBluetooth, barButtonItem_MBTBDE_NewFireWire, barButtonItem_MBTBDE_NewWireless, barButtonItem_MBTBDE_NewCOM,
				barButtonItem_MBTBDE_NewLPT, barButtonItem_MBTBDE_NewDVD, barButtonItem_MBTBDE_NewNetAcc, barButtonItem_MBTBDE_NewUSBcont,
				barButtonItem_MBTBDE_NewPCMCIAadap }, e.Item);
			if (kind<0)
			{
				barButtonItemNewDeviceFilter_ItemClick(sender, e);
				return;
			}
			long ID=Dispatcher.specialDeviceDispatcher.AddBlocker("New Special Device Filter");
			if (ID!=0)
			{
				CSpecialDeviceDispatcher.SpecialDeviceInfo device=new CSpecialDeviceDispatcher.SpecialDeviceInfo();
				device.name=CSpecialDeviceContainer.CSpecialDeviceInfo.FindName((CSpecialDeviceContainer.SpecialDeviceType)kind);
				device.id=MainDatabase.GetDeviceByName(device.name);
				if (device.id==0)
					Dispatcher.specialDeviceDispatcher.CreateSpecialDevice(device);
				if (device.id!=0)
					Dispatcher.specialDeviceDispatcher.SetFilterSpecialDeviceRule(ID, device.id, (int)MainDatabase.Host.NewDevice.Blocked);
				ShowDockPanel(dockPanel_MB_Devices);
				AddPropertiesWindow(ID, MainDatabase.Types.SpecialDevice);
			}
		}

		private void hyperLinkEdit4_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItemNewDeviceFilter_ItemClick(sender, null);
		}

		private void hyperLinkEdit5_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItem_MBTBFI_NewFilter_ItemClick(sender, null);
		}

		private void hyperLinkEdit6_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItem_MBTBLF_NewLogFilter_ItemClick(sender, null);
		}

		private void hyperLinkEdit7_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItemNewPrinterFilter_ItemClick(sender, null);
		}

		private void hyperLinkEdit8_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled=true;
			barButtonItem_MBTBQ_NewQuarantines_ItemClick(sender, null);
		}

		#endregion

		#region Home combos

		private void imageComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
		{
			RegistryHandler.FirstTABPageOnStart=Convert.ToInt32(imageComboBoxEdit1.EditValue);
		}

		private void imageComboBoxEdit2_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			simpleButton2_Click(sender, EventArgs.Empty);
		}

		private void imageComboBoxEdit3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (localrefreshing || imageComboBoxEdit3.EditValue==null || (string)imageComboBoxEdit3.EditValue==RegistryHandler.LocalFile)
				return;
			RegistryHandler.LocalFile=(string)imageComboBoxEdit3.EditValue;
			// A text that the chosen file lacks shows its default, not the last file's.
			MainDatabase.SetDefaultLanguage();
			LoadLocalFile();
			RefreshLocal();
		}

		#endregion

		#region Help and Center

		private void barButtonItem_MBMH_Help_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenUrl(hyperLinkEdit_TABHome_Help.EditValue);
		}

		private void barButtonItem_MBMH_Support_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenUrl(hyperLinkEdit1.EditValue);
		}

		private void barButtonItem_MBMH_First_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenUrl(hyperLinkEdit12.EditValue);
		}

		private void barButtonItem_MBMH_Tutorial_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenUrl(hyperLinkEdit9.EditValue);
		}

		private void barButtonItem_MBMH_Register_ItemClick(object sender, ItemClickEventArgs e)
		{
			barButtonItem_MBGet_Update_ItemClick(sender, e);
		}

		private void barButtonItem_MBMH_About_ItemClick(object sender, ItemClickEventArgs e)
		{
			MessageBox.Show(this, MainDatabase.GetString(titleString)+" "+versionString+"\n\n"+BrivaNo.TAB.Help.Help_About.EULA_TEXT, MainDatabase.GetString("About"));
		}

		private void barButtonItem_MBMH_Activate_ItemClick(object sender, ItemClickEventArgs e)
		{
			barButtonItem_MB_License_ItemClick(sender, e);
		}

		private void barButtonItem_MBGet_License_ItemClick(object sender, ItemClickEventArgs e)
		{
			barButtonItem_MB_License_ItemClick(sender, e);
		}

		private void barButtonItem_MBGet_Install_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowCenterPage(0);
		}

		private void barButtonItem_MBGet_Upgrade_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowCenterPage(1);
		}

		private void barButtonItem_MBGet_Update_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowCenterPage(3);
		}

		#endregion
	}
}

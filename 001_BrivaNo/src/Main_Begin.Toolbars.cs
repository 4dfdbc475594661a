/*
 * Handles the main window's toolbar and menu commands: creating operators, deleting, exporting and
 * clearing in whichever panel has focus, and switching property views. It also links the main
 * form's bar items into each dock panel's and tab page's own toolbar, so one set of items serves
 * both places. Several handlers find their target the same way: they start from ActiveControl, or
 * from the dock manager's active panel when nothing has focus, descend through nested dock panels,
 * and act on the innermost active control only if it implements the needed interface. RefreshLocal
 * re-localizes data, bars, panels and the welcome text, guarded by the localrefreshing flag and
 * marshalled to the UI thread. Server switching and changeServerConnection move the form between
 * connected and disconnected layouts, while writeWelcomeText and statWrite refill the home page
 * text, the status bar items and the statistics row.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;

namespace BrivaNo
{
    public partial class Main_Begin : BrivaNo.Communication.PositionLoader.LoadXtraForm
    {

        /// <summary>
        /// Creates an operator record named with the localized "New User" string; a returned ID of
        /// 0 counts as failure.
        /// </summary>
        private void barButtonItem_MBTBOP_NewOperator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            long newOperatorID = BrivaNo.Communication.Functions.Operators.Dispatcher.CreateUser(Communication.DataBase.MainDatabase.GetString("New User"));
            if (newOperatorID != 0)
            {
                // On success the operators panel is brought forward before a properties window
                // opens for the new ID, so the new record is shown in context.
                ShowDockPanel(dockPanel_MB_Operators);
                AddPropertiesWindow(newOperatorID, BrivaNo.Communication.DataBase.MainDatabase.Types.Operator);
            }
            else
            {
                // A zero ID only shows an error-type message and opens nothing.
                Comm_Window.Message(264, 266, true, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
            }
        }
        /// <summary>
        /// Deletion is dispatched in three stages, and the first match returns: the bar the click
        /// came from, then the focused control or tab page, then the innermost focused dock panel
        /// control.
        /// </summary>
        private void barButtonItem_MBME_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exceptions from the bar-name checks or from DeleteActive are swallowed, and the
            // method then continues with the focus-based checks below.
            if (e.Link != null && e.Link.Bar != null)
                try
                {
                    if (e.Link.Bar.BarName == taB_Autoreport_Toolbars1.bar_TAB_AutoReport.BarName)
                    {
                        taB_Autoreport_Toolbars1.DeleteActive();
                        return;
                    }
                    if (e.Link.Bar.BarName == taB_Alert_Toolbars1.bar_TAB_Alert.BarName)
                    {
                        taB_Alert_Toolbars1.DeleteActive();
                        return;
                    }
                }
                catch { }

            // Because && binds tighter than ||, this reads as "toolbar focused, or tab control
            // focused with page index 5 selected"; with the tab control focused on page 4, neither
            // half matches.
            if (ActiveControl == taB_Autoreport_Toolbars1 || ActiveControl == xtraTabControl_MT && xtraTabControl_MT.SelectedTabPageIndex == 5)
            {
                taB_Autoreport_Toolbars1.DeleteActive();
                return;
            }
            // Same shape as the previous check, pairing tab page index 6 with the alert toolbar.
            if (ActiveControl == taB_Alert_Toolbars1 || ActiveControl == xtraTabControl_MT && xtraTabControl_MT.SelectedTabPageIndex == 6)
            {
                taB_Alert_Toolbars1.DeleteActive();
                return;
            }
            // When no control has focus, the dock manager's active panel is used instead; if both
            // are null, nothing is deleted.
            if (ActiveControl is DevExpress.XtraBars.Docking.DockPanel || ActiveControl == null && dockManager_MB.ActivePanel != null)
            {
                DevExpress.XtraBars.Docking.DockPanel dp = (ActiveControl == null ? dockManager_MB.ActivePanel : ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                // Dock panels can hold other dock panels, so the loop walks down until the active
                // control is no longer a DockPanel; that control is the real target.
                while (dp.ActiveControl is DevExpress.XtraBars.Docking.DockPanel)
                    dp = (dp.ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                Control control = dp.ActiveControl;
                // Controls that do not implement IDeletableDockPanel are ignored without any
                // message.
                if (control is BrivaNo.Dock_Panels.IDeletableDockPanel)
                {
                    (control as BrivaNo.Dock_Panels.IDeletableDockPanel).DeleteSelection();
                }
            }
        }
        private void xtraTabControl_MT_Resize(object sender, EventArgs e)
        {
            // The 630 pixel cut-off means a width of 629 stretches the tab headers to fill the
            // row, while 630 or more leaves them at natural size.
            if (xtraTabControl_MT.Width < 630)
                xtraTabControl_MT.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            else
                xtraTabControl_MT.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        }
        /// <summary>
        /// Each call links the items of a main-form bar (first argument) into the matching panel or
        /// tab toolbar (second argument). Because the same BarItem objects are reused, clicks on
        /// either toolbar reach the same handlers here. That is why handlers such as Delete and
        /// Clear check e.Link.Bar to learn which toolbar was used.
        /// </summary>
        public void toolbarMerge()
        {
            mergeToolbars(bar_MB_Filters, My_dP_Filters.bar_DP_Filter, My_dP_Filters.barManager_DP_Filter);
            mergeToolbars(bar_MB_Devices, My_dP_Devices.bar_DP_Devices, My_dP_Devices.barManager_DP_Devices);
            mergeToolbars(bar_MB_Logfilter, My_dP_LogFilters.bar_DP_Logfilter, My_dP_LogFilters.barManager_DP_Logfilter);
            mergeToolbars(bar_MB_Printer, this.dP_Printers1.bar_DP_Printer, this.dP_Printers1.barManager_DP_Printer);
            mergeToolbars(bar_MB_Quarantines, this.dP_Quarantines1.bar_DP_Quarantines, this.dP_Quarantines1.barManager_DP_Quarantines);
            mergeToolbars(bar_MB_Rules, this.dP_Rules1.bar_DP_Rules, this.dP_Rules1.barManager_DP_Rules);
            mergeToolbars(bar_MB_Operator, dP_Users1.bar_DP_Users, dP_Users1.barManager_DP_Users);
            mergeToolbars(bar_MB_archives, this.dP_Archives1.bar_DP_Archives, this.dP_Archives1.barManager_DP_Archives);
            mergeToolbars(bar_MB_Properties, this.MY_dP_Properties.bar_DPProp_ToolBar, MY_dP_Properties.barManager_DP_Prop);
            mergeToolbars(bar_MB_Hosts, MY_dP_Hosts.bar_DPH_ToolBar, MY_dP_Hosts.barManager_DP_Hosts);
            mergeToolbars(bar_MB_Monitor, taB_Monitors1.bar_TAB_Monitor, taB_Monitors1.barManager_TAB_Monitor);

            mergeToolbars(bar_MB_ServerConsole, this.serverConsolePage1.bar_ServerConsole, this.serverConsolePage1.barManager_ServerConsole);
            mergeToolbars(bar_TAB_Reports, this.taB_Reports_ToolBars1.bar_Tab_Reports, this.taB_Reports_ToolBars1.barManager_TAB_Reports);
            mergeToolbars(bar_TAB_FLT, this.taB_FLT_Toolbar1.bar_TAB_FLT, this.taB_FLT_Toolbar1.barManager_TAB_FLT);
            mergeToolbars(bar_TAB_AutoReport, this.taB_Autoreport_Toolbars1.bar_TAB_AutoReport, this.taB_Autoreport_Toolbars1.barManager_TAB_AutoReport);
            mergeToolbars(bar_TAB_Alerts, this.taB_Alert_Toolbars1.bar_TAB_Alert, this.taB_Alert_Toolbars1.barManager_TAB_Alert);

            mergeToolbars(bar_MB_Servers, this.dP_Servers1.bar_DP_Servers, this.dP_Servers1.barManager_DP_Servers);
            // The install, licence, upgrade and update bars are added to menu link containers
            // rather than to toolbars; an exception is handed to Logger.DoNothing and stops the
            // remaining groups, while the merges above stay in place.
            try
            {
                mergeToolbarToMenuGroup(main.autoInstall_toolbars1.bar_AutoInstall, barLinkContainerItem_MB_CenterInstall);
                mergeToolbarToMenuGroup(main.autoInstall_toolbars1.barLicence, barLinkContainerItem_MB_CenterLicence);
                mergeToolbarToMenuGroup(main.autoInstall_toolbars1.bar_AutoUpdate, barLinkContainerItem_MB_CenterUpgrade);
                mergeToolbarToMenuGroup(main.autoInstall_toolbars1.bar_SearchUpdates, barLinkContainerItem_MB_CenterUpdate);
            }
            catch (Exception ee){BrivaNo.Communication.Logger.DoNothing(ee);}


        }
        /// <summary>
        /// Builds a new bar item of the same runtime type as the linked item and copies its
        /// caption, paint style and glyph. It registers the new item with toManager and, for
        /// sub-menus, copies their child links recursively; toTool is only passed down to the
        /// recursive calls.
        /// </summary>
        private DevExpress.XtraBars.BarItem CreateItem(DevExpress.XtraBars.BarItemLink link, BrivaNo.Communication.PositionLoader.LoadBar toTool, BrivaNo.Communication.PositionLoader.LoadBarManager toManager)
        {
            DevExpress.XtraBars.BarItem newitem;

            System.Type type = link.Item.GetType();
            // The item type needs a public parameterless constructor; without one GetConstructor
            // returns null and the Invoke call throws.
            newitem = type.GetConstructor(new Type[] { }).Invoke(null) as DevExpress.XtraBars.BarItem;
            newitem.Caption = link.Item.Caption;
            newitem.PaintStyle = link.Item.PaintStyle;
            // An ImageIndex of -1 means the item has no indexed image, so its own Glyph is used;
            // any other index is looked up in the link manager's Images, which must be an
            // ImageList.
            newitem.Glyph = ((link.Item.ImageIndex != -1) ? (link.Manager.Images as ImageList).Images[link.Item.ImageIndex] : link.Item.Glyph);
            newitem.Glyph = ((link.Item.ImageIndex != -1) ? (link.Manager.Images as ImageList).Images[link.Item.ImageIndex] : link.Item.Glyph);
            toManager.Items.Add(newitem);
            
            // Each nested LoadBarSubItem is copied depth-first, so a sub-menu with three links
            // produces three new items added both to toManager and to the new sub-menu.
            if(newitem is BrivaNo.Communication.PositionLoader.LoadBarSubItem)
                for(int i =0;i< (link.Item as BrivaNo.Communication.PositionLoader.LoadBarSubItem).ItemLinks.Count;i++)
                {
                    DevExpress.XtraBars.BarItem asd = CreateItem((link.Item as BrivaNo.Communication.PositionLoader.LoadBarSubItem).ItemLinks[i], toTool, toManager);
                    (newitem as BrivaNo.Communication.PositionLoader.LoadBarSubItem).ItemLinks.Add(asd);
                }
            return newitem;
        }

        /// <summary>
        /// Adds one LinkPersistInfo to toTool for each link on fromTool, pointing at the same item
        /// and keeping its BeginGroup flag, width, glyph and user paint style; calling it twice
        /// with the same bars adds the links twice.
        /// </summary>
        private void mergeToolbars(BrivaNo.Communication.PositionLoader.LoadBar fromTool, BrivaNo.Communication.PositionLoader.LoadBar toTool, BrivaNo.Communication.PositionLoader.LoadBarManager toManager)
        {
            for (int i = 0; i < fromTool.LinksPersistInfo.Count; i++)
            {
                toTool.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, fromTool.LinksPersistInfo[i].Item, fromTool.LinksPersistInfo[i].Item.Caption, fromTool.LinksPersistInfo[i].BeginGroup, false, true, fromTool.LinksPersistInfo[i].Item.Width, fromTool.LinksPersistInfo[i].Item.Glyph, fromTool.LinksPersistInfo[i].UserPaintStyle));
            }
        }
        /// <summary>
        /// Adds the source bar's item objects directly to the menu container's links, in bar order;
        /// no copies are made.
        /// </summary>
        private void mergeToolbarToMenuGroup(BrivaNo.Communication.PositionLoader.LoadBar fromTool, DevExpress.XtraBars.BarLinkContainerItem toTool)
        {
            for (int i = 0; i < fromTool.LinksPersistInfo.Count; i++)
            {
                toTool.ItemLinks.Add(fromTool.LinksPersistInfo[i].Item);
            }
        }
        
        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entering the properties panel turns its view buttons on; leaving it turns them off
        /// again.
        /// </summary>
        private void dockPanel_MB_Properties_Enter(object sender, EventArgs e)
        {
            SetPropertyButton();
        }

        private void dockPanel_MB_Properties_Leave(object sender, EventArgs e)
        {
            DisablePropertiesButtons();
        }
        /// <summary>
        /// Acts only when the properties view's first child control is a PropertyWindowBase that
        /// reports having the requested sub-view; in any other case the click does nothing.
        /// </summary>
        private void ShowPropertyType(BrivaNo.Communication.PropertyWindows.PropertyWindowBase.SubItems type)
        {
            
            if (main.MY_dP_Properties.view_Properties_onPanels1.Controls.Count > 0 && main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] is BrivaNo.Communication.PropertyWindows.PropertyWindowBase && (main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as BrivaNo.Communication.PropertyWindows.PropertyWindowBase).HasType(type))
            {
                (main.MY_dP_Properties.view_Properties_onPanels1.Controls[0] as BrivaNo.Communication.PropertyWindows.PropertyWindowBase).ShowWindow(type);
                // The button states are refreshed after switching, so they match the view now
                // shown.
                SetPropertyButton();

            }
        }
        /// <summary>
        /// The three view buttons differ only in the sub-view they request: Property, Dependency or
        /// Statistics.
        /// </summary>
        private void barButtonItem_MBTBPRO_ViewProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowPropertyType(BrivaNo.Communication.PropertyWindows.PropertyWindowBase.SubItems.Property);
        }

        private void barButtonItem_MBTBPRO_ViewDependecies_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowPropertyType(BrivaNo.Communication.PropertyWindows.PropertyWindowBase.SubItems.Dependency);
        }

        private void barButtonItem_MBTBPRO_ViewStatistics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowPropertyType(BrivaNo.Communication.PropertyWindows.PropertyWindowBase.SubItems.Statistics);
        }

        /// <summary>
        /// Exports the focused panel's selection to an XML file. The target is found through the
        /// same nested dock panel walk, and only IExportable controls are handled.
        /// </summary>
        private void barButtonItem_MBMF_Selected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ActiveControl is DevExpress.XtraBars.Docking.DockPanel || ActiveControl == null && dockManager_MB.ActivePanel != null)
            {
                DevExpress.XtraBars.Docking.DockPanel dp = (ActiveControl == null ? dockManager_MB.ActivePanel : ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                while (dp.ActiveControl is DevExpress.XtraBars.Docking.DockPanel)
                    dp = (dp.ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                Control control = dp.ActiveControl;
                if (control is BrivaNo.Communication.Export.IExportable)
                {
                    // Cancelling the save dialog ends the export before any data is gathered.
                    DialogResult result = saveFileDialogExport.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        BrivaNo.Communication.Export.Export xmltable = new BrivaNo.Communication.Export.Export();
                        (control as BrivaNo.Communication.Export.IExportable).ExportSelection(xmltable);
                        try
                        {
                            XMLRegistry.MyStream file = new XMLRegistry.MyStream(saveFileDialogExport.FileName, false);
                            xmltable.WriteXml(file);
                            file.Close();
                        }
                        catch (Exception ee)
                        {
                            // Write failures are only logged; the user sees no message.
                            Communication.Logger.DoLog(ee);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as exporting the selection, except that every row of the panel goes into the
        /// Export table.
        /// </summary>
        private void barButtonItem_MBMF_All_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ActiveControl is DevExpress.XtraBars.Docking.DockPanel || ActiveControl == null && dockManager_MB.ActivePanel != null)
            {
                DevExpress.XtraBars.Docking.DockPanel dp = (ActiveControl == null ? dockManager_MB.ActivePanel : ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                while (dp.ActiveControl is DevExpress.XtraBars.Docking.DockPanel)
                    dp = (dp.ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                Control control = dp.ActiveControl;
                if (control is BrivaNo.Communication.Export.IExportable)
                {
                    DialogResult result = saveFileDialogExport.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        BrivaNo.Communication.Export.Export xmltable = new BrivaNo.Communication.Export.Export();
                        (control as BrivaNo.Communication.Export.IExportable).ExportAll(xmltable);
                        try
                        {
                            XMLRegistry.MyStream file = new XMLRegistry.MyStream(saveFileDialogExport.FileName, false);
                            xmltable.WriteXml(file);
                            file.Close();
                        }
                        catch (Exception ee)
                        {
                            Communication.Logger.DoLog(ee);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// A link with no bar is resolved through focus and clears only a server console page. A
        /// link on a bar is resolved by the bar's name; bars other than the server console and
        /// monitor bars clear nothing.
        /// </summary>
        private void barButtonItem_MBPM_Clear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Link.Bar == null)
            {
                if (ActiveControl is DevExpress.XtraBars.Docking.DockPanel || ActiveControl == null && dockManager_MB.ActivePanel != null)
                {
                    DevExpress.XtraBars.Docking.DockPanel dp = (ActiveControl == null ? dockManager_MB.ActivePanel : ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                    while (dp.ActiveControl is DevExpress.XtraBars.Docking.DockPanel)
                        dp = (dp.ActiveControl as DevExpress.XtraBars.Docking.DockPanel);
                    Control control = dp.ActiveControl;
                    if (control is BrivaNo.Communication.Functions.ServerConsole.ServerConsolePage)
                    {
                        (control as BrivaNo.Communication.Functions.ServerConsole.ServerConsolePage).ClearData();
                    }
                }
            }
            else
            {
                if (e.Link.Bar.BarName == bar_MB_ServerConsole.BarName)
                {
                    main.serverConsolePage1.ClearData();
                }
                else
                    if (e.Link.Bar.BarName == taB_Monitors1.bar_TAB_Monitor.BarName)
                    {
                        // Monitor data is cleared through the static collector and not through a
                        // control instance.
                        Communication.Functions.Monitor.MonitorCollector.ClearData();
                    }
            }
        }

        /// <summary>
        /// Reads the monitor depth as a string and stores it in the registry settings with a floor
        /// of 30. For example, "45" is kept, "12" or "abc" become 30, and a value too large for an
        /// int also becomes 30.
        /// </summary>
        private void MonitorDepthEdit_EditValueChanged(object sender, EventArgs e)
        {
            bool correct = false;
            try
            {
                // A non-string EditValue fails the cast, and a bad number fails the conversion;
                // both land in the catch block.
                Communication.RegistryHandler.MonitorMaxDepth = Convert.ToInt32((string)MonitorDepthEdit.EditValue);
            }
            catch
            {
                correct = true;
                Communication.RegistryHandler.MonitorMaxDepth = 30;
            }
            if (Communication.RegistryHandler.MonitorMaxDepth < 30)
            {
                correct = true;
                Communication.RegistryHandler.MonitorMaxDepth = 30;
            }
            // The collector's table depth is updated on every change, whether or not the value was
            // corrected.
            Communication.Functions.Monitor.MonitorCollector.SetDataTableDepth(Communication.RegistryHandler.MonitorMaxDepth);
            if (correct)
            {
                // The editor is rewritten only after a correction; if that raises this handler
                // again, "30" passes without any correction, so it does not repeat.
                MonitorDepthEdit.EditValue = Communication.RegistryHandler.MonitorMaxDepth.ToString();
            }
        }

        #region RefreshLocal()
        /// <summary>
        /// Refreshes the data-side sources first, then the DevExpress localization, the base form,
        /// the bars, the web links and each localizable dock panel, and finally the welcome text.
        /// </summary>
        private void RefreshLocalInvoke()
        {
            Communication.DataBase.MainDatabase.RefreshNewDeviceActionTable();
            Communication.DataBase.MainDatabase.MainData.RefreshLocal();
            Communication.Localization.Dev_Express.Init();
            base.RefreshLocal();
            barManager_MB.RefreshLocal();
            refreshWeblinks();
            // Panels that do not implement ILocalizable keep their current text.
            foreach (Control c in dockManager_MB.Panels)
            {
                if (c is BrivaNo.Communication.Localization.ILocalizable)
                {
                    (c as BrivaNo.Communication.Localization.ILocalizable).RefreshLocal();
                }
            }

            this.writeWelcomeText();
        }
        public override void RefreshLocal()
        {
            // The flag guards against re-entry while a refresh is already running; when the call
            // is marshalled with BeginInvoke, the flag is cleared after the queued refresh
            // runs on the UI thread.
            if (localrefreshing) return;
            localrefreshing = true;
            if (base.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        RefreshLocalInvoke();
                        this.Text = BrivaNo.Communication.DataBase.MainDatabase.GetString(this.titleString);
                    }
                    finally
                    {
                        localrefreshing = false;
                    }
                }));
                // The return stops the direct-path code below from running on the calling thread;
                // the queued delegate does the work on the UI thread instead.
                return;
            }
            else
                RefreshLocalInvoke();
            // The window title is set after the refresh, on the UI thread.
            this.Text = BrivaNo.Communication.DataBase.MainDatabase.GetString(this.titleString);
            localrefreshing = false;
        }
        #endregion
        //AutoReport
        private void barButtonItem_MBPAR_AutoReport_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a properties window of the auto-report type for the form's newID value.
            AddPropertiesWindow(newID, BrivaNo.Communication.DataBase.MainDatabase.Types.AutoReport);
        }
        //Alert
        private void barButtonItem_MBPA_Alert_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same as the auto-report button, but with the alert type.
            AddPropertiesWindow(newID, BrivaNo.Communication.DataBase.MainDatabase.Types.Alert);
        }
        /// <summary>
        /// Keeps a single statistics row in dataTableStat and fills it with current counts; the row
        /// is created on the first call. Any exception leaves the values written so far in place.
        /// </summary>
        private void StatWrite_Invoke()
        {
            try
            {
                if (dataTableStat.Rows.Count == 0)
                {
                    dataTableStat.Rows.Add(dataTableStat.NewRow());
                }
                DataRow dataRow = dataTableStat.Rows[0];
                dataRow[dataColumnDevices] = Communication.DataBase.MainDatabase.getBlockerTypeNum(BrivaNo.Communication.DataBase.MainDatabase.Types.SpecialDevice);
                dataRow[dataColumnFilters] = Communication.DataBase.MainDatabase.getBlockerTypeNum(BrivaNo.Communication.DataBase.MainDatabase.Types.Filter);
                dataRow[dataColumnHosts] = Communication.DataBase.MainDatabase.MainData.dataTableHosts.Rows.Count;
                dataRow[dataColumnLogFilters] = Communication.DataBase.MainDatabase.getBlockerTypeNum(BrivaNo.Communication.DataBase.MainDatabase.Types.LogFilter);
                dataRow[dataColumnOperators] = Communication.DataBase.MainDatabase.MainData.dataTableOperators.Rows.Count;
                dataRow[dataColumnPrinters] = Communication.DataBase.MainDatabase.getBlockerTypeNum(BrivaNo.Communication.DataBase.MainDatabase.Types.Printer);
                dataRow[dataColumnQuarantines] = Communication.DataBase.MainDatabase.getBlockerTypeNum(BrivaNo.Communication.DataBase.MainDatabase.Types.Quarantine);
                // Counts the rule-group rows whose type column equals the integer value of
                // Types.Rule, then subtracts 1; for example, 4 matching rows store 3.
                dataRow[dataColumnRules] = Communication.DataBase.MainDatabase.MainData.dataTableRuleGroups.Select(Communication.DataBase.MainDatabase.MainData.dataColumnRuleGroupType.ColumnName + "=" + ((int)BrivaNo.Communication.DataBase.MainDatabase.Types.Rule).ToString()).Length - 1;
                dataRow[dataColumnHostgroup] = Communication.DataBase.MainDatabase.MainData.dataTableHostGroups.Rows.Count;
            }
            catch { }
        }
        /// <summary>
        /// Uses the synchronous Invoke, so a caller on another thread waits until the row is
        /// updated; exceptions from the call are passed to Logger.DoNothing.
        /// </summary>
        public void statWrite()
        {
            try
            {
                if (InvokeRequired)
                {

                    Invoke(new MethodInvoker(StatWrite_Invoke));
                }
                else
                {
                    StatWrite_Invoke();
                }
            }
            catch (System.Exception ex)
            {BrivaNo.Communication.Logger.DoNothing(ex);}
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // The selected server is stored in the registry settings before the login dialog
            // opens, so the dialog offers it; a login that does not succeed puts the server in use
            // back.
            string serverInUse = BrivaNo.Communication.RegistryHandler.ServerName;
            BrivaNo.Communication.RegistryHandler.ServerName = (string)imageComboBoxEdit2.EditValue;
            BrivaNo.Communication.ServerCommunication.Dispatcher.SetConnectInfo(BrivaNo.Communication.RegistryHandler.ServerName);
            BrivaNo.Communication.Authentication.LoginScreen ls = new BrivaNo.Communication.Authentication.LoginScreen();
            if (ls.ShowDialog() == DialogResult.OK)
            {
                // After a successful login the old connection is dropped and its server-dependent
                // threads are closed before all data is reloaded, so the reload runs against the
                // new server.
                OnDisconnect();
                BrivaNo.Communication.ServerCommunication.Dispatcher.CloseServerDependentThreads();
                RefreshWholeData();
            }
            else
                BrivaNo.Communication.RegistryHandler.ServerName = serverInUse;
            try
            {
                
                
                // The progress window is closed whatever the login result, and a failure to close
                // it is ignored.
                BrivaNo.Communication.Authentication.progressBar.progress.Close();
            }
            catch (Exception eee) { BrivaNo.Communication.Logger.DoNothing(eee); }
        }
        /// <summary>
        /// Flips the form between the connected and disconnected layouts; each call inverts the
        /// current state, so two calls restore it. The first tab is selected before anything is
        /// disabled.
        /// </summary>
        private void changeServerConnection()
        {
            xtraTabControl_MT.SelectedTabPageIndex = 0;
            panelControl_reconnectContainer.Enabled = !panelControl_reconnectContainer.Enabled;
            panelControl_reconnectContainer.Visible = !panelControl_reconnectContainer.Visible;
            // In the chained assignment the right side is evaluated once, so all six pages take
            // the inverse of the Alerts page's current state.
            xtraTabPage_MT_Alerts.PageEnabled = xtraTabPage_MT_AutoReports.PageEnabled = xtraTabPage_MT_FLT.PageEnabled = xtraTabPage_MT_Help.PageEnabled = xtraTabPage_MT_Monitors.PageEnabled = xtraTabPage_MT_Reports.PageEnabled = !xtraTabPage_MT_Alerts.PageEnabled;
            // Both containers take the inverse of the new-icons container's state, which keeps
            // them in step.
            panelControl_tabselect_container.Enabled = panelControl_newicons_container.Enabled = !panelControl_newicons_container.Enabled;
            // All twelve dock panels take the inverse of the Devices panel's state in a single
            // evaluation.
            dockPanel_MB_Devices.Enabled = dockPanel_MB_Filters.Enabled = dockPanel_MB_LogFilters.Enabled = dockPanel_MB_Printers.Enabled = dockPanel_MB_Quarantines.Enabled = dockPanel_MB_Rules.Enabled = dockPanel_MB_Servers.Enabled = dockPanel_MB_Operators.Enabled = dockPanel_MB_Archives.Enabled = dockPanel_MB_Hosts.Enabled = dockPanel_MB_Properties.Enabled = dockPanel_MB_ServerLog.Enabled = !dockPanel_MB_Devices.Enabled;
            // The Alerts page state, just flipped, decides which layout was entered.
            if (xtraTabPage_MT_Alerts.PageEnabled)
            {
                writeWelcomeText();
                statWrite();
                foreach (DevExpress.XtraBars.BarItem bi in barManager_MB.Items)
                {
                    bi.Enabled = true;
                }
            }
            else
            {
                // In the disconnected layout the welcome label shows the localized "Disconnected"
                // text and the current time in the yyyy.MM.dd. HH:mm:ss pattern, and every bar
                // item is disabled.
                label_MB_Home_Welcome.Text = BrivaNo.Communication.DataBase.MainDatabase.GetString("Disconnected") + "\n" + DateTime.Now.ToString("yyyy.MM.dd. HH:mm:ss");
                foreach (DevExpress.XtraBars.BarItem bi in barManager_MB.Items)
                {
                    bi.Enabled = false;
                }
            }
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            changeServerConnection();
        }
        /// <summary>
        /// Builds the home page greeting with the last login name. With no local file, the
        /// "Welcome\n{0}" key is used directly. With a local file, the code tries that key, then
        /// "Welcome\r\n{0}", then the same key with its line feed turned into a space, and forces a
        /// line break beside the placeholder.
        /// </summary>
        private void writeWelcomeText()
        {
            string name = "Welcome\n{0}";
            string shouldbe, got;

            if (BrivaNo.Communication.RegistryHandler.LocalFile == "")
            {
                name = BrivaNo.Communication.DataBase.MainDatabase.GetStringWithData(name, BrivaNo.Communication.RegistryHandler.LastLogin);
            }
            else
            {

                shouldbe = BrivaNo.Communication.DataBase.MainDatabase.GetString(name);
                // A lookup result that differs from its key is taken to mean a translation exists,
                // and that translation is used with the login name.
                if (shouldbe != name)
                {
                    name = BrivaNo.Communication.DataBase.MainDatabase.GetStringWithData(name, BrivaNo.Communication.RegistryHandler.LastLogin);
                }
                else
                {
                    name = "Welcome\r\n{0}";
                    shouldbe = BrivaNo.Communication.DataBase.MainDatabase.GetString(name);
                    if (shouldbe != name)
                    {
                        name = BrivaNo.Communication.DataBase.MainDatabase.GetString(name);
                    }
                    else
                    {
                        name = name.Replace("\n", " ");
                        shouldbe = BrivaNo.Communication.DataBase.MainDatabase.GetString(name);
                    }

                    // The line break goes after a leading placeholder and before a trailing one;
                    // for example, "{0} welcome" becomes "{0}\nwelcome", and "Hello {0}" becomes
                    // "Hello\n{0}".
                    if (shouldbe.StartsWith("{"))
                    {
                        shouldbe = shouldbe.Replace("{0} ", "{0}\n");
                    }
                    else
                    {
                        shouldbe = shouldbe.Replace(" {0}", "\n{0}");
                    }
                    name = string.Format(shouldbe, BrivaNo.Communication.RegistryHandler.LastLogin);
                }
            }
            label_MB_Home_Welcome.Text = name;
            // The status bar items get their format strings and arguments first, then RefreshLocal
            // so each shows the server and user now in use.
            barStaticItemText.DefaultString = "Server: {0}";
            barStaticItemText.objs = new object[] { BrivaNo.Communication.RegistryHandler.ServerName };
            barStaticItemText.RefreshLocal();
            barStaticItemUser.DefaultString = "User: {0}";
            barStaticItemUser.objs = new object[] { BrivaNo.Communication.RegistryHandler.LastLogin };
            barStaticItemUser.RefreshLocal();
        }

    }
}

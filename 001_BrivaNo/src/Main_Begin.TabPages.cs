/*
 * Keeps the main form's toolbar buttons in step with the selected main tab and its selected inner
 * result page, and routes FLT-creation, license and host popup clicks to the controls that do the
 * work. tabButtonShowHide first disables the buttons it manages, then re-enables them from the
 * isResult flag of the first control on the selected inner page. CreateFLT forwards to that same
 * first control, cast to ReportGrid. The *Kibont fields, shared with the rest of the partial
 * class, record each sum column's state, and image index 66 or 67 mirrors them on the toolbar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Net.Sockets;

using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BrivaNo.Communication;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.Functions;
using BrivaNo.Communication.Functions.Monitor;
using static BrivaNo.Communication.Functions.Monitor.MonitorPage;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.Functions.FLT;


namespace BrivaNo
{
	public partial class Main_Begin : Communication.PositionLoader.LoadXtraForm
	{
		#region Switch for types of tabpages
		//"Change tab page to..."
		#region "Change tab page to..."
		public void tabButtonShowHide()
		{
			// Start with everything disabled so buttons from the previously selected tab never
			// stay on. Each case below turns back on only what its page supports. Main tab indexes
			// with no case, the empty SLT case and an inner tab control with no pages all leave
			// every one of these buttons off.
			barButtonItem_MBPF_FLTCreate.Enabled = false;
			barButtonItem_MBPF_OriginFLT_New.Enabled = false;
			barButtonItem_MB_FLT_Special_SeekOriAll.Enabled = false;
			barButtonItem_MB_FLT_CreateAll.Enabled = false;
				
			barButtonItem_Export.Enabled = false;
			barButtonItemReportShowProc.Enabled = false;
			barButtonItemReportShowDesc.Enabled = false;
			barButtonItem_MBMF_Print.Enabled = false;
			barButtonItem_MBMF_PrintPreview.Enabled = false;
			barButtonItem_MBMF_Close.Enabled = false;
			barButtonItem_MBMF_CloseAll.Enabled = false;
			barButtonItem_MB_DefCol.Enabled = false;
			barButtonItemAutoReportProcessSum.Enabled = false;
			barButtonItemAutoReportDescSum.Enabled = false;
			barButtonItemAlertProcSum.Enabled = false;
			barButtonItemAlertDescSum.Enabled = false;

			// The main tab index is compared against tabPageIndex values, so the enum order must
			// match the order of pages in xtraTabControl_MT.
			switch(xtraTabControl_MT.SelectedTabPageIndex)
			{
					//Reports
				case (int)tabPageIndex.report:
					// The page count check guards the SelectedTabPage access below. The result
					// grid is taken to be Controls[0] of the selected page, and this direct cast
					// throws if it is not a ReportGrid.
					if(taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count > 0)
					{
						// isResult gates every data-dependent action. Close and Close All only
						// need a page to exist, so they are enabled unconditionally below.
						barButtonItem_Export.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemReportShowProc.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemReportShowDesc.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Print.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_PrintPreview.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_DefCol.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBPF_FLTCreate.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBPF_OriginFLT_New.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_FLT_Special_SeekOriAll.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_FLT_CreateAll.Enabled = ((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Close.Enabled = true;
						barButtonItem_MBMF_CloseAll.Enabled = true;
						// A hidden process sum column sets the flag true and shows image 67. A
						// visible one sets it false and shows image 66.
						if(!((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colProcessSum.Visible)
						{
							reportProcessKibont = true;
							barButtonItemReportShowProc.ImageIndex = 67;
						}
						else
						{
							reportProcessKibont = false;
							barButtonItemReportShowProc.ImageIndex = 66;
						}

						// The description sum uses the opposite pairing: hidden gives false with
						// image 66, visible gives true with image 67. The process and description
						// flags are therefore not interchangeable.
						if(!((ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colDescSum.Visible)
						{
							reportDescKibont = false;
							barButtonItemReportShowDesc.ImageIndex = 66;
						}
						else
						{
							reportDescKibont = true;
							barButtonItemReportShowDesc.ImageIndex = 67;
						}
						        
					}

					break;

					//FLT
				case (int)tabPageIndex.flt:
					// FLT pages only drive export, column definition, print and preview. The
					// report-only FLT creation and sum buttons stay disabled here.
					if(taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count > 0)
					{
						barButtonItem_Export.Enabled = ((FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_DefCol.Enabled = ((FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Print.Enabled = ((FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_PrintPreview.Enabled = ((FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Close.Enabled = true;
						barButtonItem_MBMF_CloseAll.Enabled = true;
					}

					break;

					//SLT
				case (int)tabPageIndex.slt:

					// SLT pages enable nothing, so every button keeps the disabled state set at
					// the top.
					break;

					//Auto reports
				case (int)tabPageIndex.autoreport:
					if(taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Count > 0)
					{
						// Close and Close All are set before the try so they stay enabled even
						// when the ReportGrid cast fails.
						barButtonItem_MBMF_Close.Enabled = true;
						barButtonItem_MBMF_CloseAll.Enabled = true;
						// The first statement casts to ReportGrid. If the page holds another
						// control type, it throws before any other button is touched and control
						// moves to the handler.
						try
						{
						barButtonItem_Export.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemAutoReportProcessSum.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemAutoReportDescSum.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Print.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_PrintPreview.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_DefCol.Enabled = ((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						if(!((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colProcessSum.Visible)
						{
							autoreportProcessKibont = true;
							barButtonItemAutoReportProcessSum.ImageIndex = 67;
						}
						else
						{
							autoreportProcessKibont = false;
							barButtonItemAutoReportProcessSum.ImageIndex = 66;
						}

						if(!((ReportGrid)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colDescSum.Visible)
						{
							autoreportDescKibont = false;
							barButtonItemAutoReportDescSum.ImageIndex = 66;
						}
						else
						{
							autoreportDescKibont = true;
							barButtonItemAutoReportDescSum.ImageIndex = 67;
						}
						}
						catch(Exception e)
						{
							// The exception goes to Logger.DoNothing, and the page is then read as
							// an FLTTree. Print, preview, export and column definition follow its
							// isResult, and the alert sum buttons are hidden. A control that is
							// neither type makes these casts throw out of the method.
							Logger.DoNothing(e);
							barButtonItem_MBMF_Print.Enabled = ((FLTTree)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_MBMF_PrintPreview.Enabled = ((FLTTree)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_Export.Enabled = ((FLTTree)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_MB_DefCol.Enabled = ((FLTTree)main.taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItemAlertProcSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
							barButtonItemAlertDescSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						}
					}
					
					break;

					//Alert
				case (int)tabPageIndex.alert:
					// Alert pages follow the same pattern as auto reports, with ReportGrid tried
					// first and FLTTree as the fallback in the handler.
					if(taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count > 0)
					{
						barButtonItem_MBMF_Close.Enabled = true;
						barButtonItem_MBMF_CloseAll.Enabled = true;
						try
						{
						barButtonItem_MBMF_Print.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_PrintPreview.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						// Visibility is set back to Always here because the FLTTree fallback sets
						// it to Never, and the reset at the top of the method only touches
						// Enabled.
						barButtonItemAlertProcSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						barButtonItemAlertDescSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						barButtonItem_Export.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemAlertProcSum.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItemAlertDescSum.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_Print.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MBMF_PrintPreview.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						barButtonItem_MB_DefCol.Enabled = ((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
						// Same pairing as the report tab: a hidden process sum gives true and
						// image 67, a visible one gives false and image 66.
						if(!((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colProcessSum.Visible)
						{
							alertProcessKibont = true;
							barButtonItemAlertProcSum.ImageIndex = 67;
						}
						else
						{
							alertProcessKibont = false;
							barButtonItemAlertProcSum.ImageIndex = 66;
						}

						// Description sum pairing: hidden gives false and image 66, visible gives
						// true and image 67.
						if(!((ReportGrid)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).colDescSum.Visible)
						{
							alertDescKibont = false;
							barButtonItemAlertDescSum.ImageIndex = 66;
						}
						else
						{
							alertDescKibont = true;
							barButtonItemAlertDescSum.ImageIndex = 67;
						}
						}
						catch(Exception e)
						{
							// Same FLTTree fallback as the auto report case. It leaves the alert
							// sum buttons hidden until a ReportGrid page is selected again.
							Logger.DoNothing(e);
							barButtonItem_MBMF_Print.Enabled = ((FLTTree)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_MBMF_PrintPreview.Enabled = ((FLTTree)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_Export.Enabled = ((FLTTree)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItem_MB_DefCol.Enabled = ((FLTTree)main.taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).isResult;
							barButtonItemAlertProcSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
							barButtonItemAlertDescSum.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						}
					}

					break;
			}
		}
		#endregion

		private void barCheckItem_MBMV_StatusBar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The bar's visibility simply mirrors the check item's Checked state after each click.
			bar_MB_StatusBar.Visible = barCheckItem_MBMV_StatusBar.Checked;
		}
		private void barCheckItem_MBMV_Menu_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			bar_MB_Menu.Visible = barCheckItem_MBMV_Menu.Checked;
		}
		#endregion
		#region Docking of ToolBar
		private void dockpanel_focus(object sender, System.EventArgs e)
		{
		}

		private void dockpanel_leave(object sender, System.EventArgs e)
		{
		}
		#endregion//Docking of ToolBar
		#region Create FLT

		/// <summary>
		/// Create FLT
		/// </summary>
		/// <param name="type">Create FLT type</param>
		private void CreateFLT(FLTType type)
		{
			// The target of the request depends on which main tab is active. FLT and SLT tabs, and
			// any index without a case, ignore it.
			switch((tabPageIndex)xtraTabControl_MT.SelectedTabPageIndex)
			{
					//tabPageIndex.monitor
				case (tabPageIndex.monitor):
					// The monitor tab delegates straight to its page, with no inner tab or result
					// check here.
					taB_Monitors1.monitorPage1.CreateFLT(type);
					
					break;
					//tabPageIndex.report
				case (tabPageIndex.report):
					//Call FLT.Create function
					if(taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count > 0)
					{
						((ReportGrid)taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).createFLT(type);
					}
					// The report case casts without a type check, so a non-ReportGrid page would
					// throw, while the alert and auto report cases below test the type first.
					break;
					//tabPageIndex.alert
				case (tabPageIndex.alert):
					// The is ReportGrid test makes an FLTTree page a silent no-op instead of a
					// failed cast.
					if(taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.TabPages.Count > 0 && taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0] is ReportGrid)
					{
						((ReportGrid)taB_Alert_Toolbars1.taB_Alert_Dockpanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).createFLT(type);
					}						
					
					break;
					//tabPageIndex.autoreport			
				case (tabPageIndex.autoreport):
					// Same guard as the alert case: a page must exist and its first control must
					// be a ReportGrid.
					if(taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.TabPages.Count > 0
                        && taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0] is ReportGrid)
					{
						((ReportGrid)taB_Autoreport_Toolbars1.taB_Autoreport_DockPanel1.taB_Reports.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0]).createFLT(type);
					}
					
					break;
					//tabPageIndex.flt
				case (tabPageIndex.flt):
					//tabPageIndex.slt
				case (tabPageIndex.slt):
					// FLT and SLT fall through to one break, so creating an FLT from those tabs
					// does nothing.
					break;
			}
		}
		#endregion

		#region FLT menu event
		/// <summary>
		/// Each FLT menu handler only picks an FLTType and lets CreateFLT choose the target from
		/// the active tab.
		/// </summary>
		private void barButtonItem_MB_FLT_CreateAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CreateFLT(FLTType.Create);
		}

		private void barButtonItem_MB_FLT_Special_SeekOriAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CreateFLT(FLTType.SeekOriginAll);
		}
		
		private void barButtonItem_MBPF_OriginFLT_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CreateFLT(FLTType.SeekOrigin);
		}
		
		private void barButtonItem_MBPF_FLTCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.CreateFLT(FLTType.Standard);
		}

		private void barButtonItem_MBPF_IdentityFLT_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The identity item maps to FLTType.CraeteAll, while the CreateAll item above maps to
			// FLTType.Create.
			this.CreateFLT(FLTType.CraeteAll);
		}
		#endregion

		#region ACT Menu - License
		private void barButtonItem_MB_License_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Selects page 7 of the main tab control, then page 2 of the help tab control inside
			// autoInstall_toolbars1.
			xtraTabControl_MT.SelectedTabPageIndex = 7;
			autoInstall_toolbars1.xtraTabControl_Help.SelectedTabPageIndex = 2;
		}
		#endregion

#region popUpMenu Click
		/// <summary>
		/// Host menu, Modify.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void hostRunModify(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Makes barButtonItem3 and barButtonItem4 act like a radio pair. Both are reset to up
            // and enabled, then the clicked one is pressed and disabled so it cannot be chosen
            // again while active.
            this.barButtonItem3.Down = false;
            this.barButtonItem4.Down = false;
            this.barButtonItem3.Enabled = true;
            this.barButtonItem4.Enabled = true;

            ((LocalizableBarButtonItem)e.Item).Down = true;
            ((LocalizableBarButtonItem)e.Item).Enabled = false;

            // The action is chosen by the clicked item's position among the links of its
            // container, not by its identity. Reordering the links therefore swaps which host
            // command runs.
            for (int i = 0; i < e.Link.Links.Count; i++)
            {
                if (e.Link.Links[i].Item == e.Item)
                {
                    switch (i)
                    {
                        case 0:       //arm
                            // The host tree handlers are invoked directly with null sender and
                            // event arguments, so they must not depend on either.
                            main.MY_dP_Hosts.hostTreeList1.subitemArmorArmor_Click(null,null);
                            break;
                        case 1:        //unarm
                            main.MY_dP_Hosts.hostTreeList1.subitemArmorUnarmor_Click(null,null);
                           break;
                    }
                }
            }
        }

        //run status

        private void hostRunningModeModify(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same radio behaviour for barButtonItem5 and barButtonItem6, which choose the client
            // running mode.
            this.barButtonItem5.Down = false;
            this.barButtonItem6.Down = false;
            barButtonItem5.Enabled = true;
            barButtonItem6.Enabled = true;
            ((LocalizableBarButtonItem)e.Item).Down = true;
            ((LocalizableBarButtonItem)e.Item).Enabled = false;

            // Link position decides the mode: position 0 calls the verbose handler, position 1 the
            // silent one, and any other position runs nothing.
            for (int i = 0; i < e.Link.Links.Count; i++)
            {
                if (e.Link.Links[i].Item == e.Item)
                {
                    switch (i)
                    {
                        case 0://verbose
                            main.MY_dP_Hosts.hostTreeList1.subitemClientModeVerbose_Click(null, null);
                            break;
                        case 1:
                            main.MY_dP_Hosts.hostTreeList1.subitemClientModeSilent_Click(null, null);
                            break;
                    }
                }
            }
        }
#endregion
	}
}

/*
 * Sets the enabled state of the main form's menus, toolbars, tab pages, dock panels and link
 * editors from the current user's rights and the licence. A single static method reaches every
 * control through Main_Begin.main, so that form must exist before the call. Most controls follow a
 * number passed to Authentication.Enabled. The printer, quarantine and rule panels follow
 * MainDatabase.DeniedCommandInLicence instead. Every block writes a value in both branches, so
 * calling the method again brings the form up to date with the current checks.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing.Imaging;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Win32;


using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Authentication;
namespace BrivaNo.Communication.Authentication
{
	public class Auth_Component_Changer
	{
		/// <summary>
		/// Applies all checks in one fixed sequence, from monitor controls down to archives, and
		/// returns nothing. The method has no parameters and keeps no state of its own.
		/// </summary>
		public static void Change_According_Auth()
		{
			if (Authentication.Enabled( 16712705))
			{
				Main_Begin.main.bar_MB_Monitor.Enabled = true;
				// Start is enabled only while Stop is disabled, so the two buttons are never
				// switched on together here. When Stop is already enabled, Start keeps whatever
				// state it had.
				if (Main_Begin.main.barButtonItem_MBPM_Stop.Enabled == false)
				{
					Main_Begin.main.barButtonItem_MBPM_Start.Enabled = true;
				}
				// Tab pages are addressed by position (1, 2, 3, 5, 6), so reordering
				// xtraTabControl_MT's pages changes which page each check controls.
				Main_Begin.main.xtraTabControl_MT.TabPages[1].PageEnabled = true;
				Main_Begin.main.barSubItem_MBPM_Monitors.Enabled = true;
			}
			else
			{
				Main_Begin.main.bar_MB_Monitor.Enabled = false;
				Main_Begin.main.barButtonItem_MBPM_Start.Enabled = false;
				Main_Begin.main.barButtonItem_MBPM_Stop.Enabled = false;
				Main_Begin.main.xtraTabControl_MT.TabPages[1].PageEnabled = false;
				Main_Begin.main.barSubItem_MBPM_Monitors.Enabled = false;
			}
			if (Authentication.Enabled( 16714505))
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[3].PageEnabled = true;
				Main_Begin.main.barSubItem_MBPF_FLT.Enabled = true;
				Main_Begin.main.bar_TAB_FLT.Enabled = true;
				Main_Begin.main.hyperLinkEdit_NewFLT.Enabled = true;
				Main_Begin.main.barSubItem_FLT_Toolbar.Enabled = true;
			}
			else
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[3].PageEnabled = false;
				Main_Begin.main.barSubItem_MBPF_FLT.Enabled = false;
				Main_Begin.main.bar_TAB_FLT.Enabled = false;
				Main_Begin.main.hyperLinkEdit_NewFLT.Enabled = false;
				Main_Begin.main.barSubItem_FLT_Toolbar.Enabled = false;
			}
			if (Authentication.Enabled( 16713473))
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[2].PageEnabled = true;
				Main_Begin.main.barButtonItem_MBReports_New.Enabled = true;
				Main_Begin.main.bar_TAB_Reports.Enabled = true;
				Main_Begin.main.hyperLinkEdit_NewReport.Enabled = true;
				Main_Begin.main.barSubItem_MBPR_Reports.Enabled = true;
			}
			else
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[2].PageEnabled = false;
				Main_Begin.main.barButtonItem_MBReports_New.Enabled = false;
				Main_Begin.main.bar_TAB_Reports.Enabled = false;
				Main_Begin.main.hyperLinkEdit_NewReport.Enabled = false;
				Main_Begin.main.barSubItem_MBPR_Reports.Enabled = false;
			}
			// Passes when the first number alone is enabled, or when all four of the other numbers
			// are enabled. If only three of those four pass and the first fails, the else branch
			// runs.
			if (Authentication.Enabled( 4294903568) || (Authentication.Enabled( 4294903575) && Authentication.Enabled( 4294903576) && Authentication.Enabled(4294903570) && Authentication.Enabled( 4294903572)))
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[5].PageEnabled = true;
				// The inner assignment sets the New button and yields true, which is then assigned
				// to the sub-item, so both end up with the same value.
				Main_Begin.main.barSubItem_MBPAR_AutoReports.Enabled = (Main_Begin.main.barButtonItem_MBPAR_AutoReport_New.Enabled = true);
				Main_Begin.main.bar_TAB_AutoReport.Enabled = true;
				Main_Begin.main.hyperLinkEdit_NewAutoReport.Enabled = true;
				// Alert controls are reached only inside this branch and take
				// GroupDescriptor.AlertEnabled as their value. If the check above fails, they are
				// forced off whatever AlertEnabled holds.
				Main_Begin.main.xtraTabControl_MT.TabPages[6].PageEnabled = Authentication.GroupDescriptor.AlertEnabled;
				Main_Begin.main.barSubItem_MBPA_Alerts.Enabled = Authentication.GroupDescriptor.AlertEnabled;
				Main_Begin.main.bar_TAB_Alerts.Enabled = (Main_Begin.main.barButtonItem_MBPA_Alert_New.Enabled = Authentication.GroupDescriptor.AlertEnabled);
				Main_Begin.main.hyperLinkEdit_NewAlert.Enabled = Authentication.GroupDescriptor.AlertEnabled;
			}
			else
			{
				Main_Begin.main.xtraTabControl_MT.TabPages[5].PageEnabled = false;
				Main_Begin.main.barSubItem_MBPAR_AutoReports.Enabled = (Main_Begin.main.barButtonItem_MBPAR_AutoReport_New.Enabled = false);
				Main_Begin.main.bar_TAB_AutoReport.Enabled = false;
				Main_Begin.main.hyperLinkEdit_NewAutoReport.Enabled = false;
				Main_Begin.main.xtraTabControl_MT.TabPages[6].PageEnabled = false;
				Main_Begin.main.bar_TAB_Alerts.Enabled = false;
				Main_Begin.main.barButtonItem_MBPA_Alert_New.Enabled=(Main_Begin.main.barSubItem_MBPA_Alerts.Enabled = false);
				Main_Begin.main.hyperLinkEdit_NewAlert.Enabled = false;
			}
			if (Authentication.Enabled( 4294942720))
			{
				// Besides showing the licence page, this branch calls SetActivate and SetTransfer.
				// The else branch only disables the page and makes neither call.
				Main_Begin.main.autoInstall_toolbars1.xtraTabPage_Licence.PageEnabled = true;
				Main_Begin.main.autoInstall_toolbars1.SetActivate();
				Main_Begin.main.autoInstall_toolbars1.licences_Main1.licences_HostTree1.SetTransfer();
			}
			else
			{
				Main_Begin.main.autoInstall_toolbars1.xtraTabPage_Licence.PageEnabled = false;
			}
			if (Authentication.Enabled( 4294909954))
			{
				// Only the direct children of the dock panel are toggled. The panel itself keeps
				// its state, and nested controls follow their parent.
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Operators.Controls)
				{
					ctrl.Enabled = true;
				}
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Operators.Controls)
				{
					ctrl.Enabled = false;
				}
			}
			if (Authentication.Enabled(  4294909959))
			{
				Main_Begin.main.barSubItem_MB_Operators.Enabled = true;
				Main_Begin.main.bar_MB_Operator.Enabled = true;
				Main_Begin.main.barButtonItem_MBTBOP_NewOperator.Enabled = true;
			}
			else
			{
				Main_Begin.main.barSubItem_MB_Operators.Enabled = false;
				Main_Begin.main.bar_MB_Operator.Enabled = false;
				Main_Begin.main.barButtonItem_MBTBOP_NewOperator.Enabled = false;
			}
			// Either of the two numbers is enough to enable the server log panel and the server
			// console bar.
			if (Authentication.Enabled(16712720) || Authentication.Enabled(16714000))
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_ServerLog.Controls)
				{
					ctrl.Enabled = true;
				}
				Main_Begin.main.bar_MB_ServerConsole.Enabled = true;
				Main_Begin.main.barSubItem_MB_ServerConsole.Enabled = true;
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_ServerLog.Controls)
				{
					ctrl.Enabled = false;
				}
				Main_Begin.main.bar_MB_ServerConsole.Enabled = false;
				Main_Begin.main.barSubItem_MB_ServerConsole.Enabled = false;
			}
			if (Authentication.Enabled( 4294930432))
			{
				Main_Begin.main.barButtonItem_MBTBRG_NewGroup.Enabled = true;
			}
			else
			{
				Main_Begin.main.barButtonItem_MBTBRG_NewGroup.Enabled = false;
			}
			if (Authentication.Enabled(  16713216))
			{
				// The chained assignment gives the toolbar button and its matching link editor the
				// same value. The same pattern is used in the filter, device, printer and
				// quarantine blocks below.
				Main_Begin.main.barButtonItem_MBTBFI_NewFilter.Enabled = Main_Begin.main.hyperLinkEdit5.Enabled = true;
			}
			else
			{
				Main_Begin.main.barButtonItem_MBTBFI_NewFilter.Enabled = Main_Begin.main.hyperLinkEdit5.Enabled = false;
			}
			if (Authentication.Enabled( 16714752))
			{
				Main_Begin.main.barButtonItem_MBTBLF_NewLogFilter.Enabled = Main_Begin.main.hyperLinkEdit6.Enabled = true;
			}
			else
			{
				Main_Begin.main.barButtonItem_MBTBLF_NewLogFilter.Enabled = Main_Begin.main.hyperLinkEdit6.Enabled = false;
			}
			if (Authentication.Enabled( 4294922256))
			{
				Main_Begin.main.barSubItem_MBTBDE_Device.Enabled = Main_Begin.main.hyperLinkEdit4.Enabled = true;
			}
			else
			{
				Main_Begin.main.barSubItem_MBTBDE_Device.Enabled = Main_Begin.main.hyperLinkEdit4.Enabled = false;
			}

			if (Authentication.Enabled(  4294926352))
			{
				Main_Begin.main.barButtonItem_MBTBPRI_NewPrinter.Enabled = Main_Begin.main.hyperLinkEdit7.Enabled = true;
			}
			else
			{
				Main_Begin.main.barButtonItem_MBTBPRI_NewPrinter.Enabled = Main_Begin.main.hyperLinkEdit7.Enabled = false;
			}

			if (Authentication.Enabled(4294905600))
			{
				Main_Begin.main.barButtonItem_MBTBQ_NewQuarantines.Enabled = Main_Begin.main.hyperLinkEdit8.Enabled = true;
			}
			else
			{
				Main_Begin.main.barButtonItem_MBTBQ_NewQuarantines.Enabled = Main_Begin.main.hyperLinkEdit8.Enabled = false;
			}

			// Called once, after all the per-user toggles and before the licence checks, with the
			// panel that dockManager_MB reports as active.
			Main_Begin.main.SetDeleteButtonState(Main_Begin.main.dockManager_MB.ActivePanel);

			// From here on, the licence decides through MainDatabase.DeniedCommandInLicence, where
			// true means denied. The printer panel is disabled only when both numbers are denied,
			// so allowing either one keeps it enabled. These are the same numbers checked for the
			// New Printer and New Quarantine buttons above.
			if (MainDatabase.DeniedCommandInLicence(4294926352) && MainDatabase.DeniedCommandInLicence(4294905600))
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Printers.Controls)
				{
					ctrl.Enabled = false;
				}
				Main_Begin.main.bar_MB_Printer.Enabled = false;
				Main_Begin.main.barSubItem_MB_Printers.Enabled = false;
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Printers.Controls)
				{
					ctrl.Enabled = true;
				}
				Main_Begin.main.bar_MB_Printer.Enabled = true;
				Main_Begin.main.barSubItem_MB_Printers.Enabled = true;
			}
			// The quarantine panel depends on the licence alone, using the same number as the New
			// Quarantine check. The user check above can therefore disable the New button while
			// this panel stays enabled, and the reverse is also possible.
			if (MainDatabase.DeniedCommandInLicence(4294905600))
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Quarantines.Controls)
				{
					ctrl.Enabled = false;
				}
				Main_Begin.main.bar_MB_Quarantines.Enabled = false;
				Main_Begin.main.barSubItem_MB_Quarantines.Enabled = false;
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Quarantines.Controls)
				{
					ctrl.Enabled = true;
				}
				Main_Begin.main.bar_MB_Quarantines.Enabled = true;
				Main_Begin.main.barSubItem_MB_Quarantines.Enabled = true;
			}
			// Uses the same number as the New Group check, but asks the licence rather than
			// Authentication, so the two results can differ.
			if (MainDatabase.DeniedCommandInLicence(4294930432))
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Rules.Controls)
				{
					ctrl.Enabled = false;
				}
				Main_Begin.main.bar_MB_Rules.Enabled = false;
				Main_Begin.main.barSubItem_MB_RuleGroups.Enabled = false;
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Rules.Controls)
				{
					ctrl.Enabled = true;
				}
				Main_Begin.main.bar_MB_Rules.Enabled = true;
				Main_Begin.main.barSubItem_MB_RuleGroups.Enabled = true;
			}
			// The archive panel goes back to a user check through Authentication.Enabled. It
			// toggles the panel's direct children, the archives bar and the archives sub-item
			// together.
			if (Authentication.Enabled( 16714064))
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Archives.Controls)
				{
					ctrl.Enabled = true;
				}
				Main_Begin.main.bar_MB_archives.Enabled = true;
				Main_Begin.main.barSubItem_MB_Archives.Enabled = true;
			}
			else
			{
				foreach (Control ctrl in Main_Begin.main.dockPanel_MB_Archives.Controls)
				{
					ctrl.Enabled = false;
				}
				Main_Begin.main.bar_MB_archives.Enabled = false;
				Main_Begin.main.barSubItem_MB_Archives.Enabled = false;
			}
		}
	}
}

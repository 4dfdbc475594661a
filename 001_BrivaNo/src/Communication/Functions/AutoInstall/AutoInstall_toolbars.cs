using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.Functions.AutoUpdate;
using BrivaNo.Communication.Functions.Licences;
using BrivaNo.TAB.Help;

namespace BrivaNo.Communication.Functions.AutoInstall
{
	/// <summary>
	/// Center tab: the pages Install (computers of the network), Upgrade (hosts and their versions),
	/// Licence, Update and About, each with its own tool bar, which Main_Begin also links into its
	/// Center menus.
	/// </summary>
	public class AutoInstall_toolbars : LoadXtraUserControl
	{
		private const string NetworkChoice = "Network";
		private const string DirectoryChoice = "Active Directory";

		public LoadBarManager barManager_AutoInstall;
		public LoadBar bar_AutoInstall, barLicence, bar_AutoUpdate, bar_SearchUpdates;
		private BarDockControl barDockControlTop;
		public LoadTabControl xtraTabControl_Help;
		public LoadXtraTabPage xtraTabPage_Install, xtraTabPage_Upgrade, xtraTabPage_Licence, xtraTabPage_Update, xtraTabPage_About;
		public AutoInstall_ComputerTree autoInstall_ComputerTree1;
		public AutoUpdate_HostTree autoUpdate_HostTree1;
		public Licences_Main licences_Main1;
		private Help_About help_About1;

		// Install and Upgrade pages
		public LocalizableBarEditItem barEditItemEnumerator, AutoInstall_lookupEdit, AutoInstall_textedit;
		public LocalizableBarButtonItem barButtonItemSearch, barButtonItemInstall, AutoUpdate_undoButton, barbuttonitem_install_showlog;
		private MeasuredComboBox repositoryItemComboBoxEnumerator;
		private RepositoryItemLookUpEdit repositoryItemLookUpEditPackage;
		private MeasuredTextEdit repositoryItemTextEditComputer;
		// Licence page
		public LocalizableBarButtonItem barButtonItem11;
		public LocalizableBarEditItem barEditItem5, barEditItem8, barEditItemLicenceTransfer;
		private AvailableItemLookUpEdit availableItemLookUpEdit1;
		private MeasuredComboBox repositoryItemComboBoxRenew;
		private RepositoryItemLookUpEdit repositoryItemLookUpEditTransfer;
		// Update page
		public LocalizableBarButtonItem barButtonItemSearchUpdates;

		private INetEnumerator enumerator;

		/// <summary>
		/// A combo box whose bar item is as wide as its longest item.
		/// </summary>
		private class MeasuredComboBox : RepositoryItemComboBox, IMeasureable
		{
			public int GetWidth()
			{
				string[] items = new string[this.Items.Count];
				for (int i = 0; i < items.Length; i++)
					items[i] = Convert.ToString(this.Items[i]);
				return Main_Begin.MeasureString(items, this.Appearance.Font);
			}
		}

		/// <summary>
		/// A text box whose bar item is as wide as its null text.
		/// </summary>
		private class MeasuredTextEdit : RepositoryItemTextEdit, IMeasureable
		{
			public int GetWidth()
			{
				return Main_Begin.MeasureString(new string[] { this.NullText }, this.Appearance.Font);
			}
		}
		private Licences.Dispatcher.RenewInfo[] renewList = new Licences.Dispatcher.RenewInfo[0];

		public AutoInstall_toolbars()
		{
			this.InitializeComponent();
			this.refreshRowState();
		}

		#region Install and Upgrade

		/// <summary>
		/// Fills the computer tree anew with the enumerator the page's choice names: the network's
		/// workgroups and machines, or the directory's computers.
		/// </summary>
		public void SearchNetwork()
		{
			if (this.enumerator != null)
				this.enumerator.Stop();
			if ((string)this.barEditItemEnumerator.EditValue == DirectoryChoice)
				this.enumerator = new ADEnumerator(this.autoInstall_ComputerTree1.ComputerTreeList, this.autoInstall_ComputerTree1.barEditItem1);
			else
				this.enumerator = new NetworkEnumerator(new LoadTreeList[] { this.autoInstall_ComputerTree1.ComputerTreeList },
					new BarItem[] { this.autoInstall_ComputerTree1.barEditItem1 });
			this.enumerator.Start();
		}

		/// <summary>
		/// Install commands need an install package; without one they are disabled.
		/// </summary>
		public void refreshRowState()
		{
			if (MainDatabase.MainData.dataTableInstallPackage.Rows.Count == 0)
			{
				this.AutoInstall_lookupEdit.Enabled = this.AutoInstall_textedit.Enabled = false;
				this.barButtonItemInstall.Enabled = this.AutoUpdate_undoButton.Enabled = false;
			}
		}

		/// <summary>
		/// The machines the command is for: the typed name, else the selected machines of the
		/// current page's tree (on the Upgrade page, the hosts of its selected rows, a host or one of
		/// its versions).
		/// </summary>
		private string[] Targets()
		{
			string typed = this.AutoInstall_textedit.EditValue as string;
			if (typed != null && typed.Trim().Length > 0 && this.xtraTabControl_Help.SelectedTabPage == this.xtraTabPage_Install)
				return new string[] { typed.Trim() };
			System.Collections.ArrayList names = new System.Collections.ArrayList();
			if (this.xtraTabControl_Help.SelectedTabPage == this.xtraTabPage_Upgrade)
			{
				foreach (TreeListNode node in this.autoUpdate_HostTree1.treeList_hostTree.Selection)
					names.Add(Convert.ToString((node.ParentNode ?? node)[this.autoUpdate_HostTree1.treeListColumnName]));
			}
			else
			{
				AutoInstall_ComputerTree tree = this.autoInstall_ComputerTree1;
				foreach (TreeListNode node in tree.ComputerTreeList.Selection)
					if (node[tree.treeListColumnState] != null && (int)node[tree.treeListColumnState] != -1)
						names.Add((string)node[tree.treeListColumnName]);
			}
			return (string[])names.ToArray(typeof(string));
		}

		private void barButtonItemSearch_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.SearchNetwork();
		}

		private void barEditItemEnumerator_EditValueChanged(object sender, EventArgs e)
		{
			this.SearchNetwork();
		}

		private void barButtonItemInstall_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.AutoInstall_lookupEdit.EditValue == null)
				return;
			long package = Convert.ToInt64(this.AutoInstall_lookupEdit.EditValue);
			foreach (string name in this.Targets())
				AutoInstall.Dispatcher.StartInstall(package, name);
			this.autoInstall_ComputerTree1.RefreshData();
			if (this.xtraTabControl_Help.SelectedTabPage == this.xtraTabPage_Upgrade)
				this.autoUpdate_HostTree1.RefreshData();
		}

		private void AutoUpdate_undoButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			foreach (string name in this.Targets())
			{
				long id = AutoInstall.Dispatcher.GetTargetInstallation(name);
				if (id != 0)
					AutoInstall.Dispatcher.AbortInstallation(id);
			}
			this.autoInstall_ComputerTree1.RefreshData();
			if (this.xtraTabControl_Help.SelectedTabPage == this.xtraTabPage_Upgrade)
				this.autoUpdate_HostTree1.RefreshData();
		}

		private void barbuttonitem_install_showlog_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.autoInstall_ComputerTree1.ComputerTreeList_DoubleClick(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Reads the server's update packages anew and shows the connection they come over.
		/// </summary>
		private void barButtonItemSearchUpdates_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainDatabase.RefreshInstallPackage();
			Main_Begin.AddPropertiesWindow(0, MainDatabase.Types.InternetConnection);
		}

		#endregion

		#region Licence

		private long FocusedLicenceHost()
		{
			Licences_HostTree tree = this.licences_Main1.licences_HostTree1;
			TreeListNode node = tree.treeList_licences_hosts.FocusedNode;
			return node == null ? 0 : Convert.ToInt64(node[tree.colHostID]);
		}

		/// <summary>
		/// Activating a host needs a focused host and a free licence.
		/// </summary>
		public void SetActivate()
		{
			this.barEditItem5.Enabled = this.FocusedLicenceHost() != 0 && this.availableItemLookUpEdit1.HasValidItems;
			this.barEditItem5.SetSize();
		}

		/// <summary>
		/// Renewing needs a focused host with a licence and renewals the server offers.
		/// </summary>
		public void SetRenew()
		{
			Licences_HostTree tree = this.licences_Main1.licences_HostTree1;
			TreeListNode node = tree.treeList_licences_hosts.FocusedNode;
			this.repositoryItemComboBoxRenew.Items.Clear();
			this.renewList = Licences.Dispatcher.getRenewList() ?? new Licences.Dispatcher.RenewInfo[0];
			foreach (Licences.Dispatcher.RenewInfo info in this.renewList)
				this.repositoryItemComboBoxRenew.Items.Add(MainDatabase.GetString(MainDatabase.StringTypes.ClientType, info.type) + " " +
					info.start.ToString("yyyy.MM.dd") + ":" + info.end.ToString("yyyy.MM.dd"));
			this.barEditItem8.SetSize();
			this.barEditItem8.Enabled = node != null && node[tree.colLicenceID] != null && Convert.ToInt64(node[tree.colLicenceID]) > 0 && this.renewList.Length > 0;
		}

		/// <summary>
		/// Reloads the licence table, the free licences the look-up offers and the focused host's
		/// licence, which only the tree's focus handler shows.
		/// </summary>
		public void RefreshLicenceInfo()
		{
			Licences_HostTree tree = this.licences_Main1.licences_HostTree1;
			MainDatabase.RefreshLicences();
			AvailableItemLookUpEdit.refreshAll();
			tree.RefreshData();
			tree.treeList_licences_hosts_AfterFocusNode(tree, new DevExpress.XtraTreeList.NodeEventArgs(tree.treeList_licences_hosts.FocusedNode));
		}

		private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			ActivateLicence panel = ActivateLicence.Create(dialog.FileName);
			if (panel == null)
			{
				Comm_Window.Message(222, 227, true, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
				return;
			}
			panel.Dock = DockStyle.Fill;
			this.xtraTabPage_Licence.Controls.Add(panel);
			this.xtraTabPage_Licence.Controls.SetChildIndex(panel, 0);
		}

		private void barEditItem5_EditValueChanged(object sender, EventArgs e)
		{
			long host = this.FocusedLicenceHost();
			if (host == 0 || this.barEditItem5.EditValue == null)
				return;
			if (Licences.Dispatcher.ActivateHost(host, this.availableItemLookUpEdit1.GetInfoByID(Convert.ToInt32(this.barEditItem5.EditValue))))
			{
				this.RefreshLicenceInfo();
				Comm_Window.Message(222, 228, false, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Success);
			}
			else
				Comm_Window.Message(222, 225, false, Comm_Window.CheckIndexes.No_Licence_Available, Comm_Window.MessageType.Error);
			this.barEditItem5.EditValue = null;
		}

		private void barEditItem8_EditValueChanged(object sender, EventArgs e)
		{
			long host = this.FocusedLicenceHost();
			int i = this.repositoryItemComboBoxRenew.Items.IndexOf(this.barEditItem8.EditValue);
			if (host == 0 || i < 0 || i >= this.renewList.Length)
				return;
			if (Licences.Dispatcher.RenewHost(host, this.renewList[i].start, this.renewList[i].end))
			{
				this.RefreshLicenceInfo();
				Comm_Window.Message(222, 224, false, Comm_Window.CheckIndexes.LicenceRenew_Success, Comm_Window.MessageType.Success);
			}
			else
				Comm_Window.Message(222, 229, false, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
			this.barEditItem8.EditValue = null;
		}

		private void barEditItemLicenceTransfer_EditValueChanged(object sender, EventArgs e)
		{
			long host = this.FocusedLicenceHost();
			if (host == 0 || this.barEditItemLicenceTransfer.EditValue == null)
				return;
			if (Licences.Dispatcher.TransferLicence(host, Convert.ToInt64(this.barEditItemLicenceTransfer.EditValue)))
			{
				this.RefreshLicenceInfo();
				Comm_Window.Message(222, 223, false, Comm_Window.CheckIndexes.Transfer_Success, Comm_Window.MessageType.Success);
			}
			else
				Comm_Window.Message(222, 230, false, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
			this.barEditItemLicenceTransfer.EditValue = null;
		}

		#endregion

		/// <summary>
		/// Only the selected page's tool bar shows.
		/// </summary>
		private void xtraTabControl_Help_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			XtraTabPage page = this.xtraTabControl_Help.SelectedTabPage;
			this.bar_AutoInstall.Visible = page == this.xtraTabPage_Install;
			this.bar_AutoUpdate.Visible = page == this.xtraTabPage_Upgrade;
			this.barLicence.Visible = page == this.xtraTabPage_Licence;
			this.bar_SearchUpdates.Visible = page == this.xtraTabPage_Update;
			if (page == this.xtraTabPage_Upgrade)
				this.autoUpdate_HostTree1.RefreshData();
		}

		public override void RefreshLocal()
		{
			base.RefreshLocal();
			this.barManager_AutoInstall.RefreshLocal();
		}

		private static LoadBar NewBar(string name)
		{
			LoadBar bar = new LoadBar();
			bar.BarName = bar.Text = name;
			bar.DockStyle = BarDockStyle.Top;
			bar.OptionsBar.DrawDragBorder = false;
			bar.OptionsBar.UseWholeRow = true;
			return bar;
		}

		private static LocalizableBarButtonItem NewButton(string caption, ItemClickEventHandler click)
		{
			LocalizableBarButtonItem item = new LocalizableBarButtonItem();
			item.Caption = caption;
			item.ItemClick += click;
			return item;
		}

		private static LocalizableBarEditItem NewEdit(string caption, RepositoryItem edit, int width, EventHandler changed)
		{
			LocalizableBarEditItem item = new LocalizableBarEditItem();
			item.Caption = caption;
			item.Edit = edit;
			item.Width = width;
			item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			if (changed != null)
				item.EditValueChanged += changed;
			return item;
		}

		private static LoadXtraTabPage NewPage(string text, Control content)
		{
			LoadXtraTabPage page = new LoadXtraTabPage();
			page.Name = "xtraTabPage_" + text;
			page.Text = text;
			content.Dock = DockStyle.Fill;
			page.Controls.Add(content);
			return page;
		}

		private void InitializeComponent()
		{
			this.barManager_AutoInstall = new LoadBarManager();
			this.barDockControlTop = new BarDockControl();
			this.bar_AutoInstall = NewBar("Install");
			this.bar_AutoUpdate = NewBar("Upgrade");
			this.barLicence = NewBar("Licence");
			this.bar_SearchUpdates = NewBar("Update");
			this.repositoryItemComboBoxEnumerator = new MeasuredComboBox();
			this.repositoryItemComboBoxEnumerator.Items.AddRange(new object[] { NetworkChoice, DirectoryChoice });
			this.repositoryItemComboBoxEnumerator.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemLookUpEditPackage = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditPackage.DataSource = MainDatabase.MainData.dataTableInstallPackage;
			this.repositoryItemLookUpEditPackage.ValueMember = MainDatabase.MainData.dataColumnInstallPackageId.ColumnName;
			this.repositoryItemLookUpEditPackage.DisplayMember = MainDatabase.MainData.dataColumnInstallPackageRevision.ColumnName;
			this.repositoryItemTextEditComputer = new MeasuredTextEdit();
			this.repositoryItemTextEditComputer.NullText = "Computer name";
			this.availableItemLookUpEdit1 = new AvailableItemLookUpEdit();
			this.repositoryItemComboBoxRenew = new MeasuredComboBox();
			this.repositoryItemComboBoxRenew.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemLookUpEditTransfer = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditTransfer.DataSource = MainDatabase.MainData.dataTableHosts;
			this.repositoryItemLookUpEditTransfer.ValueMember = MainDatabase.MainData.dataColumnHostID.ColumnName;
			this.repositoryItemLookUpEditTransfer.DisplayMember = MainDatabase.MainData.dataColumnHostName.ColumnName;

			this.barEditItemEnumerator = NewEdit("Search in", this.repositoryItemComboBoxEnumerator, 120, null);
			this.barEditItemEnumerator.EditValue = NetworkChoice;
			this.barEditItemEnumerator.EditValueChanged += new EventHandler(this.barEditItemEnumerator_EditValueChanged);
			this.barButtonItemSearch = NewButton("Search", new ItemClickEventHandler(this.barButtonItemSearch_ItemClick));
			this.AutoInstall_lookupEdit = NewEdit("Package", this.repositoryItemLookUpEditPackage, 120, null);
			this.AutoInstall_textedit = NewEdit("Computer", this.repositoryItemTextEditComputer, 120, null);
			this.barButtonItemInstall = NewButton("Install", new ItemClickEventHandler(this.barButtonItemInstall_ItemClick));
			this.AutoUpdate_undoButton = NewButton("Abort", new ItemClickEventHandler(this.AutoUpdate_undoButton_ItemClick));
			this.barbuttonitem_install_showlog = NewButton("Show log", new ItemClickEventHandler(this.barbuttonitem_install_showlog_ItemClick));
			this.barbuttonitem_install_showlog.Enabled = false;
			this.barButtonItem11 = NewButton("Activate", new ItemClickEventHandler(this.barButtonItem11_ItemClick));
			this.barEditItem5 = NewEdit("Activate host", this.availableItemLookUpEdit1, 160, new EventHandler(this.barEditItem5_EditValueChanged));
			this.barEditItem8 = NewEdit("Renew", this.repositoryItemComboBoxRenew, 160, new EventHandler(this.barEditItem8_EditValueChanged));
			this.barEditItemLicenceTransfer = NewEdit("Transfer to", this.repositoryItemLookUpEditTransfer, 120, new EventHandler(this.barEditItemLicenceTransfer_EditValueChanged));
			this.barEditItem5.Enabled = this.barEditItem8.Enabled = this.barEditItemLicenceTransfer.Enabled = false;
			this.barButtonItemSearchUpdates = NewButton("Search updates", new ItemClickEventHandler(this.barButtonItemSearchUpdates_ItemClick));

			this.bar_AutoInstall.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.barEditItemEnumerator), new LinkPersistInfo(this.barButtonItemSearch),
				new LinkPersistInfo(this.AutoInstall_lookupEdit, true), new LinkPersistInfo(this.AutoInstall_textedit),
				new LinkPersistInfo(this.barButtonItemInstall), new LinkPersistInfo(this.AutoUpdate_undoButton),
				new LinkPersistInfo(this.barbuttonitem_install_showlog, true)});
			this.barLicence.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.barButtonItem11), new LinkPersistInfo(this.barEditItem5, true),
				new LinkPersistInfo(this.barEditItem8), new LinkPersistInfo(this.barEditItemLicenceTransfer)});
			this.bar_SearchUpdates.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.barButtonItemSearchUpdates)});
			this.barManager_AutoInstall.AllowCustomization = false;
			this.barManager_AutoInstall.AllowQuickCustomization = false;
			this.barManager_AutoInstall.Bars.AddRange(new Bar[] { this.bar_AutoInstall, this.bar_AutoUpdate, this.barLicence, this.bar_SearchUpdates });
			this.barManager_AutoInstall.DockControls.Add(this.barDockControlTop);
			this.barManager_AutoInstall.Form = this;
			this.barManager_AutoInstall.Items.AddRange(new BarItem[] { this.barEditItemEnumerator, this.barButtonItemSearch,
				this.AutoInstall_lookupEdit, this.AutoInstall_textedit, this.barButtonItemInstall, this.AutoUpdate_undoButton,
				this.barbuttonitem_install_showlog, this.barButtonItem11, this.barEditItem5, this.barEditItem8,
				this.barEditItemLicenceTransfer, this.barButtonItemSearchUpdates });
			this.barManager_AutoInstall.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemComboBoxEnumerator,
				this.repositoryItemLookUpEditPackage, this.repositoryItemTextEditComputer, this.availableItemLookUpEdit1,
				this.repositoryItemComboBoxRenew, this.repositoryItemLookUpEditTransfer });

			// The upgrade page installs through the install page's package, install and abort items.
			this.bar_AutoUpdate.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.AutoInstall_lookupEdit), new LinkPersistInfo(this.barButtonItemInstall),
				new LinkPersistInfo(this.AutoUpdate_undoButton)});

			this.autoInstall_ComputerTree1 = new AutoInstall_ComputerTree();
			this.autoUpdate_HostTree1 = new AutoUpdate_HostTree();
			this.licences_Main1 = new Licences_Main();
			this.help_About1 = new Help_About();
			this.xtraTabPage_Install = NewPage("Install", this.autoInstall_ComputerTree1);
			this.xtraTabPage_Upgrade = NewPage("Upgrade", this.autoUpdate_HostTree1);
			this.xtraTabPage_Licence = NewPage("Licence", this.licences_Main1);
			this.xtraTabPage_Update = NewPage("Update", new Panel());
			this.xtraTabPage_About = NewPage("About", this.help_About1);
			this.xtraTabControl_Help = new LoadTabControl();
			this.xtraTabControl_Help.Dock = DockStyle.Fill;
			this.xtraTabControl_Help.Name = "xtraTabControl_Help";
			this.xtraTabControl_Help.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage_Install, this.xtraTabPage_Upgrade,
				this.xtraTabPage_Licence, this.xtraTabPage_Update, this.xtraTabPage_About });
			this.xtraTabControl_Help.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl_Help_SelectedPageChanged);
			this.xtraTabControl_Help_SelectedPageChanged(null, null);
			this.Controls.Add(this.xtraTabControl_Help);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AutoInstall_toolbars";
		}
	}
}

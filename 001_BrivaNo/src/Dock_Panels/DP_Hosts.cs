/*
 * Hosts a host tree list that fills the panel, plus three bars: a list bar with an image combo
 * box, a status bar with a status caption and a progress bar, and a toolbar. The list bar, the
 * status bar, the splitter and the properties view are all created but start hidden. The
 * constructor builds the controls first, then loads default properties into the tree, and only
 * then calls InitActions on it. Delete requests from outside go to the tree. A drag handler stops
 * the tree from showing a drag image.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars; 


using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Hostgroup;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	public class DP_Hosts : BrivaNo.Communication.PositionLoader.LoadXtraUserControl, IDeletableDockPanel
	{

		
		
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_DPH;
		private LocalizableBarEditItem barEditItem_DTH_ProgressBar;
		private BrivaNo.Communication.PositionLoader.LoadBar bar_DPH_ImageListxBoxEdit;
		private BrivaNo.Communication.PositionLoader.LoadBarStaticItem barStaticItem_DTH_Status;
		private LocalizableBarEditItem barEditItem_DPH_ImageComboBoxEdit;
		private DevExpress.XtraEditors.SplitterControl splitterControl_DPH;
		private BrivaNo.Views.View_Properties_onPanels view_Properties_onPanels1;
		public BrivaNo.Communication.Functions.Hostgroup.HostTreeList hostTreeList1;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_DPH;
		private BrivaNo.Communication.PositionLoader.LoadBar bar_DPH_StatusBar;
		public BrivaNo.Communication.PositionLoader.LoadBar bar_DPH_ToolBar;

		public BrivaNo.Communication.PositionLoader.LoadBarManager barManager_DP_Hosts;
		private System.ComponentModel.Container components = null;
		
		
		
		
		public DP_Hosts()
			{
			// hostTreeList1 only exists once this has run, so the two tree calls below must follow
			// it.
			InitializeComponent();
			
			// Defaults Props
			BrivaNo.Communication.Functions.Properties.Default.LoadDefaults(hostTreeList1);
			// Runs after the defaults are loaded, so it sees the tree with its default properties
			// already applied.
			hostTreeList1.InitActions();
			}

		protected override void Dispose( bool disposing )
			{
			// Child components are disposed only when disposing is true; base.Dispose is called
			// either way.
			if( disposing )
				if( components != null ) components.Dispose();
			base.Dispose( disposing );
			}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
            {
			this.barManager_DP_Hosts = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DPH_ImageListxBoxEdit = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barEditItem_DPH_ImageComboBoxEdit = new LocalizableBarEditItem();
			this.repositoryItemImageComboBox_DPH = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.bar_DPH_StatusBar = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barStaticItem_DTH_Status = new BrivaNo.Communication.PositionLoader.LoadBarStaticItem();
			this.barEditItem_DTH_ProgressBar = new LocalizableBarEditItem();
			this.repositoryItemProgressBar_DPH = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.bar_DPH_ToolBar = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.splitterControl_DPH = new DevExpress.XtraEditors.SplitterControl();
			this.view_Properties_onPanels1 = new BrivaNo.Views.View_Properties_onPanels();
			this.hostTreeList1 = new BrivaNo.Communication.Functions.Hostgroup.HostTreeList();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Hosts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_DPH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_DPH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hostTreeList1)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Hosts
			// 
			this.barManager_DP_Hosts.AllowCustomization = false;
			this.barManager_DP_Hosts.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Hosts.AllowQuickCustomization = false;
			this.barManager_DP_Hosts.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																		   this.bar_DPH_ImageListxBoxEdit,
																		   this.bar_DPH_StatusBar,
																		   this.bar_DPH_ToolBar});
			this.barManager_DP_Hosts.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
																								new DevExpress.XtraBars.BarManagerCategory("ImageListbox", new System.Guid("057bd6e8-3851-4149-9eec-f2ed920f1af8"))});
			this.barManager_DP_Hosts.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Hosts.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Hosts.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Hosts.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Hosts.Form = this;
			this.barManager_DP_Hosts.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																				this.barEditItem_DPH_ImageComboBoxEdit,
																				this.barEditItem_DTH_ProgressBar,
																				this.barStaticItem_DTH_Status});
			this.barManager_DP_Hosts.MaxItemId = 3;
			this.barManager_DP_Hosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																								  this.repositoryItemImageComboBox_DPH,
																								  this.repositoryItemProgressBar_DPH});
			// 
			// bar_DPH_ImageListxBoxEdit
			// 
			this.bar_DPH_ImageListxBoxEdit.BarName = "List";
			this.bar_DPH_ImageListxBoxEdit.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)(DevExpress.XtraBars.BarCanDockStyle.Top));
			this.bar_DPH_ImageListxBoxEdit.DockCol = 0;
			this.bar_DPH_ImageListxBoxEdit.DockRow = 1;
			this.bar_DPH_ImageListxBoxEdit.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
			this.bar_DPH_ImageListxBoxEdit.FloatLocation = new System.Drawing.Point(241, 145);
			this.bar_DPH_ImageListxBoxEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																										 new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_DPH_ImageComboBoxEdit)});
			this.bar_DPH_ImageListxBoxEdit.OptionsBar.AllowQuickCustomization = false;
			this.bar_DPH_ImageListxBoxEdit.OptionsBar.DisableClose = true;
			this.bar_DPH_ImageListxBoxEdit.OptionsBar.DisableCustomization = true;
			this.bar_DPH_ImageListxBoxEdit.OptionsBar.DrawDragBorder = false;
			this.bar_DPH_ImageListxBoxEdit.OptionsBar.UseWholeRow = true;
			this.bar_DPH_ImageListxBoxEdit.Text = "List";
			this.bar_DPH_ImageListxBoxEdit.Visible = false;
			// 
			// barEditItem_DPH_ImageComboBoxEdit
			// 
			this.barEditItem_DPH_ImageComboBoxEdit.AutoFillWidth = true;
			this.barEditItem_DPH_ImageComboBoxEdit.Edit = this.repositoryItemImageComboBox_DPH;
			this.barEditItem_DPH_ImageComboBoxEdit.Id = 0;
			this.barEditItem_DPH_ImageComboBoxEdit.Name = "barEditItem_DPH_ImageComboBoxEdit";
			this.barEditItem_DPH_ImageComboBoxEdit.SaveEditValue = false;
			// 
			// repositoryItemImageComboBox_DPH
			// 
			this.repositoryItemImageComboBox_DPH.AutoHeight = false;
			this.repositoryItemImageComboBox_DPH.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemImageComboBox_DPH.Name = "repositoryItemImageComboBox_DPH";
			// 
			// bar_DPH_StatusBar
			// 
			this.bar_DPH_StatusBar.BarName = "Tools";
			this.bar_DPH_StatusBar.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)(DevExpress.XtraBars.BarCanDockStyle.Bottom));
			this.bar_DPH_StatusBar.DockCol = 0;
			this.bar_DPH_StatusBar.DockRow = 1;
			this.bar_DPH_StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar_DPH_StatusBar.FloatLocation = new System.Drawing.Point(224, 756);
			this.bar_DPH_StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_DTH_Status),
																									new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_DTH_ProgressBar)});
			this.bar_DPH_StatusBar.OptionsBar.AllowQuickCustomization = false;
			this.bar_DPH_StatusBar.OptionsBar.DisableClose = true;
			this.bar_DPH_StatusBar.OptionsBar.DisableCustomization = true;
			this.bar_DPH_StatusBar.OptionsBar.DrawDragBorder = false;
			this.bar_DPH_StatusBar.OptionsBar.UseWholeRow = true;
			this.bar_DPH_StatusBar.Text = "Tools";
			this.bar_DPH_StatusBar.Visible = false;
			// 
			// barStaticItem_DTH_Status
			// 
			this.barStaticItem_DTH_Status.Caption = "Loading ...";
			this.barStaticItem_DTH_Status.Id = 2;
			this.barStaticItem_DTH_Status.Name = "barStaticItem_DTH_Status";
			this.barStaticItem_DTH_Status.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barEditItem_DTH_ProgressBar
			// 
			this.barEditItem_DTH_ProgressBar.AutoFillWidth = true;
			this.barEditItem_DTH_ProgressBar.Caption = "barEditItem1";
			this.barEditItem_DTH_ProgressBar.Edit = this.repositoryItemProgressBar_DPH;
			this.barEditItem_DTH_ProgressBar.Id = 1;
			this.barEditItem_DTH_ProgressBar.Name = "barEditItem_DTH_ProgressBar";
			this.barEditItem_DTH_ProgressBar.SaveEditValue = false;
			// 
			// repositoryItemProgressBar_DPH
			// 
			this.repositoryItemProgressBar_DPH.Name = "repositoryItemProgressBar_DPH";
			// 
			// bar_DPH_ToolBar
			// 
			this.bar_DPH_ToolBar.BarName = "Status";
			this.bar_DPH_ToolBar.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)(DevExpress.XtraBars.BarCanDockStyle.Top));
			this.bar_DPH_ToolBar.DockCol = 0;
			this.bar_DPH_ToolBar.DockRow = 1;
			this.bar_DPH_ToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
			this.bar_DPH_ToolBar.FloatLocation = new System.Drawing.Point(242, 165);
			this.bar_DPH_ToolBar.OptionsBar.AllowQuickCustomization = false;
			this.bar_DPH_ToolBar.OptionsBar.DisableClose = true;
			this.bar_DPH_ToolBar.OptionsBar.DisableCustomization = true;
			this.bar_DPH_ToolBar.OptionsBar.DrawDragBorder = false;
			this.bar_DPH_ToolBar.OptionsBar.UseWholeRow = true;
			this.bar_DPH_ToolBar.Text = "Status";
			// 
			// splitterControl_DPH
			// 
			this.splitterControl_DPH.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterControl_DPH.Location = new System.Drawing.Point(0, 619);
			this.splitterControl_DPH.Name = "splitterControl_DPH";
			this.splitterControl_DPH.Size = new System.Drawing.Size(304, 5);
			this.splitterControl_DPH.TabIndex = 5;
			this.splitterControl_DPH.TabStop = false;
			this.splitterControl_DPH.Visible = false;
			// 
			// view_Properties_onPanels1
			// 
			this.view_Properties_onPanels1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.view_Properties_onPanels1.Appearance.Options.UseBackColor = true;
			this.view_Properties_onPanels1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view_Properties_onPanels1.Location = new System.Drawing.Point(0, 24);
			this.view_Properties_onPanels1.Name = "view_Properties_onPanels1";
			this.view_Properties_onPanels1.Size = new System.Drawing.Size(304, 595);
			this.view_Properties_onPanels1.TabIndex = 6;
			// 
			// hostTreeList1
			// 
			this.hostTreeList1.AllowDrop = true;
			this.hostTreeList1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(237)), ((System.Byte)(255)));
			this.hostTreeList1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.hostTreeList1.Appearance.FocusedRow.Options.UseBackColor = true;
			this.hostTreeList1.Appearance.FocusedRow.Options.UseForeColor = true;
			this.hostTreeList1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
			this.hostTreeList1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.hostTreeList1.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.hostTreeList1.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.hostTreeList1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(237)), ((System.Byte)(255)));
			this.hostTreeList1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.hostTreeList1.Appearance.SelectedRow.Options.UseBackColor = true;
			this.hostTreeList1.Appearance.SelectedRow.Options.UseForeColor = true;
			this.hostTreeList1.DataMember = "HostTreeList";
			this.hostTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hostTreeList1.Location = new System.Drawing.Point(0, 24);
			this.hostTreeList1.Name = "hostTreeList1";
			this.hostTreeList1.OptionsBehavior.Editable = false;
			this.hostTreeList1.OptionsSelection.InvertSelection = true;
			this.hostTreeList1.OptionsSelection.MultiSelect = true;
			this.hostTreeList1.OptionsView.ShowColumns = false;
			this.hostTreeList1.OptionsView.ShowHorzLines = false;
			this.hostTreeList1.OptionsView.ShowIndicator = false;
			this.hostTreeList1.OptionsView.ShowVertLines = false;
			this.hostTreeList1.Size = new System.Drawing.Size(304, 595);
			this.hostTreeList1.TabIndex = 7;
			this.hostTreeList1.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.hostTreeList1_CalcNodeDragImageIndex);
			// 
			// DP_Hosts
			// 
			this.Controls.Add(this.hostTreeList1);
			this.Controls.Add(this.view_Properties_onPanels1);
			this.Controls.Add(this.splitterControl_DPH);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Hosts";
			this.Size = new System.Drawing.Size(304, 624);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Hosts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_DPH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_DPH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hostTreeList1)).EndInit();
			this.ResumeLayout(false);

			}
		#endregion

		private void treeList_DPH_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
			{
			}

		private void panelControl_DPH_Border_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			}
		
		private void panelControl2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			}

		private void panelControl_DPH_DescContainer_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
			}

		#region IDeletableDockPanel Members

		public void DeleteSelection()
			{
			// The tree itself decides which selected nodes are removed; with MultiSelect on, this
			// can be several nodes at once.
			hostTreeList1.DeleteSelection();
			}

		#endregion

		private void hostTreeList1_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
			{
			// Setting -1 means no image index is used, so no drag image is shown for a dragged
			// node, whatever the drop target.
			e.ImageIndex = -1;
			}

		}
	}

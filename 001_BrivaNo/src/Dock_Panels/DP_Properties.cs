using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.PropertyWindows;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel of the property windows: a chooser of the open windows, the windows
	/// themselves, and the title and description of the focused property row.
	/// </summary>
	public class DP_Properties : LoadXtraUserControl
	{
		/// <summary>
		/// The object of a property window; the value of its chooser item.
		/// </summary>
		public struct PropertyWindowID
		{
			public long id;
			public MainDatabase.Types type;
		}

		/// <summary>
		/// The last panel made; the property windows reach the toolbar through it.
		/// </summary>
		public static DP_Properties properties;
		/// <summary>
		/// Set while the code selects a chooser item, so the window shown is left alone.
		/// </summary>
		public bool addingItem = false;

		public LoadBarManager barManager_DP_Prop;
		public LoadBar bar_DPProp_ToolBar;
		public DevExpress.XtraBars.BarEditItem barEditItem_DPProp_ImageComboBoxEdit;
		public DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_DPProp;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public BrivaNo.Views.View_Properties_onPanels view_Properties_onPanels1;
		private System.Windows.Forms.Panel panel_DPProp_Description;
		public LocalizableLabel label_DPProp_Title;
		public LocalizableLabel textEdit1;
		private System.ComponentModel.Container components = null;

		public DP_Properties()
		{
			InitializeComponent();
			properties = this;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.barManager_DP_Prop = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DPProp_ToolBar = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barEditItem_DPProp_ImageComboBoxEdit = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemImageComboBox_DPProp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.view_Properties_onPanels1 = new BrivaNo.Views.View_Properties_onPanels();
			this.panel_DPProp_Description = new System.Windows.Forms.Panel();
			this.label_DPProp_Title = new BrivaNo.Communication.Localization.LocalizableLabel();
			this.textEdit1 = new BrivaNo.Communication.Localization.LocalizableLabel();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Prop)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Prop
			// 
			this.barManager_DP_Prop.AllowCustomization = false;
			this.barManager_DP_Prop.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Prop.AllowQuickCustomization = false;
			this.barManager_DP_Prop.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.bar_DPProp_ToolBar});
			this.barManager_DP_Prop.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Prop.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Prop.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Prop.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Prop.Form = this;
			this.barManager_DP_Prop.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.barEditItem_DPProp_ImageComboBoxEdit});
			this.barManager_DP_Prop.MaxItemId = 1;
			this.barManager_DP_Prop.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemImageComboBox_DPProp});
			// 
			// bar_DPProp_ToolBar
			// 
			this.bar_DPProp_ToolBar.BarName = "Custom 1";
			this.bar_DPProp_ToolBar.DockCol = 0;
			this.bar_DPProp_ToolBar.DockRow = 0;
			this.bar_DPProp_ToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DPProp_ToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_DPProp_ImageComboBoxEdit)});
			this.bar_DPProp_ToolBar.OptionsBar.AllowQuickCustomization = false;
			this.bar_DPProp_ToolBar.OptionsBar.DisableClose = true;
			this.bar_DPProp_ToolBar.OptionsBar.DisableCustomization = true;
			this.bar_DPProp_ToolBar.OptionsBar.DrawDragBorder = false;
			this.bar_DPProp_ToolBar.OptionsBar.UseWholeRow = true;
			this.bar_DPProp_ToolBar.Text = "Custom 1";
			this.bar_DPProp_ToolBar.Visible = false;
			// 
			// barEditItem_DPProp_ImageComboBoxEdit
			// 
			this.barEditItem_DPProp_ImageComboBoxEdit.AutoFillWidth = true;
			this.barEditItem_DPProp_ImageComboBoxEdit.Edit = this.repositoryItemImageComboBox_DPProp;
			this.barEditItem_DPProp_ImageComboBoxEdit.Id = 0;
			this.barEditItem_DPProp_ImageComboBoxEdit.Name = "barEditItem_DPProp_ImageComboBoxEdit";
			this.barEditItem_DPProp_ImageComboBoxEdit.EditValueChanged += new System.EventHandler(this.barEditItem_DPProp_ImageComboBoxEdit_EditValueChanged);
			// 
			// repositoryItemImageComboBox_DPProp
			// 
			this.repositoryItemImageComboBox_DPProp.AutoHeight = false;
			this.repositoryItemImageComboBox_DPProp.Name = "repositoryItemImageComboBox_DPProp";
			this.repositoryItemImageComboBox_DPProp.SmallImages = MainDatabase.MainData.mainRuleImageIcons;
			// 
			// view_Properties_onPanels1
			// 
			this.view_Properties_onPanels1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view_Properties_onPanels1.Name = "view_Properties_onPanels1";
			this.view_Properties_onPanels1.TabIndex = 4;
			// 
			// panel_DPProp_Description
			// 
			this.panel_DPProp_Description.Controls.Add(this.textEdit1);
			this.panel_DPProp_Description.Controls.Add(this.label_DPProp_Title);
			this.panel_DPProp_Description.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_DPProp_Description.Name = "panel_DPProp_Description";
			this.panel_DPProp_Description.Size = new System.Drawing.Size(320, 72);
			// 
			// label_DPProp_Title
			// 
			this.label_DPProp_Title.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_DPProp_Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_DPProp_Title.Name = "label_DPProp_Title";
			this.label_DPProp_Title.Size = new System.Drawing.Size(320, 16);
			// 
			// textEdit1
			// 
			this.textEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textEdit1.Name = "textEdit1";
			// 
			// DP_Properties
			// 
			this.Controls.Add(this.view_Properties_onPanels1);
			this.Controls.Add(this.panel_DPProp_Description);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Properties";
			this.Size = new System.Drawing.Size(320, 480);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Prop)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private ImageComboBoxItem FindItem(long id, MainDatabase.Types type)
		{
			foreach (ImageComboBoxItem item in repositoryItemImageComboBox_DPProp.Items)
			{
				PropertyWindowID awi = (PropertyWindowID)item.Value;
				if (awi.id == id && awi.type == type)
					return item;
			}
			return null;
		}

		/// <summary>
		/// Lists a newly built window in the chooser and selects it.
		/// </summary>
		public void barEditItemAdd(MainDatabase.Types type, long id, string name)
		{
			PropertyWindowID awi;
			awi.id = id;
			awi.type = type;
			repositoryItemImageComboBox_DPProp.Items.Add(new ImageComboBoxItem(name, awi, (int)type));
			SetBarEditItem(id, type);
		}

		/// <summary>
		/// Takes a closed window out of the chooser; the first one left is selected and brought to the front.
		/// </summary>
		public void barEditItemRemove(long id, MainDatabase.Types type)
		{
			ImageComboBoxItem item = FindItem(id, type);
			if (item != null)
				repositoryItemImageComboBox_DPProp.Items.RemoveAt(repositoryItemImageComboBox_DPProp.Items.IndexOf(item));
			barEditItem_DPProp_ImageComboBoxEdit.EditValue = repositoryItemImageComboBox_DPProp.Items.Count > 0 ? repositoryItemImageComboBox_DPProp.Items[0].Value : null;
		}

		/// <summary>
		/// Selects a window's item without bringing the window forward.
		/// </summary>
		public void SetBarEditItem(long id, MainDatabase.Types type)
		{
			ImageComboBoxItem item = FindItem(id, type);
			if (item == null)
				return;
			addingItem = true;
			barEditItem_DPProp_ImageComboBoxEdit.EditValue = item.Value;
			addingItem = false;
		}

		/// <summary>
		/// Brings the chosen window to the front.
		/// </summary>
		private void barEditItem_DPProp_ImageComboBoxEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			if (addingItem || !(barEditItem_DPProp_ImageComboBoxEdit.EditValue is PropertyWindowID))
				return;
			PropertyWindowID awi = (PropertyWindowID)barEditItem_DPProp_ImageComboBoxEdit.EditValue;
			foreach (Control c in view_Properties_onPanels1.Controls)
			{
				PropertyWindowBase window = c as PropertyWindowBase;
				if (window != null && PropertyWindowBase.getWindowID(window).Equals(awi))
				{
					view_Properties_onPanels1.Controls.SetChildIndex(window, 0);
					PropertyWindowBase.setToolbarButtonState(awi.type, awi.id);
					break;
				}
			}
		}
	}
}

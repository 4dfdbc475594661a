/*
 * Property editor for a log filter, built on FilterProperties. The constructor hides the user
 * rows, points the path and process editors at the log-filter popups, and loads the data. When
 * settings are sent, each path and process entry loses its first character, and the filter goes to
 * the log filter dispatcher under this editor's ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Properties {
	public class LogFilterProperties : FilterProperties {
		/// <summary>
		/// Editor for the Name row, limited to 100 characters.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditName;

		public override MainDatabase.Types GetMyType() {
			return MainDatabase.Types.LogFilter;
		}

		public static LogFilterProperties Create(long ID) {
			return new LogFilterProperties(ID, 0);
		}

		/// <summary>
		/// Entries are trimmed in place, so the caller's FilterInfo arrays change as well; the
		/// dispatcher's result is returned as is.
		/// </summary>
		protected override bool sendFilterInfo(BrivaNo.Communication.Functions.Blockers.CFilterDispatcher.FilterInfo info) {
			for (int i = 0; i < info.Path.Length; i++) {
				info.Path[i] = info.Path[i].Substring(1);
			}

			for (int i = 0; i < info.Processes.Length; i++) {
				info.Processes[i] = info.Processes[i].Substring(1);
			}

			return BrivaNo.Communication.Functions.Blockers.Dispatcher.logfilterDispatcher.SetFilterInfo(MyID, info);
		}

		/// <summary>
		/// RefreshData runs last, after the security editor, updater, blocker type and popup
		/// controls are set.
		/// </summary>
		public LogFilterProperties(long ID, int index) : base(ID) {
			securityEditor.useFilter = false;
			securityEditor.InitDataSet();
			MyIndex = index;
			MyUpdater = ServerCommunication.MessageTypes.Updates.LOGFILTER;
			MyBlockerType = BrivaNo.Communication.Functions.Blockers.Dispatcher.BlockerTypes.LogFilter;
			categoryRowUsers.Visible = false;
			Users.Visible = false;
			rowUsers.Visible = false;
			repositoryItemPopupContainerEditPath.PopupControl = popupContainerControlLogFilterPath;
			repositoryItemPopupContainerEditProcess.PopupControl = popupContainerControlLogFilterProcess;
			securityEditor.useAlert = true;
			RefreshData();
		}

		/// <summary>
		/// Designer-style layout of rows, captions, date formats and grid views, with all changes
		/// wrapped in BeginInit/EndInit.
		/// </summary>
		private void InitializeComponent() {
			this.repositoryItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.PropertyDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSecurityEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSecurity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRepositoryEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRepositoryEditorUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRepositoryUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogFilterPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLogFilterPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogFilterProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLogFilterProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLogFilterProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditNegated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPathNegated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).BeginInit();
			this.categoryRowPaths.OptionsRow.AllowFocus = false;
			this.categoryRowPaths.OptionsRow.AllowSize = false;
			this.categoryRowPaths.Properties.Caption = "Path";
			this.propertyGridControl.Appearance.DisabledRecordValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.propertyGridControl.Appearance.DisabledRecordValue.Options.UseForeColor = true;
			this.propertyGridControl.Appearance.DisabledRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.propertyGridControl.Appearance.DisabledRow.Options.UseForeColor = true;
			this.propertyGridControl.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
			this.propertyGridControl.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.propertyGridControl.Appearance.FocusedRow.Options.UseBackColor = true;
			this.propertyGridControl.Appearance.FocusedRow.Options.UseForeColor = true;
			this.propertyGridControl.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.propertyGridControl.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.propertyGridControl.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.propertyGridControl.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.propertyGridControl.Name = "propertyGridControl";
			this.propertyGridControl.OptionsView.AutoScaleBands = true;
			this.propertyGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditName});
			this.rowName.Description = "Sets Logfilter name.";
			this.rowName.OptionsRow.AllowSize = false;
			this.rowName.Properties.Caption = "Name";
			this.rowName.Properties.FieldName = "Name";
			this.rowName.Properties.RowEdit = this.repositoryItemTextEditName;
			this.rowTimeValid.OptionsRow.AllowSize = false;
			this.rowTimeValid.Properties.Caption = "Valid";
			this.rowTimeValid.Properties.FieldName = "TimeValid";
			this.rowTimeValid.Properties.RowEdit = this.repositoryItemCheckEdit;
			this.rowStartTime.OptionsRow.AllowSize = false;
			this.rowStartTime.Properties.Caption = "Start";
			this.rowStartTime.Properties.FieldName = "StartTime";
			this.rowStartTime.Properties.Format.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.rowStartTime.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.rowStartTime.Properties.RowEdit = this.repositoryItemDateEdit;
			this.rowEndTime.OptionsRow.AllowSize = false;
			this.rowEndTime.Properties.Caption = "End";
			this.rowEndTime.Properties.FieldName = "EndTime";
			this.rowEndTime.Properties.Format.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.rowEndTime.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.rowEndTime.Properties.RowEdit = this.repositoryItemDateEdit;
			this.rowSecurity.OptionsRow.AllowSize = false;
			this.rowSecurity.Properties.Caption = "Security";
			this.rowSecurity.Properties.FieldName = "Security";
			this.rowSecurity.Properties.RowEdit = this.repositoryItemSecurityEdit;
			this.rowUsers.Description = "Sets paths and/or files to filter. Masks can be used. If none is set, it applies " +
    "to all.";
			this.rowUsers.Height = 15;
			this.rowUsers.OptionsRow.AllowSize = false;
			this.rowUsers.Properties.Caption = "Users";
			this.rowUsers.Properties.FieldName = "Users";
			this.rowUsers.Properties.RowEdit = this.repositoryItemPopupContainerEditUser;
			this.rowProcesses.OptionsRow.AllowSize = false;
			this.rowProcesses.Properties.Caption = "Processes";
			this.rowProcesses.Properties.FieldName = "Processes";
			this.rowProcesses.Properties.RowEdit = this.repositoryItemPopupContainerEditProcess;
			this.rowPaths.Description = "Sets the applications to filter. Masks can be used. If none is set, it applies t" +
    "o all.";
			this.rowPaths.OptionsRow.AllowSize = false;
			this.rowPaths.Properties.Caption = "Paths";
			this.rowPaths.Properties.FieldName = "Paths";
			this.rowPaths.Properties.RowEdit = this.repositoryItemPopupContainerEditPath;
			this.repositoryItemDateEdit.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.repositoryItemDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEdit.EditFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.repositoryItemDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEdit.Mask.EditMask = "yyyy.MM.dd. HH:mm:ss";
			this.popupContainerControlSecurity.Name = "popupContainerControlSecurity";
			this.securityEditor.Name = "securityEditor";
			this.gridViewRepositoryEditor.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewRepositoryEditor.OptionsView.ShowColumnHeaders = false;
			this.gridViewRepositoryEditor.OptionsView.ShowDetailButtons = false;
			this.gridViewRepositoryEditor.OptionsView.ShowFilterPanel = false;
			this.gridViewRepositoryEditor.OptionsView.ShowGroupPanel = false;
			this.gridViewRepositoryEditor.OptionsView.ShowIndicator = false;
			this.gridControlRepositoryEditorUser.EmbeddedNavigator.Name = "";
			this.gridControlRepositoryEditorUser.Name = "gridControlRepositoryEditorUser";
			this.popupContainerControlRepositoryUser.Name = "popupContainerControlRepositoryUser";
			this.gridControlProcess.EmbeddedNavigator.Name = "";
			this.gridControlProcess.Name = "gridControlProcess";
			this.gridViewProcess.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewProcess.OptionsView.ShowColumnHeaders = false;
			this.gridViewProcess.OptionsView.ShowDetailButtons = false;
			this.gridViewProcess.OptionsView.ShowFilterPanel = false;
			this.gridViewProcess.OptionsView.ShowGroupPanel = false;
			this.gridViewProcess.OptionsView.ShowIndicator = false;
			this.popupContainerControlProcess.Name = "popupContainerControlProcess";
			this.gridControlPath.EmbeddedNavigator.Name = "";
			this.gridControlPath.Name = "gridControlPath";
			this.gridViewPath.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewPath.OptionsView.ShowColumnHeaders = false;
			this.gridViewPath.OptionsView.ShowDetailButtons = false;
			this.gridViewPath.OptionsView.ShowFilterPanel = false;
			this.gridViewPath.OptionsView.ShowGroupPanel = false;
			this.gridViewPath.OptionsView.ShowIndicator = false;
			this.repositoryItemPopupContainerEditPath.CloseOnLostFocus = true;
			this.repositoryItemPopupContainerEditPath.CloseOnOuterMouseClick = true;
			this.popupContainerControlLogFilterPath.Name = "popupContainerControlLogFilterPath";
			this.gridViewLogFilterPath.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewLogFilterPath.OptionsView.ShowColumnHeaders = false;
			this.gridViewLogFilterPath.OptionsView.ShowDetailButtons = false;
			this.gridViewLogFilterPath.OptionsView.ShowFilterPanel = false;
			this.gridViewLogFilterPath.OptionsView.ShowGroupPanel = false;
			this.gridViewLogFilterPath.OptionsView.ShowIndicator = false;
			this.popupContainerControlLogFilterProcess.Name = "popupContainerControlLogFilterProcess";
			this.gridControlLogFilterProcess.EmbeddedNavigator.Name = "";
			this.gridControlLogFilterProcess.Name = "gridControlLogFilterProcess";
			this.gridViewLogFilterProcess.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewLogFilterProcess.OptionsView.ShowColumnHeaders = false;
			this.gridViewLogFilterProcess.OptionsView.ShowDetailButtons = false;
			this.gridViewLogFilterProcess.OptionsView.ShowFilterPanel = false;
			this.gridViewLogFilterProcess.OptionsView.ShowGroupPanel = false;
			this.gridViewLogFilterProcess.OptionsView.ShowIndicator = false;
			this.Users.OptionsRow.AllowFocus = false;
			this.Users.OptionsRow.AllowSize = false;
			this.Users.Properties.Caption = "Users";
			this.Processes.OptionsRow.AllowFocus = false;
			this.Processes.OptionsRow.AllowSize = false;
			this.Processes.Properties.Caption = "Processes";
			this.Path.OptionsRow.AllowFocus = false;
			this.Path.OptionsRow.AllowSize = false;
			this.Path.Properties.Caption = "Paths";
			this.categoryRowPath.Description = "Shows elements in list.";
			this.categoryRowPath.OptionsRow.AllowFocus = false;
			this.categoryRowPath.OptionsRow.AllowMove = false;
			this.categoryRowPath.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowPath.OptionsRow.AllowSize = false;
			this.categoryRowPath.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowPath.Properties.Caption = "Paths";
			this.categoryRowPath.Properties.ReadOnly = true;
			this.categoryRowUsers.Description = "Shows elements in list.";
			this.categoryRowUsers.OptionsRow.AllowFocus = false;
			this.categoryRowUsers.OptionsRow.AllowMove = false;
			this.categoryRowUsers.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowUsers.OptionsRow.AllowSize = false;
			this.categoryRowUsers.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowUsers.Properties.Caption = "Users";
			this.categoryRowUsers.Properties.ReadOnly = true;
			this.categoryRowProcesses.Description = "Shows elements in list.";
			this.categoryRowProcesses.OptionsRow.AllowFocus = false;
			this.categoryRowProcesses.OptionsRow.AllowMove = false;
			this.categoryRowProcesses.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowProcesses.OptionsRow.AllowSize = false;
			this.categoryRowProcesses.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowProcesses.Properties.Caption = "Processes";
			this.categoryRowProcesses.Properties.ReadOnly = true;
			this.repositoryItemTextEditName.AutoHeight = false;
			this.repositoryItemTextEditName.MaxLength = 100;
			this.repositoryItemTextEditName.Name = "repositoryItemTextEditName";
			this.Name = "LogFilterProperties";
			((System.ComponentModel.ISupportInitialize)(this.PropertyDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSecurityEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlSecurity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRepositoryEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRepositoryEditorUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRepositoryUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogFilterPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLogFilterPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogFilterProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLogFilterProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLogFilterProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditNegated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPathNegated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).EndInit();
		}
	}
}

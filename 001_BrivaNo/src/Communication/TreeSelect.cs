/*
 * Lets the user pick a host from a tree and browse its directory list, with a time-range combo box
 * and a text editor along the bottom. Clicking a host node passes its id to the directory list,
 * and each combo selection calls one of the list's time-span setters. On Load, an authentication
 * check either enables the tree and starts collection, or disables the tree, clears the id and
 * stops collection. When the control sits inside a PopupContainerControl, it hooks that popup's
 * Popup event so that each opening calls RefreshLocal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.Authentication;
using System.Resources;
using BrivaNo.Communication.Functions.Hostgroup;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Imaging;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Communication {
	public class TreeSelect : PositionLoader.LoadXtraUserControl {
		private HostTreeList hostTreeList;
		public HostDirectoryList hostDirectoryList1;
		private DevExpress.XtraEditors.TextEdit textEdit;
		private LocalizableComboBoxEdit listBoxControlRangeSelect;
		private LocalizablePanelControl panelControl1;
		private LocalizablePanelControl panelControl2;
		private LocalizablePanelControl panelControl3;
		private LocalizablePanelControl panelControl4;

		/// <summary>
		/// Reads and writes the bottom text editor, which the directory list also receives as
		/// foreignEdit; a null editor value reads back as null.
		/// </summary>
		public string EditValue {
			get {
				return ((string)(textEdit.EditValue));
			}
			set {
				textEdit.EditValue = value;
			}
		}

		private System.ComponentModel.Container components = null;
		public TreeSelect() {
			InitializeComponent();

			hostTreeList.OptionsView.ShowColumns = true;

			listBoxControlRangeSelect.localizeEditValue = true;

			// Runs after InitializeComponent because it needs the tree instance created there.
			BrivaNo.Communication.Functions.Properties.Default.LoadDefaults( hostTreeList );

			// Catches later moves of this control into a popup container; Load calls the same
			// handler to cover a parent that was set earlier.
			ParentChanged += new EventHandler( TreeSelect_ParentChanged );

			hostDirectoryList1.foreignEdit = textEdit;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.textEdit = new DevExpress.XtraEditors.TextEdit();
			this.hostTreeList = new BrivaNo.Communication.Functions.Hostgroup.HostTreeList();
			this.hostDirectoryList1 = new BrivaNo.Communication.Functions.Hostgroup.HostDirectoryList();
			this.listBoxControlRangeSelect = new BrivaNo.Communication.Localization.LocalizableComboBoxEdit();
			this.panelControl1 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			this.panelControl2 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			this.panelControl3 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			this.panelControl4 = new BrivaNo.Communication.Localization.LocalizablePanelControl();
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hostTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlRangeSelect.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.SuspendLayout();
			// 
			// textEdit
			// 
			this.textEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textEdit.EditValue = "";
			this.textEdit.Location = new System.Drawing.Point(177, 550);
			this.textEdit.Name = "textEdit";
			this.textEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.textEdit.Size = new System.Drawing.Size(487, 18);
			this.textEdit.TabIndex = 1;
			// 
			// hostTreeList
			// 
			this.hostTreeList.AllowDrop = true;
			this.hostTreeList.DataMember = "HostTreeList";
			this.hostTreeList.Dock = System.Windows.Forms.DockStyle.Left;
			this.hostTreeList.Location = new System.Drawing.Point(0, 0);
			this.hostTreeList.Name = "hostTreeList";
			this.hostTreeList.OptionsBehavior.Editable = false;
			this.hostTreeList.OptionsSelection.MultiSelect = true;
			this.hostTreeList.OptionsView.ShowHorzLines = false;
			this.hostTreeList.OptionsView.ShowIndicator = false;
			this.hostTreeList.OptionsView.ShowVertLines = false;
			this.hostTreeList.Size = new System.Drawing.Size(176, 549);
			this.hostTreeList.TabIndex = 2;
			this.hostTreeList.Click += new System.EventHandler( this.hostTreeList_Click );
			// 
			// hostDirectoryList1
			// 
			this.hostDirectoryList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hostDirectoryList1.id = ((long)(0));
			this.hostDirectoryList1.Location = new System.Drawing.Point(177, 0);
			this.hostDirectoryList1.Name = "hostDirectoryList1";
			this.hostDirectoryList1.Size = new System.Drawing.Size(487, 549);
			this.hostDirectoryList1.TabIndex = 4;
			// 
			// listBoxControlRangeSelect
			// 
			this.listBoxControlRangeSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listBoxControlRangeSelect.EditValue = "1 Day";
			this.listBoxControlRangeSelect.Location = new System.Drawing.Point(0, 550);
			this.listBoxControlRangeSelect.Name = "listBoxControlRangeSelect";
			this.listBoxControlRangeSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.listBoxControlRangeSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																										new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.listBoxControlRangeSelect.Properties.DropDownRows = 4;
			this.listBoxControlRangeSelect.Properties.Items.AddRange(new object[] {
																																							 "1 Day",
																																							 "1 Week",
																																							 "1 Month",
																																							 "All"});
			this.listBoxControlRangeSelect.Properties.NullText = "Please select";
			this.listBoxControlRangeSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.listBoxControlRangeSelect.Size = new System.Drawing.Size(176, 18);
			this.listBoxControlRangeSelect.TabIndex = 2;
			this.listBoxControlRangeSelect.SelectedIndexChanged += new System.EventHandler( this.listBoxControlRangeSelect_Click );
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add( this.hostTreeList );
			this.panelControl1.Controls.Add( this.panelControl2 );
			this.panelControl1.Controls.Add( this.listBoxControlRangeSelect );
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(176, 568);
			this.panelControl1.TabIndex = 5;
			this.panelControl1.Text = "panelControl1";
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl2.Location = new System.Drawing.Point(0, 549);
			this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl2.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(176, 1);
			this.panelControl2.TabIndex = 3;
			this.panelControl2.Text = "panelControl2";
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl3.Location = new System.Drawing.Point(176, 0);
			this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl3.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(1, 568);
			this.panelControl3.TabIndex = 6;
			this.panelControl3.Text = "panelControl3";
			// 
			// panelControl4
			// 
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl4.Location = new System.Drawing.Point(177, 549);
			this.panelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl4.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(487, 1);
			this.panelControl4.TabIndex = 7;
			this.panelControl4.Text = "panelControl4";
			// 
			// TreeSelect
			// 
			this.Controls.Add( this.hostDirectoryList1 );
			this.Controls.Add( this.panelControl4 );
			this.Controls.Add( this.textEdit );
			this.Controls.Add( this.panelControl3 );
			this.Controls.Add( this.panelControl1 );
			this.Name = "TreeSelect";
			this.Size = new System.Drawing.Size(664, 568);
			this.Load += new System.EventHandler( this.TreeSelect_Load );
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hostTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlRangeSelect.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only a focused node that IsHostNode accepts changes the list, and Restart is set before
		/// the new id. Any exception is handed to Logger.DoNothing and the click is dropped.
		/// </summary>
		private void hostTreeList_Click( object sender, EventArgs e ) {
			try {
				if( hostTreeList.IsHostNode( hostTreeList.FocusedNode ) ) {
					long id = hostTreeList.GetNodeID( hostTreeList.FocusedNode );
					hostDirectoryList1.Restart = true;
					hostDirectoryList1.id = id;
				}
			} catch( Exception ex ) { 
				Logger.DoNothing( ex );
			}
		}

		/// <summary>
		/// Despite its name, this handles SelectedIndexChanged. The cases follow the item order 1
		/// Day, 1 Week, 1 Month, All, so reordering the items means changing the cases; index -1
		/// does nothing.
		/// </summary>
		private void listBoxControlRangeSelect_Click( object sender, System.EventArgs e ) {
			switch( listBoxControlRangeSelect.SelectedIndex ) {
				case 0:
					hostDirectoryList1.SetTimeDay();
					break;
				case 1:
					hostDirectoryList1.SetTimeWeek();
					break;
				case 2:
					hostDirectoryList1.SetTimeMonth();
					break;
				case 3:
					hostDirectoryList1.SetTimeAll();
					break;
				default:
					break;
			}
		}

		private void TreeSelect_Load( object sender, EventArgs e ) {
			try {
				// In the other branch, id 0 and StopCollect leave the list idle while the tree is
				// disabled.
				if( Authentication.Authentication.Enabled( 16714503u ) ) {
					hostTreeList.Enabled = true;
					hostDirectoryList1.StartCollect();
				} else {
					hostTreeList.Enabled = false;
					hostDirectoryList1.id = 0;
					hostDirectoryList1.StopCollect();
				}
			} catch( Exception ex ) {
				Logger.DoNothing( ex );
			}

			TreeSelect_ParentChanged( sender, e );
		}

		private void TreeSelect_ParentChanged( object sender, EventArgs e ) {
			if( Parent is DevExpress.XtraEditors.PopupContainerControl ) {
				DevExpress.XtraEditors.PopupContainerControl ps = Parent as DevExpress.XtraEditors.PopupContainerControl;
				ps.ParentChanged += new EventHandler( ps_ParentChanged );
			}
		}

		private void PopupContainerProperties_Popup( object sender, EventArgs e ) {
			RefreshLocal();
		}

		private void ps_ParentChanged( object sender, EventArgs e ) {
			// If Parent is no longer a popup container, ps is null and the empty catch swallows
			// the resulting exception, like any other.
			DevExpress.XtraEditors.PopupContainerControl ps = Parent as DevExpress.XtraEditors.PopupContainerControl;
			try {
				ps.PopupContainerProperties.Popup += new EventHandler( PopupContainerProperties_Popup );
			} catch { }
		}

		public override void RefreshLocal() {
			base.RefreshLocal();
		}
	}
}

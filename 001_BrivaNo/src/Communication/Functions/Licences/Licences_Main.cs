using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Communication.Functions.Licences
{
	/// <summary>
	/// Licence page of the Center tab: the hosts with their licence state (Licences_HostTree) beside
	/// the licence of the focused host, or, with no host chosen, the product and its owner.
	/// </summary>
	public class Licences_Main : BrivaNo.Communication.PositionLoader.LoadXtraUserControl
	{
		private const string DateFormatString = "yyyy.MM.dd";

		public Licences_HostTree licences_HostTree1;
		public PanelControl panelControl3;
		public RepositoryItemTextEdit repositoryItemTextEditHostName;
		private SplitContainerControl splitContainerControl1;
		private PanelControl panelControlProduct;
		private TextEdit textEditHostName, textEditClientType, textEditLicenceType, textEditStart, textEditEnd;
		private LocalizableLabel labelProduct, labelOwner;

		public Licences_Main()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Reads the product and its owner from the server and the hosts' licences anew.
		/// </summary>
		public void InitData()
		{
			Dispatcher.ProductInfo product = Dispatcher.getProductInfo();
			Dispatcher.OwnerInfo owner = Dispatcher.GetOwnerInfo();
			this.labelProduct.Text = product.productClass == Dispatcher.productTypes.INVALID ? MainDatabase.GetString("No valid licence") :
				product.productName + " " + product.productVersion + "\n" + product.copyRight + "\n" +
				product.contactStart.ToString(DateFormatString) + ":" + product.contactEnd.ToString(DateFormatString);
			this.labelOwner.Text = owner.company + "\n" + owner.address + "\n" + owner.contact + "\n" + owner.phone + "\n" + owner.fax + "\n" + owner.email;
			this.licences_HostTree1.RefreshData();
		}

		/// <summary>
		/// Shows the licence of the focused host.
		/// </summary>
		public void SetHostInfo(int clientType, int licenceType, DateTime start, DateTime end)
		{
			this.SetHostInfo(clientType, licenceType);
			this.textEditStart.EditValue = start.ToString(DateFormatString);
			this.textEditEnd.EditValue = end.ToString(DateFormatString);
		}

		/// <summary>
		/// Shows a host without dates; 0 and 0 is a host without licence.
		/// </summary>
		public void SetHostInfo(int clientType, int licenceType)
		{
			this.textEditClientType.EditValue = MainDatabase.GetString(MainDatabase.StringTypes.ClientType, clientType);
			this.textEditLicenceType.EditValue = MainDatabase.GetString(MainDatabase.StringTypes.LicenceType, licenceType);
			this.textEditStart.EditValue = this.textEditEnd.EditValue = null;
		}

		/// <summary>
		/// Back to the page's overview: the product and owner instead of one host's licence.
		/// </summary>
		public void TransferToHelp()
		{
			this.panelControl3.Visible = false;
			this.panelControlProduct.Visible = true;
		}

		private static TextEdit NewRow(Control parent, string caption, int row)
		{
			LocalizableLabel label = new LocalizableLabel();
			label.Text = caption;
			label.SetBounds(8, 8 + row * 26, 100, 20);
			TextEdit edit = new TextEdit();
			edit.Properties.ReadOnly = true;
			edit.SetBounds(112, 8 + row * 26, 200, 20);
			parent.Controls.Add(label);
			parent.Controls.Add(edit);
			return edit;
		}

		private void InitializeComponent()
		{
			this.licences_HostTree1 = new Licences_HostTree();
			this.splitContainerControl1 = new LocalizableSplitContainerControl();
			this.panelControl3 = new LocalizablePanelControl();
			this.panelControlProduct = new PanelControl();
			this.labelProduct = new LocalizableLabel();
			this.labelOwner = new LocalizableLabel();
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Dock = DockStyle.Fill;
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Visible = false;
			this.textEditHostName = NewRow(this.panelControl3, "Host", 0);
			this.repositoryItemTextEditHostName = this.textEditHostName.Properties;
			this.textEditClientType = NewRow(this.panelControl3, "Client type", 1);
			this.textEditLicenceType = NewRow(this.panelControl3, "Licence type", 2);
			this.textEditStart = NewRow(this.panelControl3, "Start", 3);
			this.textEditEnd = NewRow(this.panelControl3, "End", 4);
			this.panelControlProduct.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlProduct.Dock = DockStyle.Fill;
			this.panelControlProduct.Name = "panelControlProduct";
			this.labelProduct.SetBounds(8, 8, 320, 64);
			this.labelOwner.SetBounds(8, 80, 320, 96);
			this.panelControlProduct.Controls.Add(this.labelProduct);
			this.panelControlProduct.Controls.Add(this.labelOwner);
			this.licences_HostTree1.Dock = DockStyle.Fill;
			this.licences_HostTree1.Name = "licences_HostTree1";
			this.splitContainerControl1.Dock = DockStyle.Fill;
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.SplitterPosition = 240;
			this.splitContainerControl1.Panel1.Controls.Add(this.licences_HostTree1);
			this.splitContainerControl1.Panel2.Controls.Add(this.panelControl3);
			this.splitContainerControl1.Panel2.Controls.Add(this.panelControlProduct);
			this.Controls.Add(this.splitContainerControl1);
			this.Name = "Licences_Main";
		}
	}
}

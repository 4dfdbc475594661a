// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): settings of the drop-down editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
	}

	public class RepositoryItemCalcEdit : RepositoryItemPopupBase
	{
	}

	public class RepositoryItemColorEdit : RepositoryItemPopupBase
	{
		public HorzAlignment ColorAlignment { get; set; }
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public override BaseEdit CreateEditor()
		{
			return Bind(new DateEdit());
		}
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		ComboBoxItemCollection items;

		public int DropDownRows { get; set; }
		public ComboBoxItemCollection Items
		{
			get
			{
				if (items == null)
				{
					items = CreateItems();
					items.Changed += delegate { OnPropertiesChanged(); };
				}
				return items;
			}
		}

		protected virtual ComboBoxItemCollection CreateItems()
		{
			return new ComboBoxItemCollection();
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new ComboBoxEdit());
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public new ImageComboBoxItemCollection Items
		{
			get { return (ImageComboBoxItemCollection)base.Items; }
		}
		public ImageList LargeImages { get; set; }
		public ImageList SmallImages { get; set; }

		protected override ComboBoxItemCollection CreateItems()
		{
			return new ImageComboBoxItemCollection();
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new ImageComboBoxEdit());
		}

		public override string GetDisplayText(object value)
		{
			ImageComboBoxItem item = Items.GetItem(value);
			return item != null ? item.Description : base.GetDisplayText(value);
		}
	}

	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		object dataSource;
		string displayMember = "", valueMember = "";

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; OnPropertiesChanged(); }
		}
		public string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value; OnPropertiesChanged(); }
		}
		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value; OnPropertiesChanged(); }
		}

		/// <summary>The rows of DataSource (stand-in helper).</summary>
		public IList GetRows()
		{
			IListSource source = dataSource as IListSource;
			return source != null ? source.GetList() : dataSource as IList ?? new object[0];
		}

		/// <summary>The value of a member (a column or property) of a row (stand-in helper).</summary>
		public static object GetMember(object row, string member)
		{
			if (row == null || string.IsNullOrEmpty(member))
				return row;
			PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(member, true);
			return p != null ? p.GetValue(row) : null;
		}

		/// <summary>The index of the row whose ValueMember equals value, or -1 (stand-in helper).</summary>
		public int FindRow(object value)
		{
			IList rows = GetRows();
			for (int i = 0; i < rows.Count; i++)
				if (Equals(Convert.ToString(GetMember(rows[i], valueMember)), Convert.ToString(value)))
					return i;
			return -1;
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new LookUpEdit());
		}

		public override string GetDisplayText(object value)
		{
			int i = value == null ? -1 : FindRow(value);
			return i < 0 ? base.GetDisplayText(value) : Convert.ToString(GetMember(GetRows()[i], displayMember));
		}
	}

	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

		public LookUpColumnInfoCollection Columns
		{
			get { return columns; }
		}
		public int DropDownRows { get; set; }
		public int PopupWidth { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowHeader { get; set; }
		public bool ShowLines { get; set; }
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
	{
		PopupContainerControl popupControl;

		/// <summary>As in DevExpress, the editor has a drop-down button that pops the control up.</summary>
		public RepositoryItemPopupContainerEdit()
		{
			Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			Buttons.Default = Buttons[0];
		}

		public bool CloseOnLostFocus { get; set; }
		public bool CloseOnOuterMouseClick { get; set; }
		public PopupContainerControl PopupControl
		{
			get { return popupControl; }
			set
			{
				popupControl = value;
				// As in DevExpress, a popup control shows only when its editor pops it up.
				if (value != null)
				{
					value.PopupContainerProperties = this;
					value.Visible = false;
				}
			}
		}

		public event EventHandler Popup;
		public event CloseUpEventHandler CloseUp;

		/// <summary>Raises Popup (stand-in helper).</summary>
		public void RaisePopup(object sender)
		{
			if (Popup != null)
				Popup(sender, EventArgs.Empty);
		}

		/// <summary>Raises CloseUp (stand-in helper).</summary>
		public void RaiseCloseUp(object sender, CloseUpEventArgs e)
		{
			if (CloseUp != null)
				CloseUp(sender, e);
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new PopupContainerEdit());
		}
	}
}

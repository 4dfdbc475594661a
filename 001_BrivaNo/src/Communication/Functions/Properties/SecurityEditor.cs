using System;
using System.Data;
using System.Windows.Forms;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// Popup editor of an event or result mask: one check box per code of the code-to-text table,
	/// each code being its own bit in Attribs.
	/// </summary>
	public class SecurityEditor : DevExpress.XtraEditors.XtraUserControl
	{
		public bool useFilter = true;
		public bool useAlert = false;
		public bool useReport = false;
		private System.Windows.Forms.CheckedListBox checkedListBoxEvents;
		private int[] codes = new int[0];
		private int attribs = 0;
		private bool setting = false;
		private MainDatabase.StringTypes strings;
		/// <summary>
		/// Raised when the user checks or unchecks an event.
		/// </summary>
		public event EventHandler AttribsChanged;

		public SecurityEditor() : this(MainDatabase.StringTypes.Event)
		{
		}

		public SecurityEditor(MainDatabase.StringTypes strings)
		{
			this.strings = strings;
			this.checkedListBoxEvents = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxEvents.CheckOnClick = true;
			this.checkedListBoxEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBoxEvents.Name = "checkedListBoxEvents";
			this.checkedListBoxEvents.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxEvents_ItemCheck);
			this.Controls.Add(this.checkedListBoxEvents);
			this.Size = new System.Drawing.Size(200, 160);
			InitDataSet();
		}

		/// <summary>
		/// Lists the events again, keeping the checked mask.
		/// </summary>
		public void InitDataSet()
		{
			int mask = attribs;
			checkedListBoxEvents.Items.Clear();
			DataRow[] rows = MainDatabase.MainData.dataTableNewDeviceAction.Select(
				MainDatabase.MainData.dataColumnStringType.ColumnName + " = " + ((int)strings).ToString(),
				MainDatabase.MainData.dataColumnNewDeviceActionID.ColumnName);
			codes = new int[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				codes[i] = (int)rows[i][MainDatabase.MainData.dataColumnNewDeviceActionID];
				checkedListBoxEvents.Items.Add(rows[i][MainDatabase.MainData.dataColumnNewDeviceActionName]);
			}
			Attribs = mask;
		}

		/// <summary>
		/// ItemCheck comes before the box changes, so the mask follows the new state here.
		/// </summary>
		private void checkedListBoxEvents_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
				attribs |= codes[e.Index];
			else
				attribs &= ~codes[e.Index];
			if (!setting && AttribsChanged != null)
				AttribsChanged(this, EventArgs.Empty);
		}

		public int Attribs
		{
			get
			{
				return attribs;
			}
			set
			{
				setting = true;
				attribs = value;
				for (int i = 0; i < codes.Length; i++)
					checkedListBoxEvents.SetItemChecked(i, (value & codes[i]) != 0);
				attribs = value;
				setting = false;
			}
		}
	}
}

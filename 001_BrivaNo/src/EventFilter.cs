using System;
using System.Windows.Forms;

namespace BrivaNo
{
	/// <summary>
	/// Application-wide key filter of the main window: the Delete key pressed outside a text
	/// editor deletes the selection, as Edit > Delete does.
	/// </summary>
	public class EventFilter : IMessageFilter
	{
		const int WM_KEYDOWN=0x100;

		public EventFilter()
		{
			Application.AddMessageFilter(this);
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg!=WM_KEYDOWN || (Keys)(int)m.WParam!=Keys.Delete || Control.ModifierKeys!=Keys.None || Main_Begin.main==null)
				return false;
			Control c=Control.FromHandle(m.HWnd);
			if (c==null || c is TextBoxBase || c.FindForm()!=Main_Begin.main)
				return false;
			Main_Begin.main.DeleteSelection();
			return true;
		}
	}
}

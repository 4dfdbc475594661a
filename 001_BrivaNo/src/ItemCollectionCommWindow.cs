using System;
using System.Windows.Forms;

using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;

namespace BrivaNo
{
	/// <summary>
	/// The notices that a blocker appeared on the server or was deleted, through Comm_Window. Each
	/// kind has its own "do not show again" check box (Comm_Window.CheckIndexes.Create_* / Delete_*).
	/// </summary>
	public partial class ItemCollectionCommWindow
	{
		public enum MessageTypes
		{
			Add,
			Delete
		}

		/// <summary>
		/// Shows the notice on the main window's thread; types without a notice show nothing.
		/// </summary>
		public static void Show(MainDatabase.Types type, MessageTypes kind, string name)
		{
			string label;
			Comm_Window.CheckIndexes create, delete;
			switch (type)
			{
				case MainDatabase.Types.Filter:
					label = "Filter";
					create = Comm_Window.CheckIndexes.Create_Filter;
					delete = Comm_Window.CheckIndexes.Delete_Filter;
					break;
				case MainDatabase.Types.LogFilter:
					label = "Log Filter";
					create = Comm_Window.CheckIndexes.Create_Logfilter;
					delete = Comm_Window.CheckIndexes.Delete_Logfilter;
					break;
				case MainDatabase.Types.SpecialDevice:
					label = "Device";
					create = Comm_Window.CheckIndexes.Create_Device;
					delete = Comm_Window.CheckIndexes.Delete_Device;
					break;
				case MainDatabase.Types.Printer:
					label = "Printer";
					create = Comm_Window.CheckIndexes.Create_Printer;
					delete = Comm_Window.CheckIndexes.Delete_Printer;
					break;
				case MainDatabase.Types.Quarantine:
					label = "Quarantine";
					create = Comm_Window.CheckIndexes.Create_Quarantine;
					delete = Comm_Window.CheckIndexes.Delete_Quarantine;
					break;
				default:
					return;
			}
			string text = MainDatabase.GetStringWithData(kind == MessageTypes.Add ? "{0} '{1}' was created." : "{0} '{1}' was deleted.",
				new object[] { MainDatabase.GetString(label), name });
			Comm_Window.CheckIndexes check = kind == MessageTypes.Add ? create : delete;
			MethodInvoker show = delegate
			{
				Comm_Window.Message_TextNotLocalized((int)TextId.Rules, text, false, check, Comm_Window.MessageType.Info);
			};
			if (Main_Begin.main != null && Main_Begin.main.InvokeRequired)
				Main_Begin.main.BeginInvoke(show);
			else
				show();
		}
	}
}

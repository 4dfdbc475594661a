using DevExpress.XtraVerticalGrid;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// A property control of a property window: it shows one object's values and saves them.
	/// </summary>
	public interface IPropertyBase
	{
		VGridControl PropertyVGrid { get; }
		MainDatabase.Types GetMyType();
		string name { get; }
		long BlockerID { get; set; }
		void BlockerSave();
		bool Modified();
		void RefreshData();
		void Close();
	}
}

using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// A property window of one object.
	/// </summary>
	public interface IPropertyBase
	{
		string name { get; }
		long BlockerID { get; set; }
		MainDatabase.Types GetMyType();
		bool Modified();
		void BlockerSave();
		DevExpress.XtraVerticalGrid.VGridControl PropertyVGrid { get; }
		void Close();
		void RefreshData();
	}
}

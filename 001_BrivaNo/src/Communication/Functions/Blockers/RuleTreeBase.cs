using System.Windows.Forms;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.DataBase;
using DevExpress.XtraTreeList.Columns;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// RuleTreeBase is the same as LoadTreeList
	/// It is here so that we can change RuleTree easily if we need to,
	/// And so that the classes are independent
	/// </summary>
	public class RuleTreeBase : LoadTreeList
	{
        public RuleTreeBase()
            :
            base()
        {
            // Binds every instance to the shared main data set; the owner picks the table through
            // DataMember.
            this.DataSource = MainDatabase.MainData.MainDataSet;
        }
	}
}

// Stand-in for DevExpress: DevExpress.XtraGrid.Localization.GridLocalizer; the English default text
// of an id is the id's name split into words.
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid.Localization
{
	public class GridLocalizer
	{
		static GridLocalizer active = new GridLocalizer();

		public static GridLocalizer Active
		{
			get { return active; }
			set { active = value ?? new GridLocalizer(); }
		}

		public virtual string GetLocalizedString(GridStringId id)
		{
			return Regex.Replace(id.ToString(), "(?<=[a-z])(?=[A-Z0-9])", " ");
		}
	}
}

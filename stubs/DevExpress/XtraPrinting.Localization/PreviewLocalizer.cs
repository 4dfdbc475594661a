// Stand-in for DevExpress: DevExpress.XtraPrinting.Localization.PreviewLocalizer; the English
// default text of an id is the last part of its name split into words (any number gives a text).
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting.Localization
{
	public class PreviewLocalizer
	{
		static PreviewLocalizer active = new PreviewLocalizer();

		public static PreviewLocalizer Active
		{
			get { return active; }
			set { active = value ?? new PreviewLocalizer(); }
		}

		public virtual string GetLocalizedString(PreviewStringId id)
		{
			string name = id.ToString();
			return Regex.Replace(name.Substring(name.LastIndexOf('_') + 1), "(?<=[a-z])(?=[A-Z0-9])", " ");
		}
	}
}

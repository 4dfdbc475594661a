// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): the texts the editors show; Active may be replaced.
namespace DevExpress.XtraEditors.Controls
{
	public class Localizer
	{
		static Localizer active = new Localizer();
		static readonly string[] texts = { "Error", "Checked", "Indeterminate", "Unchecked", "Clear", "Today", "Invalid value", "The entered value does not match the mask", "Next", "Previous", "Copy", "Cut", "Delete", "Paste", "Select All", "Undo" };

		public static Localizer Active
		{
			get { return active; }
			set { active = value ?? new Localizer(); }
		}

		public virtual string GetLocalizedString(StringId id)
		{
			int i = (int)id;
			return i >= 0 && i < texts.Length ? texts[i] : id.ToString();
		}
	}

	public enum StringId
	{
		CaptionError,
		CheckChecked,
		CheckIndeterminate,
		CheckUnchecked,
		DateEditClear,
		DateEditToday,
		InvalidValueText,
		MaskBoxValidateError,
		TabHeaderButtonNext,
		TabHeaderButtonPrev,
		TextEditMenuCopy,
		TextEditMenuCut,
		TextEditMenuDelete,
		TextEditMenuPaste,
		TextEditMenuSelectAll,
		TextEditMenuUndo
	}
}

using DevExpress.XtraBars;

namespace BrivaNo.Communication.Localization
{
	/// <summary>
	/// A control whose context menu LocalizableBarManager sets before each press, only where the
	/// control asks for it.
	/// </summary>
	public interface IPopupMenuItem
	{
		bool popupMenuItemInited();
		BarManager popupMenuItemManager { get; set; }
		PopupMenu popupMenuItemMenu { get; set; }
		bool popupMenuItemMenuNeeded(int x, int y);
	}
}

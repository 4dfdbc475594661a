namespace BrivaNo.Communication.Localization
{
	/// <summary>
	/// A control with its own context menu, which LocalizableBarManager shows only where the
	/// control says it is needed.
	/// </summary>
	public interface IPopupMenuItem
	{
		/// <summary>True once the manager has hooked the control's MouseDown.</summary>
		bool popupMenuItemInited();
		LocalizableBarManager popupMenuItemManager { set; }
		DevExpress.XtraBars.PopupMenu popupMenuItemMenu { get; set; }
		/// <summary>Is the menu wanted at this point of the control?</summary>
		bool popupMenuItemMenuNeeded(int x, int y);
	}
}

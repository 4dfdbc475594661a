// Stand-in for DevExpress (DevExpress.XtraBars.Localization): the texts the bars show; Active may be replaced.
namespace DevExpress.XtraBars.Localization
{
	public class BarLocalizer
	{
		static BarLocalizer active = new BarLocalizer();
		static readonly string[] texts = { "Add or Remove Buttons", "Customize...", "Customization", "Fade", "None", "Random", "Slide", "System default", "Unfold", "New Toolbar", "Custom {0}", "Rename Toolbar", "Reset Toolbar", "Reset the changes made to the toolbar?", "Reset", "Toolbars", "Toolbar name:" };

		public static BarLocalizer Active
		{
			get { return active; }
			set { active = value ?? new BarLocalizer(); }
		}

		public virtual string GetLocalizedString(BarString id)
		{
			int i = (int)id;
			return i >= 0 && i < texts.Length ? texts[i] : id.ToString();
		}
	}

	public enum BarString
	{
		AddOrRemove,
		CustomizeButton,
		CustomizeWindowCaption,
		MenuAnimationFade,
		MenuAnimationNone,
		MenuAnimationRandom,
		MenuAnimationSlide,
		MenuAnimationSystem,
		MenuAnimationUnfold,
		NewToolbarCaption,
		NewToolbarCustomNameFormat,
		RenameToolbarCaption,
		ResetBar,
		ResetBarCaption,
		ResetButton,
		ToolBarMenu,
		ToolbarNameCaption
	}
}

using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace DevExpress.UserSkins {
	/// <summary>
	/// This class registers the EagleEyeOS20 skin in the application, making it available
	/// for use in all the existing DevExpress .NET controls.
	/// </summary>	
	public class EagleEyeOS20 {

		public static void Register() {
			// The "eagleeyeos20." prefix must match the embedded resource names; the instance
			// exists only to reach this assembly.
			SkinManager.Default.RegisterSkin(new SkinEmbeddedXmlCreator("EagleEyeOS20", "eagleeyeos20.", new EagleEyeOS20().GetType().Assembly));
		}

	}
}

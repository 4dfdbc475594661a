// Stand-in for DevExpress (DevExpress.Skins): skin registration; it only keeps the registered creators.
using System.Collections;
using System.Reflection;

namespace DevExpress.Skins
{
	public class SkinCreator
	{
	}

	public class SkinXmlCreator : SkinCreator
	{
	}

	public class SkinEmbeddedXmlCreator : SkinXmlCreator
	{
		public SkinEmbeddedXmlCreator(string skinName, string path, Assembly assembly)
		{
		}
	}

	public class SkinManager
	{
		static SkinManager defaultManager = new SkinManager();
		ArrayList skins = new ArrayList();

		public static SkinManager Default
		{
			get { return defaultManager; }
		}

		public void RegisterSkin(SkinCreator creator)
		{
			skins.Add(creator);
		}
	}
}

using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.PositionLoader;
using Xunit;

namespace BrivaNo.Tests
{
	public class UiLayerTests
	{
		private static LoadXtraForm BuildForm(out LoadSplitContainer split)
		{
			LoadXtraForm form = new LoadXtraForm();
			form.Name = "Main";
			form.Size = new System.Drawing.Size(600,400);
			LoadXtraUserControl page = new LoadXtraUserControl();
			page.Name = "page";
			page.Dock = DockStyle.Fill;
			split = new LoadSplitContainer();
			split.Name = "split";
			split.Dock = DockStyle.Fill;
			page.Controls.Add(split);
			form.Controls.Add(page);
			return form;
		}

		[Fact]
		public void PositionSavedToSettingsFileComesBackInNewInstance()
		{
			LoadSplitContainer split;
			using (LoadXtraForm form = BuildForm(out split))
			{
				split.SplitterPosition = 123;
				form.SavePosition("User");
			}
			RegistryHandler.reg.SaveToFile();
			XMLRegistry.XMLRegistry file = new XMLRegistry.XMLRegistry(RegistryHandler.GetLocalPath()+"settings.xml");
			file.LoadFromFile();
			Assert.Equal(123u,file.GetRegDWORD("User\\Main\\page\\split","Position",0));
			RegistryHandler.reg.LoadFromFile();
			using (LoadXtraForm again = BuildForm(out split))
			{
				split.SplitterPosition = 50;
				again.LoadPosition("User");
				Assert.Equal(123,split.SplitterPosition);
			}
		}
			[Fact]
		public void ResourceKeysReadByTheDesignersLoad()
		{
			System.Reflection.Assembly asm = typeof(RegistryHandler).Assembly;
			ResourceManager comm = new ResourceManager("BrivaNo.Comm_Window", asm);
			DevExpress.Utils.ImageCollection status = new DevExpress.Utils.ImageCollection();
			status.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)comm.GetObject("imageCollection_CW_StatusPic.ImageStream");
			Assert.True(status.Images.Count > 0);
			Assert.NotNull((System.Drawing.Icon)comm.GetObject("$this.Icon"));
			ResourceManager print = new ResourceManager("BrivaNo.Communication.Printing.PrintManager", asm);
			Assert.NotNull((System.Drawing.Bitmap)print.GetObject("printableComponentLink.Images"));
			ImageList list = new ImageList();
			list.ImageStream = (ImageListStreamer)print.GetObject("imageList1.ImageStream");
			list.ImageStream = (ImageListStreamer)new ResourceManager("BrivaNo.Communication.DataBase.MainDatabase", asm).GetObject("mainRuleImageIcons.ImageStream");
		}

		[Fact]
		public void SkinRegistersFromItsEmbeddedResources()
		{
			DevExpress.UserSkins.EagleEyeOS20.Register();
			System.Reflection.Assembly skin = typeof(DevExpress.UserSkins.EagleEyeOS20).Assembly;
			Assert.Contains(skin.GetManifestResourceNames(), n => n.StartsWith("eagleeyeos20."));
		}
	}
}

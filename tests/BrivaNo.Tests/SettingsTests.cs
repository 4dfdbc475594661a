using System.IO;
using BrivaNo.Communication;
using Xunit;

namespace BrivaNo.Tests
{
	public class SettingsTests
	{
		private static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(),Path.GetRandomFileName()+".xml");
		}

		[Fact]
		public void SettingWrittenAndSavedIsReadBackByNewRegistry()
		{
			string file = TempFile();
			XMLRegistry.XMLRegistry reg = new XMLRegistry.XMLRegistry(file);
			reg.SetReg_DWORD("User\\Main\\bar1","dockstyle",unchecked((uint)-1));
			reg.SetRegString("Settings","ServerName","server2");
			reg.SaveToFile();
			XMLRegistry.XMLRegistry again = new XMLRegistry.XMLRegistry(file);
			again.LoadFromFile();
			Assert.Equal(-1,(int)again.GetRegDWORD("User\\Main\\bar1","dockstyle",7));
			Assert.Equal("server2",again.GetRegString("Settings","ServerName",""));
			Assert.Equal(7u,again.GetRegDWORD("User\\Main\\bar2","dockstyle",7));
			File.Delete(file);
		}

		[Fact]
		public void DeleteNodeRemovesLayoutRootAndItsChildren()
		{
			XMLRegistry.XMLRegistry reg = new XMLRegistry.XMLRegistry("");
			reg.SetReg_DWORD("User\\Main\\bar1","visible",1);
			reg.SetReg_DWORD("Default\\Main\\bar1","visible",1);
			reg.DeleteNode("","User");
			Assert.Equal(5u,reg.GetRegDWORD("User\\Main\\bar1","visible",5));
			Assert.Equal(1u,reg.GetRegDWORD("Default\\Main\\bar1","visible",5));
		}

		[Fact]
		public void RawValueKeepsItsBytesAndMissingRawGivesZeroLength()
		{
			XMLRegistry.XMLRegistry reg = new XMLRegistry.XMLRegistry("");
			byte[] data = new byte[]{0,255,10,13,60,38,1};
			reg.SetRegRaw("Default\\Bar","Bar",data,6);
			uint len = 0;
			Assert.Equal(new byte[]{0,255,10,13,60,38},reg.GetRegRaw("Default\\Bar","Bar",new byte[0],ref len));
			Assert.Equal(6u,len);
			byte[] none = reg.GetRegRaw("User\\Bar","Bar",new byte[0],ref len);
			Assert.Empty(none);
			Assert.Equal(0u,len);
		}

		[Fact]
		public void HandlerDefaultsMeanNothingSavedAndCheckBoxesRoundTrip()
		{
			Assert.Equal(5000,RegistryHandler.CommWindowPosition.X);
			Assert.False(RegistryHandler.IsCheckBoxSet(3));
			RegistryHandler.SetCheckBox(3,true);
			Assert.True(RegistryHandler.IsCheckBoxSet(3));
			RegistryHandler.SetCheckBox(3,false);
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace BrivaNo.Tests
{
	public class NetEnumerateTests
	{
		private class Recorder:NetEnumerate.NetEnumerateControl
		{
			public List<string> found = new List<string>();

			protected override void OnItemFound(string str, bool machine)
			{
				found.Add((machine ? "machine " : "group ") + str);
			}

			protected override void OnItemSearchFinished()
			{
				found.Add("finished");
			}

			protected override void OnPrinterFound(string str)
			{
				found.Add("printer " + str);
			}

			protected override void OnPrinterSearchFinished()
			{
				found.Add("printers finished");
			}
		}

		private static List<string> Run(string listing, bool printers)
		{
			string file = Path.Combine(Path.GetTempPath(),Path.GetRandomFileName()+".txt");
			if(listing != null) File.WriteAllText(file,listing);
			Environment.SetEnvironmentVariable("BRIVANO_NETWORK",file);
			try
			{
				Recorder recorder = new Recorder();
				if(printers) recorder.StartPrinterInit();
				else recorder.StartInit();
				return recorder.found;
			}
			finally
			{
				Environment.SetEnvironmentVariable("BRIVANO_NETWORK",null);
				File.Delete(file);
			}
		}

		[Fact]
		public void MachinesComeRightAfterTheirWorkgroup()
		{
			List<string> found = Run("OFFICE\\PC1\nprinter \\\\PC2\\Laser\n# comment\nLAB\\PC3\nOFFICE\\PC2\n",false);
			Assert.Equal(new string[] { "group OFFICE", "machine \\\\PC1", "machine \\\\PC2", "group LAB", "machine \\\\PC3", "finished" },found);
		}

		[Fact]
		public void PrintersOfTheListingAreFound()
		{
			List<string> found = Run("OFFICE\\PC1\nprinter \\\\PC2\\Laser\nprinter \\\\PC1\\Ink Jet\n",true);
			Assert.Equal(new string[] { "printer \\\\PC1\\Ink Jet", "printer \\\\PC2\\Laser", "printers finished" },found);
		}

		[Fact]
		public void WithoutListingThisMachineIsFound()
		{
			List<string> found = Run(null,false);
			Assert.Contains("machine \\\\" + Environment.MachineName,found,StringComparer.OrdinalIgnoreCase);
			Assert.Equal("finished",found[found.Count-1]);
		}
	}
}

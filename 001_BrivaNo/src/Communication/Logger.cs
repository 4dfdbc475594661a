using System;
using System.IO;

namespace BrivaNo.Communication
{
	/// <summary>
	/// DoLog keeps an unexpected error in the log file; DoNothing marks an exception that is swallowed on purpose.
	/// Both are called from worker threads too.
	/// </summary>
	public class Logger
	{
		private static object locker = new object();
		public static string LogFile = RegistryHandler.GetLocalPath()+"error.log";

		public static void DoLog(Exception e)
		{
			try
			{
				lock (locker)
				{
					File.AppendAllText(LogFile,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" "+e+Environment.NewLine);
				}
			}
			catch (Exception)
			{
			}
		}

		public static void DoNothing(Exception e)
		{
			System.Diagnostics.Debug.WriteLine(e.Message);
		}
	}
}

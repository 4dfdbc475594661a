using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrivaNo.Communication
{
	/// <summary>
	/// The program's settings, kept in one XMLRegistry file in the user's folder (created with its defaults on
	/// first start). The layouts live under the "Default" and "User" roots of the same file.
	/// </summary>
	public class RegistryHandler
	{
		private const string Settings = "Settings";
		private const string CheckBoxes = "Settings\\MessageCheckBoxes";
		private static XMLRegistry.XMLRegistry registry;

		public static XMLRegistry.XMLRegistry reg
		{
			get
			{
				if (registry==null)
				{
					XMLRegistry.XMLRegistry r = new XMLRegistry.XMLRegistry(GetLocalPath()+"settings.xml");
					try
					{
						r.LoadFromFile();
					}
					catch (Exception e)
					{
						Logger.DoNothing(e);
						r.SaveToFile();
					}
					registry = r;
				}
				return registry;
			}
		}

		/// <summary>
		/// The user's own folder of the program, ending with a directory separator.
		/// </summary>
		public static string GetLocalPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"BrivaNo");
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path+Path.DirectorySeparatorChar;
		}

		private static string GetString(string name,string def)
		{
			return reg.GetRegString(Settings,name,def);
		}

		private static int GetInt(string name,int def)
		{
			return (int)reg.GetRegDWORD(Settings,name,(uint)def);
		}

		private static void SetInt(string name,int value)
		{
			reg.SetReg_DWORD(Settings,name,(uint)value);
		}

		public static string ServerName
		{
			get { return GetString("ServerName","localhost"); }
			set
			{
				// Read before the name changes: without a stored list the list is the name.
				string[] list = ServerList;
				reg.SetRegString(Settings,"ServerName",value);
				if (Array.IndexOf(list,value)<0)
					ServerList = (string.Join(";",list)+";"+value).Trim(';').Split(';');
			}
		}

		/// <summary>
		/// The server's TCP port; 0 means the protocol's default port.
		/// </summary>
		public static int ServerPort
		{
			get { return GetInt("ServerPort",0); }
			set { SetInt("ServerPort",value); }
		}

		public static string[] ServerList
		{
			get { return GetString("ServerList",ServerName).Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries); }
			set { reg.SetRegString(Settings,"ServerList",string.Join(";",value)); }
		}

		public static string LastLogin
		{
			get { return GetString("LastLogin",""); }
			set { reg.SetRegString(Settings,"LastLogin",value); }
		}

		public static string LocalFile
		{
			get { return GetString("LocalFile",""); }
			set { reg.SetRegString(Settings,"LocalFile",value); }
		}

		public static int MonitorMaxDepth
		{
			get { return GetInt("MonitorMaxDepth",1000); }
			set { SetInt("MonitorMaxDepth",value); }
		}

		public static bool RunMonitor
		{
			get { return GetInt("RunMonitor",0)!=0; }
			set { SetInt("RunMonitor",value?1:0); }
		}

		public static bool usedefault
		{
			get { return GetInt("UseDefault",1)!=0; }
			set { SetInt("UseDefault",value?1:0); }
		}

		public static int isFirst
		{
			get { return GetInt("IsFirst",0); }
			set { SetInt("IsFirst",value); }
		}

		public static int FirstTABPageOnStart
		{
			get { return GetInt("FirstTABPageOnStart",0); }
			set { SetInt("FirstTABPageOnStart",value); }
		}

		public static int TailOfSystemLog
		{
			get { return GetInt("TailOfSystemLog",100); }
			set { SetInt("TailOfSystemLog",value); }
		}

		/// <summary>
		/// X 5000 means that no position is saved.
		/// </summary>
		public static Point mainWindowPosition
		{
			get { return new Point(GetInt("MainWindowX",5000),GetInt("MainWindowY",0)); }
			set { SetInt("MainWindowX",value.X); SetInt("MainWindowY",value.Y); }
		}

		/// <summary>
		/// Width 1000 means that no size is saved.
		/// </summary>
		public static Size mainWindowSize
		{
			get { return new Size(GetInt("MainWindowWidth",1000),GetInt("MainWindowHeight",700)); }
			set { SetInt("MainWindowWidth",value.Width); SetInt("MainWindowHeight",value.Height); }
		}

		public static FormWindowState mainWindowState
		{
			get { return (FormWindowState)GetInt("MainWindowState",(int)FormWindowState.Normal); }
			set { SetInt("MainWindowState",(int)value); }
		}

		public static Point CommWindowPosition
		{
			get { return new Point(GetInt("CommWindowX",5000),GetInt("CommWindowY",0)); }
			set { SetInt("CommWindowX",value.X); SetInt("CommWindowY",value.Y); }
		}

		public static bool IsCheckBoxSet(int index)
		{
			return reg.GetRegDWORD(CheckBoxes,"Check"+index,0)!=0;
		}

		public static void SetCheckBox(int index,bool value)
		{
			reg.SetReg_DWORD(CheckBoxes,"Check"+index,value?1u:0u);
		}
	}
}

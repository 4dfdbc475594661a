// Stands in for the central server's database: the state of the stand-in central server (stubs/Server),
// kept in one DataSet in memory and in one XML data file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BrivaNo.Communication.ServerCommunication;

namespace Server
{
	/// <summary>
	/// Every table of the data file. A column name ending in # is a long, % an int, @ a time; the rest are
	/// strings. All columns are attributes, so a row reads &lt;Host id="3" name="pc1" /&gt;.
	/// </summary>
	public class Store
	{
		static readonly string[] Schema =
		{
			"Setting:name,value",
			"Stamp:code%,id#,time#",
			"Operator:id#,name,hash,rights,email",
			"Host:id#,name,active%,action%,armor%,init%,precedence%,mode%,onlygui%,revision#",
			"Device:host#,mount,fs,label,type%,state%,flags%,serial%,ext%,locked%,letter",
			"Version:host#,revision#,time@,description",
			"HostGroup:id#,name,action%,armor%,init%,precedence%,mode%",
			"Member:group#,host#",
			"Blocker:id#,kind%,name,description,parent#",
			"Option:blocker#,key,value",
			"Assign:blocker#,scope%,target#",
			"RuleMember:group#,blocker#",
			"SpecialDevice:id#,name,description,capability%",
			"Printer:id#,name,description",
			"Licence:id#,host#,ctype#,ltype#,exptype#,start@,end@,days#",
			"LicencePool:ctype#,total#",
			"Denied:op",
			"Renew:type#,counter#,start@,end@",
			"Archive:id#,name,fullname,from@,to@,success%,elements%",
			"AutoReport:id#,name,data,type%,starttype%,access%,state%,modified@,lastrun@,created@,owner",
			"Run:report#,id#,elements%,blocked%,start@,stop@,from@,to@",
			"Package:id#,type%,revision#",
			"Component:id#,package#,type%,revision#,name,size#",
			"Install:id#,package#,target,process%,status%,retry%",
			"Event:time@,host#,code%,result%,user,fromprocess,frompid%,toprocess,topid%,oldentry,newentry,description,descriptionid#",
			"Log:line",
		};
		public DataSet Data = new DataSet("Server");
		public string File;
		public long Clock;
		DateTime written;
		public object Lock = new object();
		/// <summary>
		/// Called with each event added to the store (monitor streams) and each new server log line
		/// (console streams).
		/// </summary>
		public event Action<DataRow> EventAdded;
		public event Action<string> LineAdded;

		public Store(string file)
		{
			File = file;
			foreach (string t in Schema)
			{
				string[] p = t.Split(':');
				DataTable table = Data.Tables.Add(p[0]);
				foreach (string c in p[1].Split(','))
				{
					char k = c[c.Length - 1];
					Type type = k == '#' ? typeof(long) : k == '%' ? typeof(int) : k == '@' ? typeof(DateTime) : typeof(string);
					DataColumn col = table.Columns.Add(type == typeof(string) ? c : c.Substring(0, c.Length - 1), type);
					col.ColumnMapping = MappingType.Attribute;
					col.DefaultValue = type == typeof(long) ? (object)0L : type == typeof(int) ? (object)0 : type == typeof(DateTime) ? (object)Time.toDateTime(0) : "";
				}
			}
			Load();
		}

		public DataTable this[string name] { get { return Data.Tables[name]; } }

		/// <summary>
		/// Reads the data file; the clock goes on from where it was, so every stamp of the console moves.
		/// </summary>
		public void Load()
		{
			Data.Clear();
			if (System.IO.File.Exists(File))
			{
				Data.ReadXml(File, XmlReadMode.IgnoreSchema);
				// A column left out of the file takes its default.
				foreach (DataTable t in Data.Tables)
					foreach (DataRow r in t.Rows)
						foreach (DataColumn c in t.Columns)
							if (r.IsNull(c))
								r[c] = c.DefaultValue;
				written = System.IO.File.GetLastWriteTimeUtc(File);
			}
			long.TryParse(Get("clock"), out Clock);
			this["Stamp"].Clear();
			Set("epoch", (++Clock).ToString());
		}

		/// <summary>
		/// Reloads the data file when someone else (the user) wrote it, and passes on the events it added.
		/// </summary>
		public void CheckFile()
		{
			lock (Lock)
			{
				if (!System.IO.File.Exists(File) || System.IO.File.GetLastWriteTimeUtc(File) == written)
					return;
				int events = this["Event"].Rows.Count;
				Load();
				// Anything may have changed: every kind is newer for the console.
				foreach (MessageTypes.Updates u in Enum.GetValues(typeof(MessageTypes.Updates)))
					Touch(u, 0);
				Save();
				for (int i = events; i < this["Event"].Rows.Count; i++)
					if (EventAdded != null)
						EventAdded(this["Event"].Rows[i]);
			}
		}

		public void Save()
		{
			Set("clock", Clock.ToString());
			string tmp = File + ".tmp";
			Data.WriteXml(tmp);
			System.IO.File.Copy(tmp, File, true);
			System.IO.File.Delete(tmp);
			written = System.IO.File.GetLastWriteTimeUtc(File);
		}

		public string Get(string name)
		{
			DataRow r = this["Setting"].Rows.Cast<DataRow>().FirstOrDefault(x => (string)x["name"] == name);
			return r == null ? "" : (string)r["value"];
		}

		public void Set(string name, string value)
		{
			DataRow r = this["Setting"].Rows.Cast<DataRow>().FirstOrDefault(x => (string)x["name"] == name);
			if (r == null)
				this["Setting"].Rows.Add(name, value);
			else
				r["value"] = value;
		}

		public int GetInt(string name)
		{
			int v;
			int.TryParse(Get(name), out v);
			return v;
		}

		public IEnumerable<DataRow> Rows(string table)
		{
			return this[table].Rows.Cast<DataRow>();
		}

		public IEnumerable<DataRow> Rows(string table, string column, long value)
		{
			return Rows(table).Where(r => Convert.ToInt64(r[column]) == value);
		}

		public DataRow Find(string table, long id)
		{
			return Rows(table, "id", id).FirstOrDefault();
		}

		/// <summary>
		/// One id counter for every kind of object; 0, 1 and 2 are the console's own tree roots.
		/// </summary>
		public long NewId()
		{
			long max = 2;
			foreach (DataTable t in Data.Tables)
				if (t.Columns.Contains("id"))
					foreach (DataRow r in t.Rows)
						max = Math.Max(max, (long)r["id"]);
			return max + 1;
		}

		/// <summary>
		/// Advances the update time of one object, of its kind and the global one.
		/// </summary>
		public void Touch(MessageTypes.Updates code, long id)
		{
			Clock++;
			SetStamp(code, id);
			SetStamp(code, 0);
			SetStamp(MessageTypes.Updates.GLOBAL, 0);
		}

		void SetStamp(MessageTypes.Updates code, long id)
		{
			DataRow r = Rows("Stamp", "id", id).FirstOrDefault(x => (int)x["code"] == (int)code);
			if (r == null)
				this["Stamp"].Rows.Add((int)code, id, Clock);
			else
				r["time"] = Clock;
		}

		public long Stamp(MessageTypes.Updates code, long id)
		{
			DataRow r = Rows("Stamp", "id", id).FirstOrDefault(x => (int)x["code"] == (int)code);
			return r == null ? long.Parse(Get("epoch")) : (long)r["time"];
		}

		public void AddEvent(DataRow e)
		{
			this["Event"].Rows.Add(e);
			if (EventAdded != null)
				EventAdded(e);
		}

		/// <summary>
		/// A server log line as the console's server page reads it: [time hex] [letter] text.
		/// </summary>
		public void Log(char letter, string text)
		{
			string line = string.Format("[{0:X8}] [{1}] {2}", Time.toInt64(DateTime.Now), letter, text);
			DataTable log = this["Log"];
			log.Rows.Add(line);
			if (log.Rows.Count > 1000)
				log.Rows.RemoveAt(0);
			if (LineAdded != null)
				LineAdded(line);
		}
	}
}

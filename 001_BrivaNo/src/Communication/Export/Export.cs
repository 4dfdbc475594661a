using System;
using System.Collections;
using System.Data;

namespace BrivaNo.Communication.Export
{
	/// <summary>
	/// Typed DataSet of an exported rule set. Every rule has its local tree id (id), its server id
	/// (oldid, the same for each place the rule is shown) and the id of its rule group (parent,
	/// -1 for none). The lists of a rule sit in child tables that point at the rule's id through
	/// parentid.
	/// </summary>
	public class Export : DataSet
	{
		#region Tables
		/// <summary>
		/// A table of typed rows, enumerable over its rows; value columns default to zero.
		/// </summary>
		public class Table<TRow> : DataTable, IEnumerable where TRow : DataRow
		{
			private Func<DataRowBuilder, TRow> create;

			public Table(string name, Func<DataRowBuilder, TRow> create, params object[] columns) : base(name)
			{
				this.create = create;
				for (int i = 0; i < columns.Length; i += 2)
				{
					DataColumn column = Columns.Add((string)columns[i], (Type)columns[i + 1]);
					if (column.DataType.IsValueType)
					{
						column.DefaultValue = Activator.CreateInstance(column.DataType);
					}
				}
			}

			protected TRow NewTypedRow()
			{
				return (TRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return create(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(TRow);
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}
		}

		private static readonly object[] RuleColumns = { "id", typeof(long), "parent", typeof(long), "name", typeof(string), "description", typeof(string) };
		private static readonly object[] ItemColumns = { "parentid", typeof(long), "name", typeof(string) };

		private static object[] BlockerColumns(params object[] more)
		{
			object[] columns = new object[RuleColumns.Length + 2 + more.Length];
			RuleColumns.CopyTo(columns, 0);
			columns[RuleColumns.Length] = "oldid";
			columns[RuleColumns.Length + 1] = typeof(long);
			more.CopyTo(columns, RuleColumns.Length + 2);
			return columns;
		}

		private static readonly object[] FilterColumns = BlockerColumns("timevalid", typeof(bool), "starttime", typeof(DateTime), "endtime", typeof(DateTime), "attributes", typeof(int));

		public class rulegroupDataTable : Table<rulegroupRow>
		{
			public rulegroupDataTable() : base("rulegroup", b => new rulegroupRow(b), RuleColumns) {}
			public rulegroupRow NewrulegroupRow() { return NewTypedRow(); }
			public void AddrulegroupRow(rulegroupRow row) { Rows.Add(row); }
		}

		public class filterDataTable : Table<filterRow>
		{
			public filterDataTable() : base("filter", b => new filterRow(b), FilterColumns) {}
			public filterRow NewfilterRow() { return NewTypedRow(); }
			public void AddfilterRow(filterRow row) { Rows.Add(row); }
		}

		public class logfilterDataTable : Table<logfilterRow>
		{
			public logfilterDataTable() : base("logfilter", b => new logfilterRow(b), FilterColumns) {}
			public logfilterRow NewlogfilterRow() { return NewTypedRow(); }
			public void AddlogfilterRow(logfilterRow row) { Rows.Add(row); }
		}

		public class printerDataTable : Table<printerRow>
		{
			public printerDataTable() : base("printer", b => new printerRow(b), BlockerColumns("negated", typeof(bool))) {}
			public printerRow NewprinterRow() { return NewTypedRow(); }
			public void AddprinterRow(printerRow row) { Rows.Add(row); }
		}

		public class specialdevicesDataTable : Table<specialdevicesRow>
		{
			public specialdevicesDataTable() : base("specialdevices", b => new specialdevicesRow(b), BlockerColumns(
				"device", typeof(string), "devicedescription", typeof(string), "deviceCapability", typeof(int), "newdeviceAction", typeof(int))) {}
			public specialdevicesRow NewspecialdevicesRow() { return NewTypedRow(); }
			public void AddspecialdevicesRow(specialdevicesRow row) { Rows.Add(row); }
		}

		public class quarantineDataTable : Table<quarantineRow>
		{
			public quarantineDataTable() : base("quarantine", b => new quarantineRow(b), BlockerColumns("path", typeof(string),
				"exceptions", typeof(int), "copypaste", typeof(int), "dragdrop", typeof(int), "printer", typeof(int), "remoteaccess", typeof(int))) {}
			public quarantineRow NewquarantineRow() { return NewTypedRow(); }
			public void AddquarantineRow(quarantineRow row) { Rows.Add(row); }
		}

		/// <summary>
		/// A list of names belonging to one rule.
		/// </summary>
		public class ItemTable<TRow> : Table<TRow> where TRow : ItemRow
		{
			public ItemTable(string name, Func<DataRowBuilder, TRow> create, params object[] more) : base(name, create, Join(ItemColumns, more)) {}

			private static object[] Join(object[] a, object[] b)
			{
				object[] all = new object[a.Length + b.Length];
				a.CopyTo(all, 0);
				b.CopyTo(all, a.Length);
				return all;
			}

			/// <summary>Adds a name to the list of the rule with this id.</summary>
			public TRow AddItem(long parentid, string name)
			{
				TRow row = NewTypedRow();
				row.parentid = parentid;
				row.name = name;
				Rows.Add(row);
				return row;
			}
		}
		#endregion

		#region Rows
		/// <summary>
		/// A rule group, or the common part of a rule. A missing text reads as null.
		/// </summary>
		public class rulegroupRow : DataRow
		{
			internal rulegroupRow(DataRowBuilder builder) : base(builder) {}
			public long id { get { return (long)this["id"]; } set { this["id"] = value; } }
			public long parent { get { return (long)this["parent"]; } set { this["parent"] = value; } }
			public string name { get { return this["name"] as string; } set { this["name"] = value; } }
			public string description { get { return this["description"] as string; } set { this["description"] = value; } }

			protected T[] Children<T>(string table) where T : ItemRow
			{
				DataRow[] rows = Table.DataSet.Tables[table].Select("parentid=" + id.ToString());
				T[] items = new T[rows.Length];
				rows.CopyTo(items, 0);
				return items;
			}
		}

		public class BlockerRow : rulegroupRow
		{
			internal BlockerRow(DataRowBuilder builder) : base(builder) {}
			public long oldid { get { return (long)this["oldid"]; } set { this["oldid"] = value; } }
		}

		public class filterRow : BlockerRow
		{
			internal filterRow(DataRowBuilder builder) : base(builder) {}
			public bool timevalid { get { return (bool)this["timevalid"]; } set { this["timevalid"] = value; } }
			public DateTime starttime { get { return (DateTime)this["starttime"]; } set { this["starttime"] = value; } }
			public DateTime endtime { get { return (DateTime)this["endtime"]; } set { this["endtime"] = value; } }
			public int attributes { get { return (int)this["attributes"]; } set { this["attributes"] = value; } }
			public filterusersRow[] GetfilterusersRows() { return Children<filterusersRow>("filterusers"); }
			public filterprocessesRow[] GetfilterprocessesRows() { return Children<filterprocessesRow>("filterprocesses"); }
			public filterpathsRow[] GetfilterpathsRows() { return Children<filterpathsRow>("filterpaths"); }
		}

		public class logfilterRow : filterRow
		{
			internal logfilterRow(DataRowBuilder builder) : base(builder) {}
			public logfilterprocessesRow[] GetlogfilterprocessesRows() { return Children<logfilterprocessesRow>("logfilterprocesses"); }
			public logfilterpathsRow[] GetlogfilterpathsRows() { return Children<logfilterpathsRow>("logfilterpaths"); }
		}

		public class printerRow : BlockerRow
		{
			internal printerRow(DataRowBuilder builder) : base(builder) {}
			public bool negated { get { return (bool)this["negated"]; } set { this["negated"] = value; } }
			public printeritemRow[] GetprinteritemRows() { return Children<printeritemRow>("printeritem"); }
		}

		public class specialdevicesRow : BlockerRow
		{
			internal specialdevicesRow(DataRowBuilder builder) : base(builder) {}
			public string device { get { return this["device"] as string; } set { this["device"] = value; } }
			public string devicedescription { get { return this["devicedescription"] as string; } set { this["devicedescription"] = value; } }
			public int deviceCapability { get { return (int)this["deviceCapability"]; } set { this["deviceCapability"] = value; } }
			public int newdeviceAction { get { return (int)this["newdeviceAction"]; } set { this["newdeviceAction"] = value; } }
		}

		public class quarantineRow : BlockerRow
		{
			internal quarantineRow(DataRowBuilder builder) : base(builder) {}
			public string path { get { return this["path"] as string; } set { this["path"] = value; } }
			public int exceptions { get { return (int)this["exceptions"]; } set { this["exceptions"] = value; } }
			public int copypaste { get { return (int)this["copypaste"]; } set { this["copypaste"] = value; } }
			public int dragdrop { get { return (int)this["dragdrop"]; } set { this["dragdrop"] = value; } }
			public int printer { get { return (int)this["printer"]; } set { this["printer"] = value; } }
			public int remoteaccess { get { return (int)this["remoteaccess"]; } set { this["remoteaccess"] = value; } }
			public allowprocessRow[] GetallowprocessRows() { return Children<allowprocessRow>("allowprocess"); }
			public allowuserRow[] GetallowuserRows() { return Children<allowuserRow>("allowuser"); }
			public exceptionpathRow[] GetexceptionpathRows() { return Children<exceptionpathRow>("exceptionpath"); }
			public exceptionuserRow[] GetexceptionuserRows() { return Children<exceptionuserRow>("exceptionuser"); }
			public exceptionprocessRow[] GetexceptionprocessRows() { return Children<exceptionprocessRow>("exceptionprocess"); }
			public exceptionprinterRow[] GetexceptionprinterRows() { return Children<exceptionprinterRow>("exceptionprinter"); }
		}

		/// <summary>
		/// One name of a rule's list; parentid is the id of the rule.
		/// </summary>
		public class ItemRow : DataRow
		{
			internal ItemRow(DataRowBuilder builder) : base(builder) {}
			public long parentid { get { return (long)this["parentid"]; } set { this["parentid"] = value; } }
			public string name { get { return this["name"] as string; } set { this["name"] = value; } }
		}

		public class filterusersRow : ItemRow { internal filterusersRow(DataRowBuilder b) : base(b) {} }
		public class filterprocessesRow : ItemRow { internal filterprocessesRow(DataRowBuilder b) : base(b) {} }
		public class filterpathsRow : ItemRow { internal filterpathsRow(DataRowBuilder b) : base(b) {} }
		public class logfilterprocessesRow : ItemRow { internal logfilterprocessesRow(DataRowBuilder b) : base(b) {} }
		public class logfilterpathsRow : ItemRow { internal logfilterpathsRow(DataRowBuilder b) : base(b) {} }
		public class allowprocessRow : ItemRow { internal allowprocessRow(DataRowBuilder b) : base(b) {} }
		public class allowuserRow : ItemRow { internal allowuserRow(DataRowBuilder b) : base(b) {} }
		public class exceptionpathRow : ItemRow { internal exceptionpathRow(DataRowBuilder b) : base(b) {} }
		public class exceptionuserRow : ItemRow { internal exceptionuserRow(DataRowBuilder b) : base(b) {} }
		public class exceptionprocessRow : ItemRow { internal exceptionprocessRow(DataRowBuilder b) : base(b) {} }
		public class exceptionprinterRow : ItemRow { internal exceptionprinterRow(DataRowBuilder b) : base(b) {} }

		public class printeritemRow : ItemRow
		{
			internal printeritemRow(DataRowBuilder builder) : base(builder) {}
			public string description { get { return this["description"] as string; } set { this["description"] = value; } }
		}
		#endregion

		public readonly rulegroupDataTable rulegroup = new rulegroupDataTable();
		public readonly filterDataTable filter = new filterDataTable();
		public readonly ItemTable<filterusersRow> filterusers = new ItemTable<filterusersRow>("filterusers", b => new filterusersRow(b));
		public readonly ItemTable<filterprocessesRow> filterprocesses = new ItemTable<filterprocessesRow>("filterprocesses", b => new filterprocessesRow(b));
		public readonly ItemTable<filterpathsRow> filterpaths = new ItemTable<filterpathsRow>("filterpaths", b => new filterpathsRow(b));
		public readonly logfilterDataTable logfilter = new logfilterDataTable();
		public readonly ItemTable<logfilterprocessesRow> logfilterprocesses = new ItemTable<logfilterprocessesRow>("logfilterprocesses", b => new logfilterprocessesRow(b));
		public readonly ItemTable<logfilterpathsRow> logfilterpaths = new ItemTable<logfilterpathsRow>("logfilterpaths", b => new logfilterpathsRow(b));
		public readonly printerDataTable printer = new printerDataTable();
		public readonly ItemTable<printeritemRow> printeritem = new ItemTable<printeritemRow>("printeritem", b => new printeritemRow(b), "description", typeof(string));
		public readonly specialdevicesDataTable specialdevices = new specialdevicesDataTable();
		public readonly quarantineDataTable quarantine = new quarantineDataTable();
		public readonly ItemTable<allowprocessRow> allowprocess = new ItemTable<allowprocessRow>("allowprocess", b => new allowprocessRow(b));
		public readonly ItemTable<allowuserRow> allowuser = new ItemTable<allowuserRow>("allowuser", b => new allowuserRow(b));
		public readonly ItemTable<exceptionpathRow> exceptionpath = new ItemTable<exceptionpathRow>("exceptionpath", b => new exceptionpathRow(b));
		public readonly ItemTable<exceptionuserRow> exceptionuser = new ItemTable<exceptionuserRow>("exceptionuser", b => new exceptionuserRow(b));
		public readonly ItemTable<exceptionprocessRow> exceptionprocess = new ItemTable<exceptionprocessRow>("exceptionprocess", b => new exceptionprocessRow(b));
		public readonly ItemTable<exceptionprinterRow> exceptionprinter = new ItemTable<exceptionprinterRow>("exceptionprinter", b => new exceptionprinterRow(b));

		public Export()
		{
			DataSetName = "Export";
			Tables.AddRange(new DataTable[] { rulegroup, filter, filterusers, filterprocesses, filterpaths, logfilter, logfilterprocesses,
				logfilterpaths, printer, printeritem, specialdevices, quarantine, allowprocess, allowuser, exceptionpath, exceptionuser,
				exceptionprocess, exceptionprinter });
		}
	}
}

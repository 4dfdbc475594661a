/*
 * Typed DataSet for language files, holding two tables. In the "string" table, id, text and
 * maxlength are written as XML elements; in the "header" table, language and version are written
 * as XML attributes. The set keeps fields pointing at both tables, and each table keeps fields
 * pointing at its columns. InitVars re-binds these fields by name after deserialization, cloning
 * or table removal, and the typed row properties read and write only through them. The row-change
 * overrides re-raise each base event as a typed event carrying the typed row.
 */
namespace BrivaNo.Communication.Localization
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Serializable, so the protected SerializationInfo constructor below is used when a formatter
    /// deserializes an instance.
    /// </summary>
    [ToolboxItem(true), DebuggerStepThrough, DesignerCategory("code"), Serializable]
    public class language : DataSet
    {
        /// <summary>
        /// Cached references to the tables named "string" and "header". InitClass creates them,
        /// InitVars re-reads them from Tables, and each is null when its name is missing.
        /// </summary>
        private _stringDataTable table_string;
        private headerDataTable tableheader;

        /// <summary>
        /// Builds the fixed schema, then hooks SchemaChanged on both the Tables and Relations
        /// collections so the cached table fields are re-bound when one of them is removed.
        /// </summary>
        public language()
        {
            this.InitClass();
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += handler;
            base.Relations.CollectionChanged += handler as CollectionChangeEventHandler;
        }

        /// <summary>
        /// Rebuilds the set from serialized data. When a schema string was stored, it is parsed
        /// into a plain DataSet and typed tables copying each source table's settings are added.
        /// Merge with MissingSchemaAction.Add then brings in their columns, since the copying table
        /// constructors add none, and InitVars binds the cached fields. Without a schema, the
        /// default schema from InitClass is used.
        /// </summary>
        protected language(SerializationInfo info, StreamingContext context)
        {
            string schema = (string) info.GetValue("XmlSchema", typeof(string));
            if (schema != null)
            {
                DataSet set = new DataSet();
                set.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(schema)));
                if (set.Tables["string"] != null)
                {
                    base.Tables.Add(new _stringDataTable(set.Tables["string"]));
                }
                if (set.Tables["header"] != null)
                {
                    base.Tables.Add(new headerDataTable(set.Tables["header"]));
                }
                base.DataSetName = set.DataSetName;
                base.Prefix = set.Prefix;
                base.Namespace = set.Namespace;
                base.Locale = set.Locale;
                base.CaseSensitive = set.CaseSensitive;
                base.EnforceConstraints = set.EnforceConstraints;
                base.Merge(set, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            // Loads the serialized data into the schema built above; the SchemaChanged hooks then
            // match those of the public constructor.
            base.GetSerializationData(info, context);
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += handler;
            base.Relations.CollectionChanged += handler as CollectionChangeEventHandler;
        }

        /// <summary>
        /// The base copy does not carry this instance's cached fields, so InitVars points the
        /// clone's fields at the clone's own tables.
        /// </summary>
        public override DataSet Clone()
        {
            language _language = (language) base.Clone();
            _language.InitVars();
            return _language;
        }

        /// <summary>
        /// Returning false here and in ShouldSerializeRelations keeps component serialization from
        /// writing the Tables and Relations collections, which the constructors rebuild themselves.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Writes the set's schema into a memory stream and parses it back. Resetting Position to 0
        /// is required, or the reader would start at the end of the written data.
        /// </summary>
        protected override XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            base.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        /// <summary>
        /// Defines the default schema: the set name, a fixed namespace, and the hu-HU culture, so
        /// locale-dependent comparisons do not follow the machine's culture. Comparisons are
        /// case-insensitive and constraints are not checked, and the two tables are added in the
        /// order string, header.
        /// </summary>
        private void InitClass()
        {
            base.DataSetName = "language";
            base.Prefix = "";
            base.Namespace = "http://tempuri.org/language.xsd";
            base.Locale = new System.Globalization.CultureInfo("hu-HU");
            base.CaseSensitive = false;
            base.EnforceConstraints = false;
            this.table_string = new _stringDataTable();
            base.Tables.Add(this.table_string);
            this.tableheader = new headerDataTable();
            base.Tables.Add(this.tableheader);
        }

        /// <summary>
        /// Looks the tables up by name instead of trusting the fields, so it works after Clone,
        /// deserialization or removal. A missing table leaves its field null and skips that table's
        /// own InitVars.
        /// </summary>
        internal void InitVars()
        {
            this.table_string = (_stringDataTable) base.Tables["string"];
            if (this.table_string != null)
            {
                this.table_string.InitVars();
            }
            this.tableheader = (headerDataTable) base.Tables["header"];
            if (this.tableheader != null)
            {
                this.tableheader.InitVars();
            }
        }

        /// <summary>
        /// Like ShouldSerializeheader, this keeps component serialization from writing the table
        /// property.
        /// </summary>
        private bool ShouldSerialize_string()
        {
            return false;
        }

        private bool ShouldSerializeheader()
        {
            return false;
        }

        /// <summary>
        /// Replaces the whole set with the XML content. Reset clears the current tables and the XML
        /// is read into a plain DataSet. The same copy, merge and InitVars steps as the
        /// deserialization constructor then rebuild the typed tables. A table absent from the XML
        /// stays absent, leaving its property null.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            DataSet set = new DataSet();
            set.ReadXml(reader);
            if (set.Tables["string"] != null)
            {
                base.Tables.Add(new _stringDataTable(set.Tables["string"]));
            }
            if (set.Tables["header"] != null)
            {
                base.Tables.Add(new headerDataTable(set.Tables["header"]));
            }
            base.DataSetName = set.DataSetName;
            base.Prefix = set.Prefix;
            base.Namespace = set.Namespace;
            base.Locale = set.Locale;
            base.CaseSensitive = set.CaseSensitive;
            base.EnforceConstraints = set.EnforceConstraints;
            base.Merge(set, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        /// <summary>
        /// Only removals need handling, since a removed table would otherwise stay reachable
        /// through the cached fields. Tables this class adds either set the fields directly or are
        /// followed by InitVars.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        /// <summary>
        /// Returns the cached field, so it can be null after the "string" table is removed or when
        /// the loaded data lacked it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
        public _stringDataTable _string
        {
            get
            {
                return this.table_string;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
        public headerDataTable header
        {
            get
            {
                return this.tableheader;
            }
        }

        /// <summary>
        /// Typed table named "string". Enumerating it yields the entries of Rows in order.
        /// </summary>
        [DebuggerStepThrough]
        public class _stringDataTable : DataTable, IEnumerable
        {
            private DataColumn columnid;
            private DataColumn columntext;
            private DataColumn columnmaxlength;
            /// <summary>
            /// Typed counterparts of the DataTable row events, raised by the overrides below after
            /// the base event.
            /// </summary>
            public event _stringRowChangeEventHandler _stringRowChanged;
            public event _stringRowChangeEventHandler _stringRowChanging;
            public event _stringRowChangeEventHandler _stringRowDeleted;
            public event _stringRowChangeEventHandler _stringRowDeleting;
            /// <summary>
            /// The name "string" is what InitVars and the deserialization paths look up.
            /// </summary>
            internal _stringDataTable() : base("string")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies table-level settings from a schema table but adds no columns, so callers must
            /// merge the columns in and call InitVars before using typed accessors. Reading
            /// table.DataSet requires the source table to belong to a DataSet. Case sensitivity,
            /// locale (compared by culture name) and namespace are set only when they differ from
            /// that DataSet's; otherwise they keep following this set.
            /// </summary>
            internal _stringDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    base.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// The row must come from New_stringRow on this table; Rows.Add rejects a row created
            /// by another table.
            /// </summary>
            public void Add_stringRow(_stringRow row)
            {
                base.Rows.Add(row);
            }

            /// <summary>
            /// Values go in column order. For example, Add_stringRow("k", "t", "40") sets id to "k"
            /// and text to "t", and stores maxlength as the text "40".
            /// </summary>
            public _stringRow Add_stringRow(string id, string text, string maxlength)
            {
                _stringRow row = (_stringRow) this.NewRow();
                row.ItemArray = new object[] { id, text, maxlength };
                base.Rows.Add(row);
                return row;
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance, and InitVars then re-points the
            /// cached columns at the copy's own columns.
            /// </summary>
            public override DataTable Clone()
            {
                _stringDataTable table = (_stringDataTable) base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// Lets DataTable create new instances of this same typed class, so clones stay
            /// _stringDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new _stringDataTable();
            }

            /// <summary>
            /// Binds the columns by name. A missing column leaves its field null, and the matching
            /// row accessors then fail.
            /// </summary>
            internal void InitVars()
            {
                this.columnid = base.Columns["id"];
                this.columntext = base.Columns["text"];
                this.columnmaxlength = base.Columns["maxlength"];
            }

            /// <summary>
            /// Default columns, all strings; MappingType.Element writes each value as a child
            /// element of its row element.
            /// </summary>
            private void InitClass()
            {
                this.columnid = new DataColumn("id", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntext = new DataColumn("text", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columntext);
                this.columnmaxlength = new DataColumn("maxlength", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmaxlength);
            }

            public _stringRow New_stringRow()
            {
                return (_stringRow) this.NewRow();
            }

            /// <summary>
            /// DataTable calls this for each row it creates, so this table's rows are _stringRow
            /// and the casts in New_stringRow, the indexer and the event overrides hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new _stringRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(_stringRow);
            }

            /// <summary>
            /// The base event fires first, then the typed event if it has subscribers; the three
            /// overrides below follow the same order.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this._stringRowChanged != null)
                {
                    this._stringRowChanged(this, new _stringRowChangeEvent((_stringRow) e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this._stringRowChanging != null)
                {
                    this._stringRowChanging(this, new _stringRowChangeEvent((_stringRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this._stringRowDeleted != null)
                {
                    this._stringRowDeleted(this, new _stringRowChangeEvent((_stringRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this._stringRowDeleting != null)
                {
                    this._stringRowDeleting(this, new _stringRowChangeEvent((_stringRow) e.Row, e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of only marking it
            /// deleted.
            /// </summary>
            public void Remove_stringRow(_stringRow row)
            {
                base.Rows.Remove(row);
            }

            /// <summary>
            /// Counts all entries of Rows, including rows marked deleted but not yet accepted.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal DataColumn idColumn
            {
                get
                {
                    return this.columnid;
                }
            }

            internal DataColumn textColumn
            {
                get
                {
                    return this.columntext;
                }
            }

            internal DataColumn maxlengthColumn
            {
                get
                {
                    return this.columnmaxlength;
                }
            }

            /// <summary>
            /// Casts the row at that position; an index outside 0..Count-1 throws.
            /// </summary>
            public _stringRow this[int index]
            {
                get
                {
                    return (_stringRow) this.Rows[index];
                }
            }
        }

        /// <summary>
        /// Typed row that caches its table at construction, so every accessor reaches the table's
        /// cached columns.
        /// </summary>
        [DebuggerStepThrough]
        public class _stringRow : DataRow
        {
            private _stringDataTable table_string;

            internal _stringRow(DataRowBuilder rb) : base(rb)
            {
                this.table_string = (_stringDataTable) this.Table;
            }

            /// <summary>
            /// Check this before reading id, whose getter throws on DBNull. The other Is...Null
            /// methods play the same role for their columns.
            /// </summary>
            public bool IsidNull()
            {
                return this.IsNull(this.table_string.idColumn);
            }

            /// <summary>
            /// Stores DBNull in id, after which reading id throws StrongTypingException.
            /// </summary>
            public void SetidNull()
            {
                this[this.table_string.idColumn] = Convert.DBNull;
            }

            public bool IstextNull()
            {
                return this.IsNull(this.table_string.textColumn);
            }

            public void SettextNull()
            {
                this[this.table_string.textColumn] = Convert.DBNull;
            }

            public bool IsmaxlengthNull()
            {
                return this.IsNull(this.table_string.maxlengthColumn);
            }

            public void SetmaxlengthNull()
            {
                this[this.table_string.maxlengthColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Casting a DBNull cell to string throws InvalidCastException, which this getter
            /// rethrows as StrongTypingException. A new row holds DBNull in every column until that
            /// column is set.
            /// </summary>
            public string id
            {
                get
                {
                    try
                    {
                        return (string) this[this.table_string.idColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    this[this.table_string.idColumn] = value;
                }
            }

            public string text
            {
                get
                {
                    try
                    {
                        return (string) this[this.table_string.textColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    this[this.table_string.textColumn] = value;
                }
            }

            /// <summary>
            /// Stored and returned as text; nothing here checks that it is numeric.
            /// </summary>
            public string maxlength
            {
                get
                {
                    try
                    {
                        return (string) this[this.table_string.maxlengthColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    this[this.table_string.maxlengthColumn] = value;
                }
            }
        }

        /// <summary>
        /// Event data for the typed string-row events: the typed row and the DataRowAction from the
        /// base event.
        /// </summary>
        [DebuggerStepThrough]
        public class _stringRowChangeEvent : EventArgs
        {
            private _stringRow eventRow;
            private DataRowAction eventAction;

            public _stringRowChangeEvent(language._stringRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public language._stringRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Typed table named "header" with language and version columns. LocalExporter writes one
        /// row, and LookUpLanguageFiles accepts a file only when it has exactly one.
        /// </summary>
        [DebuggerStepThrough]
        public class headerDataTable : DataTable, IEnumerable
        {
            private DataColumn columnlanguage;
            private DataColumn columnversion;
            public event headerRowChangeEventHandler headerRowChanged;
            public event headerRowChangeEventHandler headerRowChanging;
            public event headerRowChangeEventHandler headerRowDeleted;
            public event headerRowChangeEventHandler headerRowDeleting;
            internal headerDataTable() : base("header")
            {
                this.InitClass();
            }

            /// <summary>
            /// Works like the string table's copying constructor: settings only, and no columns
            /// until they are merged in and InitVars runs.
            /// </summary>
            internal headerDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    base.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }

            public void AddheaderRow(headerRow row)
            {
                base.Rows.Add(row);
            }

            /// <summary>
            /// Example: AddheaderRow("Name", 3) adds a row with language "Name" and version 3, in
            /// that column order.
            /// </summary>
            public headerRow AddheaderRow(string language, int version)
            {
                headerRow row = (headerRow) this.NewRow();
                row.ItemArray = new object[] { language, version };
                base.Rows.Add(row);
                return row;
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                headerDataTable table = (headerDataTable) base.Clone();
                table.InitVars();
                return table;
            }

            protected override DataTable CreateInstance()
            {
                return new headerDataTable();
            }

            /// <summary>
            /// Binds language and version by name, leaving a field null when its column is absent.
            /// </summary>
            internal void InitVars()
            {
                this.columnlanguage = base.Columns["language"];
                this.columnversion = base.Columns["version"];
            }

            /// <summary>
            /// Both columns use MappingType.Attribute, so each header row is one element carrying
            /// language and version as attributes in the set's namespace. Version is typed int, so
            /// its attribute text is converted to an integer when XML is read against this schema.
            /// </summary>
            private void InitClass()
            {
                this.columnlanguage = new DataColumn("language", typeof(string), null, MappingType.Attribute);
                base.Columns.Add(this.columnlanguage);
                this.columnversion = new DataColumn("version", typeof(int), null, MappingType.Attribute);
                base.Columns.Add(this.columnversion);
                this.columnlanguage.Namespace = "http://tempuri.org/language.xsd";
                this.columnversion.Namespace = "http://tempuri.org/language.xsd";
            }

            public headerRow NewheaderRow()
            {
                return (headerRow) this.NewRow();
            }

            /// <summary>
            /// Makes every row this table creates a headerRow, which the typed casts rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new headerRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(headerRow);
            }

            /// <summary>
            /// Base event first, then the typed event; the other three overrides follow the same
            /// pattern.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.headerRowChanged != null)
                {
                    this.headerRowChanged(this, new headerRowChangeEvent((headerRow) e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.headerRowChanging != null)
                {
                    this.headerRowChanging(this, new headerRowChangeEvent((headerRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.headerRowDeleted != null)
                {
                    this.headerRowDeleted(this, new headerRowChangeEvent((headerRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.headerRowDeleting != null)
                {
                    this.headerRowDeleting(this, new headerRowChangeEvent((headerRow) e.Row, e.Action));
                }
            }

            public void RemoveheaderRow(headerRow row)
            {
                base.Rows.Remove(row);
            }

            /// <summary>
            /// Includes rows marked deleted but not yet accepted, as Rows.Count does.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal DataColumn languageColumn
            {
                get
                {
                    return this.columnlanguage;
                }
            }

            internal DataColumn versionColumn
            {
                get
                {
                    return this.columnversion;
                }
            }

            public headerRow this[int index]
            {
                get
                {
                    return (headerRow) this.Rows[index];
                }
            }
        }

        /// <summary>
        /// Typed header row whose accessors go through the columns cached by its table.
        /// </summary>
        [DebuggerStepThrough]
        public class headerRow : DataRow
        {
            private headerDataTable tableheader;

            internal headerRow(DataRowBuilder rb) : base(rb)
            {
                this.tableheader = (headerDataTable) this.Table;
            }

            public bool IslanguageNull()
            {
                return this.IsNull(this.tableheader.languageColumn);
            }

            public void SetlanguageNull()
            {
                this[this.tableheader.languageColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Test this before reading version, whose getter throws on DBNull.
            /// </summary>
            public bool IsversionNull()
            {
                return this.IsNull(this.tableheader.versionColumn);
            }

            public void SetversionNull()
            {
                this[this.tableheader.versionColumn] = Convert.DBNull;
            }

            public string language
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableheader.languageColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    this[this.tableheader.languageColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes the cell as int; a DBNull cell raises StrongTypingException instead of
            /// InvalidCastException.
            /// </summary>
            public int version
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableheader.versionColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    this[this.tableheader.versionColumn] = value;
                }
            }
        }

        /// <summary>
        /// Event data for the typed header events, pairing the typed row with its DataRowAction.
        /// </summary>
        [DebuggerStepThrough]
        public class headerRowChangeEvent : EventArgs
        {
            private headerRow eventRow;
            private DataRowAction eventAction;

            public headerRowChangeEvent(language.headerRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public language.headerRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler type for the string table's typed row events; headerRowChangeEventHandler below
        /// serves the header table.
        /// </summary>
        public delegate void _stringRowChangeEventHandler(object sender, language._stringRowChangeEvent e);

        public delegate void headerRowChangeEventHandler(object sender, language.headerRowChangeEvent e);
    }
}

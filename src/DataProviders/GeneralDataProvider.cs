/*
 * Holds records as field dictionaries and builds the SQL that reads and writes one table through
 * DataAccessObject. An item created from a table name takes its columns from a schema cached per
 * database and table; an item created from a row takes the row's values. A provider builds its
 * WHERE clause from its index parameters, whose values the page fills on every query, and from
 * three free-text filters. It then adds its order and LIMIT/OFFSET to fetch counts, pages or a
 * single current record, which it caches until reset. InsertItem writes an item's non-null fields
 * back as a row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    public enum FormPositioningEnum
    {
        /// <summary>
        /// SelectItem accepts this value but does not read it.
        /// </summary>
        Absolute
    }

    // One record of a table or view: its fields by alias (the column name) and the errors found in it.
    public class GeneralDataProviderItem
    {
        /// <summary>
        /// Static, so the column sets are shared by all pages and requests in the process; the key
        /// is database and table, for example "db.Clientes".
        /// </summary>
        private static readonly Dictionary<string, DataColumnCollection> Schemas = new Dictionary<string, DataColumnCollection>();

        public Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
        public NameValueCollection Errors = new NameValueCollection();

        public GeneralDataProviderItem(string DatabaseName, string TableName)
        {
            string key = DatabaseName + "." + TableName;
            DataColumnCollection columns;
            // Locked because concurrent requests may read and add entries at the same time.
            lock (Schemas)
            {
                if (!Schemas.TryGetValue(key, out columns))
                {
                    // The condition 1 = 2 selects no rows, so only the column definitions are
                    // fetched.
                    columns = new DataAccessObject(DatabaseName).RunSql("SELECT * FROM [" + TableName + "] WHERE 1 = 2").Columns;
                    Schemas[key] = columns;
                }
            }
            // Each item gets new FieldBase objects, so items built from the same schema do not
            // share values.
            foreach (DataColumn column in columns)
                Fields[column.ColumnName] = new FieldBase(column.ColumnName, FieldBase.TypeOf(column.DataType));
        }

        public GeneralDataProviderItem(DataRow Row)
        {
            foreach (DataColumn column in Row.Table.Columns)
            {
                FieldBase field = new FieldBase(column.ColumnName, FieldBase.TypeOf(column.DataType));
                field.SetValue(Row[column]);
                Fields[column.ColumnName] = field;
            }
        }

        public FieldBase this[string Alias]
        {
            // An alias that is not a column throws KeyNotFoundException.
            get { return Fields[Alias]; }
        }

        public void SetFieldValue(FieldBase Field, object Value)
        {
            try
            {
                Field.SetValue(Value);
            }
            catch (FormatException)
            {
                // Only a FormatException is turned into an error entry keyed by the field name;
                // any other exception reaches the caller.
                Errors.Add(Field.Name, "Valor inválido para " + Field.Name + ".");
            }
        }

        public void SetFieldValue(FieldBase Field, object Value, bool Trim)
        {
            // Only string values are trimmed; other types pass through as given.
            SetFieldValue(Field, (Trim && Value is string) ? ((string)Value).Trim() : Value);
        }

        public string GetFieldAliasByFieldName(string FieldName)
        {
            // Returns "" when no field has that name.
            return Fields.Where(f => f.Value.Name == FieldName).Select(f => f.Key).FirstOrDefault() ?? "";
        }
    }

    // A value that a provider's index receives from the page (SetParametersValues).
    public class DataProviderParameter
    {
        public FieldBase Parameter;
    }

    // Data access for one table or view: filters, order, the current record, pages of rows and inserts.
    public class GeneralDataProvider
    {
        public GeneralDataPage Page;
        public string Name;
        public string TableName;
        public string DatabaseName;
        /// <summary>
        /// The index name is stored; the key columns it covers go into Parameters.
        /// </summary>
        public string IndexName = "";
        public string StartFilter = "";
        /// <summary>
        /// StartFilter, FiltroAtual and InitialFilter are each SQL fragments ANDed into every
        /// query; helpers swap InitialFilter temporarily.
        /// </summary>
        public string FiltroAtual = "";
        public string InitialFilter = "";
        public string OrderBy = "";
        public string ValueField;
        public string TextField;
        public Dictionary<string, DataProviderParameter> Parameters = new Dictionary<string, DataProviderParameter>();
        public DataAccessObject Dao;
        private GeneralDataProviderItem item;
        /// <summary>
        /// Lets the provider tell "not yet selected" apart from "selected but nothing found", since
        /// item is null in both cases.
        /// </summary>
        private bool selected;

        public GeneralDataProvider(GeneralDataPage Page, string TableName, string DatabaseName)
        {
            this.Page = Page;
            this.Name = TableName;
            this.TableName = TableName;
            this.DatabaseName = DatabaseName;
            this.Dao = new DataAccessObject(DatabaseName);
        }

        // A combo's source: the column of the value and the column shown.
        public GeneralDataProvider(GeneralDataPage Page, string TableName, string DatabaseName, string ValueField, string TextField)
            : this(Page, TableName, DatabaseName)
        {
            this.ValueField = ValueField;
            this.TextField = TextField;
            // Combo rows are listed by their shown text, ascending.
            this.OrderBy = "[" + TextField + "] Asc";
        }

        // The index's key columns, whose values the page sets before each select.
        public GeneralDataProvider WithIndex(string IndexName, params string[] Keys)
        {
            this.IndexName = IndexName;
            // An empty item supplies each key's column type; a key that is not a column throws.
            GeneralDataProviderItem empty = new GeneralDataProviderItem(DatabaseName, TableName);
            foreach (string key in Keys)
                Parameters[key] = new DataProviderParameter { Parameter = new FieldBase(key, empty[key].FieldType) };
            return this;
        }

        // The current record; the first one that the filters select, until another is selected.
        public GeneralDataProviderItem Item
        {
            get
            {
                // Only the first read selects the first row. If that finds nothing, item stays
                // null and later reads do not query again until PrepareSelectCountCommands resets
                // the flag.
                if (!selected) SelectItem(0, FormPositioningEnum.Absolute);
                return item;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Field")]
        public FieldBase this[string Alias]
        {
            get { return Item[Alias]; }
        }

        public string Where()
        {
            List<string> conditions = new List<string>();
            if (Parameters.Count > 0 && Page != null)
            {
                // Called on every Where, so the index values are those the page holds at query
                // time; without a page the index conditions are left out.
                Page.SetParametersValues(this);
                foreach (KeyValuePair<string, DataProviderParameter> p in Parameters)
                    conditions.Add(Dao.PoeColAspas(p.Key) + " = " + Dao.ToSql(p.Value.Parameter.GetValue(), p.Value.Parameter.FieldType));
            }
            foreach (string filter in new[] { StartFilter, FiltroAtual, InitialFilter })
                if (!string.IsNullOrEmpty(filter) && filter.Trim() != "") conditions.Add("(" + filter + ")");
            return conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
        }

        private string Select(string columns, bool ordered)
        {
            // Count passes ordered as false, since the order does not change a count.
            return "SELECT " + columns + " FROM [" + TableName + "]" + Where() + (ordered && !string.IsNullOrEmpty(OrderBy) ? " ORDER BY " + OrderBy : "");
        }

        public void PrepareSelectCountCommands()
        {
            // The next read of Item selects again with the current filters.
            item = null;
            selected = false;
        }

        public DataSet SelectAllItems()
        {
            DataSet set = new DataSet();
            set.Tables.Add(Dao.RunSql(Select("*", true)));
            return set;
        }

        public int Count()
        {
            return Convert.ToInt32(Dao.ExecuteScalar(Select("COUNT(*)", false)));
        }

        public DataTable SelectItems(int PageIndex, int PageSize, out int RecordCount)
        {
            RecordCount = Count();
            return SelectPage(PageIndex, PageSize);
        }

        public DataTable SelectPage(int PageIndex, int PageSize)
        {
            // PageIndex is zero-based: index 2 with size 10 gives LIMIT 10 OFFSET 20.
            return Dao.RunSql(Select("*", true) + " LIMIT " + PageSize + " OFFSET " + (PageIndex * PageSize));
        }

        public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
        {
            // PageNumber is a row offset into the filtered, ordered rows. The result replaces the
            // current record and is null past the last row.
            DataTable table = Dao.RunSql(Select("*", true) + " LIMIT 1 OFFSET " + PageNumber);
            item = table.Rows.Count == 0 ? null : new GeneralDataProviderItem(table.Rows[0]);
            selected = true;
            return item;
        }

        public void LocateRecordByRow(DataRow Row)
        {
            item = new GeneralDataProviderItem(Row);
            selected = true;
        }

        public void FindRecord(Dictionary<string, object> Keys)
        {
            string saved = InitialFilter;
            // Each key value is turned into a string and compared as FieldType.Object.
            // StartFilter, FiltroAtual and index parameters still apply, and InitialFilter is
            // restored once the select has run.
            InitialFilter = string.Join(" AND ", Keys.Select(k => Dao.PoeColAspas(k.Key) + " = " + Dao.ToSql(Convert.ToString(k.Value), FieldType.Object)));
            SelectItem(0, FormPositioningEnum.Absolute);
            InitialFilter = saved;
        }

        public Dictionary<string, FieldBase> CreateItemFields()
        {
            // A new, empty set of fields on each call.
            return new GeneralDataProviderItem(DatabaseName, TableName).Fields;
        }

        public FieldBase GetFieldByName(Dictionary<string, FieldBase> Fields, string Name)
        {
            return Fields.Values.FirstOrDefault(f => f.Name == Name);
        }

        public GeneralDataProviderItem GetDataProviderItem()
        {
            // Goes through the page so a page override can shape the item.
            return Page.GetDataProviderItem(this);
        }

        // Writes the item's fields that hold a value as a new row.
        public void InsertItem(GeneralDataProviderItem Item)
        {
            // Fields with no value are left out of the column list, so the database decides what
            // those columns receive.
            List<FieldBase> fields = Item.Fields.Values.Where(f => f.GetValue() != null).ToList();
            Dao.ExecuteNonQuery("INSERT INTO [" + TableName + "] (" + string.Join(", ", fields.Select(f => Dao.PoeColAspas(f.Name)))
                + ") VALUES (" + string.Join(", ", fields.Select(f => Dao.ToSql(f.GetValue(), f.FieldType))) + ")");
        }
    }

    // Holds the data provider of a form, repeater or list.
    public class GeneralDataProviderContainer
    {
        public GeneralDataProvider DataProvider;

        public GeneralDataProviderContainer(GeneralDataProvider DataProvider)
        {
            this.DataProvider = DataProvider;
        }
    }
}

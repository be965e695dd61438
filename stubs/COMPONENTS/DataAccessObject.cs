// Stand-in for the generator's runtime library COMPONENTS: the data access object.
// Runs real SQL through ADO.NET, with the provider and connection string that Web.config names for the database.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace COMPONENTS.Data
{
    public class DataAccessObject
    {
        public string DatabaseName;

        public DataAccessObject(string databaseName)
        {
            DatabaseName = databaseName;
        }

        // Quotes a column name.
        public string PoeColAspas(string column)
        {
            return "[" + column + "]";
        }

        public string ToSql(string value, FieldType type)
        {
            return ToSql(value, type, false);
        }

        // Turns a value written in the current culture into a SQL literal of the given type.
        // Empty text is NULL; text that is not of the type (a LIKE pattern, say) stays text, or is NULL with NullIfInvalid.
        public string ToSql(string value, FieldType type, bool NullIfInvalid)
        {
            if (value == null || value.Trim() == "") return "NULL";
            FieldBase field = new FieldBase("", type);
            try
            {
                field.SetValue(value);
            }
            catch (FormatException)
            {
                return NullIfInvalid ? "NULL" : "'" + value.Replace("'", "''") + "'";
            }
            object parsed = field.GetValue();
            switch (type)
            {
                case FieldType.Int32:
                case FieldType.Long:
                    return Convert.ToInt64(parsed).ToString(CultureInfo.InvariantCulture);
                case FieldType.Numeric:
                    return Convert.ToDouble(parsed).ToString("R", CultureInfo.InvariantCulture);
                case FieldType.Boolean:
                    return (bool)parsed ? "1" : "0";
                case FieldType.DateTime:
                    return "'" + ((DateTime)parsed).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                default:
                    return "'" + value.Replace("'", "''") + "'";
            }
        }

        // A literal for a value already typed (as read from a record).
        public string ToSql(object value, FieldType type)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (value is bool) return (bool)value ? "1" : "0";
            if (value is string) return ToSql((string)value, type);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private DbConnection Open()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[DatabaseName];
            if (settings == null) throw new ConfigurationErrorsException("Banco de dados não configurado: " + DatabaseName);
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            string dataDirectory = Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory"));
            if (dataDirectory == "") dataDirectory = System.IO.Path.Combine(System.Web.HttpRuntime.AppDomainAppPath ?? "", "App_Data");
            connection.ConnectionString = settings.ConnectionString.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + "/");
            connection.Open();
            return connection;
        }

        public DataTable RunSql(string sql)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                DataTable table = new DataTable();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            object value = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                            row[i] = value is DBNull || table.Columns[i].DataType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, table.Columns[i].DataType, CultureInfo.InvariantCulture);
                        }
                        table.Rows.Add(row);
                    }
                }
                return table;
            }
        }

        public object ExecuteScalar(string sql)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteNonQuery();
            }
        }
    }
}

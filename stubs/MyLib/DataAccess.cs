// Stand-in for MyLib's DataAccess, the data library the web application ships with: runs SQL on
// the connection string of a given name through the ADO.NET provider its providerName names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace MyLib
{
    public class DataAccess
    {
        private readonly ConnectionStringSettings setting;
        private readonly DbProviderFactory factory;

        public DataAccess(string name)
        {
            foreach (ConnectionStringSettings item in System.Configuration.ConfigurationManager.ConnectionStrings)
            {
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    setting = item;
                }
            }
            if (setting == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + name);
            }
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
        }

        public static DataAccess Instance(string name)
        {
            return new DataAccess(name);
        }

        /// <summary>
        /// A command on a new connection; each parameter given (of any provider) is copied into one
        /// of this provider, so the same parameter objects can serve several commands.
        /// </summary>
        public DbCommand CreateCommand(string sql, CommandType commandType, params object[] parameters)
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.CommandType = commandType;
            foreach (IDataParameter parameter in parameters ?? new object[0])
            {
                DbParameter copy = command.CreateParameter();
                copy.ParameterName = parameter.ParameterName;
                copy.Direction = parameter.Direction;
                copy.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(copy);
            }
            return command;
        }

        public int ExecuteNonQuery(string sql, params object[] parameters)
        {
            return Execute(sql, parameters, command => command.ExecuteNonQuery());
        }

        public object ExecuteScalar(string sql, params object[] parameters)
        {
            return Execute(sql, parameters, command => command.ExecuteScalar());
        }

        private T Execute<T>(string sql, object[] parameters, Func<DbCommand, T> run)
        {
            using (DbCommand command = CreateCommand(sql, CommandType.Text, parameters))
            using (command.Connection)
            {
                command.Connection.Open();
                return run(command);
            }
        }

        public DataTable ExecuteDataTable(string sql, params object[] parameters)
        {
            return ExecuteDataTable(CreateCommand(sql, CommandType.Text, parameters));
        }

        public DataTable ExecuteDataTable(DbCommand command)
        {
            DataSet dataSet = ExecuteDataSet(command);
            return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : new DataTable();
        }

        public DataSet ExecuteDataSet(string sql, params object[] parameters)
        {
            return ExecuteDataSet(CreateCommand(sql, CommandType.Text, parameters));
        }

        private DataSet ExecuteDataSet(DbCommand command)
        {
            using (command)
            using (command.Connection)
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// One T per row, its properties filled from the columns of the same name.
        /// </summary>
        public List<T> ExecuteList<T>(string sql)
        {
            List<T> list = new List<T>();
            foreach (DataRow row in ExecuteDataTable(sql).Rows)
            {
                T item = Activator.CreateInstance<T>();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    if (property.CanWrite && row.Table.Columns.Contains(property.Name) && row[property.Name] != DBNull.Value)
                    {
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        object value = row[property.Name];
                        property.SetValue(item, type == typeof(Guid) ? new Guid(value.ToString()) : Convert.ChangeType(value, type), null);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}

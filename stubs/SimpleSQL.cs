// Stand-in for the SimpleSQL plug-in, on Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace SimpleSQL
{
    public class SimpleSQLManager
    {
        public string databaseFile;

        public List<T> Query<T>(string sql) where T : new()
        {
            var rows = new List<T>();
            using var connection = new SqliteConnection("Data Source=" + databaseFile);
            connection.Open();
            using var command = new SqliteCommand(sql, connection);
            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                var row = new T();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    var property = typeof(T).GetProperty(reader.GetName(i));
                    property?.SetValue(row, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}

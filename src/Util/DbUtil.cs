/*
 * Static helpers over a caller-owned SQLite connection: run a statement or a scalar query, read
 * typed columns from a reader with fixed defaults for SQL NULL, map null strings to DBNull for
 * parameters, look up a key column for the last inserted row, and fill a DataSet. Each command is
 * created from the given connection and disposed after its one use.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace CallProcessor.Util
{
    public class DbUtil
    {
        public static void ExecuteQuery(SQLiteConnection dbc, string query)
        {
            using (var cmd = dbc.CreateCommand())
            {
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// </summary>
        public static object ExecuteScalar(SQLiteConnection dbc, string query)
        {
            using (var cmd = dbc.CreateCommand())
            {
                cmd.CommandText = query;
                return cmd.ExecuteScalar();
            }
        }

        public static string GetString(DbDataReader reader, int col)
        {
            if (reader.IsDBNull(col)) return null;
            else return reader.GetString(col);
        }

        /// <summary>
        /// NULL reads as false; otherwise only a positive integer is true, so 2 gives true while 0
        /// and -1 give false.
        /// </summary>
        public static bool GetBool(DbDataReader reader, int col)
        {
            if (reader.IsDBNull(col)) return false;
            else return reader.GetInt32(col) > 0;
        }

        /// <summary>
        /// NULL reads as 0, so a stored 0 and NULL cannot be told apart here.
        /// </summary>
        public static long GetLong(DbDataReader reader, int col)
        {
            if (reader.IsDBNull(col)) return 0;
            else return reader.GetInt64(col);
        }

        public static double GetDouble(DbDataReader reader, int col)
        {
            if (reader.IsDBNull(col)) return 0;
            else return reader.GetDouble(col);
        }

        /// <summary>
        /// Meant for parameter values, where a null string must become DBNull.Value to be stored as
        /// SQL NULL.
        /// </summary>
        public static object ToDbString(string value)
        {
            if (value == null) return DBNull.Value;
            else return value;
        }

        /// <summary>
        /// Get last inserted id in a table using its key field.
        /// </summary>
        public static long GetLastInsertId(SQLiteConnection connect, string tableName, string fieldName)
        {
            // last_insert_rowid is tracked per connection, so this must run on the connection that
            // did the insert and before any other insert on it.
            long rowid;
            using (var cmd = connect.CreateCommand())
            {
                cmd.CommandText = "select last_insert_rowid()";
                rowid = Convert.ToInt64(cmd.ExecuteScalar());
            }

            using (var cmd = connect.CreateCommand())
            {
                // Maps the rowid to the named key column, e.g. rowid 7 with fieldName "id" returns
                // the id of row 7.
                cmd.CommandText = "select "+fieldName+" from "+tableName+" where rowid=:rId";
                cmd.Parameters.AddWithValue("rId", rowid);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        public static DataSet FillDataset(SQLiteConnection connect, string query)
        {
            var ds = new DataSet();
            var adp = new SQLiteDataAdapter(query, connect);
            adp.Fill(ds);
            return ds;
        }
    }
}

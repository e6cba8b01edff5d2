/*
 * Reads and writes key/value pairs in a settings table. Every typed getter goes through the
 * three-argument getStrVal, which returns the caller's default when the key has no row or a NULL
 * value; the int and long getters also fall back when the text does not parse. Writes replace the
 * key's rows, and a null key is treated as an empty string in both reads and writes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace CallProcessor.Util
{
    public class SettingsUtil
    {
        public static string getStrVal(SQLiteConnection dbc, string key, string def)
        {
            using (var cmd = dbc.CreateCommand())
            {
                cmd.CommandText = "select value from settings where key=:key";
                cmd.Parameters.AddWithValue("key", key ?? "");
                var obj = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches and DBNull when the row's value is
                // NULL; both fall back to def.
                if (obj == null || obj is DBNull) return def;
                else return Convert.ToString(obj);
            }
        }

        /// <summary>
        /// Null when the key has no row.
        /// </summary>
        public static string getStrVal(SQLiteConnection dbc, string key)
        {
            return getStrVal(dbc, key, null);
        }

        public static int getIntVal(SQLiteConnection dbc, string key, int def)
        {
            // The default is passed as text so a missing key parses back to it: with def 5 and no
            // row, "5" parses to 5; a stored "abc" fails TryParse and also yields 5.
            var res = getStrVal(dbc, key, def.ToString());
            int ret;
            if (!int.TryParse(res, out ret)) return def;
            else return ret;
        }

        public static long getLongVal(SQLiteConnection dbc, string key, long def)
        {
            var res = getStrVal(dbc, key, def.ToString());
            long ret;
            if (!long.TryParse(res, out ret)) return def;
            else return ret;
        }

        public static bool getBoolVal(SQLiteConnection dbc, string key)
        {
            var res = getStrVal(dbc, key, null);
            // Only the exact text "1" counts as true; "true", "yes", "2" or a missing key all give
            // false.
            if (res != null) return res.Equals("1", StringComparison.InvariantCultureIgnoreCase);
            else return false;
        }

        public static void updateSetting(SQLiteConnection dbc, string key, string val)
        {
            using (var cmd = dbc.CreateCommand())
            {
                // Deleting first and then inserting leaves the key with a single row holding the
                // new value.
                cmd.CommandText = "delete from settings where key=:key";
                cmd.Parameters.AddWithValue("key", key ?? "");
                cmd.ExecuteScalar();
            }

            using (var cmd = dbc.CreateCommand())
            {
                cmd.CommandText = "insert into settings(key, value) values(:key, :value)";
                cmd.Parameters.AddWithValue("key", key ?? "");
                // A null value is stored as an empty string, so a later getStrVal returns ""
                // instead of its default, and getIntVal falls back to its default because "" does
                // not parse.
                cmd.Parameters.AddWithValue("value", val ?? "");
                cmd.ExecuteScalar();
            }
        }

        public static System.Data.DataSet fillDataSet(SQLiteConnection dbc, string query)
        {
            var adpt = new SQLiteDataAdapter(query, dbc);
            var ds = new DataSet();
            adpt.Fill(ds);
            return ds;
        }
    }
}

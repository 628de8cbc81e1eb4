/*
 * Serializes all SQLite access behind one lock and opens a fresh connection for each call. The
 * first Open initializes the native SQLite provider and, if Files/ZMM100UPTOOL.db is missing,
 * creates it by running the whole Files/ZMM100UPTOOL.sql script. dataTable returns query results
 * as a DataTable, and excuteSql returns the affected row count.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// SQLite数据访问,首次使用时由Files/ZMM100UPTOOL.sql创建Files/ZMM100UPTOOL.db
    /// </summary>
    public static class DataAccess
    {
        private static readonly object locker = new object();
        /// <summary>
        /// Null until the first successful Open; it is reset to null when creating the database
        /// fails, so the next call tries again.
        /// </summary>
        private static string connStr;

        private static SqliteConnection Open()
        {
            // Runs under the caller's lock, because both public methods call Open inside
            // lock(locker).
            if (connStr == null)
            {
                SQLitePCL.Batteries.Init();
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files");
                string db = Path.Combine(dir, "ZMM100UPTOOL.db");
                connStr = "Data Source=" + db;
                if (!File.Exists(db))
                {
                    try
                    {
                        using (SqliteConnection c = new SqliteConnection(connStr))
                        using (SqliteCommand cmd = c.CreateCommand())
                        {
                            c.Open();
                            cmd.CommandText = File.ReadAllText(Path.Combine(dir, "ZMM100UPTOOL.sql"));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        // Undoes the half-built state: pooled handles are cleared so the partial
                        // file can be deleted, and the original exception is rethrown.
                        connStr = null;
                        SqliteConnection.ClearAllPools();
                        File.Delete(db);
                        throw;
                    }
                }
            }
            SqliteConnection conn = new SqliteConnection(connStr);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// The reader is fully loaded into the table before the connection is disposed, so the
        /// returned table stays usable.
        /// </summary>
        public static DataTable dataTable(string sql)
        {
            lock (locker)
            {
                using (SqliteConnection conn = Open())
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    return dt;
                }
            }
        }

        public static int excuteSql(string sql)
        {
            lock (locker)
            {
                using (SqliteConnection conn = Open())
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }
    }
}

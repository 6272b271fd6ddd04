using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 本地库 PosData/Down.pos (SQLite); 参数写作 @p0, @p1 ...
    /// </summary>
    internal static class DbHelper
    {
        /// <summary>
        /// 本工具自己的表, 清库时不清
        /// </summary>
        public const string OwnTables = "'sys_systemparam', 'pos_log'";

        public static string DbFile
        {
            get { return Path.Combine(CurProc.AppDir, "PosData", "Down.pos"); }
        }

        public static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile + ";Version=3");
            conn.Open();
            return conn;
        }

        public static SqliteCommand Command(SqliteConnection conn, string sql, params object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, values))
                return cmd.ExecuteNonQuery();
        }

        public static DataTable Query(SqliteConnection conn, string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqliteCommand cmd = Command(conn, sql, values))
            using (SqliteDataReader reader = cmd.ExecuteReader())
                table.Load(reader);
            return table;
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
                return Query(conn, sql, values);
        }

        /// <summary>
        /// 表名、列名加引号
        /// </summary>
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}

/*
 * Runs raw SQL text against the SQLite file at the given path, opening a new connection for each
 * call and disposing it before returning, so nothing is shared between calls. Results come back as
 * a filled DataTable, a count of affected rows, or a single scalar converted to int.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace TianMaoTaoBao_WholePage.common
{
    public class SQLiteHelper
    {
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbPath">数据库文件路径</param>
        /// <returns></returns>
        public static DataTable QueryData(string sql, string dbPath)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn))
            {
                // Fill opens and closes the connection itself, which is why no Open call comes
                // before it.
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 增删改，返回受影响的行数
        /// </summary>
        public static int CUDData(string sql, string dbPath)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 带参数执行，返回查出的值（如 last_insert_rowid()）
        /// </summary>
        public static int ExecuteSql(string sql, List<SQLiteParameter> paras, string dbPath)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddRange(paras.ToArray());
                conn.Open();
                // A null scalar (no rows) gives 0, DBNull throws InvalidCastException, and a value
                // above int.MaxValue throws OverflowException.
                return System.Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}

// Stand-in for the maker's XLuSharpLibrary (not available): runs SQL on the SQLite database
// that the program's .config names (connectionStrings "ConnectionString").
using System.Configuration;
using Mono.Data.Sqlite;

namespace XLuSharpLibrary.DbAccess
{
    public class SQLHelper
    {
        readonly string connectionString;

        public SQLHelper()
        {
            connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        }

        /// <summary>
        /// 执行一条SQL语句,返回影响的行数
        /// </summary>
        public int ExecuteSql(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句:全部成功才提交,任一失败则全部回滚
        /// </summary>
        public void ExecuteTransaction(string[] sqls)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            {
                conn.Open();
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    foreach (string sql in sqls)
                    {
                        using (SqliteCommand cmd = new SqliteCommand(sql, conn, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
        }
    }
}

/*
 * Runs SQL text against SQL Server, opening one fresh connection per call with the connection
 * string read from the ConnectionString app setting each time. ExecuteSql returns the affected row
 * count, GetSingle returns the first cell with NULL mapped to null, Query returns a DataSet, and
 * Exists builds on GetSingle. All of them go through PrepareCommand, which opens the connection
 * and attaches the parameters. InParameters builds the named parameter list for an in (...)
 * clause, which callers then pass to ExecuteSql.
 */
namespace FENNEZA.DBUtility
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 数据访问基础类(基于SQLServer)
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// Read from configuration on every access, so a missing key yields null and the failure
        /// surfaces only when PrepareCommand opens the connection.
        /// </summary>
        public static string connectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }

        /// <summary>
        /// True when the first cell is non-null and not zero: a count query returning 3 gives true,
        /// while 0, no row or NULL give false. The cell must be convertible to an int.
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            return obj != null && Convert.ToInt32(obj) != 0;
        }

        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                int rows = cmd.ExecuteNonQuery();
                // Detaches the parameters so the caller's SqlParameter objects can be added to
                // another command, since a parameter can belong to only one collection at a time.
                cmd.Parameters.Clear();
                return rows;
            }
        }

        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// Returns the first column of the first row, mapping both "no row" and a NULL cell to null
        /// so callers test a single case.
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value)) ? null : obj;
            }
        }

        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// Fills the first result set into a table named "ds", which is why callers read Tables[0].
        /// Fill leaves the already opened connection open, and the using block closes it.
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 把形如 'a','b''c' 的ID列表(SQL字符串,或不带引号的 1,2)拆成参数 @ID0,@ID1...，返回 in (...) 中的参数名
        /// </summary>
        public static string InParameters(string idList, out SqlParameter[] cmdParms)
        {
            // Each match is either a quoted item, where '' stands for one quote, or a bare run
            // without commas, spaces or quotes. For "'x y', 7" this gives the values "x y" and "7"
            // and returns "@ID0,@ID1"; an empty list gives no matches, an empty array and an empty
            // string.
            MatchCollection items = Regex.Matches(idList, "'((?:[^']|'')*)'|[^,\\s']+");
            cmdParms = new SqlParameter[items.Count];
            string[] names = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                names[i] = "@ID" + i;
                cmdParms[i] = new SqlParameter(names[i], SqlDbType.NVarChar, 50);
                // Groups[1] succeeds only for quoted items, whose doubled quotes are collapsed;
                // bare items are used exactly as matched.
                cmdParms[i].Value = items[i].Groups[1].Success ? items[i].Groups[1].Value.Replace("''", "'") : items[i].Value;
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Opens the connection first, so a bad connection string fails here before any command
        /// text is set. A parameter whose Value is null is changed to DBNull.Value in place,
        /// because SqlClient treats a null Value as a parameter that was not supplied.
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, string cmdText, SqlParameter[] cmdParms)
        {
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
    }
}

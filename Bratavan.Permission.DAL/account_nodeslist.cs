/*
 * Data access for menu nodes in account_nodeslist. It builds parameterized SQL and runs it through
 * DbHelperSQL. Add and Update share one parameter builder, so both statements must keep the same
 * six parameter names. Deletes clear matching account_rolenodes rows before the node rows.
 * GetUserNodes reaches nodes through role grants joined to the user's roles. Every read maps rows
 * with DataRowToModel, which the business layer also calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using FENNEZA.DBUtility;

namespace Bratavan.Permission.DAL
{
    /// <summary>
    /// 数据访问类:account_nodeslist
    /// </summary>
    public class account_nodeslist
    {
        /// <summary>
        /// Column list used by insert, GetModel and GetList. DataRowToModel reads these same names,
        /// so any change here must be made there too.
        /// </summary>
        private const string Fields = "NodeID,Text,ParentID,OrderID,Url,Target";

        public bool Add(Model.account_nodeslist model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into account_nodeslist(" + Fields + ")");
            strSql.Append(" values (@NodeID,@Text,@ParentID,@OrderID,@Url,@Target)");
            // Success means ExecuteSql returned a value above zero.
            return DbHelperSQL.ExecuteSql(strSql.ToString(), Parameters(model)) > 0;
        }

        public bool Update(Model.account_nodeslist model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update account_nodeslist set ");
            strSql.Append("Text=@Text,ParentID=@ParentID,OrderID=@OrderID,Url=@Url,Target=@Target");
            // NodeID is used only to find the row and cannot be changed through Update.
            strSql.Append(" where NodeID=@NodeID ");
            return DbHelperSQL.ExecuteSql(strSql.ToString(), Parameters(model)) > 0;
        }

        private static SqlParameter[] Parameters(Model.account_nodeslist model)
        {
            SqlParameter[] parameters = {
                new SqlParameter("@NodeID", SqlDbType.NVarChar, 50), new SqlParameter("@Text", SqlDbType.NVarChar, 50),
                new SqlParameter("@ParentID", SqlDbType.NVarChar, 50), new SqlParameter("@OrderID", SqlDbType.Int, 4),
                new SqlParameter("@Url", SqlDbType.NVarChar, 200), new SqlParameter("@Target", SqlDbType.NVarChar, 50) };
            // NodeID and Text are passed as given, with no null substitution.
            parameters[0].Value = model.NodeID;
            parameters[1].Value = model.Text;
            // A null ParentID, Url or Target is stored as an empty string. For example, a node
            // saved with a null Url reads back with Url set to "" rather than null.
            parameters[2].Value = model.ParentID ?? "";
            parameters[3].Value = model.OrderID;
            parameters[4].Value = model.Url ?? "";
            parameters[5].Value = model.Target ?? "";
            return parameters;
        }

        /// <summary>
        /// 删除菜单及其角色授权
        /// </summary>
        public bool Delete(string NodeID)
        {
            // The node's role grants are deleted first and that result is ignored. The return
            // value reflects only the node-row delete.
            DbHelperSQL.ExecuteSql("delete from account_rolenodes where NodeID=@NodeID ", IdParameter(NodeID));
            return DbHelperSQL.ExecuteSql("delete from account_nodeslist where NodeID=@NodeID ", IdParameter(NodeID)) > 0;
        }

        private static SqlParameter[] IdParameter(string NodeID)
        {
            // NVarChar(50), the same type and size as the @NodeID used by insert and update.
            SqlParameter[] parameters = { new SqlParameter("@NodeID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = NodeID;
            return parameters;
        }

        /// <summary>
        /// 批量删除,NodeIDlist形如 'a','b'
        /// </summary>
        public bool DeleteList(string NodeIDlist)
        {
            SqlParameter[] parameters;
            // InParameters yields a placeholder string and a parameter array. The same pair feeds
            // both deletes.
            string ids = DbHelperSQL.InParameters(NodeIDlist, out parameters);
            // Grant rows go first and their result is ignored. Only the node delete decides the
            // return value.
            DbHelperSQL.ExecuteSql("delete from account_rolenodes where NodeID in (" + ids + ")  ", parameters);
            return DbHelperSQL.ExecuteSql("delete from account_nodeslist where NodeID in (" + ids + ")  ", parameters) > 0;
        }

        public Model.account_nodeslist GetModel(string NodeID)
        {
            DataSet ds = DbHelperSQL.Query("select " + Fields + " from account_nodeslist where NodeID=@NodeID ", IdParameter(NodeID));
            // Returns null when no row matches; otherwise the first row is mapped.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public Model.account_nodeslist DataRowToModel(DataRow row)
        {
            // A null row gives an empty model rather than null, with OrderID left at 0.
            Model.account_nodeslist model = new Model.account_nodeslist();
            if (row != null)
            {
                model.NodeID = row["NodeID"].ToString();
                model.Text = row["Text"].ToString();
                model.ParentID = row["ParentID"].ToString();
                // A DBNull OrderID converts to "" and is skipped, so the default 0 stays. Any
                // other text must parse as an int, or int.Parse throws.
                if (row["OrderID"].ToString() != "")
                {
                    model.OrderID = int.Parse(row["OrderID"].ToString());
                }
                model.Url = row["Url"].ToString();
                model.Target = row["Target"].ToString();
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + Fields + " FROM account_nodeslist ");
            // strWhere is appended after "where". An empty or blank string selects every node, and
            // a null string throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows come back in ascending OrderID.
            strSql.Append(" order by OrderID");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 用户所有角色的菜单(去重)
        /// </summary>
        public DataSet GetUserNodes(string UserID)
        {
            StringBuilder strSql = new StringBuilder();
            // distinct merges a node granted through several of the user's roles into one row. For
            // example, two roles that both grant node A yield a single row for A.
            strSql.Append("select distinct n.NodeID,n.Text,n.ParentID,n.OrderID,n.Url,n.Target from account_nodeslist n");
            strSql.Append(" inner join account_rolenodes rn on rn.NodeID=n.NodeID");
            strSql.Append(" inner join account_userroles ur on ur.RoleID=rn.RoleID");
            strSql.Append(" where ur.UserID=@UserID order by n.OrderID");
            SqlParameter[] parameters = { new SqlParameter("@UserID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = UserID;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
    }
}

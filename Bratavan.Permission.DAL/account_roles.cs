/*
 * Data access for roles in account_roles: inserts, updates, cascading deletes and reads, built as
 * parameterized SQL for DbHelperSQL. Add and Update share Parameters, and every single-role
 * statement takes @RoleID from IdParameter. Deletes clear the role's rows in account_rolenodes and
 * account_userroles before the role row itself. Only the last statement sets the return value.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using FENNEZA.DBUtility;

namespace Bratavan.Permission.DAL
{
    /// <summary>
    /// 数据访问类:account_roles
    /// </summary>
    public class account_roles
    {
        public bool Add(Model.account_roles model)
        {
            return DbHelperSQL.ExecuteSql("insert into account_roles(RoleID,RoleName,Description) values (@RoleID,@RoleName,@Description)", Parameters(model)) > 0;
        }

        public bool Update(Model.account_roles model)
        {
            // RoleID is used only to find the row and cannot be changed through Update.
            return DbHelperSQL.ExecuteSql("update account_roles set RoleName=@RoleName,Description=@Description where RoleID=@RoleID ", Parameters(model)) > 0;
        }

        private static SqlParameter[] Parameters(Model.account_roles model)
        {
            SqlParameter[] parameters = {
                new SqlParameter("@RoleID", SqlDbType.NVarChar, 50), new SqlParameter("@RoleName", SqlDbType.NVarChar, 50),
                new SqlParameter("@Description", SqlDbType.NVarChar, 200) };
            parameters[0].Value = model.RoleID;
            parameters[1].Value = model.RoleName;
            // Description is passed as given. Unlike the optional node fields, a null is not
            // replaced with an empty string.
            parameters[2].Value = model.Description;
            return parameters;
        }

        /// <summary>
        /// 删除角色及其菜单、用户授权
        /// </summary>
        public bool Delete(string RoleID)
        {
            // Menu grants are removed first, then user assignments. Both results are ignored, and
            // the return value comes from the role delete alone.
            DbHelperSQL.ExecuteSql("delete from account_rolenodes where RoleID=@RoleID ", IdParameter(RoleID));
            DbHelperSQL.ExecuteSql("delete from account_userroles where RoleID=@RoleID ", IdParameter(RoleID));
            return DbHelperSQL.ExecuteSql("delete from account_roles where RoleID=@RoleID ", IdParameter(RoleID)) > 0;
        }

        private static SqlParameter[] IdParameter(string RoleID)
        {
            // Each call builds a new array, so every statement in Delete gets its own parameter
            // objects.
            SqlParameter[] parameters = { new SqlParameter("@RoleID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = RoleID;
            return parameters;
        }

        /// <summary>
        /// 批量删除,RoleIDlist形如 'a','b'
        /// </summary>
        public bool DeleteList(string RoleIDlist)
        {
            SqlParameter[] parameters;
            // One placeholder string and one parameter array feed all three deletes.
            string ids = DbHelperSQL.InParameters(RoleIDlist, out parameters);
            DbHelperSQL.ExecuteSql("delete from account_rolenodes where RoleID in (" + ids + ")  ", parameters);
            DbHelperSQL.ExecuteSql("delete from account_userroles where RoleID in (" + ids + ")  ", parameters);
            // Returns true when the result is above zero, so IDs in the list that match no role do
            // not make it false.
            return DbHelperSQL.ExecuteSql("delete from account_roles where RoleID in (" + ids + ")  ", parameters) > 0;
        }

        public Model.account_roles GetModel(string RoleID)
        {
            DataSet ds = DbHelperSQL.Query("select RoleID,RoleName,Description from account_roles where RoleID=@RoleID ", IdParameter(RoleID));
            // Returns null when no role matches; otherwise the first row is mapped.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public Model.account_roles DataRowToModel(DataRow row)
        {
            // A null row gives an empty model rather than null.
            Model.account_roles model = new Model.account_roles();
            if (row != null)
            {
                model.RoleID = row["RoleID"].ToString();
                model.RoleName = row["RoleName"].ToString();
                model.Description = row["Description"].ToString();
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select RoleID,RoleName,Description FROM account_roles ");
            // An empty or blank filter selects every role, and a null filter throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows are ordered by RoleName.
            strSql.Append(" order by RoleName");
            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}

/*
 * Data access for operator accounts in account_userlist: login by name and password, insert,
 * update, deletes that also clear account_userroles, and reads. Login and GetModel select the full
 * Fields list, including UserPwd. GetList leaves the password column out. Add and Update share one
 * eight-parameter builder, and rows are mapped back through DataRowToModel.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using FENNEZA.DBUtility;

namespace Bratavan.Permission.DAL
{
    /// <summary>
    /// 数据访问类:account_userlist
    /// </summary>
    public class account_userlist
    {
        /// <summary>
        /// Used by insert, Login and GetModel, and matches the columns DataRowToModel reads.
        /// GetList has its own column list without UserPwd.
        /// </summary>
        private const string Fields = "UserID,UserName,UserPwd,TrueName,Sex,Phone,Email,UserType";

        /// <summary>
        /// 按用户名和密码登录,失败返回null
        /// </summary>
        public Model.account_userlist Login(string userName, string pwd)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + Fields + " from account_userlist");
            // Both values are compared as passed in. If several rows match, only the first is
            // used.
            strSql.Append(" where UserName=@UserName and UserPwd=@UserPwd ");
            SqlParameter[] parameters = { new SqlParameter("@UserName", SqlDbType.NVarChar, 50), new SqlParameter("@UserPwd", SqlDbType.NVarChar, 50) };
            parameters[0].Value = userName;
            parameters[1].Value = pwd;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Null means the login failed. The business layer returns it unchanged.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public bool Add(Model.account_userlist model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into account_userlist(" + Fields + ")");
            strSql.Append(" values (@UserID,@UserName,@UserPwd,@TrueName,@Sex,@Phone,@Email,@UserType)");
            return DbHelperSQL.ExecuteSql(strSql.ToString(), Parameters(model)) > 0;
        }

        public bool Update(Model.account_userlist model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update account_userlist set ");
            // Every column except UserID is overwritten, including UserPwd, so the model passed in
            // must carry the password that should remain.
            strSql.Append("UserName=@UserName,UserPwd=@UserPwd,TrueName=@TrueName,Sex=@Sex,Phone=@Phone,Email=@Email,UserType=@UserType");
            strSql.Append(" where UserID=@UserID ");
            return DbHelperSQL.ExecuteSql(strSql.ToString(), Parameters(model)) > 0;
        }

        private static SqlParameter[] Parameters(Model.account_userlist model)
        {
            SqlParameter[] parameters = {
                new SqlParameter("@UserID", SqlDbType.NVarChar, 50), new SqlParameter("@UserName", SqlDbType.NVarChar, 50),
                new SqlParameter("@UserPwd", SqlDbType.NVarChar, 50), new SqlParameter("@TrueName", SqlDbType.NVarChar, 50),
                new SqlParameter("@Sex", SqlDbType.NVarChar, 10), new SqlParameter("@Phone", SqlDbType.NVarChar, 20),
                new SqlParameter("@Email", SqlDbType.NVarChar, 100), new SqlParameter("@UserType", SqlDbType.Int, 4) };
            parameters[0].Value = model.UserID;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.UserPwd;
            parameters[3].Value = model.TrueName;
            parameters[4].Value = model.Sex;
            parameters[5].Value = model.Phone;
            parameters[6].Value = model.Email;
            // UserType is an int? and is assigned without a null check.
            parameters[7].Value = model.UserType;
            return parameters;
        }

        /// <summary>
        /// 删除操作员及其角色
        /// </summary>
        public bool Delete(string UserID)
        {
            // Role assignments are deleted first and that result is ignored. The return value
            // comes from the account delete alone.
            DbHelperSQL.ExecuteSql("delete from account_userroles where UserID=@UserID ", IdParameter(UserID));
            return DbHelperSQL.ExecuteSql("delete from account_userlist where UserID=@UserID ", IdParameter(UserID)) > 0;
        }

        private static SqlParameter[] IdParameter(string UserID)
        {
            SqlParameter[] parameters = { new SqlParameter("@UserID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = UserID;
            return parameters;
        }

        /// <summary>
        /// 批量删除,UserIDlist形如 'a','b'
        /// </summary>
        public bool DeleteList(string UserIDlist)
        {
            SqlParameter[] parameters;
            // One placeholder string and one parameter array feed both deletes.
            string ids = DbHelperSQL.InParameters(UserIDlist, out parameters);
            DbHelperSQL.ExecuteSql("delete from account_userroles where UserID in (" + ids + ")  ", parameters);
            return DbHelperSQL.ExecuteSql("delete from account_userlist where UserID in (" + ids + ")  ", parameters) > 0;
        }

        public Model.account_userlist GetModel(string UserID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + Fields + " from account_userlist");
            strSql.Append(" where UserID=@UserID ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), IdParameter(UserID));
            // Returns null when no account has this UserID.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        public Model.account_userlist DataRowToModel(DataRow row)
        {
            // A null row gives an empty model whose UserType is null.
            Model.account_userlist model = new Model.account_userlist();
            if (row != null)
            {
                model.UserID = row["UserID"].ToString();
                model.UserName = row["UserName"].ToString();
                model.UserPwd = row["UserPwd"].ToString();
                model.TrueName = row["TrueName"].ToString();
                model.Sex = row["Sex"].ToString();
                model.Phone = row["Phone"].ToString();
                model.Email = row["Email"].ToString();
                // A DBNull UserType reads as "" and leaves the property null. Any other text must
                // parse as an int, or int.Parse throws.
                if (row["UserType"].ToString() != "")
                {
                    model.UserType = int.Parse(row["UserType"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表(不含密码)
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // UserPwd is not selected, so rows from this query cannot go through DataRowToModel:
            // it reads row["UserPwd"] and would throw for the missing column.
            strSql.Append("select UserID,UserName,TrueName,Sex,Phone,Email,UserType FROM account_userlist ");
            // An empty or blank filter selects every account, and a null filter throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows are ordered by UserName.
            strSql.Append(" order by UserName");
            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}

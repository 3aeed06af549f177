/*
 * Data access for account_userroles, which links users to roles. It reads a user's roles joined
 * with account_roles, deletes by user, and inserts pairs one statement at a time.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using FENNEZA.DBUtility;

namespace Bratavan.Permission.DAL
{
    /// <summary>
    /// 数据访问类:account_userroles
    /// </summary>
    public class account_userroles
    {
        /// <summary>
        /// 用户的角色(account_roles的列)
        /// </summary>
        public DataSet GetUserRoles(string UserID)
        {
            SqlParameter[] parameters = { new SqlParameter("@UserID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = UserID;
            // Returns role columns rather than link rows, ordered by RoleName, so callers map the
            // rows as roles.
            return DbHelperSQL.Query("select r.RoleID,r.RoleName,r.Description from account_roles r inner join account_userroles ur on ur.RoleID=r.RoleID where ur.UserID=@UserID order by r.RoleName", parameters);
        }

        public bool DeleteByUserID(string UserID)
        {
            SqlParameter[] parameters = { new SqlParameter("@UserID", SqlDbType.NVarChar, 50) };
            parameters[0].Value = UserID;
            // Returns false when the user had no role rows to delete.
            return DbHelperSQL.ExecuteSql("delete from account_userroles where UserID=@UserID ", parameters) > 0;
        }

        public bool AddUserRoles(List<Model.account_userroles> list)
        {
            // Starts true, so an empty list returns true without any statement being run.
            bool ok = true;
            foreach (Model.account_userroles model in list)
            {
                SqlParameter[] parameters = { new SqlParameter("@UserID", SqlDbType.NVarChar, 50), new SqlParameter("@RoleID", SqlDbType.NVarChar, 50) };
                parameters[0].Value = model.UserID;
                parameters[1].Value = model.RoleID;
                // The loop keeps going after an insert returns zero, and the result is false if
                // any insert returned zero.
                ok &= DbHelperSQL.ExecuteSql("insert into account_userroles(UserID,RoleID) values (@UserID,@RoleID)", parameters) > 0;
            }
            return ok;
        }
    }
}

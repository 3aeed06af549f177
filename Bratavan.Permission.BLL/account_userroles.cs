/*
 * Business layer for user-role assignments. It reads a user's roles as role models and forwards
 * delete and bulk-insert calls to the data layer.
 */
using System.Collections.Generic;

namespace Bratavan.Permission.BLL
{
    /// <summary>
    /// 用户角色
    /// </summary>
    public class account_userroles
    {
        private readonly DAL.account_userroles dal = new DAL.account_userroles();

        public List<Model.account_roles> GetUserRoles(string UserID)
        {
            // The query returns role columns ordered by RoleName, so a new role business object
            // maps them.
            return new account_roles().DataTableToList(dal.GetUserRoles(UserID).Tables[0]);
        }

        public bool DeleteByUserID(string UserID)
        {
            return dal.DeleteByUserID(UserID);
        }

        public bool AddUserRoles(List<Model.account_userroles> list)
        {
            // Only adds rows. To replace a user's roles, call DeleteByUserID first.
            return dal.AddUserRoles(list);
        }
    }
}

/*
 * Serializable pair linking one user to one role by their IDs.
 */
using System;

namespace Bratavan.Permission.Model
{
    /// <summary>
    /// 用户角色
    /// </summary>
    [Serializable]
    public class account_userroles
    {
        public string UserID { get; set; }
        public string RoleID { get; set; }
    }
}

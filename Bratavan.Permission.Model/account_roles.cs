/*
 * Serializable record for one role: its ID, name and description, all strings.
 */
using System;

namespace Bratavan.Permission.Model
{
    /// <summary>
    /// 角色
    /// </summary>
    [Serializable]
    public class account_roles
    {
        public string RoleID { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
    }
}

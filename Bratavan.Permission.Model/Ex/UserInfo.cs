/*
 * Groups one user account with a list of menu nodes and a list of roles. It is serializable, like
 * the model types it holds.
 */
using System;
using System.Collections.Generic;

namespace Bratavan.Permission.Model.Ex
{
    /// <summary>
    /// 登录用户缓存对象:用户、权限菜单、角色
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        public account_userlist User { get; set; }
        public List<account_nodeslist> Nodes { get; set; }
        public List<account_roles> Roles { get; set; }
    }
}

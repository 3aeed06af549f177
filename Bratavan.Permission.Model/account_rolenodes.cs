/*
 * Serializable pair linking one role to one menu node by their IDs.
 */
using System;

namespace Bratavan.Permission.Model
{
    /// <summary>
    /// 角色菜单
    /// </summary>
    [Serializable]
    public class account_rolenodes
    {
        public string RoleID { get; set; }
        public string NodeID { get; set; }
    }
}

/*
 * Serializable record for one menu node. OrderID is a non-nullable int, so an empty database value
 * reads back as 0.
 */
using System;

namespace Bratavan.Permission.Model
{
    /// <summary>
    /// 菜单节点
    /// </summary>
    [Serializable]
    public class account_nodeslist
    {
        public string NodeID { get; set; }
        public string Text { get; set; }
        public string ParentID { get; set; }
        public int OrderID { get; set; }
        public string Url { get; set; }
        public string Target { get; set; }
    }
}

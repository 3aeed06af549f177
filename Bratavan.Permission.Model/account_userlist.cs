/*
 * Serializable record for one operator account. UserType is nullable, so an empty database value
 * stays apart from 0. UserPwd is filled only by reads that select it.
 */
using System;

namespace Bratavan.Permission.Model
{
    /// <summary>
    /// 系统操作员
    /// </summary>
    [Serializable]
    public class account_userlist
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string TrueName { get; set; }
        public string Sex { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public int? UserType { get; set; }
    }
}

/*
 * Static entry point over the BLL permission classes, covering login and the upkeep of menus,
 * roles, role-menu links, user-role links and operators. Login checks credentials through the user
 * BLL, then gathers that user's menu nodes and roles into one UserInfo object, or returns null
 * when the check fails. Every other method creates a fresh BLL object, forwards its argument
 * either unchanged or as a built filter string, and returns the BLL's result, so the class keeps
 * no state between calls. The name searches turn a blank name into an empty filter and otherwise
 * build a LIKE clause with single quotes doubled.
 */
using System;
using System.Collections.Generic;
using BLL = Bratavan.Permission.BLL;
using Model = Bratavan.Permission.Model;

namespace Bratavan.Permission.Functions
{
    /// <summary>
    /// Holds only static methods, so callers never create an instance.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// 系统登录验证
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="pwd">密码</param>
        public static Model.Ex.UserInfo Login(string userName, string pwd)
        {
            BLL.account_userlist bll = new BLL.account_userlist();

            // A null from the BLL is the failure signal, and Login passes it on as null without
            // loading nodes or roles.
            Model.account_userlist user = bll.Login(userName, pwd);

            if (user == null)
            {
                return null;//登录失败
            }
            else
            {
                //创建登录用户缓存对象
                Model.Ex.UserInfo model = new Model.Ex.UserInfo();

                //获取用户权限信息
                model.Nodes = new BLL.account_nodeslist().GetUserNodes(user.UserID);

                //获取用户角色
                model.Roles = new BLL.account_userroles().GetUserRoles(user.UserID);

                //隐藏密码
                user.UserPwd = "";
                // The password is blanked on the record before it is attached, so the returned
                // UserInfo carries no password; nodes and roles were already loaded by UserID,
                // which does not need it.
                model.User = user;

                return model;
            }
        }
        #region 菜单操作
        /// <summary>
        /// 按菜单名称获取菜单
        /// </summary>
        public static List<Model.account_nodeslist> GetMenus(string menuName)
        {
            // A name that is empty or only whitespace passes an empty filter to GetModelList; a
            // null name throws on Trim before any query is made.
            if (menuName.Trim().Length == 0)
                return new BLL.account_nodeslist().GetModelList("");
            else
            {
                // The trimmed name is wrapped in % on both sides for a substring match on the text
                // column, and each ' is doubled so it stays inside the SQL literal; for " a'b "
                // the filter is text like '%a''b%'.
                return new BLL.account_nodeslist().GetModelList(string.Format("text like '%{0}%'", menuName.Trim().Replace("'", "''")));
            }
        }
        /// <summary>
        /// 按菜单ID获取单个菜单
        /// </summary>
        public static Model.account_nodeslist GetSinglMenu(string menuID)
        {
            return new BLL.account_nodeslist().GetModel(menuID);
        }

        /// <summary>
        /// 修改菜单
        /// </summary>
        public static bool UpdateMenu(Model.account_nodeslist model)
        {
            return new BLL.account_nodeslist().Update(model);
        }

        /// <summary>
        /// 新增菜单
        /// </summary>
        public static bool AddMenu(Model.account_nodeslist model)
        {
            return new BLL.account_nodeslist().Add(model);
        }

        /// <summary>
        /// 删除菜单
        /// </summary>
        public static bool DeleteMenu(string menuID)
        {
            return new BLL.account_nodeslist().Delete(menuID);
        }

        /// <summary>
        /// 删除多个菜单
        /// </summary>
        public static bool DeleteMenuList(string menuIDList)
        {
            return new BLL.account_nodeslist().DeleteList(menuIDList);
        }

        #endregion

        #region 角色菜单操作

        /// <summary>
        /// 按角色ID获取菜单
        /// </summary>
        public static List<Model.account_rolenodes> GetRoleMenus(string roleID)
        {
            // The result is typed as role-node link records rather than menu records, so callers
            // get the role's links as stored.
            return new BLL.account_rolenodes().GetRoleNodes(roleID);
        }


        /// <summary>
        /// 按角色ID删除菜单
        /// </summary>
        public static bool DeleteRoleMenus(string roleID)
        {
            // Paired with SetRoleMenus, this lets a caller clear a role's links by role ID before
            // writing a new set; the two calls are separate and each returns its own bool.
            return new BLL.account_rolenodes().DeleteByRoleID(roleID);
        }
        /// <summary>
        /// 按角色ID集合赋予菜单
        /// </summary>
        /// <param name="lst">角色菜单集合</param>
        public static bool SetRoleMenus(List<Model.account_rolenodes> lst)
        {
            // The whole list goes to AddRoleNodes in one call, and the caller gets a single bool
            // for it rather than one per link.
            return new BLL.account_rolenodes().AddRoleNodes(lst);
        }

        #endregion

        #region 角色操作

        /// <summary>
        /// 新增角色
        /// </summary>
        public static bool AddRole(Model.account_roles model)
        {
            return new BLL.account_roles().Add(model);
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        public static bool DeleteRole(string roleID)
        {
            return new BLL.account_roles().Delete(roleID);
        }
        /// <summary>
        /// 按角色ID列表删除多个角色
        /// </summary>
        public static bool DeleteRoleList(string roleIDList)
        {
            return new BLL.account_roles().DeleteList(roleIDList);
        }
        /// <summary>
        /// 修改角色
        /// </summary>
        public static bool UpdateRole(Model.account_roles model)
        {
            return new BLL.account_roles().Update(model);
        }

        /// <summary>
        /// 按角色名称获取角色
        /// </summary>
        public static System.Data.DataSet GetRoles(string roleName)
        {
            // Only the blank test trims the name; the LIKE filter keeps it as given, so " admin"
            // becomes RoleName like '% admin%'.
            if (roleName.Trim().Length == 0)
                return new BLL.account_roles().GetList("");
            else
            {
                // GetList returns a DataSet, while GetRolesCollection builds the same filter for
                // GetModelList to get typed role objects.
                return new BLL.account_roles().GetList(string.Format("RoleName like '%{0}%'", roleName.Replace("'", "''")));
            }
        }


        /// <summary>
        /// 按角色名称获取角色集合
        /// </summary>
        public static List<Model.account_roles> GetRolesCollection(string roleName)
        {
            if (roleName.Trim().Length == 0)
                return new BLL.account_roles().GetModelList("");
            else
            {
                return new BLL.account_roles().GetModelList(string.Format("RoleName like '%{0}%'", roleName.Replace("'", "''")));
            }
        }


        /// <summary>
        /// 按角色ID获取单个角色信息
        /// </summary>
        public static Model.account_roles GetSingleRole(string roleID)
        {
            return new BLL.account_roles().GetModel(roleID);
        }


        #endregion

        #region 用户角色

        /// <summary>
        /// 按用户ID获取角色集合
        /// </summary>
        public static List<Model.account_roles> GetUserRoles(string userID)
        {
            // Uses the same user-role BLL call that Login uses to fill UserInfo.Roles.
            return new BLL.account_userroles().GetUserRoles(userID);
        }


        /// <summary>
        /// 清除指定ID用户角色
        /// </summary>
        public static bool DeleteUserRoles(string userID)
        {
            // Paired with SetUserRoles, this lets a caller clear a user's role links by user ID
            // before writing a new set; the two calls are separate.
            return new BLL.account_userroles().DeleteByUserID(userID);
        }
        /// <summary>
        /// 添加用户角色
        /// </summary>
        /// <param name="lst">用户角色集合</param>
        public static bool SetUserRoles(List<Model.account_userroles> lst)
        {
            // The whole list goes to AddUserRoles in one call and yields one bool.
            return new BLL.account_userroles().AddUserRoles(lst);
        }
        #endregion

        #region 系统操作员管理

        /// <summary>
        /// 新增操作员
        /// </summary>
        public static bool AddUser(Model.account_userlist model)
        {
            return new BLL.account_userlist().Add(model);
        }

        /// <summary>
        /// 删除操作员
        /// </summary>
        public static bool DeleteUser(string userID)
        {
            return new BLL.account_userlist().Delete(userID);
        }
        /// <summary>
        /// 按操作员ID列表删除多个操作员
        /// </summary>
        public static bool DeleteUserList(string userIDList)
        {
            return new BLL.account_userlist().DeleteList(userIDList);
        }
        /// <summary>
        /// 修改操作员
        /// </summary>
        public static bool UpdateUser(Model.account_userlist model)
        {
            return new BLL.account_userlist().Update(model);
        }


        /// <summary>
        /// 按操作员ID获取单个操作员信息
        /// </summary>
        public static Model.account_userlist GetSingleUser(string userID)
        {
            // Unlike Login, this returns the record as the BLL gives it, without blanking UserPwd.
            return new BLL.account_userlist().GetModel(userID);
        }

        /// <summary>
        /// 按操作员名称获取操作员
        /// </summary>
        public static System.Data.DataSet GetUsers(string userName)
        {
            if (userName.Trim().Length == 0)
                return new BLL.account_userlist().GetList("");
            else
            {
                // Built the same way as GetRoles: the name is used untrimmed and each ' is
                // doubled, so O'Neil becomes UserName like '%O''Neil%'.
                return new BLL.account_userlist().GetList(string.Format("UserName like '%{0}%'", userName.Replace("'", "''")));
            }
        }
        #endregion
    }
}

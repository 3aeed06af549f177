/*
 * Assigns roles to one user given by the UserID query-string value. On the first GET, LoadData
 * binds every role from Account.GetRolesCollection into a CheckBoxList, using RoleID as value and
 * RoleName as text. It ticks the roles the user already holds according to Account.GetUserRoles.
 * Saving replaces the user's roles as a whole: Save collects the ticked items, deletes all of the
 * user's existing role links, and then writes the new set with Account.SetUserRoles.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Model;
using Bratavan.Permission.Functions;
using FENNEZA.Utility;

namespace FENNEZA.Admin.Accounts
{
    public class UserRole : PageBase
    {
        protected Label lblUser;
        protected CheckBoxList cblRolesList;
        protected Button btnSave;
        protected Button btnCancel;

        private string UserID {
            get { 
                if (Request.QueryString["UserID"] == null)
                {
                    return "";
                }
                else {
                    return Request.QueryString["UserID"];
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.End stops the request, so nothing below runs without an ID.
            if (UserID == "")
            {
                Response.Write("传入不正确");
                Response.End();
            }
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            account_userlist userModel = new account_userlist();
            userModel = Account.GetSingleUser(UserID);
            if (userModel == null)
            {

                // Returning here leaves lblUser unset and the role list empty.
                MessageBox.Show(Page, "当前用户不存在");
                return;
            }
            lblUser.Text = string.Format("正在为[{0}]分配角色。", userModel.UserName);
            // An empty filter string is passed; zero roles returned means there is nothing to
            // assign.
            List<account_roles> RolesModelList = Account.GetRolesCollection("");
            if (RolesModelList.Count == 0)
            {
                MessageBox.Show(Page, "还没有为系统创建角色");
                return;
            }

            cblRolesList.DataSource = RolesModelList;
            cblRolesList.DataValueField = "RoleID";
            cblRolesList.DataTextField = "RoleName";
            cblRolesList.DataBind();

            List<account_roles> UserRolesModelList = Account.GetUserRoles(UserID);
            foreach (ListItem li in cblRolesList.Items)
            {
                // Items are matched by RoleID string; a user holding roles A and C out of A, B and
                // C gets exactly those two ticked.
                if (UserRolesModelList.Find(p => p.RoleID == li.Value) == null)
                {
                    li.Selected = false;
                }
                else
                {
                    li.Selected = true;
                }
            }

        }

        private void Save()
        {
            List<account_userroles> ltModel = new List<account_userroles>();
            account_userroles modelUserRole;
            foreach (ListItem li in cblRolesList.Items)
            {
                if (li.Selected)
                {
                    modelUserRole = new account_userroles();
                    modelUserRole.RoleID = li.Value;
                    modelUserRole.UserID = UserID;
                    ltModel.Add(modelUserRole);

                }
            }
            // The delete comes first so that unticked roles are removed; if nothing is ticked,
            // SetUserRoles receives an empty list.
            Account.DeleteUserRoles(UserID);
            Account.SetUserRoles(ltModel);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            Save();
            // The page stays in place after saving, with the ticks as submitted.
            MessageBox.Show(Page, "保存成功");
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {           
            // The relative path reaches the user list in the User folder beside this page.
            Response.Redirect("User/list.aspx");
        }
    }
}

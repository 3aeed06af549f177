/*
 * Edits the user named by the UserID query-string value. The first GET fills the form from
 * Account.GetSingleUser, and ends the response if no ID is given or no user is found. Save runs
 * the same checks as Add, except that the password may be blank. It then reloads the stored
 * record, overwrites it with the form values, replaces the password only when one was typed, and
 * passes the record to Account.UpdateUser.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;
using FENNEZA.Utility;

namespace FENNEZA.Admin.Accounts.User
{
    public class Modify : PageBase
    {
        protected TextBox txtUserName;
        protected TextBox txtUserPwd;
        protected TextBox txtTrueName;
        protected DropDownList ddlSex;
        protected TextBox txtPhone;
        protected TextBox txtEmail;
        protected Button btnSave;
        protected Button btnCancle;

        /// <summary>
        /// A missing UserID is turned into "", which Page_Load treats as bad input.
        /// </summary>
        private string UserID
        {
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
            if (UserID == "")
            {
                // Response.End stops the request, so neither ShowInfo nor any save handler runs
                // without an ID.
                Response.Write("传入不正确");
                Response.End();
            }
            else { 
                // Filling the form only on the first GET keeps the user's edits on postback.
                if (!this.Page.IsPostBack)
                {
                    if (UserID != "")
                    {
                        ShowInfo();
                    }
                }
            }
        }
        private void ShowInfo()
        {
            account_userlist model = Account.GetSingleUser(UserID);
            if (model == null)
            {
                // Ending the response here means the assignments below are never reached with a
                // null model.
                Response.Write("传入不正确");
                Response.End();
            }
            this.txtUserName.Text = model.UserName;
            this.txtTrueName.Text = model.TrueName;
            // The stored Sex must match one of ddlSex's item values. The password box is never
            // filled, so a save without typing a password keeps the old one.
            this.ddlSex.SelectedValue = model.Sex;
            this.txtPhone.Text = model.Phone;
            this.txtEmail.Text = model.Email;
        }
        public void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            if (txtUserName.Text.Trim().Length == 0)
            {
                error += "用户名不能为空！\\n";
            }
            if (txtTrueName.Text.Trim().Length == 0)
            {
                error += "真实姓名不能为空！\\n";
            }
            if (!PageValidate.IsPhone(txtPhone.Text.Trim()))
            {
                error += "手机格式不正确！\\n";
            }
            if (!PageValidate.IsEmail(txtEmail.Text.Trim()))
            {
                error += "Email格式不正确！\\n";
            }
            if (error != "")
            {
                FENNEZA.Utility.MessageBox.Show(this, error);
            }
            else
            {
                string UserName=this.txtUserName.Text;
                // txtUserPwd is not validated, because a blank value means "keep the current
                // password".
                string UserPwd=this.txtUserPwd.Text;
                string TrueName=this.txtTrueName.Text;
                string Sex=this.ddlSex.SelectedValue;
                string Phone=this.txtPhone.Text;
                string Email=this.txtEmail.Text;
                 // The stored record is loaded first, so fields this form does not show, such as
                 // UserType, keep their values through UpdateUser.
                 account_userlist model = Account.GetSingleUser(UserID);
                model.UserID = UserID;
                model.UserName = UserName;
                if (UserPwd.Trim().Length > 0)//密码留空则不修改
                {
                    model.UserPwd = UserPwd;
                }
                model.TrueName = TrueName;
                model.Sex = Sex;
                model.Phone = Phone;
                model.Email = Email;
                Account.UpdateUser(model);
                FENNEZA.Utility.MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");
            }
        }

        public void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("list.aspx");
        }

    }
}

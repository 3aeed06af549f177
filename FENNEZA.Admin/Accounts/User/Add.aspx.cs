/*
 * Creates a user account from a form. btnSave_Click gathers every validation failure into one
 * message and shows it: blank user name, password or real name, and a phone or email that
 * PageValidate rejects. Only when no check fails does it build an account_userlist with a new ID
 * and UserType 1, pass it to Account.AddUser, and redirect to add.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;
using FENNEZA.Utility;

namespace FENNEZA.Admin.Accounts.User
{
    public class Add : PageBase
    {
        protected TextBox txtUserName;
        protected TextBox txtUserPwd;
        protected TextBox txtTrueName;
        protected DropDownList ddlSex;
        protected TextBox txtPhone;
        protected TextBox txtEmail;
        protected Button btnSave;
        protected Button btnCancle;

        protected void Page_Load(object sender, EventArgs e)
        {
           
               
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            if (txtUserName.Text.Trim().Length == 0)
            {
                error += "用户名不能为空！\\n";
            }
            if (txtUserPwd.Text.Trim().Length == 0)
            {
                error += "密码不能为空！\\n";
            }
            if (txtTrueName.Text.Trim().Length == 0)
            {
                error += "真实姓名不能为空！\\n";
            }
            // Phone and email are judged by PageValidate; whether an empty value passes depends on
            // those methods.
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
                // Values are read untrimmed, so surrounding spaces reach the stored record even
                // though the checks used trimmed text.
                string UserName=this.txtUserName.Text;
                string UserPwd=this.txtUserPwd.Text;
                string TrueName=this.txtTrueName.Text;
                string Sex=this.ddlSex.SelectedValue;
                string Phone=this.txtPhone.Text;
                string Email=this.txtEmail.Text;
                // Every account created on this page gets UserType 1; the form has no field for
                // it.
                int UserType = 1;
                 account_userlist model = new account_userlist();
                // The user ID is generated by DBParameter.GetGuid, not taken from the form.
                model.UserID = DBParameter.GetGuid();
                model.UserName = UserName;
                model.UserPwd = UserPwd;
                model.TrueName = TrueName;
                model.Sex = Sex;
                model.Phone = Phone;
                model.Email = Email;
                model.UserType = UserType;

                Bratavan.Permission.Functions.Account.AddUser(model);
                // Redirecting to add.aspx rather than the list gives an empty form after each
                // save.
                FENNEZA.Utility.MessageBox.ShowAndRedirect(this, "保存成功！", "add.aspx");
            }
        }

        public void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("list.aspx");
        }

    }
}

/*
 * Lets the signed-in user, taken from Common.UserInfo.User, change their own password. The stored
 * UserPwd must equal the typed old password. The new password must be non-blank and must match the
 * confirmation once both are trimmed. On success the record is reloaded, only its password is
 * replaced, and Account.UpdateUser saves it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Model;
using Bratavan.Permission.Functions;
using FENNEZA.Utility;

namespace FENNEZA.Admin.Accounts.User
{
    public class ChangePwd : System.Web.UI.Page
    {
        protected TextBox txtOldPwd;
        protected TextBox txtNewPwd;
        protected TextBox txtConfirmPwd;
        protected Button btnSave;
        protected Button btnCancle;

        protected void Page_Load(object sender, EventArgs e)
        {
           
               
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            // The stored value and the typed text are compared exactly, without trimming.
            if (Account.GetSingleUser(Common.UserInfo.User.UserID).UserPwd != this.txtOldPwd.Text)
            {
                error += "原密码错误！\\n";
            }
            if (txtNewPwd.Text.Trim().Length == 0)
            {
                error += "密码不能为空！\\n";
            }
            if (txtNewPwd.Text.Trim() != txtConfirmPwd.Text.Trim())
            {
                error += "两次输入的密码不一致！\\n";
            }
            if (error != "")
            {
                FENNEZA.Utility.MessageBox.Show(this, error);
            }
            else
            {
                // The record is fetched again and only UserPwd changed, so UpdateUser writes back
                // every other field as it was stored.
                account_userlist model = Account.GetSingleUser(Common.UserInfo.User.UserID);
                // The untrimmed new text is stored, although the checks above compared trimmed
                // values.
                model.UserPwd = this.txtNewPwd.Text;
                Account.UpdateUser(model);

                FENNEZA.Utility.MessageBox.ShowAndRedirect(this, "修改成功！", "Show.aspx?UserID=" + model.UserID);
            }
        }

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("Show.aspx?UserID=" + Common.UserInfo.User.UserID);
        }

    }
}

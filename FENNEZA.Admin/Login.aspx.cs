/*
 * Signs an administrator in. btnLogin_Click rejects a blank user name, then passes the trimmed
 * name and password to the Bratavan account login. On success it stores the returned user in
 * Common.UserInfo and redirects to the root index page. A null user means the credentials did not
 * match, and a message is shown instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace FENNEZA.Admin
{
    public class Login : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DropDownList dropLanguage;
        protected System.Web.UI.WebControls.TextBox txtUsername;
        protected System.Web.UI.WebControls.RequiredFieldValidator validateName;
        protected System.Web.UI.WebControls.TextBox txtPass;
        protected System.Web.UI.WebControls.RequiredFieldValidator validatePwd;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Label lblGUID;
        protected System.Web.UI.WebControls.ImageButton btnLogin;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        
        protected void btnLogin_Click(object sender, ImageClickEventArgs e)
        {
            // Only the name is checked here; the password gets no check of its own before the
            // login call.
            if (txtUsername.Text.Trim()=="")
            {
                lblMsg.Text = "用户名不能为空.";
                return;
            }

            Bratavan.Permission.Model.Ex.UserInfo user = Bratavan.Permission.Functions.Account.Login(txtUsername.Text.Trim(), txtPass.Text.Trim());
            if (user == null)
            {
                lblMsg.Text = "用户名或者密码不正确.";
                return;
            }
            else
            {

                // Common.UserInfo must be set before the redirect, because Response.Redirect ends
                // the request by default.
                Common.UserInfo = user;//log info
                Response.Redirect("/index.aspx");//登陆后跳转页面
            }
        }
    }
}

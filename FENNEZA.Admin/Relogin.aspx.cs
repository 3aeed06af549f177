/*
 * Ends the current sign-in on any request: it clears Common.UserInfo, the forms authentication
 * ticket and the session, then sends the browser to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin
{
    public class Relogin : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            Common.UserInfo = null;//log info
            System.Web.Security.FormsAuthentication.SignOut();
            Session.Clear();
            // Abandon ends the session when the request finishes, after Clear has already dropped
            // its values.
            Session.Abandon();

            
            Response.Clear();
            Response.Redirect("Login.aspx");
            Response.End(); // 停止此页面的后继显示
        }
    }
}

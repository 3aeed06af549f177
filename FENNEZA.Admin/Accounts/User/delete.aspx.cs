/*
 * Deletes the user whose ID arrives in the id request parameter on a GET, then redirects to
 * list.aspx; a missing or blank id does nothing and renders the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Model;
using Bratavan.Permission.Functions;

namespace FENNEZA.Admin.Accounts.User
{
    public class delete : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    string id = Request.Params["id"];
                    Account.DeleteUser(id);
                    // The redirect follows the delete, so the list reloads without the removed
                    // user.
                    Response.Redirect("list.aspx");

                }
            }

        }
    }
}

/*
 * Shows a role's name and description as read-only labels, taking the ID from roleID in
 * Request.Params on the first request and loading it with Account.GetSingleRole.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;

namespace FENNEZA.Admin.Accounts.Role
{
    public class Show : System.Web.UI.Page
    {
        protected Label lblRoleName;
        protected Label lblDescription;

        public string strid = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or whitespace-only roleID leaves both labels with their markup
                // defaults.
                if (Request.Params["roleID"] != null && Request.Params["roleID"].Trim() != "")
                {
                    strid = Request.Params["roleID"];
                    string strID = strid;
                    ShowInfo(strID);
                }
            }
        }

        private void ShowInfo(string RoleID)
        {
            account_roles model = Account.GetSingleRole(RoleID);
            this.lblRoleName.Text = model.RoleName;
            this.lblDescription.Text = model.Description;
        }
    }
}

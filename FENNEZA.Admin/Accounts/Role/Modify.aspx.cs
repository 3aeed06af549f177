/*
 * Edits an existing role identified by the roleID query-string value. The first GET loads the role
 * into two text boxes through Account.GetSingleRole. On save, both fields must be non-blank. The
 * page then builds a new account_roles with the same RoleID and the entered text, hands it to
 * Account.UpdateRole, and shows a message before redirecting to list.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;
using FENNEZA.Utility;
namespace FENNEZA.Admin.Accounts.Role
{
    public class Modify : System.Web.UI.Page
    {
        protected TextBox txtRoleName;
        protected TextBox txtDescription;
        protected Button btnSave;
        protected Button btnCancle;

        /// <summary>
        /// A missing roleID is turned into "", so callers need only test for the empty string.
        /// </summary>
        private string RoleID
        {
            get {
                if (Request.QueryString["roleID"] == null)
                {
                    return "";
                }
                else
                {
                    return Request.QueryString["roleID"];
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.End stops the request here, so no handler runs without an ID.
            if (RoleID == "")
            {
                Response.Write("传入不正确");
                Response.End();
            }
            else { 
                // Loading only on the first request keeps the user's edits on postback; reloading
                // would overwrite the boxes before btnSave_Click reads them.
                if (!this.Page.IsPostBack)
                {
                    if (RoleID != "")
                    {
                        ShowInfo();
                    }
                }
            }
        }
        private void ShowInfo()
        {
            account_roles model = Account.GetSingleRole(RoleID);
            this.txtRoleName.Text = model.RoleName;
            this.txtDescription.Text=model.Description;
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            if (txtRoleName.Text.Trim().Length == 0)
            {
                error += "RoleName不能为空！\\n";
            }
            // Both checks always run, so a form with both fields blank reports two lines in one
            // message.
            if (txtDescription.Text.Trim().Length == 0)
            {
                error += "Description不能为空！\\n";
            }
            if (error != "")
            {
                FENNEZA.Utility.MessageBox.Show(this, error);
            }
            else
            {
                // The text is saved untrimmed; trimming is used only for the emptiness test.
                string RoleName=this.txtRoleName.Text;
                string Description=this.txtDescription.Text;
                // A fresh model is built rather than loaded, so only RoleID, RoleName and
                // Description are set on what UpdateRole receives.
                account_roles model = new account_roles();
                model.RoleID = this.RoleID;
                model.RoleName = RoleName;
                model.Description = Description;
                Bratavan.Permission.Functions.Account.UpdateRole(model);
                FENNEZA.Utility.MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");
            }
        }

        public void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("list.aspx");
        }
    }
}

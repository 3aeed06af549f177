/*
 * Shows the signed-in user's own profile as read-only labels, loading it through
 * Account.GetSingleUser with the ID from Common.UserInfo.User on the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;

namespace FENNEZA.Admin.Accounts.User
{
    public class ShowSelf : System.Web.UI.Page
    {
        protected Label lblUserName;
        protected Label lblTrueName;
        protected Label lblSex;
        protected Label lblPhone;
        protected Label lblEmail;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // No request parameter is read, so the page always shows the current user's own
                // details.
                ShowInfo(Common.UserInfo.User.UserID);
                
            }
        }

        private void ShowInfo(string UserID)
        {
            account_userlist model = Account.GetSingleUser(UserID);
            this.lblUserName.Text = model.UserName;
            this.lblTrueName.Text = model.TrueName;
            this.lblSex.Text = model.Sex;
            this.lblPhone.Text = model.Phone;
            this.lblEmail.Text = model.Email;

        }
    }
}

/*
 * Shows one user's name, real name, sex, phone and email as read-only labels. The ID comes from
 * UserID in Request.Params, and the user is loaded through Account.GetSingleUser on the first
 * request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;

namespace FENNEZA.Admin.Accounts.User
{
    public class Show : System.Web.UI.Page
    {
        protected Label lblUserName;
        protected Label lblTrueName;
        protected Label lblSex;
        protected Label lblPhone;
        protected Label lblEmail;

        /// <summary>
        /// Holds the requested ID once read; it stays "" when none was given.
        /// </summary>
        public string strid = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or whitespace-only UserID skips loading and leaves the labels as
                // declared in markup.
                if (Request.Params["UserID"] != null && Request.Params["UserID"].Trim() != "")
                {
                    strid = Request.Params["UserID"];
                    string strID = strid;
                    ShowInfo(strID);
                }
            }
        }

        private void ShowInfo(string UserID)
        {
            account_userlist model = Account.GetSingleUser(UserID);
            if (model == null)
            {
                Response.Write("传入不正确");
                // Response.End ends the request, so the labels are never filled from a null model.
                Response.End();
            }
            this.lblUserName.Text = model.UserName;
            this.lblTrueName.Text = model.TrueName;
            // Sex is shown as the stored value, with no mapping to display text.
            this.lblSex.Text = model.Sex;
            this.lblPhone.Text = model.Phone;
            this.lblEmail.Text = model.Email;
          
        }
    }
}

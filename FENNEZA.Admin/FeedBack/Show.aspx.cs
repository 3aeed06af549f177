/*
 * Shows one feedback entry read-only. The id request parameter is looked up on the first load
 * through BLL.FeedBack.GetModel, and its fields are copied into labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FENNEZA.Utility;

namespace FENNEZA.Admin.FeedBack
{
    public class Show : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblFB_ID;
        protected System.Web.UI.WebControls.Label lblUser_ID;
        protected System.Web.UI.WebControls.Label lblContext;
        protected System.Web.UI.WebControls.Label lblFB_Date;
        /// <summary>
        /// Set only when an id arrives on the first load, and empty on postbacks.
        /// </summary>
        public string strid = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];  //上一步页面的id
                    string FB_ID = strid;
                    ShowInfo(FB_ID);
                }
            }
        }

        private void ShowInfo(string FB_ID)
        {
            FENNEZA.BLL.FeedBack bll = new FENNEZA.BLL.FeedBack();
            FENNEZA.Model.FeedBack model = bll.GetModel(FB_ID);
            this.lblFB_ID.Text = model.FB_ID;
            this.lblUser_ID.Text = model.User_ID;
            // The feedback text is HTML-encoded, so any markup in it is displayed as text. The ID,
            // user and date are assigned without encoding.
            this.lblContext.Text = Server.HtmlEncode(model.Context);
            this.lblFB_Date.Text = model.FB_Date.ToString();
        }
    }
}

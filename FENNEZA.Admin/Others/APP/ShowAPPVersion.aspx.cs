/*
 * Shows one app version read-only. On the first load, a non-blank id from the request parameters
 * goes to ShowInfo, which loads the model through the business layer and copies each field into a
 * label. The app type and NewVersion are shown as their raw numbers, and the creation date as
 * ToString renders it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.APP
{
    public class ShowAPPVersion : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the raw request id once a non-blank one is seen; empty otherwise.
        /// </summary>
        public string strid = "";

        protected System.Web.UI.WebControls.Label lblVer_ID;
        protected System.Web.UI.WebControls.Label lblVersion_Number;
        protected System.Web.UI.WebControls.Label lblAPP_Type;
        protected System.Web.UI.WebControls.Label lblDownLoad_Path;
        protected System.Web.UI.WebControls.Label lblCreated_Date;
        protected System.Web.UI.WebControls.Label lblNewVersion;

        #region 代码

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or whitespace-only id leaves every label unfilled.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    string Ver_ID = strid;
                    ShowInfo(Ver_ID);
                }
            }
        }

        private void ShowInfo(string Ver_ID)
        {
            FENNEZA.BLL.APP_Version bll = new FENNEZA.BLL.APP_Version();
            FENNEZA.Model.APP_Version model = bll.GetModel(Ver_ID);
            this.lblVer_ID.Text = model.Ver_ID;
            this.lblVersion_Number.Text = model.Version_Number;
            this.lblAPP_Type.Text = model.APP_Type.ToString();
            this.lblDownLoad_Path.Text = model.DownLoad_Path;
            this.lblCreated_Date.Text = model.Created_Date.ToString();
            this.lblNewVersion.Text = model.NewVersion.ToString();

        }

        #endregion
    }
}

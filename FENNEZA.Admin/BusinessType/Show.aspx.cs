/*
 * Displays one business type read-only, looked up by the id request parameter on the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FENNEZA.Utility;

namespace FENNEZA.Admin.BusinessType
{
    public class Show : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblB_TypeID;
        protected System.Web.UI.WebControls.Label lblB_TypeName;
        /// <summary>
        /// Holds the id from the request. It stays empty on postbacks and when no id is given,
        /// since it is set only inside the first-load branch.
        /// </summary>
        public string strid = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];  //上一步页面的id
                    string B_TypeID = strid;
                    ShowInfo(B_TypeID);
                }
            }
        }

        /// <summary>
        /// Fetches the model through BLL.Business_Type.GetModel and copies its two fields into
        /// labels.
        /// </summary>
        private void ShowInfo(string B_TypeID)
        {
            FENNEZA.BLL.Business_Type bll = new FENNEZA.BLL.Business_Type();
            FENNEZA.Model.Business_Type model = bll.GetModel(B_TypeID);
            this.lblB_TypeID.Text = model.B_TypeID;
            this.lblB_TypeName.Text = model.B_TypeName;
        }
    }
}

/*
 * Shows one vendor protocol read-only. On the first load, a non-blank id from the request
 * parameters goes to ShowInfo, which loads the record through the business layer and writes its
 * id, text and update date into labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.Vendor
{
    public class ShowVendorProtocol : System.Web.UI.Page
    {
        public string strid = "";
        
        protected System.Web.UI.WebControls.Label lblPtl_ID;
        protected System.Web.UI.WebControls.Label lblContext;
        protected System.Web.UI.WebControls.Label lblUpdated_Date;

        #region 代码

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or whitespace-only id loads nothing.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    string Ptl_ID = strid;
                    ShowInfo(Ptl_ID);
                }
            }
        }

        private void ShowInfo(string Ptl_ID)
        {
            FENNEZA.BLL.Vendor_Protocol bll = new FENNEZA.BLL.Vendor_Protocol();
            FENNEZA.Model.Vendor_Protocol model = bll.GetModel(Ptl_ID);
            this.lblPtl_ID.Text = model.Ptl_ID;
            // Label text is rendered as HTML, so markup saved in the protocol text shows
            // formatted.
            this.lblContext.Text = model.Context;
            this.lblUpdated_Date.Text = model.Updated_Date.ToString();

        }

        #endregion
    }
}

/*
 * Shows one collection record read-only. On the first load the id request parameter is passed to
 * BLL.Collection_List.GetModel and each field is copied into a label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FENNEZA.Utility;

namespace FENNEZA.Admin.CollectionList
{
    public class Show : PageBase
    {
        /// <summary>
        /// Set only when an id arrives on the first load, and empty otherwise.
        /// </summary>
        public string strid = "";
        protected System.Web.UI.WebControls.Label lblCollection_ID;
        protected System.Web.UI.WebControls.Label lblCollectionBy;
        protected System.Web.UI.WebControls.Label lblCollectionType;
        protected System.Web.UI.WebControls.Label lblCollectionTo;
        protected System.Web.UI.WebControls.Label lblCollection_Date;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // An id that is missing or only whitespace leaves every label empty.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];  //上一步页面的id
                    string Collection_ID = strid;
                    ShowInfo(Collection_ID);
                }
            }
        }

        /// <summary>
        /// CollectionType and Collection_Date are turned into text with ToString, so their display
        /// follows each value's default formatting.
        /// </summary>
        private void ShowInfo(string Collection_ID)
        {
            FENNEZA.BLL.Collection_List bll = new FENNEZA.BLL.Collection_List();
            FENNEZA.Model.Collection_List model = bll.GetModel(Collection_ID);
            this.lblCollection_ID.Text = model.Collection_ID;
            this.lblCollectionBy.Text = model.CollectionBy;
            this.lblCollectionType.Text = model.CollectionType.ToString();
            this.lblCollectionTo.Text = model.CollectionTo;
            this.lblCollection_Date.Text = model.Collection_Date.ToString();
        }
    }
}

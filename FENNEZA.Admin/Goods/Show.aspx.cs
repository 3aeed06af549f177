/*
 * Shows one goods record read-only. On the first load, Page_Load takes the id from the request
 * parameters and, when it is not blank, hands it to ShowInfo. ShowInfo fetches the model through
 * the business layer and copies each field into its label. The image URL is built from the goods
 * image folder and the stored file name. Postbacks do no lookup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Goods
{
    public class Show : PageBase
    {
        /// <summary>
        /// Holds the raw id from the request once Page_Load has seen a non-blank one; it stays
        /// empty otherwise.
        /// </summary>
        public string strid = "";

        protected System.Web.UI.WebControls.Label lblGoods_ID;
        protected System.Web.UI.WebControls.Label lblGT1_ID;
        protected System.Web.UI.WebControls.Label lblGT2_ID;
        protected System.Web.UI.WebControls.Label lblGT3_ID;
        protected System.Web.UI.WebControls.Label lblGT4_ID;
        protected System.Web.UI.WebControls.Label lblGoods_Name;
        protected System.Web.UI.WebControls.Image imgGoods;
        protected System.Web.UI.WebControls.Label lblGoods_Description;
        protected System.Web.UI.WebControls.Label lblGoods_Unit;

        #region 代码

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Request.Params searches the query string, form, cookies and server variables; an
                // id that is missing or only whitespace leaves the labels unfilled.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    string Goods_ID = strid;
                    ShowInfo(Goods_ID);
                }
            }
        }

        private void ShowInfo(string Goods_ID)
        {
            FENNEZA.BLL.Goods_List bll = new FENNEZA.BLL.Goods_List();
            FENNEZA.Model.Goods_List model = bll.GetModel(Goods_ID);
            this.lblGoods_ID.Text = model.Goods_ID;
            this.lblGT1_ID.Text = model.GT1_ID;
            this.lblGT2_ID.Text = model.GT2_ID;
            this.lblGT3_ID.Text = model.GT3_ID;
            this.lblGT4_ID.Text = model.GT4_ID;
            this.lblGoods_Name.Text = model.Goods_Name;
            // The slash is added here, so a folder of "/img" and an image name "a.jpg" give
            // "/img/a.jpg".
            imgGoods.ImageUrl = Common.GoodsImageFolder()+"/" + model.Goods_Image;
            this.lblGoods_Description.Text = model.Goods_Description;
            this.lblGoods_Unit.Text = model.Goods_Unit;

        }

        #endregion
    }
}

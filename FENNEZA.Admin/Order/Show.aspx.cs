/*
 * Shows one order read-only. On the first load, Page_Load takes the id from the request parameters
 * and, when it is not blank, ShowInfo fetches the order model through the business layer. ShowInfo
 * then writes every field into its label. Dates and numbers are turned into text with ToString and
 * so follow the current culture's format. The delivery name, phone and address are HTML-encoded
 * before display, while ids and codes are written as stored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Order
{
    public class Show : System.Web.UI.Page
    {
        /// <summary>
        /// Keeps the raw id from the request once a non-blank one is seen; it stays empty
        /// otherwise.
        /// </summary>
        public string strid = "";

        protected System.Web.UI.WebControls.Label lblOrder_ID;
        protected System.Web.UI.WebControls.Label lblBuyer;
        protected System.Web.UI.WebControls.Label lblVendor_ID;
        protected System.Web.UI.WebControls.Label lblOrder_Code;
        protected System.Web.UI.WebControls.Label lblCreated_Date;
        protected System.Web.UI.WebControls.Label lblDelivery_Type;
        protected System.Web.UI.WebControls.Label lblDelivery_Name;
        protected System.Web.UI.WebControls.Label lblDelivery_Phone;
        protected System.Web.UI.WebControls.Label lblDelivery_Address;
        protected System.Web.UI.WebControls.Label lblReceive_PreReceiveDateTimeFrom;
        protected System.Web.UI.WebControls.Label lblReceive_PreReceiveDateTimeTo;
        protected System.Web.UI.WebControls.Label lblVender_GetGoodsDateFrom;
        protected System.Web.UI.WebControls.Label lblVender_GetGoodsDateTo;
        protected System.Web.UI.WebControls.Label lblPay_Type;
        protected System.Web.UI.WebControls.Label lblPay_Status;
        protected System.Web.UI.WebControls.Label lblOrder_Status;
        protected System.Web.UI.WebControls.Label lblGoods_Money;
        protected System.Web.UI.WebControls.Label lblDelivery_Money;
        protected System.Web.UI.WebControls.Label lblPay_Date;
        protected System.Web.UI.WebControls.Label lblReceive_Date;
        protected System.Web.UI.WebControls.Label lblClosed_Date;
        protected System.Web.UI.WebControls.GridView gridView;

        #region 代码

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Request.Params covers the query string, form, cookies and server variables, so
                // the id may come from any of them; a blank or whitespace id loads nothing.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];
                    string Order_ID = strid;
                    ShowInfo(Order_ID);
                }
            }
        }

        private void ShowInfo(string Order_ID)
        {
            FENNEZA.BLL.Order_List bll = new FENNEZA.BLL.Order_List();
            FENNEZA.Model.Order_List model = bll.GetModel(Order_ID);
            this.lblOrder_ID.Text = model.Order_ID;
            this.lblBuyer.Text = model.Buyer;
            this.lblVendor_ID.Text = model.Vendor_ID;
            this.lblOrder_Code.Text = model.Order_Code;
            this.lblCreated_Date.Text = model.Created_Date.ToString();
            this.lblDelivery_Type.Text = model.Delivery_Type.ToString();
            // These three fields pass through HtmlEncode, so a value such as <b>Li</b> shows as
            // literal text instead of bold markup.
            this.lblDelivery_Name.Text = Server.HtmlEncode(model.Delivery_Name);
            this.lblDelivery_Phone.Text = Server.HtmlEncode(model.Delivery_Phone);
            this.lblDelivery_Address.Text = Server.HtmlEncode(model.Delivery_Address);
            this.lblReceive_PreReceiveDateTimeFrom.Text = model.Receive_PreReceiveDateTimeFrom.ToString();
            this.lblReceive_PreReceiveDateTimeTo.Text = model.Receive_PreReceiveDateTimeTo.ToString();
            this.lblVender_GetGoodsDateFrom.Text = model.Vender_GetGoodsDateFrom.ToString();
            this.lblVender_GetGoodsDateTo.Text = model.Vender_GetGoodsDateTo.ToString();
            // Pay type, pay status and order status are shown as the raw value ToString gives,
            // with no mapping to a name.
            this.lblPay_Type.Text = model.Pay_Type.ToString();
            this.lblPay_Status.Text = model.Pay_Status.ToString();
            this.lblOrder_Status.Text = model.Order_Status.ToString();
            this.lblGoods_Money.Text = model.Goods_Money.ToString();
            this.lblDelivery_Money.Text = model.Delivery_Money.ToString();
            this.lblPay_Date.Text = model.Pay_Date.ToString();
            this.lblReceive_Date.Text = model.Receive_Date.ToString();
            this.lblClosed_Date.Text = model.Closed_Date.ToString();

        }

        #endregion
    }
}

/*
 * Displays one second-level goods type read-only, looked up from the id request parameter on the
 * first load. The parent type appears in lblGT1_ID as its raw id, not as a name. Unlike the
 * first-level show page, this class derives from PageBase.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FENNEZA.Utility;

namespace FENNEZA
{
    namespace Admin
    {
        namespace GoodsType2
        {
            public partial class Show : PageBase
            {
                /// <summary>
                /// Holds the requested id only during a first load that had a non-blank id. On
                /// postbacks and id-less requests, the new page instance leaves this field as an
                /// empty string.
                /// </summary>
                public string strid = "";
                protected void Page_Load(object sender, EventArgs e)
                {
                    if (!this.Page.IsPostBack)
                    {
                        if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                        {
                            strid = Request.Params["id"];
                            string vGT2_ID = strid;
                            ShowInfo(vGT2_ID);
                        }
                    }
                }
                private void ShowInfo(string GT2_ID)
                {
                    BLL.Goods_Type2 bll = new BLL.Goods_Type2();
                    Model.Goods_Type2 model = bll.GetModel(GT2_ID);
                    this.lblGT2_ID.Text = model.GT2_ID;
                    this.lblGT2_Name.Text = model.GT2_Name;
                    this.lblGT1_ID.Text = model.GT1_ID;
                }
            }
        }
    }

}

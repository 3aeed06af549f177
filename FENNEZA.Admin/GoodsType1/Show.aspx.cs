/*
 * Displays one first-level goods type read-only, looked up from the id request parameter on the
 * first load. The business type appears in lblB_TypeID as its raw id, not as a name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FENNEZA.Utility;

namespace FENNEZA.Admin
{
    namespace GoodsType1
    {
        public partial class Show : System.Web.UI.Page
        {
            /// <summary>
            /// Holds the requested id only during a first load that had a non-blank id. A new page
            /// instance is created per request, so on any other request this field is an empty
            /// string.
            /// </summary>
            public string strid = "";
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!this.Page.IsPostBack)
                {
                    if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                    {
                        strid = Request.Params["id"];
                        string vGT1_ID = strid;
                        ShowInfo(vGT1_ID);
                    }
                }
            }
            private void ShowInfo(string GT1_ID)
            {
                BLL.Goods_Type1 bll = new BLL.Goods_Type1();
                Model.Goods_Type1 model = bll.GetModel(GT1_ID);
                this.lblGT1_ID.Text = model.GT1_ID;
                this.lblGT1_Name.Text = model.GT1_Name;
                this.lblB_TypeID.Text = model.B_TypeID;
            }
        }
    }
}

/*
 * Edits one first-level goods type, named by the id request parameter. The first load binds every
 * business type before ShowInfo selects the record's one, because a value can only be selected
 * once the list holds it. The key is kept in a label so it is still there on the save postback.
 * Saving reads the record again, writes the name and business type over it, and updates it.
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
        public partial class Modify : PageBase
        {
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!this.Page.IsPostBack)
                {
                    BindBusinessType();
                    // The id must be present and not blank. Without it only the business-type list
                    // is filled.
                    if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                    {
                        string vGT1_ID = Request.Params["id"];
                        ShowInfo(vGT1_ID);
                    }
                }
            }
            private void BindBusinessType()
            {
                BindDrowDownList(ddlBusinessType, new BLL.Business_Type().GetAllList(), "B_TypeName", "B_TypeID", true);
            }
            private void ShowInfo(string GT1_ID)
            {
                BLL.Goods_Type1 bll = new BLL.Goods_Type1();
                Model.Goods_Type1 model = bll.GetModel(GT1_ID);
                this.lblGT1_ID.Text = model.GT1_ID;
                this.txtGT1_Name.Text = model.GT1_Name;
                this.ddlBusinessType.SelectedValue = model.B_TypeID;
            }
            public void btnSave_Click(object sender, EventArgs e)
            {
                string strErr = "";
                if (this.txtGT1_Name.Text.Trim().Length == 0)
                {
                    strErr += "GT1_Name不能为空！\\n";
                }
                // Index 0 counts as no business type chosen.
                if (ddlBusinessType.SelectedIndex < 1)
                {
                    strErr += "B_TypeID不能为空！\\n";
                }

                if (strErr != "")
                {
                    MessageBox.Show(this, strErr);
                    return;
                }

                // The key is read from the label that ShowInfo filled, because the label's text
                // survives postbacks through view state by default.
                string vGT1_ID = this.lblGT1_ID.Text;
                string vGT1_Name = this.txtGT1_Name.Text;
                string vB_TypeID = this.ddlBusinessType.SelectedValue;

                BLL.Goods_Type1 bll = new BLL.Goods_Type1();
                // The stored record is reloaded, and only the name and business type are written
                // over it before the update.
                Model.Goods_Type1 model = bll.GetModel(vGT1_ID);
                model.GT1_ID = vGT1_ID;
                model.GT1_Name = vGT1_Name;
                model.B_TypeID = vB_TypeID;
                
                bll = new BLL.Goods_Type1();

                bll.Update(model);
                MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");


            }
            public void btnCancle_Click(object sender, EventArgs e)
            {
                Response.Redirect("list.aspx");
            }
        }
    }
}

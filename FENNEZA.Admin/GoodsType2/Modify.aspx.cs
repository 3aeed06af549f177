/*
 * Edits one second-level goods type, named by the id request parameter. The first load binds every
 * first-level type before ShowInfo selects the record's parent, because a value can only be
 * selected once the list holds it. The key is kept in a label so it is still there on the save
 * postback. Saving reads the record again, overwrites its name and parent type, and updates it.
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
    namespace GoodsType2
    {
        public partial class Modify : PageBase
        {
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!this.Page.IsPostBack)
                {
                    BindGoodsType1();
                    // The id must be present and not blank. Without it only the first-level list
                    // is filled.
                    if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                    {
                        string vGT2_ID = Request.Params["id"];
                        ShowInfo(vGT2_ID);
                    }
                }
            }

            private void BindGoodsType1()
            {
                BindDrowDownList(ddlGoodsType1, new BLL.Goods_Type1().GetModelList(""), "GT1_Name", "GT1_ID", true);
            }

            private void ShowInfo(string GT2_ID)
            {
                BLL.Goods_Type2 bll = new BLL.Goods_Type2();
                Model.Goods_Type2 model = bll.GetModel(GT2_ID);
                this.lblGT2_ID.Text = model.GT2_ID;
                this.txtGT2_Name.Text = model.GT2_Name;
                this.ddlGoodsType1.SelectedValue = model.GT1_ID;
            }
            public void btnSave_Click(object sender, EventArgs e)
            {
                string strErr = "";
                if (this.txtGT2_Name.Text.Trim().Length == 0)
                {
                    strErr += "GT2_Name不能为空！\\n";
                }
                // Index 0 counts as no first-level type chosen.
                if (this.ddlGoodsType1.SelectedIndex < 1)
                {
                    strErr += "GT1_ID不能为空！\\n";
                }

                if (strErr != "")
                {
                    MessageBox.Show(this, strErr);
                    return;
                }

                // The key is read from the label that ShowInfo filled, because the label's text
                // survives postbacks through view state by default.
                string vGT2_ID = this.lblGT2_ID.Text;
                string vGT2_Name = this.txtGT2_Name.Text;
                string vGT1_ID = this.ddlGoodsType1.SelectedValue;

                BLL.Goods_Type2 bll = new BLL.Goods_Type2();
                // The stored record is reloaded, and only the name and parent id are written over
                // it before the update.
                Model.Goods_Type2 model = bll.GetModel(vGT2_ID);
                model.GT2_ID = vGT2_ID;
                model.GT2_Name = vGT2_Name;
                model.GT1_ID = vGT1_ID;

                bll = new BLL.Goods_Type2();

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

/*
 * Runs the admin form that creates a second-level goods type under a chosen first-level type. The
 * first load binds every first-level type. Saving requires a name and a first-level choice, gives
 * the record a new GUID key, adds it, and passes add.aspx to MessageBox.ShowAndRedirect.
 */
using FENNEZA.Utility;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace FENNEZA
{
    namespace Admin
    {
        namespace GoodsType2
        {
            public partial class Add : PageBase
            {
                protected void Page_Load(object sender, EventArgs e)
                {
                    if (!IsPostBack)
                    {
                        BindGoodsType1();
                    }
                }
                private void BindGoodsType1()
                {
                    // An empty filter string returns every first-level type, with GT1_Name shown
                    // as the text and GT1_ID as the value.
                    base.BindDrowDownList(ddlGoodsType1, new BLL.Goods_Type1().GetModelList(""), "GT1_Name", "GT1_ID", true);
                }
                protected void btnSave_Click(object sender, EventArgs e)
                {
                    string strErr = "";
                    if (this.txtGT2_Name.Text.Trim().Length == 0)
                    {
                        strErr += "GT2_Name不能为空！\\n";
                    }
                    // Index 0 counts as no first-level type chosen. Both checks run, so both
                    // messages can be shown at once.
                    if (this.ddlGoodsType1.SelectedIndex < 1)
                    {
                        strErr += "GT1_ID不能为空！\\n";
                    }


                    if (strErr != "")
                    {
                        MessageBox.Show(this, strErr);
                        return;
                    }

                    // The key is generated here, so every successful save adds a new record rather
                    // than changing an existing one.
                    string vGT2_ID = DBParameter.GetGuid();
                    string vGT2_Name = this.txtGT2_Name.Text;
                    string vGT1_ID = this.ddlGoodsType1.SelectedValue;

                    Model.Goods_Type2 model = new Model.Goods_Type2();
                    model.GT2_ID = vGT2_ID;
                    model.GT2_Name = vGT2_Name;
                    model.GT1_ID = vGT1_ID;

                    BLL.Goods_Type2 bll = new BLL.Goods_Type2();
                    bll.Add(model);
                    MessageBox.ShowAndRedirect(this, "保存成功！", "add.aspx");

                }
                public void btnCancle_Click(object sender, EventArgs e)
                {
                    Response.Redirect("list.aspx");
                }
            }
        }
    }
}

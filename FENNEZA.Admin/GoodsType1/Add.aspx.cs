/*
 * Runs the admin form that creates a first-level goods type tied to a business type. The first
 * load binds every business type. Saving requires a name and a chosen business type, gives the
 * record a new GUID key, adds it, and passes add.aspx to MessageBox.ShowAndRedirect.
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

namespace FENNEZA.Admin
{
    namespace GoodsType1
    {
        public partial class Add : PageBase
        {
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!IsPostBack)
                {
                    BindBusinessType();
                }
            }
            private void BindBusinessType()
            {
                // GetAllList supplies every business type, with no filter.
                BindDrowDownList(ddlBusinessType, new BLL.Business_Type().GetAllList(), "B_TypeName", "B_TypeID", true);
            }
            protected void btnSave_Click(object sender, EventArgs e)
            {
                string strErr = "";
                if (this.txtGT1_Name.Text.Trim().Length == 0)
                {
                    strErr += "GT1_Name不能为空！\\n";
                }
                // Index 0 counts as no business type chosen. Both checks run before the method
                // returns, so both messages can appear together.
                if (this.ddlBusinessType.SelectedIndex < 1)
                {
                    strErr += "B_TypeID不能为空！\\n";
                }
                if (strErr != "")
                {
                    MessageBox.Show(this, strErr);
                    return;
                }
                // The key is generated here rather than read from the form, so each save creates a
                // new record.
                string vGT1_ID = DBParameter.GetGuid();
                string vGT1_Name = this.txtGT1_Name.Text;
                string vB_TypeID = this.ddlBusinessType.SelectedValue;
                Model.Goods_Type1 model = new Model.Goods_Type1();
                model.GT1_ID = vGT1_ID;
                model.GT1_Name = vGT1_Name;
                model.B_TypeID = vB_TypeID;
                BLL.Goods_Type1 bll = new BLL.Goods_Type1();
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

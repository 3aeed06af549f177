/*
 * Saves a new business type from a single name field and, on success, returns to a blank add form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FENNEZA.Utility;

namespace FENNEZA.Admin.BusinessType
{
    public class Add : PageBase
    {
        protected System.Web.UI.WebControls.TextBox txtB_TypeName;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnCancle;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Errors collect in err so more checks can be appended. Any error shows a message and
        /// stops before anything is written.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            #region 数据有效性验证
            string err = "";
            if (txtB_TypeName.Text.Trim().Length == 0)
            {
                err += "B_TypeName不能为空！\\n";
            }


            if (err != "")
            {
                MessageBox.Show(this, err);
                return;
            }
            #endregion

            #region 输入数据

            // Each save gets a fresh key from DBParameter.GetGuid, so saving the same name twice
            // creates two records.
            string B_TypeID = DBParameter.GetGuid();
            // The untrimmed text is stored even though only its trimmed form was checked.
            string B_TypeName = txtB_TypeName.Text;

            #endregion

            #region 保存数据库
            Model.Business_Type model = new Model.Business_Type();

            model.B_TypeID = B_TypeID;
            model.B_TypeName = B_TypeName;


            BLL.Business_Type bll = new BLL.Business_Type();
            bll.Add(model);
            #endregion

            MessageBox.ShowAndRedirect(this, "保存成功！", "add.aspx");
        }

        public void btnCancle_Click(object sender, EventArgs e)
        {
            //返回列表页
            Response.Redirect("list.aspx");
        }
    }
}

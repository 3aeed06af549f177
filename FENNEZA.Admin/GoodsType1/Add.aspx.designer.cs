namespace FENNEZA.Admin.GoodsType1
{
    public partial class Add
    {
        protected global::System.Web.UI.WebControls.TextBox txtGT1_Name;
        protected global::System.Web.UI.WebControls.DropDownList ddlBusinessType;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}

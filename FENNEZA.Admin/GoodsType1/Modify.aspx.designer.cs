namespace FENNEZA.Admin.GoodsType1
{
    public partial class Modify
    {
        protected global::System.Web.UI.WebControls.Label lblGT1_ID;
        protected global::System.Web.UI.WebControls.TextBox txtGT1_Name;
        protected global::System.Web.UI.WebControls.DropDownList ddlBusinessType;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}

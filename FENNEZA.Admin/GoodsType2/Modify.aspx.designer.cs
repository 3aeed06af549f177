namespace FENNEZA.Admin.GoodsType2
{
    public partial class Modify
    {
        protected global::System.Web.UI.WebControls.Label lblGT2_ID;
        protected global::System.Web.UI.WebControls.TextBox txtGT2_Name;
        protected global::System.Web.UI.WebControls.DropDownList ddlGoodsType1;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}

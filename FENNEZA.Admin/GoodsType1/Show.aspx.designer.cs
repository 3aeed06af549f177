namespace FENNEZA.Admin.GoodsType1
{
    public partial class Show
    {
        protected global::System.Web.UI.WebControls.Label lblGT1_ID;
        protected global::System.Web.UI.WebControls.Label lblGT1_Name;
        protected global::System.Web.UI.WebControls.Label lblB_TypeID;
    }
}

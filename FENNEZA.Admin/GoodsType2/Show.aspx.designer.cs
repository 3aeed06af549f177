namespace FENNEZA.Admin.GoodsType2
{
    public partial class Show
    {
        protected global::System.Web.UI.WebControls.Label lblGT2_ID;
        protected global::System.Web.UI.WebControls.Label lblGT2_Name;
        protected global::System.Web.UI.WebControls.Label lblGT1_ID;
    }
}

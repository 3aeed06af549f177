namespace FENNEZA.Admin.GoodsType1
{
    public partial class List
    {
        protected global::System.Web.UI.WebControls.TextBox txtKeyword;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gridView;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}

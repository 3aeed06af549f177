namespace FENNEZA.Admin.Goods
{
    public partial class Add
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlBusinessType;
        protected global::System.Web.UI.WebControls.DropDownList ddlGoodsType1;
        protected global::System.Web.UI.WebControls.DropDownList ddlGoodsType2;
        protected global::System.Web.UI.WebControls.TextBox txtGoods_Name;
        protected global::System.Web.UI.WebControls.Image imgGoods;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.FileUpload imgUpload;
        protected global::System.Web.UI.WebControls.Button btnUploadImage;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtInfo;
        protected global::System.Web.UI.WebControls.TextBox txtGoods_Unit;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}

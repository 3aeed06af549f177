/*
 * Runs the admin form that creates one goods record. On first load it fills the business-type
 * list. Choosing a business type fills the first-level type list filtered by it, and choosing a
 * first-level type fills the second-level list filtered by that. An image is uploaded in its own
 * postback, and its stored file name is kept in view state so a later save, in a different
 * postback, can still read it. Saving checks the required fields, builds a model with a new GUID
 * key and the chosen type ids, adds it, and then passes a success message and add.aspx to
 * MessageBox.ShowAndRedirect.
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
using System.IO;

namespace FENNEZA
{
    namespace Admin
    {
        namespace Goods
        {
            public partial class Add : PageBase
            {
                protected void Page_Load(object sender, EventArgs e)
                {
                    // Lists are bound only on the first request. On postbacks the drop-down lists
                    // keep their items through view state by default, so rebinding here would
                    // reset the user's choices.
                    if (!IsPostBack)
                    {
                        BindBusenessType();
                    }
                }

                /// <summary>
                /// Across this page, index 0 is treated as no selection. Picking it leaves the
                /// first-level list as it was.
                /// </summary>
                protected void ddlBusinessType_SelectedIndexChanged(object sender, EventArgs e)
                {
                    if (this.ddlBusinessType.SelectedIndex > 0)
                    {
                        BindGoodsType1();
                    }
                }

                protected void ddlGoodsType1_SelectedIndexChanged(object sender, EventArgs e)
                {
                    if (ddlGoodsType1.SelectedIndex > 0)
                        BindGoodsType2();
                }

                private void BindBusenessType()
                {
                    // The empty filter string is passed to GetModelList. Each item shows
                    // B_TypeName as its text and submits B_TypeID as its value.
                    base.BindDrowDownList(this.ddlBusinessType, new BLL.Business_Type().GetModelList(""), "B_TypeName", "B_TypeID", true);
                }
                private void BindGoodsType1()
                {
                    // The selected business type id is placed inside a quoted filter. Doubling
                    // each single quote keeps the value within the literal, so ab'c becomes
                    // B_TypeID='ab''c'.
                    base.BindDrowDownList(this.ddlGoodsType1,
                        new BLL.Goods_Type1().GetModelList(string.Format(" B_TypeID='{0}'", ddlBusinessType.SelectedValue.Replace("'", "''"))), "GT1_Name", "GT1_ID", true);
                }
                private void BindGoodsType2()
                {
                    // The second-level list is filtered by whichever first-level id is selected at
                    // the moment of the call, quoted the same way as above.
                    base.BindDrowDownList(this.ddlGoodsType2,
                        new BLL.Goods_Type2().GetModelList(string.Format(" GT1_ID='{0}'", ddlGoodsType1.SelectedValue.Replace("'", "''"))), "GT2_Name", "GT2_ID", true);
                }

                protected void btnSave_Click(object sender, EventArgs e)
                {
                    // Each failed check appends a message ending in the two characters backslash
                    // and n, which is not a C# newline. All the messages are shown together, and
                    // nothing is saved if any check fails.
                    string strErr = "";
                    if (this.ddlGoodsType1.SelectedIndex < 1)
                    {
                        strErr += "GT1_ID不能为空！\\n";
                    }
                    if (this.ddlGoodsType2.SelectedIndex < 1)
                    {
                        strErr += "GT2_ID不能为空！\\n";
                    }
                    if (this.txtGoods_Name.Text.Trim().Length == 0)
                    {
                        strErr += "Goods_Name不能为空！\\n";
                    }
                    if (txtGoods_Unit.Text.Trim().Length == 0)
                    {
                        strErr += "Goods_Unit不能为空！\\n";
                    }
                    if (strErr != "")
                    {
                        MessageBox.Show(this, strErr);
                        return;
                    }
                    // The key is generated here rather than read from the form. Only the first two
                    // type levels come from the form: GT3_ID and GT4_ID are stored as empty
                    // strings, and the business type picked above only filters the lists and is
                    // not stored.
                    string vGoods_ID = DBParameter.GetGuid();
                    string vGT1_ID = this.ddlGoodsType1.SelectedValue;
                    string vGT2_ID = this.ddlGoodsType2.SelectedValue;
                    string vGT3_ID = "";
                    string vGT4_ID = "";
                    string vGoods_Name = this.txtGoods_Name.Text;
                    // This is empty when no image was uploaded while the form was open, and the
                    // record is then saved with an empty image name.
                    string vGoods_Image = vGoodsImage;
                    string vGoods_Description = this.txtInfo.Value;
                    string vGoods_Unit = this.txtGoods_Unit.Text;
                    Model.Goods_List model = new Model.Goods_List();
                    model.Goods_ID = vGoods_ID;
                    model.GT1_ID = vGT1_ID;
                    model.GT2_ID = vGT2_ID;
                    model.GT3_ID = vGT3_ID;
                    model.GT4_ID = vGT4_ID;
                    model.Goods_Name = vGoods_Name;
                    model.Goods_Image = vGoods_Image;
                    model.Goods_Description = vGoods_Description;
                    model.Goods_Unit = vGoods_Unit;
                    BLL.Goods_List bll = new BLL.Goods_List();
                    bll.Add(model);
                    MessageBox.ShowAndRedirect(this, "保存成功！", "add.aspx");
                }
                public void btnCancle_Click(object sender, EventArgs e)
                {
                    Response.Redirect("list.aspx");
                }
                /// <summary>
                /// Carries the uploaded image's file name from the upload postback to the save
                /// postback. Returns an empty string when view state has no entry.
                /// </summary>
                private string vGoodsImage
                {
                    get
                    {
                        if (ViewState["vGoodsImage"] == null)
                        {
                            return "";
                        }
                        else
                        {
                            return ViewState["vGoodsImage"].ToString();
                        }
                    }
                    set
                    {
                        ViewState["vGoodsImage"] = value;
                    }
                }

                protected void btnUploadImage_Click(object sender, EventArgs e)
                {
                    // A zero length means no file was chosen, and in that case the click does
                    // nothing.
                    if (this.imgUpload.PostedFile.ContentLength > 0)
                    {
                        if (imgUpload.PostedFile.ContentLength > Common.MAXIMAGESIZE)
                        {
                            // Integer division converts the byte limit into whole kilobytes,
                            // rounding down. For example, a limit of 150000 bytes would be shown
                            // as 146.
                            MessageBox.Show(this, string.Format("APP端显示的图片不能大于{0}K", Common.MAXIMAGESIZE / 1024));
                            return;
                        }


                        if (Common.CheckAPPImageExtension(Path.GetExtension(imgUpload.FileName)))
                        {
                            Utility.UploadFiles up = new UploadFiles();
                            // The name returned by UploadImg is stored in view state, then joined
                            // to the goods image folder with a slash for the preview. This same
                            // name is what btnSave_Click saves. A file with a wrong extension
                            // changes neither the name nor the preview.
                            vGoodsImage = up.UploadImg(imgUpload.PostedFile, Common.GoodsImageFolder());
                            imgGoods.ImageUrl = Common.GoodsImageFolder() + "/" + vGoodsImage;
                        }
                        else
                        {
                            MessageBox.Show(this, string.Format("图片后缀错误，标准的图片格式应该是{0}", Common.APPImageExtension()));
                        }

                    }
                }
            }
        }

    }
}

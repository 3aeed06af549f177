/*
 * Runs the admin form that edits one existing goods record, named by the id request parameter. The
 * first load lists every first-level type and loads the record. It then selects the record's
 * first-level type, binds the matching second-level types and selects the stored one. The record's
 * id is kept in a label and its image file name in view state, so both survive the postbacks from
 * an upload or a type change. Saving reads the record again, overwrites the edited fields and
 * updates it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FENNEZA.Utility;
using System.IO;

namespace FENNEZA
{
    namespace Admin
    {
        namespace Goods
        {
            public partial class Modify : PageBase
            {
                protected void Page_Load(object sender, EventArgs e)
                {
                    if (!this.Page.IsPostBack)
                    {
                        BindGoodsType1();
                        // The id must be present and not blank, but the untrimmed value is what
                        // gets passed on. Without an id the form stays empty apart from the
                        // first-level list.
                        if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                        {
                            string vGoods_ID = Request.Params["id"];
                            ShowInfo(vGoods_ID);
                        }
                    }
                }
                protected void ddlGoodsType1_SelectedIndexChanged(object sender, EventArgs e)
                {
                    // Index 0 counts as no selection, and picking it leaves the second-level list
                    // as it was.
                    if (ddlGoodsType1.SelectedIndex > 0)
                        BindGoodsType2();
                }

                private void BindGoodsType1()
                {
                    // Unlike the add form, no business-type step filters this list, so every
                    // first-level type is offered.
                    BindDrowDownList(ddlGoodsType1, new BLL.Goods_Type1().GetModelList(""), "GT1_Name", "GT1_ID", true);
                }
                private void BindGoodsType2()
                {
                    BindDrowDownList(ddlGoodsType2,
                        new BLL.Goods_Type2().GetModelList(string.Format(" GT1_ID='{0}'", ddlGoodsType1.SelectedValue.Replace("'", "''"))), "GT2_Name", "GT2_ID", true);
                }

                private void ShowInfo(string Goods_ID)
                {
                    BLL.Goods_List bll = new BLL.Goods_List();
                    Model.Goods_List model = bll.GetModel(Goods_ID);
                    this.lblGoods_ID.Text = model.Goods_ID;
                    // The order matters here. The first-level value is selected before
                    // BindGoodsType2 runs, because that method builds its filter from
                    // ddlGoodsType1.SelectedValue. The second-level value can only be selected
                    // once its list has been bound.
                    this.ddlGoodsType1.SelectedValue = model.GT1_ID;
                    BindGoodsType2();
                    this.ddlGoodsType2.SelectedValue = model.GT2_ID;
                    this.txtGoods_Name.Text = model.Goods_Name;
                    // Seeding the view-state image name with the stored one means that saving
                    // without a new upload keeps the existing image.
                    vGoodsImage = model.Goods_Image;
                    imgGoods.ImageUrl = Common.GoodsImageFolder() + "/" + model.Goods_Image;
                    this.txtInfo.Value = model.Goods_Description;
                    this.txtGoods_Unit.Text = model.Goods_Unit;
                }
                public void btnSave_Click(object sender, EventArgs e)
                {
                    // Uses the same checks as the add form. Every failed check adds its message,
                    // and any message stops the save.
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
                    // The key comes from the label that ShowInfo filled on the first load. Label
                    // text is held in view state by default, so it is still present on this
                    // postback.
                    string vGoods_ID = this.lblGoods_ID.Text;
                    string vGT1_ID = this.ddlGoodsType1.SelectedValue;
                    string vGT2_ID = this.ddlGoodsType2.SelectedValue;
                    string vGT3_ID = "";
                    string vGT4_ID = "";
                    string vGoods_Name = this.txtGoods_Name.Text;
                    string vGoods_Image = vGoodsImage;
                    string vGoods_Description = this.txtInfo.Value;
                    string vGoods_Unit = this.txtGoods_Unit.Text;
                    BLL.Goods_List bll = new BLL.Goods_List();
                    // The stored record is loaded first and the form's values are written over it.
                    // Any properties this page does not set keep their stored values.
                    Model.Goods_List model = bll.GetModel(vGoods_ID);
                    model.Goods_ID = vGoods_ID;
                    model.GT1_ID = vGT1_ID;
                    model.GT2_ID = vGT2_ID;
                    // GT3_ID and GT4_ID are set to empty strings on every save, whatever they held
                    // before.
                    model.GT3_ID = vGT3_ID;
                    model.GT4_ID = vGT4_ID;
                    model.Goods_Name = vGoods_Name;
                    model.Goods_Image = vGoods_Image;
                    model.Goods_Description = vGoods_Description;
                    model.Goods_Unit = vGoods_Unit;
                    bll = new BLL.Goods_List();

                    bll.Update(model);
                    MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");


                }
                public void btnCancle_Click(object sender, EventArgs e)
                {
                    Response.Redirect("list.aspx");
                }

                /// <summary>
                /// This is the same view-state carrier as in the add form, except that it starts
                /// out holding the record's stored image name.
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
                    if (this.imgUpload.PostedFile.ContentLength > 0)
                    {
                        if (imgUpload.PostedFile.ContentLength > Common.MAXIMAGESIZE)
                        {
                            // Integer division shows the byte limit in whole kilobytes, rounded
                            // down.
                            MessageBox.Show(this, string.Format("APP端显示的图片不能大于{0}K", Common.MAXIMAGESIZE / 1024));
                            return;
                        }


                        if (Common.CheckAPPImageExtension(Path.GetExtension(imgUpload.FileName)))
                        {
                            Utility.UploadFiles up = new UploadFiles();
                            // A successful upload replaces the image name that btnSave_Click will
                            // store and updates the preview. An oversized file or a wrong
                            // extension leaves both unchanged.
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

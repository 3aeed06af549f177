/*
 * Tests the catalogue pages through a signed-in Browser: business types, first- and second-level
 * goods categories, and goods. Parent rows are created directly through the BLL classes with new
 * Guid ids, while the row under test goes through the add page, is found with one search, checked
 * and changed on the modify and show pages, and deleted by ticking its row. Find and DeleteTicked
 * rely on each list row linking to Show.aspx and Modify.aspx by id. The goods test also walks the
 * drop-downs that reload by postback and an image upload, and the last test checks refusals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static FENNEZA.Tests.Browser;

namespace FENNEZA.Tests
{
    /// <summary>The catalogue pages: business types, two levels of categories, goods.</summary>
    public class CatalogueTests
    {
        /// <summary>
        /// Image bytes posted as an upload; the goods test later fetches the stored copy back.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        /// <summary>
        /// Adds a business type through the BLL under a new Guid and returns that id, the value the
        /// drop-downs and lists show.
        /// </summary>
        private static string Bt(string name)
        {
            string id = Guid.NewGuid().ToString();
            new BLL.Business_Type().Add(new Model.Business_Type { B_TypeID = id, B_TypeName = name });
            return id;
        }

        /// <summary>
        /// Adds a first-level category under the given business type id and returns its new id.
        /// </summary>
        private static string Gt1(string name, string bt)
        {
            string id = Guid.NewGuid().ToString();
            new BLL.Goods_Type1().Add(new Model.Goods_Type1 { GT1_ID = id, GT1_Name = name, B_TypeID = bt });
            return id;
        }

        /// <summary>
        /// Adds a second-level category under the given first-level id and returns its new id.
        /// </summary>
        private static string Gt2(string name, string gt1)
        {
            string id = Guid.NewGuid().ToString();
            new BLL.Goods_Type2().Add(new Model.Goods_Type2 { GT2_ID = id, GT2_Name = name, GT1_ID = gt1 });
            return id;
        }

        /// <summary>Searches the list for the name; asserts one row is found and returns its id.</summary>
        private static string Find(Browser b, string dir, string name)
        {
            b.Get(dir + "list.aspx");
            b.Click("btnSearch", F("txtKeyword", name));
            // Ids are read from the Show links, one per result row, so Single fails when the
            // search finds none or several.
            var ids = Regex.Matches(b.Html, "Show\\.aspx\\?id=([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Single(ids);
            Assert.Contains("Modify.aspx?id=" + ids[0], b.Html);
            return ids[0];
        }

        /// <summary>Ticks the only row the search finds and deletes it.</summary>
        private static void DeleteTicked(Browser b, string dir, string name)
        {
            string id = Find(b, dir, name);
            // The keyword is posted again so the page returned after the delete stays filtered to
            // this name; the id missing from it shows the row is gone.
            b.Click("btnDelete", F("txtKeyword", name, "DeleteThis", "on"));
            Assert.DoesNotContain("id=" + id, b.Html);
        }

        /// <summary>
        /// Returns the value when its option is marked selected, with selected written before
        /// value, and otherwise a text naming it, so an Assert.Equal failure shows which option was
        /// not chosen.
        /// </summary>
        private static string Selected(string html, string value)
        {
            return Regex.IsMatch(html, "<option selected=\"selected\" value=\"" + value + "\"") ? value : "not selected: " + value;
        }

        [Fact]
        public void BusinessTypes()
        {
            var b = Browser.SignIn();
            // other is the id of a type created directly, which the search for name must leave
            // out.
            string name = "BT" + Uid(), other = Bt("BO" + Uid());
            b.Get("/BusinessType/add.aspx");
            b.Click("btnSave", F("txtB_TypeName", name));
            Assert.Contains("保存成功", b.Html);
            string id = Find(b, "/BusinessType/", name);
            Assert.DoesNotContain(other, b.Html);

            b.Get("/BusinessType/Modify.aspx?id=" + id);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            b.Click("btnSave", F("txtB_TypeName", name + "m"));
            Assert.Contains("保存成功", b.Html);
            b.Get("/BusinessType/Show.aspx?id=" + id);
            Assert.Contains(">" + name + "m<", b.Html);
            // The Show page displays the generated id as well as the name.
            Assert.Contains(">" + id + "<", b.Html);

            DeleteTicked(b, "/BusinessType/", name);
        }

        [Fact]
        public void GoodsCategoriesLevel1()
        {
            var b = Browser.SignIn();
            // bt2 exists so the add page can be checked to list business types and the modify page
            // can move the category to it.
            string u = Uid(), name = "GA" + u, bt = Bt("业务" + u), bt2 = Bt("业务2" + u);
            // A sibling category under bt with another name, which Find's single-row check must
            // exclude.
            Gt1("GO" + u, bt);
            b.Get("/GoodsType1/add.aspx");
            Assert.Contains("业务2" + u, b.Html);
            b.Click("btnSave", F("ddlBusinessType", bt, "txtGT1_Name", name));
            Assert.Contains("保存成功", b.Html);
            string id = Find(b, "/GoodsType1/", name);
            // The list shows the parent business type by its id.
            Assert.Contains(">" + bt + "<", b.Html);

            b.Get("/GoodsType1/Modify.aspx?id=" + id);
            // Selected gives back bt only when the modify page preselects the stored parent.
            Assert.Equal(bt, Selected(b.Html, bt));
            b.Click("btnSave", F("ddlBusinessType", bt2, "txtGT1_Name", name + "m"));
            Assert.Contains("保存成功", b.Html);
            b.Get("/GoodsType1/Show.aspx?id=" + id);
            Assert.Contains(">" + name + "m<", b.Html);
            Assert.Contains(">" + bt2 + "<", b.Html);

            DeleteTicked(b, "/GoodsType1/", name);
        }

        [Fact]
        public void GoodsCategoriesLevel2()
        {
            var b = Browser.SignIn();
            string u = Uid(), name = "GB" + u, bt = Bt("业务" + u), g1 = Gt1("一级" + u, bt), g1b = Gt1("一级b" + u, bt);
            // A sibling under g1 with another name, for Find to exclude; g1b is the parent the
            // modify step moves to.
            Gt2("GO" + u, g1);
            b.Get("/GoodsType2/add.aspx");
            Assert.Contains("一级b" + u, b.Html);
            b.Click("btnSave", F("ddlGoodsType1", g1, "txtGT2_Name", name));
            Assert.Contains("保存成功", b.Html);
            string id = Find(b, "/GoodsType2/", name);
            Assert.Contains(">" + g1 + "<", b.Html);

            b.Get("/GoodsType2/Modify.aspx?id=" + id);
            Assert.Equal(g1, Selected(b.Html, g1));
            b.Click("btnSave", F("ddlGoodsType1", g1b, "txtGT2_Name", name + "m"));
            Assert.Contains("保存成功", b.Html);
            b.Get("/GoodsType2/Show.aspx?id=" + id);
            Assert.Contains(">" + name + "m<", b.Html);
            Assert.Contains(">" + g1b + "<", b.Html);

            DeleteTicked(b, "/GoodsType2/", name);
        }

        [Fact]
        public void Goods()
        {
            var b = Browser.SignIn();
            string u = Uid(), name = "GD" + u, bt = Bt("业务" + u), g1 = Gt1("一级" + u, bt), g2 = Gt2("二级" + u, g1), g2b = Gt2("二级b" + u, g1);
            // A first-level category under another business type, which the filtered drop-down
            // must not offer.
            Gt1("别的一级" + u, Bt("别的" + u));
            // An existing goods row under g1 and g2 with a different name, for the list search to
            // exclude.
            new BLL.Goods_List().Add(new Model.Goods_List { Goods_ID = Guid.NewGuid().ToString(), GT1_ID = g1, GT2_ID = g2, GT3_ID = "", GT4_ID = "", Goods_Name = "GO" + u, Goods_Image = "", Goods_Description = "", Goods_Unit = "个" });

            b.Get("/Goods/add.aspx");
            Assert.Matches("<form[^>]*enctype=\"multipart/form-data\"", b.Html);
            // Exactly two selects post back on change: the business type and first-level category
            // lists.
            Assert.Equal(2, Regex.Matches(b.Html, "<select[^>]*onchange=\"[^\"]*__doPostBack").Count);
            // Choosing the business type posts back and reloads the first-level list with that
            // type's categories only.
            b.PostBack("ddlBusinessType", F("ddlBusinessType", bt));
            Assert.Contains("一级" + u, b.Html);
            Assert.DoesNotContain("别的一级" + u, b.Html);
            // Choosing the first-level category fills the second-level list; the business type is
            // sent too so it stays chosen.
            b.PostBack("ddlGoodsType1", F("ddlBusinessType", bt, "ddlGoodsType1", g1));
            Assert.Contains("二级b" + u, b.Html);
            var form = F("ddlBusinessType", bt, "ddlGoodsType1", g1, "ddlGoodsType2", g2, "txtGoods_Name", name, "txtGoods_Unit", "个", "txtInfo", "描述" + u);
            // The file is sent as a.PNG, while the path read back must end in lowercase .png under
            // /UploadFiles/Goods/.
            b.Post(new Dictionary<string, string>(form) { { "btnUploadImage", "x" } }, "imgUpload", "a.PNG", Png);
            string img = Regex.Match(b.Html, "src=\"(/UploadFiles/Goods/[^\"]+\\.png)\"").Groups[1].Value;
            Assert.NotEqual("", img);
            // The save sends no file, only these fields and the upload page's hidden fields, so
            // the image path must travel in those hidden fields.
            b.Click("btnSave", form);
            Assert.Contains("保存成功", b.Html);

            string id = Find(b, "/Goods/", name);
            b.Get("/Goods/Show.aspx?id=" + id);
            Assert.Contains("src=\"" + img + "\"", b.Html);
            Assert.Contains(">描述" + u + "<", b.Html);
            Assert.Contains(">" + g2 + "<", b.Html);
            // Fetching the image's own path checks the file was stored where the page points, with
            // the uploaded content.
            b.Get(img);
            Assert.Contains("IHDR", b.Html);

            b.Get("/Goods/Modify.aspx?id=" + id);
            Assert.Equal(g2, Selected(b.Html, g2));
            Assert.Contains("src=\"" + img + "\"", b.Html);
            // No ddlBusinessType and no new file are sent; the image must survive the modify save
            // unchanged.
            b.Click("btnSave", F("ddlGoodsType1", g1, "ddlGoodsType2", g2b, "txtGoods_Name", name + "m", "txtGoods_Unit", "箱", "txtInfo", "新描述"));
            Assert.Contains("保存成功", b.Html);
            b.Get("/Goods/Show.aspx?id=" + id);
            Assert.Contains(">" + name + "m<", b.Html);
            Assert.Contains(">箱<", b.Html);
            Assert.Contains(">" + g2b + "<", b.Html);
            Assert.Contains("src=\"" + img + "\"", b.Html);

            DeleteTicked(b, "/Goods/", name);
        }

        [Fact]
        public void PagesRefuseEmptyFieldsAndBadImages()
        {
            var b = Browser.SignIn();
            b.Get("/BusinessType/add.aspx");
            // A name of only a space is refused like an empty one.
            b.Click("btnSave", F("txtB_TypeName", " "));
            Assert.Contains("alert('B_TypeName不能为空！", b.Html);

            b.Get("/GoodsType1/add.aspx");
            b.Click("btnSave", F("ddlBusinessType", "", "txtGT1_Name", ""));
            // Missing fields are reported in one alert joined by \n, name first, then parent id.
            Assert.Contains("alert('GT1_Name不能为空！\\nB_TypeID不能为空！", b.Html);

            b.Get("/GoodsType2/add.aspx");
            b.Click("btnSave", F("ddlGoodsType1", "", "txtGT2_Name", ""));
            Assert.Contains("alert('GT2_Name不能为空！\\nGT1_ID不能为空！", b.Html);

            b.Get("/Goods/add.aspx");
            b.Click("btnSave", F("txtGoods_Name", "", "txtGoods_Unit", ""));
            Assert.Contains("alert('GT1_ID不能为空！\\nGT2_ID不能为空！\\nGoods_Name不能为空！\\nGoods_Unit不能为空！", b.Html);

            var upload = F("btnUploadImage", "x");
            // The extension decides: image bytes under a .txt name are refused.
            b.Post(upload, "imgUpload", "a.txt", Png);
            Assert.Contains("alert('图片后缀错误，标准的图片格式应该是jpg,jpeg,png,gif')", b.Html);
            // 200 × 1024 + 1 = 204801 bytes, one byte over 200 × 1024, must be refused.
            b.Post(upload, "imgUpload", "big.jpg", new byte[200 * 1024 + 1]);
            Assert.Contains("alert('APP端显示的图片不能大于200K')", b.Html);
            // After both refused uploads the page shows no stored image path and no success
            // message.
            Assert.DoesNotContain("/UploadFiles/Goods/", b.Html);
            Assert.DoesNotContain("保存成功", b.Html);
        }
    }
}

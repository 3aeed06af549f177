/*
 * Drives the business data pages through a signed-in Browser, after seeding rows straight into the
 * database with raw SQL or the data layer. Every test tags its values with a fresh Uid, so a
 * keyword search can tell its own hit row from its miss row and from rows left by other tests or
 * runs. Most tests read a Show page first, then hand off to ListSearchDelete, which lists,
 * searches, ticks and deletes. The app version and vendor protocol tests go through the add,
 * modify and edit pages instead, and the last test checks that empty required fields are refused
 * without writing a row.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FENNEZA.DBUtility;
using Xunit;
using static FENNEZA.Tests.Browser;

namespace FENNEZA.Tests
{
    /// <summary>The business data pages. Rows the mobile app writes are inserted here, then handled through the pages.</summary>
    public class BusinessDataTests
    {
        /// <summary>Inserts two rows (values lists), the first the search finds, the second not.</summary>
        private static void Insert(string table, string cols, string hit, string miss)
        {
            // The caller's values lists are pasted into the statement unchanged, so each must
            // already be quoted SQL in the order of cols; the miss row differs from the hit in the
            // searched column.
            DbHelperSQL.ExecuteSql("insert into " + table + " (" + cols + ") values (" + hit + ")");
            DbHelperSQL.ExecuteSql("insert into " + table + " (" + cols + ") values (" + miss + ")");
        }

        /// <summary>Lists, searches for hit (miss left out), checks the row's link, ticks the row and deletes it.</summary>
        private static void ListSearchDelete(string list, string box, string hit, string miss, string link)
        {
            // A fresh sign-in has its own cookie jar, so this walk does not depend on the caller's
            // browser or the page it last read.
            var b = Browser.SignIn();
            b.Get(list);
            // The list must render the row checkbox named DeleteThis, which the delete step below
            // ticks.
            Assert.Contains("DeleteThis", b.Html);
            b.Click("btnSearch", F(box, hit));
            // Matching ">hit<" requires the value to be a whole cell's text, not part of an
            // attribute or a longer string.
            Assert.Contains(">" + hit + "<", b.Html);
            Assert.DoesNotContain(miss, b.Html);
            if (link != null) Assert.Contains(link, b.Html);
            // The click posts the search result page, whose only row is the hit, so ticking
            // DeleteThis removes just that row.
            b.Click("btnDelete", F("DeleteThis", "on"));
            // Reloading the list and searching again checks the row is gone from the database, not
            // only from the page the delete returned.
            b.Get(list);
            b.Click("btnSearch", F(box, hit));
            Assert.DoesNotContain(">" + hit + "<", b.Html);
        }

        /// <summary>
        /// Signs in with a new browser and returns the HTML of a single GET, for checks that only
        /// read a Show page.
        /// </summary>
        private static string Show(string path)
        {
            return Browser.SignIn().Get(path);
        }

        [Fact]
        public void AppUsers_ListSearchDelete()
        {
            string u = Uid();
            foreach (string n in new[] { "hit", "miss" })
            {
                // User_Name carries the hit or miss tag the list searches; User_ID and User_Phone
                // only need to differ between the two rows.
                new DAL.UserList().Add(new Model.UserList { User_ID = n + "-" + u, User_Name = n + u, User_Phone = "138" + u, User_Money = 5, Created_Date = DateTime.Now });
            }
            ListSearchDelete("/User/list.aspx", "txtKeyword", "hit" + u, "miss" + u, null);
        }

        [Fact]
        public void Collections_ListSearchShowDelete()
        {
            string u = Uid();
            Insert("Collection_List", "Collection_ID,CollectionBy,CollectionType,CollectionTo,Collection_Date",
                "'c" + u + "','hit" + u + "',1,'goods" + u + "','2024-05-01 10:00:00'", "'d" + u + "','miss" + u + "',2,'x','2024-05-01 10:00:00'");
            string html = Show("/CollectionList/Show.aspx?id=c" + u);
            Assert.Contains("hit" + u, html);
            Assert.Contains("goods" + u, html);
            ListSearchDelete("/CollectionList/list.aspx", "txtKeyword", "hit" + u, "miss" + u, "Show.aspx?id=c" + u);
        }

        [Fact]
        public void Comments_ListSearchShowDelete()
        {
            string u = Uid();
            // The hit row's reply holds markup, and the miss row leaves Comment_Date and
            // Reply_Context null, so the pages must cope with both.
            Insert("Comment_List", "Comment_ID,CommentBy,Comment_Context,ScoreValue,Comment_Type,Comment_Date,CommentTo,Reply_Context",
                "'c" + u + "','user" + u + "','hit" + u + "',4.5,1,'2024-05-01 10:00:00','goods1','<b>reply" + u + "</b>'", "'d" + u + "','u2','miss" + u + "',3,1,null,'g2',null");
            string html = Show("/Comment/Show.aspx?id=c" + u);
            Assert.Contains("user" + u, html);
            // The reply's tags come back encoded as text, so the Show page escapes the stored
            // markup rather than rendering it.
            Assert.Contains("&lt;b&gt;reply" + u, html);
            Assert.Contains("4.5", html);
            ListSearchDelete("/Comment/list.aspx", "txtKeyword", "hit" + u, "miss" + u, "Show.aspx?id=c" + u);
        }

        [Fact]
        public void FeedBack_ListSearchShowDelete()
        {
            string u = Uid();
            // The miss row has a null FB_Date, so the list must render a row without a date.
            Insert("FeedBack", "FB_ID,User_ID,Context,FB_Date",
                "'f" + u + "','hit" + u + "','slow" + u + "','2024-05-01 10:00:00'", "'g" + u + "','miss" + u + "','x',null");
            string html = Show("/FeedBack/Show.aspx?id=f" + u);
            Assert.Contains("hit" + u, html);
            Assert.Contains("slow" + u, html);
            ListSearchDelete("/FeedBack/list.aspx", "txtKeyword", "hit" + u, "miss" + u, "Show.aspx?id=f" + u);
        }

        [Fact]
        public void Orders_ListSearchByCodeShowDelete()
        {
            string u = Uid();
            // The miss row is null in every column but id, buyer, vendor and code, so the list
            // must render rows with empty fields.
            Insert("Order_List", "Order_ID,Buyer,Vendor_ID,Order_Code,Created_Date,Delivery_Name,Delivery_Address,Pay_Type,Order_Status,Goods_Money,Delivery_Money",
                "'o" + u + "','buyer" + u + "','v1','hit" + u + "','2024-05-01 10:00:00','李四','addr" + u + "',1,2,88.5,6",
                "'p" + u + "','b2','v1','miss" + u + "',null,null,null,null,null,null,null");
            string html = Show("/Order/Show.aspx?id=o" + u);
            Assert.Contains("buyer" + u, html);
            Assert.Contains("addr" + u, html);
            Assert.Contains("88.5", html);
            // Orders are searched through txtOrderNumber, which must match Order_Code, the column
            // holding the hit and miss tags.
            ListSearchDelete("/Order/list.aspx", "txtOrderNumber", "hit" + u, "miss" + u, "Show.aspx?id=o" + u);
        }

        [Fact]
        public void AppVersions_AddListSearchModifyShowDelete()
        {
            string u = Uid(), id = "v" + u;
            var b = Browser.SignIn();
            b.Get("/Others/APP/APPVersionList.aspx");
            Assert.Contains("add.aspx", b.Html);
            b.Get("/Others/APP/add.aspx");
            b.Click("btnSave", F("txtVer_ID", id, "txtVersion_Number", "hit" + u, "ddlAPPType", "2", "txtDownLoad_Path", "http://dl/" + u + ".apk"));
            Assert.Contains("保存成功", b.Html);
            b.Get("/Others/APP/add.aspx");
            // A second version tagged miss exists only so the final search has a row to leave out.
            b.Click("btnSave", F("txtVer_ID", "w" + u, "txtVersion_Number", "miss" + u, "ddlAPPType", "1", "txtDownLoad_Path", "p"));

            b.Get("/Others/APP/ModifyAPPVersion.aspx?id=" + id);
            Assert.Contains("http://dl/" + u + ".apk", b.Html);
            // Either attribute order is accepted for the option of type 2, which must be
            // preselected from the stored row.
            Assert.Matches("selected=\"selected\" value=\"2\"|value=\"2\" selected", b.Html);
            // No txtVer_ID is sent, so the id comes from the query string and stays v plus u while
            // number, type and path change.
            b.Click("btnSave", F("txtVersion_Number", "hit" + u + "b", "ddlAPPType", "1", "txtDownLoad_Path", "http://dl/new" + u));
            Assert.Contains("保存成功", b.Html);

            b.Get("/Others/APP/ShowAPPVersion.aspx?id=" + id);
            Assert.Contains(">hit" + u + "b<", b.Html);
            Assert.Contains("http://dl/new" + u, b.Html);
            Assert.Matches("lblAPP_Type\">1<", b.Html);
            // Searching by the changed number proves the update reached the list; the row's link
            // leads to the modify page.
            ListSearchDelete("/Others/APP/APPVersionList.aspx", "txtKeyword", "hit" + u + "b", "miss" + u, "ModifyAPPVersion.aspx?id=" + id);
        }

        /// <summary>
        /// Saves the protocol text through the edit page and returns the id from the Show link
        /// rendered after saving, or an empty string when that link is absent.
        /// </summary>
        private static string SaveProtocol(Browser b, string text)
        {
            b.Get("/Others/Vendor/EditVendorProtocol.aspx");
            b.Click("btnSave", F("txtInfo", text));
            Assert.Contains("保存成功", b.Html);
            return Regex.Match(b.Html, "ShowVendorProtocol.aspx\\?id=([\\w-]+)\"").Groups[1].Value;
        }

        [Fact]
        public void VendorProtocol_FirstSaveCreates_LaterSaveUpdates_Shown()
        {
            // Emptying the table makes the first save create the row rather than update one left
            // by another run.
            DbHelperSQL.ExecuteSql("delete from Vendor_Protocol");
            string u = Uid();
            var b = Browser.SignIn();
            string id = SaveProtocol(b, "first " + u);
            Assert.NotEqual("", id);
            Assert.Contains("first " + u, b.Get("/Others/Vendor/ShowVendorProtocol.aspx?id=" + id));
            Assert.Contains(">first " + u + "</textarea>", b.Get("/Others/Vendor/EditVendorProtocol.aspx"));

            // A second save must return the same id, and the count below confirms it updated the
            // row instead of adding one.
            Assert.Equal(id, SaveProtocol(b, "second " + u));
            Assert.Contains("second " + u, b.Get("/Others/Vendor/ShowVendorProtocol.aspx?id=" + id));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from Vendor_Protocol")));
        }

        [Fact]
        public void EmptyVersionNumberPathOrProtocol_AreRefused()
        {
            string u = Uid();
            var b = Browser.SignIn();
            b.Get("/Others/APP/add.aspx");
            // A single space counts as empty, and only the version number message appears, so each
            // check reports just its own field.
            b.Click("btnSave", F("txtVer_ID", "e" + u, "txtVersion_Number", " ", "txtDownLoad_Path", "p"));
            Assert.Contains("Version_Number不能为空", b.Html);
            Assert.DoesNotContain("DownLoad_Path不能为空", b.Html);
            // This posts the refused page returned by the previous click, so the form keeps
            // working after a refusal.
            b.Click("btnSave", F("txtVer_ID", "e" + u, "txtVersion_Number", "1.0", "txtDownLoad_Path", ""));
            Assert.Contains("DownLoad_Path不能为空", b.Html);
            Assert.DoesNotContain("Version_Number不能为空", b.Html);
            Assert.Equal(0, Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from APP_Version where Ver_ID='e" + u + "'")));

            DbHelperSQL.ExecuteSql("insert into APP_Version (Ver_ID,Version_Number,APP_Type,DownLoad_Path,NewVersion) values ('m" + u + "','1.0',1,'p',1)");
            b.Get("/Others/APP/ModifyAPPVersion.aspx?id=m" + u);
            // With both fields empty both messages appear, and the Show page below still has the
            // original 1.0.
            b.Click("btnSave", F("txtVersion_Number", "", "txtDownLoad_Path", ""));
            Assert.Contains("Version_Number不能为空", b.Html);
            Assert.Contains("DownLoad_Path不能为空", b.Html);
            Assert.Contains(">1.0<", b.Get("/Others/APP/ShowAPPVersion.aspx?id=m" + u));

            b.Get("/Others/Vendor/EditVendorProtocol.aspx");
            b.Click("btnSave", F("txtInfo", ""));
            Assert.Contains("Context不能为空", b.Html);
            Assert.DoesNotContain("保存成功", b.Html);
        }
    }
}

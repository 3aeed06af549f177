/*
 * Drives the sign-in, home menu, sign-out, operator, own-profile, password and role pages end to
 * end. Each test seeds users, roles or menus straight through Account, works the pages through one
 * or more Browser sessions (SignIn, Get, PostBack, Click with posted fields), then checks both the
 * returned HTML and what Account reads back. Records are not removed between tests, and the admin
 * operator and the 超级管理员 role are expected to exist already, so new names carry a Uid() suffix and
 * list searches filter by that key. Page messages are matched as the exact Chinese strings,
 * full-width punctuation included.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Bratavan.Permission.Functions;
using Bratavan.Permission.Model;
using Xunit;
using static FENNEZA.Tests.Browser;

namespace FENNEZA.Tests
{
    /// <summary>Sign-in, home and menus, sign-out, operators, own profile and password, roles.</summary>
    public class AccountsTests
    {
        /// <summary>
        /// Builds the posted form for the add, modify and self-modify operator pages; an empty pwd
        /// is how ModifyOperator_ShowsAndSaves checks that a blank password keeps the stored one.
        /// </summary>
        private static Dictionary<string, string> UserFields(string name, string pwd, string trueName, string sex, string phone, string email)
        {
            return F("txtUserName", name, "txtUserPwd", pwd, "txtTrueName", trueName, "ddlSex", sex, "txtPhone", phone, "txtEmail", email);
        }

        /// <summary>
        /// Inserts the operator directly, bypassing the add page, with UserType 2, so the modify
        /// tests can check that saving through a form keeps that type; the caller reuses the plain
        /// UserPwd to sign in as this operator.
        /// </summary>
        private static account_userlist NewUser(string pwd = "pw1")
        {
            string name = "op" + Uid();
            var u = new account_userlist { UserID = Guid.NewGuid().ToString(), UserName = name, UserPwd = pwd, TrueName = "李四", Sex = "男", Phone = "13800001111", Email = name + "@x.com", UserType = 2 };
            Account.AddUser(u);
            return u;
        }

        /// <summary>
        /// Description is 描述 plus the name, which the role modify test expects to see pre-filled on
        /// the page.
        /// </summary>
        private static account_roles NewRole(string name)
        {
            var r = new account_roles { RoleID = Guid.NewGuid().ToString(), RoleName = name, Description = "描述" + name };
            Account.AddRole(r);
            return r;
        }

        /// <summary>
        /// Only the tail of the final URL is compared, case-insensitively, so a redirect is
        /// recognised whatever the host and whatever casing the page uses in its path.
        /// </summary>
        private static bool EndsWith(Browser b, string path) { return b.Url.EndsWith(path, StringComparison.OrdinalIgnoreCase); }

        [Fact]
        public void SignIn_GoesHome_RefusesEmptyNameAndWrongPassword()
        {
            Assert.True(EndsWith(Browser.SignIn(), "/index.aspx"));
            // An empty name is refused with its own message even though a password is posted; a
            // wrong password stays on Login.aspx with the combined name-or-password message.
            Assert.Contains("用户名不能为空.", Browser.SignIn("", "admin").Html);
            Browser b = Browser.SignIn("admin", "wrong");
            Assert.Contains("用户名或者密码不正确.", b.Html);
            Assert.True(EndsWith(b, "/Login.aspx"));
        }

        [Fact]
        public void Home_ShowsWelcomeAndTopMenu_ClickShowsChildren()
        {
            Browser b = Browser.SignIn();
            b.Get("/index.aspx");
            Assert.Contains("欢迎您，admin", b.Html);
            Assert.Contains("系统管理", b.Html);
            Assert.Contains("商品管理", b.Html);
            // lb0 and lb1 are the first two top-menu buttons; each postback replaces the child
            // list, so after lb1 the children of lb0 must be gone, not just added to.
            b.PostBack("ctl00$lb0");
            Assert.Contains("/Accounts/User/list.aspx", b.Html);
            Assert.DoesNotContain("/BusinessType/list.aspx", b.Html);
            b.PostBack("ctl00$lb1");
            Assert.Contains("/BusinessType/list.aspx", b.Html);
            Assert.DoesNotContain("/Accounts/User/list.aspx", b.Html);
        }

        [Fact]
        public void TwoSessions_KeepTheirOwnOperatorAndMenu()
        {
            Browser admin = Browser.SignIn();
            admin.PostBack("ctl00$lb0");
            // A second admin session picks lb1 and a third operator signs in, yet the first
            // session must still show its own name and the lb0 children it chose, so menu choice
            // and operator are kept per session.
            Browser other = Browser.SignIn("admin", "admin");
            other.PostBack("ctl00$lb1");
            var u = NewUser();
            Browser.SignIn(u.UserName, u.UserPwd);
            admin.Get("/index.aspx");
            Assert.Contains("欢迎您，admin", admin.Html);
            Assert.Contains("/Accounts/User/list.aspx", admin.Html);
            Assert.DoesNotContain("/BusinessType/list.aspx", admin.Html);
            // A new Browser has no session, so index.aspx must redirect it to the login page.
            Browser fresh = new Browser();
            fresh.Get("/index.aspx");
            Assert.True(EndsWith(fresh, "/Login.aspx"));
        }

        [Fact]
        public void TopMenuWithUrl_ShowsChildrenThenGoesThere()
        {
            string u = Uid(), top = "t" + u;
            // The top node has its own Url, and the operator sees it only through a new role that
            // grants both the top node and its child.
            Account.AddMenu(new account_nodeslist { NodeID = top, Text = "报表" + u, ParentID = "", OrderID = 0, Url = "/Order/list.aspx", Target = "" });
            Account.AddMenu(new account_nodeslist { NodeID = "c" + u, Text = "子项" + u, ParentID = top, OrderID = 1, Url = "/FeedBack/list.aspx", Target = "" });
            var r = NewRole("mu" + u);
            Account.SetRoleMenus(new List<account_rolenodes> { new account_rolenodes { RoleID = r.RoleID, NodeID = top }, new account_rolenodes { RoleID = r.RoleID, NodeID = "c" + u } });
            var op = NewUser();
            Account.SetUserRoles(new List<account_userroles> { new account_userroles { UserID = op.UserID, RoleID = r.RoleID } });
            Browser b = Browser.SignIn(op.UserName, op.UserPwd);
            // as the link's script does: a PostBackUrl posts the form to that page
            Match url = Regex.Match(System.Net.WebUtility.HtmlDecode(b.Html), "WebForm_DoPostback\\(\"ctl00\\$lb0\",\"\",\"([^\"]+)\"");
            // The Browser does not run the link's script, so the form action is rewritten to the
            // PostBackUrl by hand; the HTML is decoded first so encoded quotes in the attribute
            // match the regex's plain quotes, and if no such script is found the postback stays on
            // the current page and the Url check fails.
            if (url.Success) b.Html = Regex.Replace(b.Html, "(<form[^>]*action=\")[^\"]*", "${1}" + url.Groups[1].Value);
            b.PostBack("ctl00$lb0");
            Assert.True(EndsWith(b, "/Order/list.aspx"));
            Assert.Contains("子项" + u, b.Html);
        }

        [Fact]
        public void Relogin_And_Logout_SignOut()
        {
            Browser b = Browser.SignIn();
            // relogin.aspx must end the session: the same Browser is sent to login on its next
            // request, as is an unsigned Browser asking for a protected page.
            b.Get("/relogin.aspx");
            Assert.True(EndsWith(b, "/Login.aspx"));
            b.Get("/index.aspx");
            Assert.True(EndsWith(b, "/Login.aspx"));
            Browser fresh = new Browser();
            fresh.Get("/Accounts/User/list.aspx");
            Assert.True(EndsWith(fresh, "/Login.aspx"));

            b = Browser.SignIn();
            // logout.aspx answers with a window.close() script instead of a redirect, but it must
            // still end the session.
            b.Get("/logout.aspx");
            Assert.Contains("window.close()", b.Html);
            b.Get("/index.aspx");
            Assert.True(EndsWith(b, "/Login.aspx"));
        }

        [Fact]
        public void Operators_ListSearchAndDeleteTicked()
        {
            string key = "ls" + Uid();
            var u1 = new account_userlist { UserID = Guid.NewGuid().ToString(), UserName = key + "a", UserPwd = "p", TrueName = "甲", Sex = "男", Phone = "13800000001", Email = "a@x.com", UserType = 1 };
            var u2 = new account_userlist { UserID = Guid.NewGuid().ToString(), UserName = key + "b", UserPwd = "p", TrueName = "乙", Sex = "女", Phone = "13800000002", Email = "b@x.com", UserType = 1 };
            Account.AddUser(u1);
            Account.AddUser(u2);
            Browser b = Browser.SignIn();
            b.Get("/Accounts/User/list.aspx");
            Assert.Contains("admin", b.Html);
            Assert.Contains(key + "a", b.Html);
            Assert.Contains("Show.aspx?UserID=" + u1.UserID, b.Html);
            Assert.Contains("Modify.aspx?UserID=" + u1.UserID, b.Html);
            Assert.Contains("../UserRole.aspx?UserID=" + u1.UserID, b.Html);
            Assert.Contains("delete.aspx?id=" + u1.UserID, b.Html);

            b.Click("btnSearch", F("txtKeyword", key));
            Assert.Contains(key + "a", b.Html);
            Assert.Contains(key + "b", b.Html);
            // Matched with the surrounding tag brackets so that admin in other page text, such as
            // a welcome line, does not count as the admin row.
            Assert.DoesNotContain(">admin<", b.Html);

            // txtKeyword is posted again so the filtered list is kept; the single DeleteThis=on
            // must remove only the key+a operator, checked both on the page and in the store.
            b.Click("btnDelete", F("txtKeyword", key, "DeleteThis", "on"));
            Assert.DoesNotContain(key + "a", b.Html);
            Assert.Contains(key + "b", b.Html);
            Assert.Null(Account.GetSingleUser(u1.UserID));
            Assert.NotNull(Account.GetSingleUser(u2.UserID));
        }

        [Fact]
        public void AddOperator_ChecksFields_ThenSaves()
        {
            string name = "ad" + Uid();
            Browser b = Browser.SignIn();
            b.Get("/Accounts/User/add.aspx");
            // One submit with all three required fields empty must show all three messages at
            // once.
            b.Click("btnSave", UserFields("", "", "", "男", "13812345678", "a@x.com"));
            Assert.Contains("用户名不能为空！", b.Html);
            Assert.Contains("密码不能为空！", b.Html);
            Assert.Contains("真实姓名不能为空！", b.Html);
            // Bad phone and email with the other fields valid must show both format messages and
            // save nothing, as the count of 0 below checks.
            b.Click("btnSave", UserFields(name, "pw", "王五", "女", "12345", "not-an-email"));
            Assert.Contains("手机格式不正确！", b.Html);
            Assert.Contains("Email格式不正确！", b.Html);
            Assert.Equal(0, Account.GetUsers(name).Tables[0].Rows.Count);

            b.Click("btnSave", UserFields(name, "pw", "王五", "女", "13912345678", name + "@x.com"));
            Assert.Contains("保存成功！", b.Html);
            var rows = Account.GetUsers(name).Tables[0].Rows;
            Assert.Equal(1, rows.Count);
            Assert.Equal("王五", rows[0]["TrueName"]);
            Assert.Equal("女", rows[0]["Sex"]);
            Assert.Equal("13912345678", rows[0]["Phone"]);
        }

        [Fact]
        public void ModifyOperator_ShowsAndSaves()
        {
            var u = NewUser("pw" + Uid());
            Browser b = Browser.SignIn();
            b.Get("/Accounts/User/Modify.aspx?UserID=" + u.UserID);
            Assert.Contains(u.UserName, b.Html);
            Assert.Contains(u.Email, b.Html);
            // The stored password must not be echoed into the edit form; the first save then posts
            // a blank password and must keep the old one.
            Assert.DoesNotContain(u.UserPwd, b.Html);
            b.Click("btnSave", UserFields(u.UserName, "", u.TrueName, u.Sex, u.Phone, u.Email));
            Assert.Contains("保存成功！", b.Html);
            Assert.Equal(u.UserPwd, Account.GetSingleUser(u.UserID).UserPwd);
            b.Get("/Accounts/User/Modify.aspx?UserID=" + u.UserID);
            b.Click("btnSave", UserFields(u.UserName + "m", "pw2", "赵六", "女", "13700002222", "m@x.com"));
            Assert.Contains("保存成功！", b.Html);
            var m = Account.GetSingleUser(u.UserID);
            Assert.Equal(u.UserName + "m", m.UserName);
            Assert.Equal("pw2", m.UserPwd);
            Assert.Equal("赵六", m.TrueName);
            Assert.Equal("女", m.Sex);
            Assert.Equal("13700002222", m.Phone);
            // Editing every field through the form must leave UserType at the 2 that NewUser gave.
            Assert.Equal(2, m.UserType);
        }

        [Fact]
        public void ShowOperator()
        {
            var u = NewUser();
            Browser b = Browser.SignIn();
            b.Get("/Accounts/User/Show.aspx?UserID=" + u.UserID);
            foreach (string s in new[] { u.UserName, u.TrueName, u.Sex, u.Phone, u.Email }) Assert.Contains(s, b.Html);
        }

        [Fact]
        public void DeleteOperator_FromItsLink()
        {
            var u = NewUser();
            Browser b = Browser.SignIn();
            b.Get("/Accounts/User/delete.aspx?id=" + u.UserID);
            Assert.True(EndsWith(b, "/Accounts/User/list.aspx"));
            Assert.DoesNotContain(u.UserName, b.Html);
            Assert.Null(Account.GetSingleUser(u.UserID));
        }

        [Fact]
        public void OwnProfile_ShowAndModify()
        {
            var u = NewUser("pw" + Uid());
            Browser b = Browser.SignIn(u.UserName, u.UserPwd);
            b.Get("/Accounts/User/ShowSelf.aspx");
            Assert.Contains(u.UserName, b.Html);
            Assert.Contains(u.Email, b.Html);
            b.Get("/Accounts/User/ModifySelf.aspx");
            Assert.Contains(u.Phone, b.Html);
            Assert.DoesNotContain(u.UserPwd, b.Html);
            // The self-modify form posts the current password back, and after saving the page
            // offers a Show.aspx link for the same UserID.
            b.Click("btnSave", UserFields(u.UserName, u.UserPwd, "孙七", "女", "13600003333", u.Email));
            Assert.Contains("保存成功！", b.Html);
            Assert.Contains("Show.aspx?UserID=" + u.UserID, b.Html);
            var m = Account.GetSingleUser(u.UserID);
            Assert.Equal("孙七", m.TrueName);
            Assert.Equal("13600003333", m.Phone);
            Assert.Equal(2, m.UserType);
            b.Get("/Accounts/User/ShowSelf.aspx");
            Assert.Contains("孙七", b.Html);
            // Signs out at the end so this session is not left open.
            b.Get("/relogin.aspx");
        }

        [Fact]
        public void ChangePassword_RefusesBadInput_ThenNewOneSignsIn()
        {
            var u = NewUser("old1");
            Browser b = Browser.SignIn(u.UserName, "old1");
            b.Get("/Accounts/User/ChangePwd.aspx");
            // Checks run in this order: a wrong old password, then an empty new one (which must
            // not also report the old password as wrong), then a mismatched confirmation, and the
            // stored password must still be old1 before the valid change.
            b.Click("btnSave", F("txtOldPwd", "bad", "txtNewPwd", "new1", "txtConfirmPwd", "new1"));
            Assert.Contains("原密码错误！", b.Html);
            b.Click("btnSave", F("txtOldPwd", "old1", "txtNewPwd", "", "txtConfirmPwd", ""));
            Assert.Contains("密码不能为空！", b.Html);
            Assert.DoesNotContain("原密码错误！", b.Html);
            b.Click("btnSave", F("txtOldPwd", "old1", "txtNewPwd", "new1", "txtConfirmPwd", "new2"));
            Assert.Contains("两次输入的密码不一致！", b.Html);
            Assert.Equal("old1", Account.GetSingleUser(u.UserID).UserPwd);
            b.Click("btnSave", F("txtOldPwd", "old1", "txtNewPwd", "new1", "txtConfirmPwd", "new1"));
            Assert.Contains("修改成功！", b.Html);
            b.Get("/relogin.aspx");
            // After the change the old password must be refused and the new one must reach
            // index.aspx.
            Assert.Contains("用户名或者密码不正确.", Browser.SignIn(u.UserName, "old1").Html);
            b = Browser.SignIn(u.UserName, "new1");
            Assert.True(EndsWith(b, "/index.aspx"));
            b.Get("/relogin.aspx");
        }

        [Fact]
        public void GiveOperatorRoles()
        {
            var u = NewUser();
            var r = NewRole("ur" + Uid());
            Browser b = Browser.SignIn();
            b.Get("/Accounts/UserRole.aspx?UserID=" + u.UserID);
            Assert.Contains("正在为[" + u.UserName + "]分配角色。", b.Html);
            // The checkbox name carries a row index that depends on how roles are listed, so it is
            // found by the role's value next to it; an empty match means the role is not offered.
            string box = Regex.Match(b.Html, "name=\"([^\"]*cblRolesList\\$\\d+)\" value=\"" + r.RoleID + "\"").Groups[1].Value;
            Assert.NotEqual("", box);
            b.Click("btnSave", F(box, r.RoleID));
            Assert.Contains("保存成功", b.Html);
            // Exactly one role must be stored for the operator, and reopening the page must show
            // that box ticked.
            Assert.Equal(r.RoleID, Assert.Single(Account.GetUserRoles(u.UserID)).RoleID);
            b.Get("/Accounts/UserRole.aspx?UserID=" + u.UserID);
            Assert.Contains("checked=\"checked\" value=\"" + r.RoleID + "\"", b.Html);
        }

        [Fact]
        public void Roles_ListSearchDeleteTicked_ModifyAndShow()
        {
            string key = "rl" + Uid();
            var r1 = NewRole(key + "a");
            var r2 = NewRole(key + "b");
            Browser b = Browser.SignIn();
            b.Get("/Accounts/Role/list.aspx");
            // The unfiltered list includes the 超级管理员 role, which the key search must then filter
            // out.
            Assert.Contains("超级管理员", b.Html);
            Assert.Contains("Show.aspx?roleID=" + r1.RoleID, b.Html);
            Assert.Contains("Modify.aspx?roleID=" + r1.RoleID, b.Html);
            b.Click("btnSearch", F("txtKeyword", key));
            Assert.Contains(key + "b", b.Html);
            Assert.DoesNotContain("超级管理员", b.Html);
            b.Click("btnDelete", F("txtKeyword", key, "DeleteThis", "on"));
            Assert.DoesNotContain(key + "a", b.Html);
            Assert.Contains(key + "b", b.Html);
            Assert.Null(Account.GetSingleRole(r1.RoleID));

            b.Get("/Accounts/Role/Modify.aspx?roleID=" + r2.RoleID);
            Assert.Contains(r2.Description, b.Html);
            // The modify form is posted with a new name and description, and the show page must
            // then display both.
            b.Click("btnSave", F("txtRoleName", key + "c", "txtDescription", "新描述"));
            Assert.Contains("保存成功！", b.Html);
            b.Get("/Accounts/Role/Show.aspx?roleID=" + r2.RoleID);
            Assert.Contains(key + "c", b.Html);
            Assert.Contains("新描述", b.Html);
        }
    }
}

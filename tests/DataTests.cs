/*
 * Calls the data layer, the business layer and the permission Account functions directly on the
 * database, without the site. Each test creates rows keyed by fresh Guids or by phones built from
 * the clock, runs add, read, update, list, count, paging and delete calls on them, and removes
 * them again. Shared expectations: a missing row gives false or null, null columns read back as
 * null for nullable fields and empty strings for text, and DeleteList takes a comma-separated list
 * of quoted ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Account = Bratavan.Permission.Functions.Account;
using P = Bratavan.Permission.Model;

namespace FENNEZA.Tests
{
    /// <summary>The data layer called directly, on the database the SQL Server stand-in serves.</summary>
    public class DataTests
    {
        private static string NewId() { return Guid.NewGuid().ToString(); }

        [Fact]
        public void TransactionRecordsCalls()
        {
            var dal = new DAL.Transaction_records();
            string code = NewId().Substring(0, 8);
            var ids = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                // By loop index, money runs 12.5, 13.5, 14.5 and Tr_State 0, 1, 2; the third id
                // ends with an apostrophe, so the calls must cope with a quote inside a key.
                var m = new Model.Transaction_records { TR_ID = NewId() + (i == 2 ? "'s" : ""), User_ID = "u1", Tr_code = code, Tr_Money = 12.5m + i, Tr_State = i, Created_Date = new DateTime(2026, 1, 2, 3, 4, 5), OrderNumber = "O" + i };
                Assert.True(dal.Add(m));
                ids.Add(m.TR_ID);
            }
            Assert.True(dal.Exists(ids[0]));
            var got = dal.GetModel(ids[1]);
            // ids[1] came from i = 1, so money is 12.5 + 1 = 13.5 and state 1.
            Assert.Equal(13.5m, got.Tr_Money);
            Assert.Equal(1, got.Tr_State);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), got.Created_Date);
            got.TradeStatus = "PAID";
            Assert.True(dal.Update(got));
            Assert.Equal("PAID", dal.GetModel(ids[1]).TradeStatus);

            string where = "Tr_code='" + code + "'";
            Assert.Equal(3, dal.GetList(where).Tables[0].Rows.Count);
            // The top 2 by Tr_State descending keep states 2 and 1, so OrderNumbers O2 then O1.
            var top = dal.GetList(2, where, "Tr_State desc").Tables[0];
            Assert.Equal(new[] { "O2", "O1" }, top.Rows.Cast<System.Data.DataRow>().Select(r => r["OrderNumber"].ToString()));
            Assert.Equal(3, dal.GetRecordCount(where));
            // By Tr_State ascending the rows are O0, O1, O2; start 2 and end 3 return O1 and O2,
            // so the bounds are one-based row numbers and both included.
            var page = dal.GetListByPage(where, "Tr_State", 2, 3).Tables[0];
            Assert.Equal(new[] { "O1", "O2" }, page.Rows.Cast<System.Data.DataRow>().Select(r => r["OrderNumber"].ToString()));

            Assert.True(dal.Delete(ids[0]));
            Assert.False(dal.Exists(ids[0]));
            Assert.True(dal.DeleteList("'" + ids[1] + "','" + ids[2].Replace("'", "''") + "'"));   // the list pages' quoted, escaped form
            Assert.Equal(0, dal.GetRecordCount(where));
        }

        [Fact]
        public void UserListCallsAndCheckCodes()
        {
            var dal = new DAL.UserList();
            // Eight digits of the tick count after 139 give an eleven-character phone that earlier
            // runs are unlikely to have used.
            string phone = "139" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            var m = new Model.UserList { User_ID = NewId(), User_Name = "张三", User_Phone = phone, User_Money = 100, User_Sex = 1, Created_Date = DateTime.Today };
            Assert.True(dal.Add(m));
            Assert.True(dal.Exists(m.User_ID));
            m.User_Address = "北京";
            Assert.True(dal.Update(m));
            var got = dal.GetModel(m.User_ID);
            Assert.Equal("北京", got.User_Address);
            Assert.Equal(100, got.User_Money);
            string where = "User_Phone='" + phone + "'";
            Assert.Equal(1, dal.GetList(where).Tables[0].Rows.Count);
            Assert.Equal(1, dal.GetList(1, where, "User_ID").Tables[0].Rows.Count);
            Assert.Equal(1, dal.GetRecordCount(where));
            // An empty order string is accepted by GetListByPage.
            Assert.Equal(1, dal.GetListByPage(where, "", 1, 10).Tables[0].Rows.Count);

            // the check codes: a new user by a free phone, a phone change to a free phone, a forgotten password
            string phone2 = "138" + phone.Substring(3);
            // A free phone makes CreateNewUserCheckCode add a user row holding the code, found
            // below by that phone.
            Assert.True(dal.CreateNewUserCheckCode(phone2, "1234"));
            Assert.Equal("1234", dal.GetModel(dal.GetList("User_Phone='" + phone2 + "'").Tables[0].Rows[0]["User_ID"].ToString()).Check_Code);
            // The change-phone and forgotten-password codes both overwrite Check_Code on the
            // existing user, each replacing the last.
            Assert.True(dal.CreateUserChangePhoneCheckCode(m.User_ID, "137" + phone.Substring(3), "5678"));
            Assert.Equal("5678", dal.GetModel(m.User_ID).Check_Code);
            Assert.True(dal.CreateUserForgetPwdCheckCode(m.User_ID, "9012"));
            Assert.Equal("9012", dal.GetModel(m.User_ID).Check_Code);

            Assert.True(dal.Delete(m.User_ID));
            // One of the two ids is a fresh Guid with no row, yet DeleteList still returns true
            // because the other row is removed.
            Assert.True(dal.DeleteList("'" + NewId() + "','" + dal.GetList("User_Phone='" + phone2 + "'").Tables[0].Rows[0]["User_ID"] + "'"));
            Assert.Equal(0, dal.GetRecordCount("User_Phone in ('" + phone + "','" + phone2 + "')"));
        }

        [Fact]
        public void CheckCodesRefuseAPhoneThatIsTaken()
        {
            var dal = new DAL.UserList();
            string phone = "136" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            var m = new Model.UserList { User_ID = NewId(), User_Phone = phone };
            Assert.True(dal.Add(m));
            // The phone already belongs to a user, so both the new-user and the change-phone code
            // are refused.
            Assert.False(dal.CreateNewUserCheckCode(phone, "1111"));
            Assert.False(dal.CreateUserChangePhoneCheckCode(m.User_ID, phone, "2222"));
            // The refused new-user call created no second row with the phone.
            Assert.Equal(1, dal.GetRecordCount("User_Phone='" + phone + "'"));
            // Check_Code was never set, and its null column reads back as an empty string.
            Assert.Equal("", dal.GetModel(m.User_ID).Check_Code);
        }

        [Fact]
        public void MissingRowsGiveFalseAndNull()
        {
            var tr = new DAL.Transaction_records();
            var users = new DAL.UserList();
            string id = NewId();
            // A fresh id has no row, so every write returns false and every read returns null.
            Assert.False(tr.Update(new Model.Transaction_records { TR_ID = id }));
            Assert.False(tr.Delete(id));
            Assert.False(tr.DeleteList("'" + id + "'"));
            Assert.Null(tr.GetModel(id));
            Assert.False(users.Update(new Model.UserList { User_ID = id }));
            Assert.False(users.Delete(id));
            Assert.False(users.CreateUserForgetPwdCheckCode(id, "1"));
            Assert.Null(users.GetModel(id));
        }

        [Fact]
        public void NullFieldsRoundTrip()
        {
            var dal = new DAL.Transaction_records();
            // Only the key is set, so every other column is stored null.
            var m = new Model.Transaction_records { TR_ID = NewId() };
            Assert.True(dal.Add(m));
            var got = dal.GetModel(m.TR_ID);
            // Nullable money, state and date read back as null, while the text column User_ID
            // reads back as an empty string.
            Assert.Null(got.Tr_Money);
            Assert.Null(got.Tr_State);
            Assert.Null(got.Created_Date);
            Assert.Equal("", got.User_ID);
        }

        [Fact]
        public void SignInGivesTheOperatorWithMenusAndRoles()
        {
            var user = Account.Login("admin", "admin");
            Assert.Equal("admin", user.User.UserName);
            // The signed-in user carries an empty password rather than the stored one.
            Assert.Equal("", user.User.UserPwd);
            // At least one top-level node has an empty parent and no URL.
            Assert.Contains(user.Nodes, n => n.ParentID == "" && n.Url == "");
            Assert.Contains(user.Nodes, n => n.Url == "/Goods/list.aspx");
            Assert.NotEmpty(user.Roles);
            // A wrong password and an unknown name both give null.
            Assert.Null(Account.Login("admin", "wrong"));
            Assert.Null(Account.Login("nobody", "admin"));
        }

        [Fact]
        public void MenusRolesAndRoleMenus()
        {
            string id = NewId(), id2 = NewId(), text = "菜单" + id.Substring(0, 6);
            Assert.True(Account.AddMenu(new P.account_nodeslist { NodeID = id, Text = text, ParentID = "", OrderID = 99, Url = "", Target = "" }));
            Assert.True(Account.AddMenu(new P.account_nodeslist { NodeID = id2, Text = text + "子", ParentID = id, OrderID = 1, Url = "/x.aspx", Target = "" }));
            // GetMenus(text) finds both the parent and the child whose text extends it, so it does
            // not match only the exact text.
            Assert.Equal(2, Account.GetMenus(text).Count);
            var menu = Account.GetSinglMenu(id2);
            menu.Url = "/y.aspx";
            Assert.True(Account.UpdateMenu(menu));
            Assert.Equal("/y.aspx", Account.GetSinglMenu(id2).Url);

            var role = new P.account_roles { RoleID = NewId(), RoleName = "角色" + id.Substring(0, 6), Description = "d" };
            Assert.True(Account.AddRole(role));
            Assert.True(Account.SetRoleMenus(new List<P.account_rolenodes> { new P.account_rolenodes { RoleID = role.RoleID, NodeID = id }, new P.account_rolenodes { RoleID = role.RoleID, NodeID = id2 } }));
            // Both sides are sorted, since the order GetRoleMenus returns is not checked.
            Assert.Equal(new[] { id, id2 }.OrderBy(x => x), Account.GetRoleMenus(role.RoleID).Select(r => r.NodeID).OrderBy(x => x));
            Assert.True(Account.DeleteRoleMenus(role.RoleID));
            Assert.Empty(Account.GetRoleMenus(role.RoleID));

            // The child is deleted first; DeleteMenuList then takes the parent's quoted id,
            // leaving GetMenus empty.
            Assert.True(Account.DeleteMenu(id2));
            Assert.Null(Account.GetSinglMenu(id2));
            Assert.True(Account.DeleteMenuList("'" + id + "'"));
            Assert.Empty(Account.GetMenus(text));
            Assert.True(Account.DeleteRole(role.RoleID));
            Assert.Null(Account.GetSingleRole(role.RoleID));
        }

        [Fact]
        public void ModelListsFilterAndDeleteListTakesQuotedIds()
        {
            var bll = new BLL.Business_Type();
            string tag = NewId().Substring(0, 8);
            var a = new Model.Business_Type { B_TypeID = NewId(), B_TypeName = "甲" + tag };
            var b = new Model.Business_Type { B_TypeID = NewId(), B_TypeName = "乙" + tag };
            Assert.True(bll.Add(a) && bll.Add(b));
            // The pattern has no wildcard, so it matches only the first name and leaves out the
            // row with the 乙 prefix.
            var found = bll.GetModelList("B_TypeName like '甲" + tag + "'");
            Assert.Equal(a.B_TypeID, Assert.Single(found).B_TypeID);
            Assert.True(bll.DeleteList("'" + a.B_TypeID + "','" + b.B_TypeID + "'"));
            // With a leading % the pattern would match either row, so an empty result shows
            // DeleteList removed both.
            Assert.Empty(bll.GetModelList("B_TypeName like '%" + tag + "'"));
        }
    }
}

/*
 * Lists first-level goods types in a paged grid, with a name keyword search and bulk deletion of
 * checked rows. It follows the same flow as the goods list: BindData rebuilds the filter and
 * rebinds the grid on the first load, on search, on paging and after a delete. This class derives
 * from System.Web.UI.Page directly rather than from PageBase.
 */
using FENNEZA.Utility;
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bratavan.Permission.Functions;
using System.Text;

namespace FENNEZA.Admin
{
    namespace GoodsType1
    {
        public partial class List : System.Web.UI.Page
        {
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!this.Page.IsPostBack)
                {
                    // Cancelling the browser confirm stops the postback, so btnDelete_Click does
                    // not run.
                    this.btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗？\")");
                    this.BindData();
                }
            }
            /// <summary>
            /// This business-layer object is created again with every page instance, once per
            /// request.
            /// </summary>
            BLL.Goods_Type1 bll = new BLL.Goods_Type1();
            protected void btnSearch_Click(object sender, EventArgs e)
            {
                this.BindData();
            }
            protected void btnDelete_Click(object sender, System.EventArgs e)
            {
                string vids = this.GetSelIDlist();
                // When no boxes are ticked the id list is empty, so no delete call is made and the
                // grid is not rebound.
                if (vids.Trim().Length == 0) return;
                bll.DeleteList(vids);
                this.BindData();
            }
            //绑定数据
            public void BindData()
            {
                DataSet ds = new DataSet();
                StringBuilder sbWhere = new StringBuilder();
                if (txtKeyword.Text.Trim() != "")
                {
                    // A keyword x'y is written as GT1_Name like '%x''y%'. The doubled quote keeps
                    // the keyword inside the literal, and an empty keyword leaves the filter
                    // empty.
                    sbWhere.AppendFormat("GT1_Name like '%{0}%'", txtKeyword.Text.Trim().Replace("'", "''"));
                }
                ds = bll.GetList(sbWhere.ToString());

                gridView.DataSource = ds;
                gridView.DataBind();
            }
            protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                // The page index is set before BindData, because the grid is refilled from a fresh
                // query on each bind.
                this.gridView.PageIndex = e.NewPageIndex;
                this.BindData();
            }
            protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                }
            }
            protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
            {
                e.Row.Attributes.Add("style", "background:#FFF");
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    LinkButton lbtnDelete = (LinkButton)e.Row.FindControl("LinkButton1");
                    // Each data row's LinkButton1 gets the same confirm prompt as the bulk delete
                    // button.
                    lbtnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
                }
            }
            protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
            {
            }
            //获取批量删除id列表
            private string GetSelIDlist()
            {
                string strIDlist = "";
                string strthisID = "";
                bool boolcheckid = false;

                // Only rows on the grid's current page are visited, and DataKeys[i] gives the key
                // of row i. Checked keys a and b produce 'a','b', after the trailing comma is
                // removed.
                for (int i = 0; i < gridView.Rows.Count; i++)
                {
                    CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                    if (cb != null && cb.Checked)
                    {
                        boolcheckid = true;
                        if (this.gridView.DataKeys[i].Value != null)
                        {
                            strthisID = this.gridView.DataKeys[i].Value.ToString();
                            strIDlist = strIDlist + "'" + strthisID + "'" + ",";
                        }
                    }
                }
                if (boolcheckid)
                {
                    strIDlist = strIDlist.Substring(0, strIDlist.LastIndexOf(","));
                }
                return strIDlist;
            }
        }
    }
}

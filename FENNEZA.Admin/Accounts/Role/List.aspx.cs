/*
 * Lists roles in a paged GridView filtered by a keyword, and deletes the rows whose checkboxes are
 * ticked. Every path that changes what is shown ends in BindData: first load, search, delete and
 * page change. BindData asks Account.GetRoles for a fresh DataSet using the trimmed keyword and
 * rebinds the grid. Deletion reads the checkbox state and DataKeys of the rows currently bound,
 * turns them into a quoted, comma-separated ID list and passes it to Account.DeleteRoleList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bratavan.Permission.Model;
using FENNEZA.Utility;
using Bratavan.Permission.Functions;
namespace FENNEZA.Admin.Accounts.Role
{
    public class List : PageBase
    {
        protected TextBox txtKeyword;
        protected Button btnSearch;
        protected GridView gridView;
        protected Button btnDelete;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The confirm prompt is attached only on the first request; control attributes are
                // kept in view state, so postbacks keep it.
                btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗？\")");
                BindData();
            }
        }
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            BindData();
        }
        protected void btnDelete_Click(object sender, System.EventArgs e)
        {
            string Idlist = GetSelIDlist();
            // An empty list means no row was ticked, so nothing is deleted and the grid is not
            // rebound.
            if (Idlist.Trim().Length == 0)
            {
                return;
            }
            Account.DeleteRoleList(Idlist);
            // Rebinding after the delete drops the removed roles from the display.
            BindData();
        }
        public void BindData()
        {
            DataSet ds = new DataSet();
            StringBuilder builder = new StringBuilder();
            if (txtKeyword.Text.Trim() != "")
            {
                builder.AppendFormat("RoleName like '%{0}%'",txtKeyword.Text.Trim());
            }
       
            // The trimmed keyword, possibly empty, goes straight to GetRoles, which decides how it
            // filters.
            ds =Bratavan.Permission.Functions.Account.GetRoles(txtKeyword.Text.Trim());
            gridView.DataSource = ds;
            gridView.DataBind();
        }
        protected void gridView_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // The new index must be set before BindData, or the rebind would show the old page.
            this.gridView.PageIndex = e.NewPageIndex;
            BindData();
        }
        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
            }
        }
        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lbtn = (LinkButton)e.Row.FindControl("LinkButton1");
                // Each data row's own delete link gets the same browser confirmation as the bulk
                // delete button.
                lbtn.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }
        protected void gridView_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            return;
        }
        /// <summary>
        /// 得到到选中的记录的ID。以绰号分割。如“1,2,3”
        /// 没有行选中时返回空串。
        /// </summary>
        /// <returns></returns>
        private string GetSelIDlist()
        {
            string IDlist = "";
            bool IsSel = false;
            // Row i and DataKeys[i] line up because both describe the rows of the page currently
            // bound.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                if (cb != null && cb.Checked)
                {
                    IsSel = true;
                    if (gridView.DataKeys[i].Value != null)
                    {
                        // Each ID is wrapped in single quotes and followed by a comma; for ticked
                        // keys 5 and 9 the text becomes "'5','9',".
                        IDlist = IDlist + "'" + gridView.DataKeys[i].Value.ToString() + "',";
                    }
                }
            }
            if (IsSel)
            {
                // Cuts at the last comma, so "'5','9'," becomes "'5','9'".
                IDlist = IDlist.Substring(0, IDlist.LastIndexOf(","));
            }
            return IDlist;
        }
    }
}

/*
 * Lists feedback entries in a paged grid filtered on User_ID, and deletes the rows whose
 * DeleteThis checkbox is ticked. BindData is the only code that fills the grid. Search, paging and
 * delete all end by calling it, so the grid reflects the current keyword and table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using FENNEZA.Utility;

namespace FENNEZA.Admin.FeedBack
{
    public class List : PageBase
    {
        protected System.Web.UI.WebControls.TextBox txtKeyword;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gridView;
        protected System.Web.UI.WebControls.Button btnDelete;

        private FENNEZA.BLL.FeedBack bll = new FENNEZA.BLL.FeedBack();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound and the confirm prompt added only on the first load. After that,
            // only handlers that call BindData refill the grid.
            if (!this.Page.IsPostBack)
            {
                btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗？\")");
                BindData();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string strID = GetSelIDlist();
            // Nothing is deleted or rebound when no row is ticked.
            if (strID.Trim().Length == 0) return;
            bll.DeleteList(strID);//删除多条信息
            BindData();
        }

        /// <summary>
        /// An empty keyword yields an empty filter. Otherwise single quotes are doubled, so ab'c
        /// gives User_ID like '%ab''c%'.
        /// </summary>
        public void BindData()
        {
            DataSet ds = new DataSet();
            StringBuilder builder = new StringBuilder();
            if (txtKeyword.Text.Trim() != "")
            {
                builder.AppendFormat("User_ID like '%{0}%'", txtKeyword.Text.Trim().Replace("'", "''"));
            }
            ds = bll.GetList(builder.ToString());
            gridView.DataSource = ds;
            gridView.DataBind();
        }

        /// <summary>
        /// The new page index has to be set before rebinding, since each bind fetches the rows
        /// again.
        /// </summary>
        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gridView.PageIndex = e.NewPageIndex;
            BindData();
        }

        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
            }

        }

        /// <summary>
        /// All rows, header included, get a white background. Each data row is expected to contain
        /// a LinkButton1 control, which gets its own confirm prompt.
        /// </summary>
        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Attributes.Add("style", "background:#FFF");

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton linkbtDelete = (LinkButton)e.Row.FindControl("LinkButton1");
                linkbtDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }

        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        /// <summary>
        /// Gathers the DataKeys of ticked rows in row order into a quoted comma-separated list such
        /// as 'A','B' for DeleteList. It is an empty string when nothing is ticked.
        /// </summary>
        private string GetSelIDlist()
        {
            string strid = "";
            bool flag = false;
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                CheckBox ckb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                if (ckb != null && ckb.Checked)
                {
                    flag = true;
                    if (gridView.DataKeys[i].Value != null)
                    {
                        strid = strid + "'" + gridView.DataKeys[i].Value.ToString() + "',";
                    }
                }
            }
            if (flag)
            {
                strid = strid.Substring(0, strid.LastIndexOf(","));//删除掉最后的","号
            }
            return strid;
        }
    }
}

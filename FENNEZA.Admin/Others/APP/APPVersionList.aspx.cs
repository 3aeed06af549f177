/*
 * Lists app versions in a grid and deletes the ticked ones. BindData filters on Version_Number
 * with the keyword box, asks APP_Version for the rows and binds them. It runs on first load, on
 * search, after a delete and on each page change. btnDelete_Click turns the data keys of rows
 * whose DeleteThis box is ticked into a quoted, comma-separated list, passes it to DeleteList and
 * rebinds.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.APP
{	
	public class APPVersionList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtKeyword;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.GridView gridView;
		protected System.Web.UI.WebControls.Button btnDelete;
		
		/// <summary>
		/// One business-layer instance per request, shared by binding and deleting.
		/// </summary>
		FENNEZA.BLL.APP_Version bll = new FENNEZA.BLL.APP_Version();

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
                // The confirm is attached only on the first load; control attributes are kept in
                // view state, so the button still asks on later postbacks.
                btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗？\")");
				BindData();
			}
		}
		

		protected void btnSearch_Click(Object sender, EventArgs e)
		{
			BindData();
		}

		protected void btnDelete_Click(object sender, EventArgs e)
		{
			string selIDlist = GetSelIDlist();
			// An empty list means nothing usable was ticked, so neither the delete nor the rebind
			// runs.
			if (selIDlist.Trim().Length == 0) return;

			bll.DeleteList(selIDlist);
			BindData();
		}

		public void BindData()
		{
			DataSet ds = new DataSet();
			StringBuilder strWhere= new StringBuilder();
			if (this.txtKeyword.Text.Trim() != "")
			{
                // Quotes are doubled to stay inside the SQL literal; a keyword 1'2 becomes
                // Version_Number like '%1''2%'.
                strWhere.AppendFormat("Version_Number like '%{0}%'", this.txtKeyword.Text.Trim().Replace("'", "''"));
			}
			ds = bll.GetList(strWhere.ToString());
			this.gridView.DataSource = ds;
            this.gridView.DataBind();
		}
		

		protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
		{
			// Set the page index first, then rebind, so the grid pages through fresh data.
			gridView.PageIndex = e.NewPageIndex;
			BindData();
		}
		protected void gridView_OnRowCreated(Object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.Header)
			{
			}
		}
		protected void gridView_RowDataBound(Object sender, GridViewRowEventArgs e)
		{
			e.Row.Attributes.Add("style", "background:#FFF");
		if (e.Row.RowType == DataControlRowType.DataRow)
			{
				LinkButton lb = (LinkButton)e.Row.FindControl("LinkButton1");
                lb.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
			}

		}

		protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
			
		}

		private string GetSelIDlist()
		{
            string strIDlist = "";
            bool findSel = false;
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                // Row i and DataKeys[i] refer to the same record.
                CheckBox cbx = (CheckBox)this.gridView.Rows[i].FindControl("DeleteThis");
                if (cbx != null && cbx.Checked)
                {
                    findSel = true;
                    if (this.gridView.DataKeys[i].Value != null)
                    {
                        // Keys 3 and 5 build '3','5', here; the final comma is cut below.
                        strIDlist += "'" + this.gridView.DataKeys[i].Value.ToString().Replace("'", "''") + "'" + ",";
                    }
                }
            }
            // findSel is set even when every ticked key is null, in which case the string is empty
            // and has no comma to cut.
            if (findSel)
            {
                // 删除最后一个","
                strIDlist = strIDlist.Substring(0, strIDlist.LastIndexOf(","));
            }
            return strIDlist;
		}
	}
}

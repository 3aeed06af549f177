/*
 * Base class for admin pages. It adds a helper that binds any list control to a data source, with
 * an optional blank first item.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FENNEZA.Admin
{
    /// <summary>
    /// 后台页面基类
    /// </summary>
    public class PageBase : Page
    {
        /// <summary>
        /// 绑定下拉列表，可选加一个空的首项
        /// </summary>
        protected void BindDrowDownList(ListControl list, object dataSource, string textField, string valueField, bool withEmpty)
        {
            // The old items are cleared before the control is bound to the new source.
            list.Items.Clear();
            list.DataSource = dataSource;
            list.DataTextField = textField;
            list.DataValueField = valueField;
            list.DataBind();
            if (withEmpty)
            {
                // Inserted after DataBind at index 0, so binding cannot remove it and it appears
                // above every bound item.
                list.Items.Insert(0, new ListItem("", ""));
            }
        }
    }
}

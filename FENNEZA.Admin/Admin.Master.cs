/*
 * Master page for the admin area. It turns the signed-in user's permission nodes into a two-level
 * menu and sends anyone without user info to /relogin.aspx. Each request rebuilds the top
 * LinkButtons from the root nodes, then writes the left menu from the children of the node held in
 * Common.SelectedNodeID. A top click stores its NodeID there, so the choice carries over to the
 * page it redirects to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

namespace FENNEZA.Admin
{
    public class Admin : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTopMenu;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        protected System.Web.UI.WebControls.Label lblUser;
        protected System.Web.UI.WebControls.LinkButton lblLogout;
        protected System.Web.UI.WebControls.LinkButton lblExit;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divLeftMenu;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        /// <summary>
        /// Both menus are rebuilt on postbacks too. The top LinkButtons are created in code, and
        /// ASP.NET can only raise their Click events if they exist again with the same IDs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Common.UserInfo != null)
            {
                if (!IsPostBack)
                {
                    lblUser.Text = String.Format("欢迎您，{0}", Common.UserInfo.User.UserName);
                }
                LoadMenu();
                LoadSubMenu();
            }
            else
            {
                Response.Redirect("/relogin.aspx");
            }
        }

        private void LoadMenu()
        {
            // Cleared first so a rebuild never leaves a second set of buttons behind.
            divTopMenu.Controls.Clear();
            List<Bratavan.Permission.Model.account_nodeslist> nodes = Common.UserInfo.Nodes;
            //最上层的菜单列表
            nodes = nodes.Where(p => p.ParentID == "").OrderBy(p => p.OrderID).ToList();
            int i = 0;
            foreach (Bratavan.Permission.Model.account_nodeslist node in nodes)
            {
                var lb = new LinkButton();
                // IDs follow list position (lb0, lb1, ...). The same nodes in the same order give
                // the same IDs on the postback that routes the click.
                lb.ID = "lb" + i.ToString();
                lb.Text = node.Text;
                lb.CommandArgument = node.Url;//点击后先记下选中的菜单,再跳转
                lb.Attributes.Add("NodeID", node.NodeID);
                lb.Click += new EventHandler(TopMenu_Click);
                divTopMenu.Controls.Add(lb);
                i++;
            }
        }

        /// <summary>
        /// Does nothing when no node is selected or the ID is not among the user's nodes. The left
        /// menu is cleared only once a parent node is found.
        /// </summary>
        private void LoadSubMenu()
        {
            string nodeID = Common.SelectedNodeID;
            if (!string.IsNullOrEmpty(nodeID))
            {
                var parentNode = Common.UserInfo.Nodes.Where(p => p.NodeID == nodeID).FirstOrDefault();
                if (parentNode != null)
                {
                    List<Bratavan.Permission.Model.account_nodeslist> nodes = Common.UserInfo.Nodes;
                    nodes = nodes.Where(p => p.ParentID == nodeID).OrderBy(p => p.OrderID).ToList();

                    divLeftMenu.Controls.Clear();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<span class='span_open'><i class='down_icon'></i>" + parentNode.Text + "</span>");
                    sb.Append("<ul class='open'>");
                    foreach (Bratavan.Permission.Model.account_nodeslist node in nodes)
                    {
                        sb.Append("<li>");
                        sb.Append(string.Format("<a href='{0}' target='{1}'>{2}</a>", 
                            node.Url.Replace("\\", "/"),node.Target,node.Text));
                        sb.Append("</li>");
                    }
                    sb.Append("</ul>");

                    divLeftMenu.InnerHtml = sb.ToString();
                }
            }
        }

        /// <summary>
        /// Page_Load has already drawn the left menu for the old selection, so the new NodeID is
        /// saved first and LoadSubMenu runs again. A top node with an empty Url leaves the user on
        /// the current page with the new left menu.
        /// </summary>
        protected void TopMenu_Click(object sender, EventArgs e)
        {
            LinkButton lb = (LinkButton)sender;
            string nodeID = lb.Attributes["NodeID"];
            Common.SelectedNodeID = nodeID;

            LoadSubMenu();
            if (!string.IsNullOrEmpty(lb.CommandArgument))
            {
                Response.Redirect(lb.CommandArgument.Replace("\\", "/"));
            }
        }

        protected void lblLogout_Click(object sender, EventArgs e)
        {
            Response.Redirect("/relogin.aspx");
        }

        protected void lblExit_Click(object sender, EventArgs e)
        {
            Response.Redirect("/logout.aspx");
        }
    }
}

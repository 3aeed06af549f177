/*
 * Shows one comment and its reply read-only. On the first load the id request parameter is looked
 * up through BLL.Comment_List.GetModel, and each field is copied into a label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FENNEZA.Utility;

namespace FENNEZA.Admin.Comment
{
    public class Show : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblComment_ID;
        protected System.Web.UI.WebControls.Label lblCommentBy;
        protected System.Web.UI.WebControls.Label lblComment_Context;
        protected System.Web.UI.WebControls.Label lblScoreValue;
        protected System.Web.UI.WebControls.Label lblComment_Type;
        protected System.Web.UI.WebControls.Label lblComment_Date;
        protected System.Web.UI.WebControls.Label lblCommentTo;
        protected System.Web.UI.WebControls.Label lblReply_Context;
        protected System.Web.UI.WebControls.Label lblReply_Date;
        public string strid = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // A missing or blank id leaves all labels and strid empty.
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    strid = Request.Params["id"];  //上一步页面的id
                    string Comment_ID = strid;
                    ShowInfo(Comment_ID);
                }
            }
        }

        private void ShowInfo(string Comment_ID)
        {
            FENNEZA.BLL.Comment_List bll = new FENNEZA.BLL.Comment_List();
            FENNEZA.Model.Comment_List model = bll.GetModel(Comment_ID);
            this.lblComment_ID.Text = model.Comment_ID;
            this.lblCommentBy.Text = model.CommentBy;
            // The comment and reply bodies are HTML-encoded before display, so text such as
            // <b>hi</b> appears literally rather than as markup. The other fields are assigned as
            // they are.
            this.lblComment_Context.Text = Server.HtmlEncode(model.Comment_Context);
            // Score, type and dates are converted with ToString, so their text follows each
            // value's default formatting.
            this.lblScoreValue.Text = model.ScoreValue.ToString();
            this.lblComment_Type.Text = model.Comment_Type.ToString();
            this.lblComment_Date.Text = model.Comment_Date.ToString();
            this.lblCommentTo.Text = model.CommentTo;
            this.lblReply_Context.Text = Server.HtmlEncode(model.Reply_Context);
            this.lblReply_Date.Text = model.Reply_Date.ToString();
        }
    }
}

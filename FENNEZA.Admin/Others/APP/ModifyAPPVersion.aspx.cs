/*
 * Edits an existing app version. On first load, the id from the request goes to ShowInfo, which
 * fills the id label and the editable fields from the stored model. btnSave_Click checks the
 * version number and download path, reloads the model by the id in the label, and overwrites the
 * edited fields and NewVersion with 1. It then updates the record and returns to the list. Fields
 * not on the form, such as the creation date, keep their stored values.
 */
using System;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.APP
{	
	public class ModifyAPPVersion : PageBase
	{
		
		#region 代码

        protected System.Web.UI.WebControls.Label lblVer_ID;
        protected System.Web.UI.WebControls.TextBox txtVersion_Number;
        protected System.Web.UI.WebControls.DropDownList ddlAPPType;
        protected System.Web.UI.WebControls.TextBox txtDownLoad_Path;
        protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnCancle;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
				{
                    string Ver_ID = Request.Params["id"];
                    ShowInfo(Ver_ID);
				}
			}
		}
		
		private void ShowInfo(string Ver_ID)
		{
			FENNEZA.BLL.APP_Version bll=new FENNEZA.BLL.APP_Version();
			FENNEZA.Model.APP_Version model=bll.GetModel(Ver_ID);
            this.lblVer_ID.Text = model.Ver_ID;
			this.txtVersion_Number.Text = model.Version_Number;
            // The stored type must match an item value in the drop-down for it to be selected.
            this.ddlAPPType.SelectedValue = model.APP_Type.ToString();
			this.txtDownLoad_Path.Text = model.DownLoad_Path;

		}

        public void btnSave_Click(object sender, System.EventArgs e)
		{
			string strErr="";
			if(this.txtVersion_Number.Text.Trim().Length==0)
			{
				strErr+="Version_Number不能为空！\\n";	
			}
			if(this.txtDownLoad_Path.Text.Trim().Length==0)
			{
				strErr+="DownLoad_Path不能为空！\\n";	
			}
			if(strErr!="")
			{
				MessageBox.Show(this,strErr);
				return;
			}
            // The id is read back from the label ShowInfo filled; the label's text survives the
            // postback through view state.
            string Ver_ID = this.lblVer_ID.Text;
			string Version_Number=this.txtVersion_Number.Text;
			int APP_Type=int.Parse(this.ddlAPPType.SelectedValue);

			string DownLoad_Path=this.txtDownLoad_Path.Text;
			int NewVersion=1;

            // The model is read again rather than built fresh, so only the fields set below change
            // on update.
            FENNEZA.Model.APP_Version model = new FENNEZA.BLL.APP_Version().GetModel(Ver_ID);
			model.Version_Number=Version_Number;
			model.APP_Type=APP_Type;
			model.DownLoad_Path=DownLoad_Path;
			model.NewVersion=NewVersion;
			
			FENNEZA.BLL.APP_Version bll=new FENNEZA.BLL.APP_Version();
			bll.Update(model);

			// Unlike the add page, a successful save returns to the list.
			MessageBox.ShowAndRedirect(this,"保存成功！","APPVersionList.aspx");	
		}
        public void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("APPVersionList.aspx");
        }

        #endregion
    }
}

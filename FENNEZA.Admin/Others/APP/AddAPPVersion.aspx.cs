/*
 * Creates a new app version record. btnSave_Click checks that the id, version number and download
 * path are filled, gathering every problem into one message. It then builds an APP_Version model
 * with the selected app type, the current time as creation date and NewVersion set to 1. The model
 * is added, and the page redirects. Cancel returns to the version list.
 */
using System;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.APP
{	
	public class AddAPPVersion : PageBase
	{
		protected System.Web.UI.WebControls.TextBox txtVer_ID;
		protected System.Web.UI.WebControls.TextBox txtVersion_Number;
		protected System.Web.UI.WebControls.DropDownList ddlAPPType;
		protected System.Web.UI.WebControls.TextBox txtDownLoad_Path;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnCancle;

		protected void Page_Load(object sender, EventArgs e)
		{

		}

        protected void btnSave_Click(object sender, System.EventArgs e)
		{
			string strErr="";
			// Messages are appended rather than returned one at a time, so the user sees every
			// empty field at once.
			if(this.txtVer_ID.Text.Trim().Length==0)
			{
				strErr+="Ver_ID不能为空！\\n";	
			}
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
			// Values are saved untrimmed; only the emptiness checks above trim.
			string Ver_ID=this.txtVer_ID.Text;
			string Version_Number=this.txtVersion_Number.Text;
			// The drop-down value must be an integer string, or int.Parse throws.
			int APP_Type=int.Parse(this.ddlAPPType.SelectedValue);

			string DownLoad_Path=this.txtDownLoad_Path.Text;
			DateTime Created_Date=DateTime.Now;
			int NewVersion=1;

			FENNEZA.Model.APP_Version model=new FENNEZA.Model.APP_Version();
			model.Ver_ID=Ver_ID;
			model.Version_Number=Version_Number;
			model.APP_Type=APP_Type;
			model.DownLoad_Path=DownLoad_Path;
			model.Created_Date=Created_Date;
			model.NewVersion=NewVersion;
			
			FENNEZA.BLL.APP_Version bll=new FENNEZA.BLL.APP_Version();
			bll.Add(model);
			// After saving, the user is sent to add.aspx rather than to the list.
			MessageBox.ShowAndRedirect(this,"保存成功！","add.aspx");	
		}
        public void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("APPVersionList.aspx");
        }
    }
}

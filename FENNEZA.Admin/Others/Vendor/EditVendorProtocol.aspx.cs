/*
 * Edits the vendor protocol text. ShowInfo loads the protocol records and shows the first; when
 * there are none, it marks the form as new through the hidden field hfNew. btnSave_Click reads
 * that flag: for Y it adds a record with a fresh id from DBParameter.GetGuid, otherwise it reloads
 * the record by the id in lblPtl_ID and updates its text and date. Either way it then redirects to
 * the show page with that id.
 */
using System;
using System.Collections.Generic;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Others.Vendor
{	
	public class EditVendorProtocol : System.Web.UI.Page
	{
		#region 代码

        protected System.Web.UI.WebControls.Label lblPtl_ID;
        /// <summary>
        /// Carries Y or N across the postback so the save knows whether to insert or update.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hfNew;
		protected System.Web.UI.HtmlControls.HtmlTextArea txtInfo;
		protected System.Web.UI.WebControls.Button btnSave;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				ShowInfo();
			}
		}
		
		private void ShowInfo()
		{
			FENNEZA.BLL.Vendor_Protocol bll=new FENNEZA.BLL.Vendor_Protocol();
			// Called with an empty filter; only the first record returned is used.
			List<FENNEZA.Model.Vendor_Protocol> ptls=bll.GetModelList("");
            if (ptls.Count == 0)
            {
                this.lblPtl_ID.Text = "";
                hfNew.Value = "Y";
            }
            else
            {
                this.lblPtl_ID.Text = ptls[0].Ptl_ID;
                this.txtInfo.Value = ptls[0].Context;
                hfNew.Value = "N";
            }

		}

        public void btnSave_Click(object sender, System.EventArgs e)
		{
			string strErr="";
            // The text is not trimmed, so content made only of spaces passes this check.
            if (this.txtInfo.Value.Length == 0)
			{
                strErr += "Context不能为空！\\n";	
			}
			if(strErr!="")
			{
				MessageBox.Show(this,strErr);
				return;
			}

			string Ptl_ID=this.lblPtl_ID.Text;
            string Context = this.txtInfo.Value;
			DateTime Updated_Date=DateTime.Now;

            FENNEZA.Model.Vendor_Protocol model = null;

            if (hfNew.Value == "Y")
            {
                model = new FENNEZA.Model.Vendor_Protocol();
                // The generated id is also stored in Ptl_ID, so the redirect below points at the
                // new record.
                model.Ptl_ID = Ptl_ID = DBParameter.GetGuid();
                model.Context = Context;
                model.Updated_Date = Updated_Date;
                new FENNEZA.BLL.Vendor_Protocol().Add(model);
            }
            else
            {
                // The existing record is reloaded so that only its text and update date change.
                model = new FENNEZA.BLL.Vendor_Protocol().GetModel(Ptl_ID);
                model.Context = Context;
                model.Updated_Date = Updated_Date;
                new FENNEZA.BLL.Vendor_Protocol().Update(model);
            }

            
			
			MessageBox.ShowAndRedirect(this,"保存成功！", "ShowVendorProtocol.aspx?id=" + Ptl_ID);
		}
        #endregion
    }
}

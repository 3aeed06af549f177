/*
 * Code-behind for the admin index page; it derives from PageBase and its Page_Load runs nothing of
 * its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin
{
    public class Index: PageBase
    {

        #region 代码

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        #endregion
    }
}

/*
 * Code-behind for the order detail page; its Page_Load runs no code.
 */
using System;

using FENNEZA.Utility;
using FENNEZA.BLL;
using FENNEZA.Model;

namespace FENNEZA.Admin.Order
{	
	public class ShowDetail : System.Web.UI.Page
	{

		protected void Page_Load(object sender, EventArgs e)
		{
			
		}
    }
}

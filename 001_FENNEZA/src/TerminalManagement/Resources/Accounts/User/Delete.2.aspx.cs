using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace FENNEZA.Admin.Accounts.User
{
    public class Delete
    {
        protected HtmlForm form1;
    }
}

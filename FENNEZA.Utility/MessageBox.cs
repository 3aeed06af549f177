/*
 * Shows browser alerts by registering a startup script that runs when the rendered page loads.
 */
namespace FENNEZA.Utility
{
    using System.Web.UI;

    /// <summary>
    /// 显示消息提示对话框
    /// </summary>
    public class MessageBox
    {
        /// <summary>
        /// 显示消息提示对话框
        /// </summary>
        public static void Show(Page page, string msg)
        {
            // Registered under the page type and the key "message", so only the first message of a
            // request is shown and later ones are ignored.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script language='javascript' defer>alert('" + msg + "');</script>");
        }

        /// <summary>
        /// 显示消息提示对话框，并进行页面跳转
        /// </summary>
        public static void ShowAndRedirect(Page page, string msg, string url)
        {
            // The redirect runs after the alert returns, once the user closes the dialog.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script language='javascript' defer>alert('" + msg + "');window.location=\"" + url + "\"</script>");
        }
    }
}

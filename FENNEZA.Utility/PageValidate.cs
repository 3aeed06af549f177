/*
 * Checks phone and email formats against two shared regular expressions; both methods throw on
 * null input.
 */
namespace FENNEZA.Utility
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// 页面数据校验类
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// Eleven digits, a 1 followed by 3 to 9: "13812345678" passes, "12812345678" fails.
        /// </summary>
        private static Regex RegPhone = new Regex("^1[3-9][0-9]{9}$");
        private static Regex RegEmail = new Regex("^[\\w-]+(\\.[\\w-]+)*@[\\w-]+(\\.[\\w-]+)+$");

        /// <summary>
        /// 是否手机号码
        /// </summary>
        public static bool IsPhone(string inputData)
        {
            return RegPhone.Match(inputData).Success;
        }

        /// <summary>
        /// 是否Email
        /// </summary>
        public static bool IsEmail(string inputData)
        {
            return RegEmail.Match(inputData).Success;
        }
    }
}

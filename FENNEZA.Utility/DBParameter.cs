/*
 * Makes new key values from random GUIDs, as 36-character hyphenated text.
 */
namespace FENNEZA.Utility
{
    using System;

    public class DBParameter
    {
        /// <summary>
        /// 新的主键值
        /// </summary>
        public static string GetGuid()
        {
            return Guid.NewGuid().ToString();
        }
    }
}

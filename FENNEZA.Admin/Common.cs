/*
 * Static helpers shared by the admin pages. They read settings through ConfigHelper, check a file
 * extension against a configured list, and hold the signed-in user and selected menu node per
 * session. UserInfo and SelectedNodeID keep each value in both the session and DataCache, under a
 * key of a prefix plus the session ID. Each getter copies whichever copy exists into the other
 * store. Admin.Master reads both on every request and writes SelectedNodeID when a top menu item
 * is clicked.
 */
using FENNEZA.Utility;
using System;
using System.Linq;
using System.Web;
using Bratavan.Permission.Model.Ex;

namespace FENNEZA.Admin
{
    public class Common
    {
        /// <summary>
        /// 204800 bytes is 200 × 1024, the size named in the comment.
        /// </summary>
        public const int MAXIMAGESIZE = 204800;//200k

        /// <summary>
        /// 图片存放的目录
        /// </summary>
        public static string GoodsImageFolder()
        {
            return ConfigHelper.GetConfigString("GoodsImageFolder");
        }

        public static string VendorImageFolder()
        {
            return ConfigHelper.GetConfigString("VendorImageFolder");
        }

        public static string APPImageExtension()
        {
            return ConfigHelper.GetConfigString("APPImageExtension");
        }

        /// <summary>
        /// Strips one leading dot, then compares in upper case against the comma-split config
        /// value: with jpg,png configured, .PNG becomes PNG and matches. Entries are not trimmed,
        /// so with spaces after commas only the first entry can match.
        /// </summary>
        public static bool CheckAPPImageExtension(string extension)
        {
            if (extension.StartsWith("."))//如果以.开头，则去掉
                extension = extension.Substring(1, extension.Length - 1);

            string[] allowedExtensionArray = APPImageExtension().ToUpper().Split(',');
            if (allowedExtensionArray.Contains(extension.ToUpper()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The getter has three cases. If neither cache nor session has the value, it returns null.
        /// If only the session has it, it is written back to DataCache with an expiry 180 minutes
        /// ahead and returned. If the cache has it, it is copied into the session and returned.
        /// Only the session-only path catches a failed cast and returns null.
        /// </summary>
        public static UserInfo UserInfo
        {
            get
            {
                string cacheKey = "DALROVIK-UserInfo" + HttpContext.Current.Session.SessionID;
                object objModel =  DataCache.GetCache(cacheKey);
                //首先取出该Key,增加使用判断Session["UserInfo"] 是否有值,防止session丢失,服务器无法读取
                //问题:服务器重启或更新dll,会造成读取不到session,需要重新登录,客户体验不好
                if (objModel == null && HttpContext.Current.Session["UserInfo"] == null)
                {
                    return null;
                }
                else if (objModel == null)
                {
                    try
                    {
                        objModel = HttpContext.Current.Session["UserInfo"];
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes(180), TimeSpan.Zero);

                        return (UserInfo)(HttpContext.Current.Session["UserInfo"]);
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    HttpContext.Current.Session["UserInfo"] = DataCache.GetCache(cacheKey);
                    return (UserInfo)(HttpContext.Current.Session["UserInfo"]);
                }
            }
            // Writes session and cache together so both stores agree.
            set
            {
                HttpContext.Current.Session["UserInfo"] = value;
                string cacheKey = "DALROVIK-UserInfo" + HttpContext.Current.Session.SessionID;
                DataCache.SetCache(cacheKey, value, DateTime.Now.AddMinutes(180), TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Same cache-then-session lookup as UserInfo, returning the stored value through ToString.
        /// </summary>
        public static string SelectedNodeID
        {
            get
            {
                string cacheKey = "DALROVIK-SelectedNodeID" + HttpContext.Current.Session.SessionID;
                object objModel = DataCache.GetCache(cacheKey);
                //首先取出该Key,增加使用判断Session["SelectedNodeID"] 是否有值,防止session丢失,服务器无法读取
                //问题:服务器重启或更新dll,会造成读取不到session,需要重新登录,客户体验不好
                if (objModel == null && HttpContext.Current.Session["SelectedNodeID"] == null)
                {
                    return null;
                }
                else if (objModel == null)
                {
                    try
                    {
                        objModel = HttpContext.Current.Session["SelectedNodeID"];
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes(180), TimeSpan.Zero);
                        return HttpContext.Current.Session["SelectedNodeID"].ToString();
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    HttpContext.Current.Session["SelectedNodeID"] = DataCache.GetCache(cacheKey);
                    return HttpContext.Current.Session["SelectedNodeID"].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session["SelectedNodeID"] = value;
                string cacheKey = "DALROVIK-SelectedNodeID" + HttpContext.Current.Session.SessionID;
                DataCache.SetCache(cacheKey, value, DateTime.Now.AddMinutes(180), TimeSpan.Zero);
            }
        }

        /// <summary>
        /// 虚拟目录的相对路径
        /// </summary>
        public static string VirtualPath()
        {
             return ConfigHelper.GetConfigString("VirtualPath");
        }

        /// <summary>
        /// 系统URL
        /// </summary>
        public static string WebURL()
        {
            return ConfigHelper.GetConfigString("WebURL");
        }
    }
}

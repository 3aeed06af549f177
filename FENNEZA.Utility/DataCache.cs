/*
 * Thin wrapper over the application-wide ASP.NET cache, which is shared by all requests in the app
 * domain.
 */
namespace FENNEZA.Utility
{
    using System;
    using System.Web;

    /// <summary>
    /// 缓存相关的操作类
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return HttpRuntime.Cache[CacheKey];
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值；值为null时清除该项
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            // Cache.Insert rejects a null value, so null is used as the signal to remove the entry
            // instead.
            if (objObject == null)
            {
                HttpRuntime.Cache.Remove(CacheKey);
                return;
            }
            // Only one expiration may be active; pass Cache.NoSlidingExpiration or
            // Cache.NoAbsoluteExpiration for the other, or Insert throws.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }
    }
}

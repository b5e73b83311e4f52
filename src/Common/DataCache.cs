/*
 * Wraps the process-wide MemoryCache.Default, so every caller using the same key sees the same
 * entry. A missing key reads back as null.
 */
using System;
using System.Runtime.Caching;

namespace WL.Common
{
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
            return MemoryCache.Default.Get(CacheKey);
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            // Set replaces any existing entry. MemoryCache rejects a policy that has both a real
            // absolute expiration and a nonzero sliding one, so one of the two must be the
            // no-expiration value.
            MemoryCache.Default.Set(CacheKey, objObject, new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration, SlidingExpiration = slidingExpiration });
        }
    }
}

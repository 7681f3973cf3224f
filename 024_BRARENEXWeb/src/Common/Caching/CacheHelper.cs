using System;
using System.Web;

namespace BRARENEX.Web.Common.Caching
{
    /// <summary>
    /// The values the panel keeps in the application's cache, by key.
    /// </summary>
    public static class CacheHelper
    {
        /// <summary>
        /// The value kept under the key, or null when none is (or it is of another type).
        /// </summary>
        public static T Get<T>(string key) where T : class
        {
            return HttpRuntime.Cache[key] as T;
        }

        /// <summary>
        /// Keeps the value under the key for the given minutes.
        /// </summary>
        public static void Set(string key, object value, int minutes = 20)
        {
            HttpRuntime.Cache.Insert(key, value, null, DateTime.UtcNow.AddMinutes(minutes), System.Web.Caching.Cache.NoSlidingExpiration);
        }
    }
}

/*
 * Read-through helpers over the ASP.NET Cache. Each GetOrStore returns the entry stored under a
 * key. If the entry is missing, it stores a value with an absolute expiry (20 minutes unless one
 * is given) and returns that value. One static lock covers every key. The key is read a second
 * time inside the lock, so concurrent callers for one key do not both insert.
 */
using System.Web.Caching;

namespace Gambling.Helpers
{
	public static class CacheExtensions
	{
        /// <summary>
        /// Shared by every key and overload, so a slow Generator also holds up population of
        /// unrelated keys.
        /// </summary>
        private static readonly object Sync = new object();

        /// <summary>
        /// A value in minutes, passed to AddMinutes.
        /// </summary>
        public const int DefaultCacheExpiration = 20;

        /// <summary>
        /// Gets the cached item, if it has not expired. Otherwise calls the generator 
        /// and adds the generated value to the cache with a default expiration of {@link DefaultCacheExpiration} min
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Cache"></param>
        /// <param name="Key"></param>
        /// <param name="Generator"></param>
        /// <returns></returns>
        public static T GetOrStore<T>(this System.Web.Caching.Cache Cache, string Key, System.Func<T> Generator)
        {
            return GetOrStore(Cache, Key, Generator, DefaultCacheExpiration);
        }
        
        public static T GetOrStore<T>(this System.Web.Caching.Cache Cache, string Key, System.Func<T> Generator, double ExpireInMinutes)
        {
            object value = Cache[Key];
            // A null lookup counts as a miss, which is the only test of whether the key is
            // present.
            if (value == null)
            {
                lock (Sync)
                {
                    value = Cache[Key];
                    if (value == null)
                    {
                        // Generator runs while the lock is held. If it throws, nothing is inserted
                        // and the exception reaches the caller.
                        value = Generator();
                        // Absolute expiry with sliding expiration off: the entry drops
                        // ExpireInMinutes after insertion, no matter how often it is read.
                        Cache.Insert(Key, value, null, System.DateTime.Now.AddMinutes(ExpireInMinutes),Cache.NoSlidingExpiration);
                    }
                }
            }

            // The cast throws InvalidCastException if a value of another type was stored under the
            // same key.
            return (T)value;
        }
        
        public static T GetOrStore<T>(this System.Web.Caching.Cache Cache, string Key, T Obj)
        {
            return GetOrStore(Cache, Key, Obj, DefaultCacheExpiration);
        }
        
        /// <summary>
        /// Works like the Generator version, but the caller has already computed obj. It is built
        /// even on a cache hit and stored only on a miss.
        /// </summary>
        public static T GetOrStore<T>(this System.Web.Caching.Cache Cache, string key, T obj, double expireInMinutes)
        {
            object value = Cache[key];
            if (value == null)
            {
                lock (Sync)
                {
                    value = Cache[key];
                    if (value == null)
                    {
                        value = (object)obj == null ? default(T) : obj;
                        Cache.Insert(key, value, null, System.DateTime.Now.AddMinutes(expireInMinutes), Cache.NoSlidingExpiration);
                    }
                }
            }

            return (T)value;
        }
        
        
        
    }

    
}

using System.Collections.Concurrent;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Utilities
{
    /// <summary>
    /// Reference data kept in memory once read (countries, states), by key.
    /// </summary>
    public class CheckCacheService
    {
        private static readonly ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// The value kept under the key, or null when none is kept.
        /// </summary>
        public T CheckCache<T>(CachedKey<T> key) where T : class
        {
            return _cache.TryGetValue(key.Name, out var value) ? value as T : null;
        }

        public void SaveCache<T>(CachedKey<T> key, T value) where T : class
        {
            _cache[key.Name] = value;
        }
    }

    /// <summary>
    /// A cache key and the type of what is kept under it.
    /// </summary>
    public sealed class CachedKey<T>
    {
        public CachedKey(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static class CachedKeys
    {
        public static readonly CachedKey<IEnumerable<Country>> Countries = new CachedKey<IEnumerable<Country>>("Countries");
        public static readonly CachedKey<IEnumerable<State>> States = new CachedKey<IEnumerable<State>>("States");
    }
}

/*
 * Wraps an in-process MemoryCache so values can be stored, read and removed by non-empty string
 * key. AddOrUpdateValue is the write path, and GetOrAddAsync also writes through it. GetOrAddAsync
 * checks the cache, takes a one-permit semaphore, checks again, and only then runs the caller's
 * factory, so concurrent misses on a key usually wait instead of all running factories. The
 * semaphore is shared by every key, so a slow factory delays misses on all other keys. A caller
 * whose wait times out goes on without the lock. Construction options set both the MemoryCache
 * limits and whether null or empty values are kept.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Bradadex.Common.Abstractions;
using System.Collections;
using static Bradadex.Common.Utilities;

namespace Bradadex.Common
{
    public class CacheProvider : ICacheProvider
    {
        private readonly MemoryCache cache;
        private readonly CacheProviderOptions cacheProviderOptions;
        /// <summary>
        /// Single permit shared across all keys; it serializes factory runs in GetOrAddInternal.
        /// </summary>
        private readonly SemaphoreSlim getOrAddLockObject = new(1, 1);
        private readonly ILogger logger;

        public CacheProvider(ILogger<ICacheProvider> logger = null, CacheProviderOptions cacheProviderOptions = null)
        {
            // The implicit conversion in CacheProviderOptions copies only SizeLimit and
            // CompactionPercentage. Without options, the MemoryCache gets default options with no
            // size limit.
            this.cache = new MemoryCache(cacheProviderOptions != null ? (MemoryCacheOptions)cacheProviderOptions : new MemoryCacheOptions());
            this.cacheProviderOptions = cacheProviderOptions ?? new CacheProviderOptions();
            this.logger = logger;
        }

        public void AddOrUpdateValue<T>(string key, T value, TimeSpan? expiration = null)
        {
            ParamRequireStringNotNullOrEmpty(key, nameof(key));

            // A collection with no items is treated like null. Strings are IEnumerable, so a
            // string with no characters also counts as empty.
            var isEmpty = value is IEnumerable enumerable && enumerable.IsEmpty();
            // AllowNulls defaults to false, so null and empty values are dropped with only a debug
            // log, and a later read returns the caller's default.
            if (!cacheProviderOptions.AllowNulls && (value == null || isEmpty))
            {
                logger?.LogDebug($"Cannot add a null item to the cache.");
                return;
            }

            // Entries always expire at an absolute time, one hour from now unless a value is
            // given. Each entry counts 1 toward a size limit, so SizeLimit caps the entry count.
            var defaultTimeOut = expiration ?? TimeSpan.FromMinutes(60);
            cache.Set(key, value, new MemoryCacheEntryOptions { AbsoluteExpiration = DateTimeOffset.UtcNow.Add(defaultTimeOut), Size = 1 });
        }

        public void ClearCache()
        {
            // Compact takes a fraction, so 100 asks for a hundred times the entry count and
            // removes every entry added through this class.
            cache.Compact(100);
            logger?.LogDebug($"Cache cleared at {DateTimeOffset.UtcNow}. Cache count: {cache.Count}");
        }

        public void DeleteValue(string key)
        {
            ParamRequireStringNotNullOrEmpty(key, nameof(key));

            logger?.LogDebug($"Deleting cache value: {key}");
            cache.Remove(key);
            logger?.LogDebug($"Deleted key: {key} successfully");
        }

        public async Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> valueFactory, bool overrideExisting = false, TimeSpan? expiration = null)
        {
            ParamRequireStringNotNullOrEmpty(key, nameof(key));
            ParamRequireNotNull(valueFactory, nameof(valueFactory), "Value factory used to retrieve value if the item wasn't found in the cache, must not be null");
            return await GetOrAddInternal(key, valueFactory, overrideExisting, expiration);
        }

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            ParamRequireStringNotNullOrEmpty(key, nameof(key));

            var item = cache.Get(key);
            // A hit is cast straight to T, so a stored value of another type throws
            // InvalidCastException. A stored null reads the same as a miss and returns
            // defaultValue.
            var result = item == null ? defaultValue : (T)item;
            logger?.LogDebug("Retrieved key {@key} with value: {@value}", key, result);
            return result;
        }

        public bool KeyExists(string key)
        {
            ParamRequireStringNotNullOrEmpty(key, nameof(key));

            // Because a stored null reads back as missing, a key set to null with AllowNulls on
            // reports false.
            var result = GetValueOrDefault<object>(key, null) != null;
            logger?.LogDebug($"Checking key {key} exists returned {result}");
            return result;
        }

        private async Task<T> GetOrAddInternal<T>(string key, Func<Task<T>> valueFactory, bool overrideExisting = false, TimeSpan? expiration = null)
        {
            T newItem = default;
            var lockTaken = false;
            try
            {
                // Check if exists and if value retrieved is not null
                var result = GetValueOrDefault(key, default(T));

                // The separate Get decides hit or miss, so a stored null counts as a miss and the
                // factory runs; a boxed default such as 0 counts as a hit.
                if (cache.Get(key) != null && !overrideExisting)
                {
                    logger?.LogDebug("Retrieved key {@key} with value: {@value}, overrideExisiting {@overrideExisiting}", key, result, overrideExisting);
                    return result;
                }

                // WaitAsync returns false after DefaultValueFactoryTimeout (60 seconds by default)
                // instead of throwing. The finally block releases only when the permit was really
                // taken, so the count never goes above one.
                lockTaken = await this.getOrAddLockObject.WaitAsync(cacheProviderOptions.DefaultValueFactoryTimeout);
                // Check Again after acquiring the semaphore to ensure another thread did not update the value whilst we were awaiting the lock
                result = GetValueOrDefault(key, default(T));
                if (cache.Get(key) != null && !overrideExisting)
                {
                    logger?.LogDebug("Retrieved key {@key} with value: {@value}, overrideExisiting {@overrideExisiting}", key, result, overrideExisting);
                    return result;
                }

                if (EqualityComparer<T>.Default.Equals(newItem, default))
                {
                    logger?.LogDebug("Item key {@key} did not exist. Will retrieve value using supplied value factory.", key);
                    newItem = await valueFactory.Invoke();
                }

                // The result goes through AddOrUpdateValue. A null or empty result is still
                // returned but not cached when AllowNulls is false, so the next call runs the
                // factory again.
                AddOrUpdateValue(key, newItem, expiration);
                logger?.LogDebug($"Retrieved and added key {{@key}} with value: {{@value}}", key, newItem);

                return newItem;
            }
            finally
            {
                if (lockTaken)
                    getOrAddLockObject.Release();
            }
        }
    }
}

/*
 * Holds CacheProvider settings. SizeLimit and CompactionPercentage flow into MemoryCacheOptions
 * through the implicit conversion, while AllowNulls and DefaultValueFactoryTimeout are read by
 * CacheProvider itself.
 */
using Microsoft.Extensions.Caching.Memory;

namespace Bradadex.Common
{
    public class CacheProviderOptions
    {
        public long? SizeLimit { get; set; }
        public double CompactionPercentage { get; set; }
        public bool AllowNulls { get; set; }
        public TimeSpan DefaultValueFactoryTimeout { get; set; } = TimeSpan.FromSeconds(60);
        /// <summary>
        /// When SizeLimit is set, every entry needs a Size, which CacheProvider sets to 1.
        /// </summary>
        public static implicit operator MemoryCacheOptions(CacheProviderOptions cacheProviderOptions)
        {
            return new MemoryCacheOptions
            {
                CompactionPercentage = cacheProviderOptions.CompactionPercentage,
                SizeLimit = cacheProviderOptions.SizeLimit
            };
        }
    }
}

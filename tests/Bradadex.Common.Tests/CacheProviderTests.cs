/*
 * Exercises CacheProvider through its public calls: plain get, set, delete and clear; per-entry
 * expiry; the SizeLimit and AllowNulls options; and GetOrAddAsync, whose factory should run only
 * when needed and only once under concurrency. Each test checks outcomes through KeyExists and
 * GetValueOrDefault defaults rather than through the cache's internals.
 */
namespace Bradadex.Common.Tests
{
    public class CacheProviderTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for every test, so this default-configured cache
        /// starts empty each time and keys such as "k" never leak from one test into another.
        /// </summary>
        private readonly CacheProvider cache = new();

        [Fact]
        public void Values_are_added_replaced_deleted_and_cleared()
        {
            cache.AddOrUpdateValue("plan", "gold");
            // A second write to the same key replaces the first, so the read below expects
            // "silver".
            cache.AddOrUpdateValue("plan", "silver");
            cache.AddOrUpdateValue("member", 42);

            Assert.Equal("silver", cache.GetValueOrDefault("plan", "none"));
            Assert.True(cache.KeyExists("member"));

            cache.DeleteValue("plan");
            Assert.Equal("none", cache.GetValueOrDefault("plan", "none"));
            Assert.False(cache.KeyExists("plan"));

            cache.ClearCache();
            Assert.Equal(-1, cache.GetValueOrDefault("member", -1));
        }

        [Fact]
        public async Task Entries_expire_after_the_given_time()
        {
            // The 100 ms entry and the entry with no expiry are both read after a 300 ms wait,
            // which leaves enough margin for the short entry to be gone.
            cache.AddOrUpdateValue("short", "x", TimeSpan.FromMilliseconds(100));
            cache.AddOrUpdateValue("long", "y");

            await Task.Delay(300);

            Assert.False(cache.KeyExists("short"));
            Assert.True(cache.KeyExists("long"));
        }

        [Fact]
        public void A_size_limited_cache_stores_values()
        {
            // With SizeLimit set, an ordinary add with no size given must still be kept and
            // readable.
            var provider = new CacheProvider(null, new CacheProviderOptions { SizeLimit = 10 });

            provider.AddOrUpdateValue("plan", "gold");

            Assert.Equal("gold", provider.GetValueOrDefault("plan", "none"));
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void Empty_collections_are_stored_only_when_nulls_are_allowed(bool allowNulls, bool stored)
        {
            // An empty list is kept only when AllowNulls is true, while a null string is dropped
            // in both cases.
            var provider = new CacheProvider(null, new CacheProviderOptions { AllowNulls = allowNulls });

            provider.AddOrUpdateValue("claims", new List<int>());
            provider.AddOrUpdateValue("none", (string)null);

            Assert.Equal(stored, provider.KeyExists("claims"));
            Assert.False(provider.KeyExists("none"));
        }

        [Fact]
        public async Task GetOrAddAsync_runs_the_factory_once_then_serves_the_cache_unless_overridden()
        {
            var calls = 0;
            // Each run bumps calls and embeds it in the result, so "value1" or "value2" shows
            // which run produced a cached value.
            Task<string> Factory() => Task.FromResult($"value{++calls}");

            Assert.Equal("value1", await cache.GetOrAddAsync("k", Factory));
            Assert.Equal("value1", await cache.GetOrAddAsync("k", Factory));
            Assert.Equal("value2", await cache.GetOrAddAsync("k", Factory, overrideExisting: true));
            Assert.Equal("value2", cache.GetValueOrDefault("k", ""));
            Assert.Equal(2, calls);
        }

        [Fact]
        public async Task GetOrAddAsync_does_not_cache_a_null_result()
        {
            var calls = 0;
            // A null result is not stored, so the second call runs the factory again and calls
            // reaches 2.
            Task<string> Factory() { calls++; return Task.FromResult<string>(null); }

            Assert.Null(await cache.GetOrAddAsync("k", Factory));
            Assert.Null(await cache.GetOrAddAsync("k", Factory));
            Assert.Equal(2, calls);
        }

        /// <summary>
        /// A missing value-type key must not come back as 0 or false from the cache; the factory's
        /// results, 5 and true, are expected.
        /// </summary>
        [Fact]
        public async Task GetOrAddAsync_runs_the_factory_for_a_missing_value_type() =>
            Assert.Equal((5, true), (await cache.GetOrAddAsync("count", () => Task.FromResult(5)), await cache.GetOrAddAsync("flag", () => Task.FromResult(true))));

        [Fact]
        public async Task Concurrent_GetOrAddAsync_calls_share_one_factory_run()
        {
            var calls = 0;
            // The 50 ms delay keeps the first run open so that all eight calls overlap, and
            // Interlocked is used because they run on pool threads.
            async Task<string> Factory() { Interlocked.Increment(ref calls); await Task.Delay(50); return "v"; }

            var results = await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => Task.Run(() => cache.GetOrAddAsync("k", Factory))));

            Assert.All(results, r => Assert.Equal("v", r));
            Assert.Equal(1, calls);
        }
    }
}

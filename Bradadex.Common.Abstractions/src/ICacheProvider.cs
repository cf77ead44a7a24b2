/*
 * Cache contract: store values by string key with optional expiration, read with a default
 * fallback, delete one key or clear all, check existence, and get-or-add asynchronously through a
 * value factory.
 */
using System;
using System.Threading.Tasks;

namespace Bradadex.Common.Abstractions;
public interface ICacheProvider
{
    void AddOrUpdateValue<T>(string key, T value, TimeSpan? expiration = default);
    void ClearCache();
    void DeleteValue(string key);
    T GetValueOrDefault<T>(string key, T defaultValue);
    Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> valueFactory, bool overrideExisting = false, TimeSpan? expiration = null);

    bool KeyExists(string key);
}

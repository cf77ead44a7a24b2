/*
 * Maps an outgoing HTTP request message to a string cache key.
 */
namespace Bradadex.Member.Mobile.Services.Cache;

public interface ICacheKeysProvider
{
    string GetKey(HttpRequestMessage request);
}

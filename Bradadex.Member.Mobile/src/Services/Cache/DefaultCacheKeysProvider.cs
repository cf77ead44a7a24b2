using System;
using System.Net.Http;
using System.Text;

namespace Bradadex.Member.Mobile.Services.Cache;

public class DefaultCacheKeysProvider : ICacheKeysProvider
{
    public string GetKey(HttpRequestMessage request)
    {
        ArgumentNullException.ThrowIfNull(request);

        StringBuilder builder = new StringBuilder();
        // A null RequestUri formats as empty text, so such requests share one key per method.
        builder.AppendFormat("MET_{0};", request.Method);
        builder.AppendFormat("URI_{0};", request.RequestUri);
        return builder.ToString();
    }
}

/*
 * Bundles a cached HTTP response: its body as bytes, the response object, and its headers and
 * content headers as name-to-values dictionaries; every property is set once in the constructor.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Bradadex.Member.Mobile.Services.Cache;

public class CacheData
{
    public CacheData(byte[] data, HttpResponseMessage cacheableResponse, Dictionary<string, IEnumerable<string>> headers, Dictionary<string, IEnumerable<string>> contentHeaders)
    {
        CacheableResponse = cacheableResponse;
        Data = data;
        ContentHeaders = contentHeaders;
        Headers = headers;
    }

    public HttpResponseMessage CacheableResponse { get; }

    public byte[] Data { get; }

    public Dictionary<string, IEnumerable<string>> Headers { get; }

    public Dictionary<string, IEnumerable<string>> ContentHeaders { get; }
}

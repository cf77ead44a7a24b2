/*
 * Event arguments bundling an outgoing HTTP request, its URL and the HttpClient, each nullable and
 * settable.
 */
using System;
using System.Net.Http;

namespace Bradadex.Services.MemberPortalApi
{
    public class PrepareHttpRequestArgs : EventArgs
    {
        public HttpRequestMessage? Request { get; set; }
        public string? Url { get; set; }
        public HttpClient? HttpClient { get; set; }
    }
}

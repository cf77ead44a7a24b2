/*
 * HTTP contract that extends IHttpClientFactory, so implementations also create HttpClient
 * instances, and adds typed GET, POST and send helpers whose result type T must be a reference
 * type.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Bradadex.Common.Abstractions
{
    public interface IHttpProvider : IHttpClientFactory
    {
        string LogicalName { get; }
        Task<T> GetAsync<T>(Uri httpEndpoint, IDictionary<string, string>? queryParams = null, IDictionary<string, string>? httpHeaders = null, TimeSpan? timeout = null) where T : class;

        /// <summary>
        /// Takes an arbitrary object as the body and is marked obsolete in favour of the
        /// HttpContent overload below.
        /// </summary>
        [Obsolete("v:1.8.2 - Use the overloaded method which allows more flexibility. This API will be removed in a future update")]
        Task<T> PostAsync<T>(Uri baseUri, object data, IDictionary<string, string>? queryParams = null, IDictionary<string, string>? httpHeaders = null, TimeSpan? timeout = null) where T : class;
        Task<T> PostAsync<T>(Uri baseUri, HttpContent content, IDictionary<string, string>? queryParams = null, IDictionary<string, string>? httpHeaders = null, TimeSpan? timeout = null) where T : class;

        /// <summary>
        /// The caller builds the whole request, so method, headers and body travel on the message
        /// instead of in parameters.
        /// </summary>
        Task<T> SendAsync<T>(HttpRequestMessage httpRequestMessage) where T : class;
    }
}

/*
 * Runs an HttpListener on a free loopback port and serves requests on a background task. Once the
 * queued answers run out, it replies 200 with an empty body. Each request is recorded before its
 * response is written, so by the time a client call returns, its Received entry is already in
 * Requests. Dispose closes the listener, which makes the pending accept throw and ends the serve
 * loop.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Bradadex.Common.Tests
{
    /// <summary>A loopback HTTP server: answers each request from a queue of (status, body), recording what it got.</summary>
    public sealed class LoopbackServer : IDisposable
    {
        /// <summary>
        /// Header is kept as a lookup function over the request's header collection, so a test can
        /// read any header by name after the request has been handled.
        /// </summary>
        public record Received(string Method, string RawUrl, string Accept, string ContentType, string Body, Func<string, string> Header);

        private readonly HttpListener listener = new();
        private readonly ConcurrentQueue<(int Status, string Body)> answers = new();
        public ConcurrentQueue<Received> Requests { get; } = new();
        public Uri BaseUri { get; }

        public LoopbackServer(params (int Status, string Body)[] answers)
        {
            foreach (var answer in answers) this.answers.Enqueue(answer);
            // Starting a TcpListener on port 0 lets the OS pick a free port. The port is read and
            // the listener stopped, so HttpListener can bind it next.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUri = new Uri($"http://127.0.0.1:{port}/api/items");
            // The prefix is the server root with the trailing slash that HttpListener requires, so
            // paths below /api/items are also served, such as /api/items/7 in the SendAsync test.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The serve loop is started on the thread pool and not awaited; the constructor
            // returns while it waits for the first request.
            _ = Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Once the listener is closed, the pending GetContextAsync throws, and the catch
                // turns that into the loop's exit.
                try { context = await listener.GetContextAsync(); } catch { return; }
                var request = context.Request;
                using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
                var headers = request.Headers;
                // The body is read in full before the answer is sent, so Body holds the whole
                // payload.
                Requests.Enqueue(new Received(request.HttpMethod, request.RawUrl, headers["Accept"], request.ContentType, await reader.ReadToEndAsync(), name => headers[name]));
                var (status, body) = answers.TryDequeue(out var next) ? next : (200, "");
                context.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                await context.Response.OutputStream.WriteAsync(bytes);
                // Closing the response completes it, which lets the client's call return.
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}

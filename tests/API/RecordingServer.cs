/*
 * A small HTTP server for tests. It listens on Constants.HOST and answers every request with the
 * current Answer text, then closes the reply. For each request it keeps the URL path, the query
 * parsed as UTF-8, and the body read as UTF-8. Requests are served one after another on a
 * background task until Dispose closes the listener.
 */
using BridaLio.Tools;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace BridaLio.Tests.API
{
    /// <summary>
    /// Listens on the tests' Host, records each request and answers it with <see cref="Answer"/>.
    /// </summary>
    public sealed class RecordingServer : IDisposable
    {
        private readonly HttpListener _Listener = new HttpListener();

        /// <summary>
        /// Answer is read again for each reply, so a test can change it between requests.
        /// </summary>
        public string Answer = "{\"status\":0,\"message\":\"\"}";

        /// <summary>
        /// Paths, Queries and Bodies each get one entry per request, in the order requests arrive,
        /// so the same index in all three refers to the same request.
        /// </summary>
        public readonly List<string> Paths = new List<string>();

        public readonly List<NameValueCollection> Queries = new List<NameValueCollection>();

        public readonly List<string> Bodies = new List<string>();

        public RecordingServer()
        {
            _Listener.Prefixes.Add(Constants.HOST);
            _Listener.Start();
            // The loop runs on a pool task, so the constructor returns as soon as the listener has
            // started.
            Task.Run(() =>
            {
                while (_Listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Once Dispose closes the listener, GetContext throws, and the catch ends the
                    // loop.
                    try { ctx = _Listener.GetContext(); } catch { return; }
                    Paths.Add(ctx.Request.Url.AbsolutePath);
                    Queries.Add(HttpUtility.ParseQueryString(ctx.Request.Url.Query, Encoding.UTF8));
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        Bodies.Add(reader.ReadToEnd());
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(Answer);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            _Listener.Close();
        }
    }
}

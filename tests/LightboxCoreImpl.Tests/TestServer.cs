/*
 * Serves HTTP on a loopback port for a single test: the constructor finds a free port, starts an
 * HttpListener on it and runs Serve on a background thread. Serve records each request's path and
 * body in Requests, then sends back the handler's status and text as JSON. Dispose stops the
 * listener, which makes GetContext throw and ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LightboxCoreImpl.Tests
{
    /// <summary>An HTTP server on 127.0.0.1 for one test: answers each request through Handle.</summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Takes a path with its query and a request body, and returns a status code and a response
        /// body.
        /// </summary>
        private readonly Func<string, string, Tuple<int, string>> _handle;

        public string Url { get; }
        /// <summary>Path (with query) and body of every request, in order.</summary>
        public List<Tuple<string, string>> Requests { get; } = new List<Tuple<string, string>>();

        public TestServer(Func<string, string, Tuple<int, string>> handle)
        {
            _handle = handle;
            // Binding to port 0 lets the system choose a free port; the probe is stopped so the
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is stopped or closed, and returning here
                // ends the thread.
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                string path = ctx.Request.Url.PathAndQuery;
                // The request is recorded under a lock on the list before the handler runs.
                lock (Requests) Requests.Add(Tuple.Create(path, body));
                Tuple<int, string> answer = _handle(path, body);
                byte[] bytes = Encoding.UTF8.GetBytes(answer.Item2);
                ctx.Response.StatusCode = answer.Item1;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                // Closing the response sends it and frees the context for the next request.
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            // Stopping the listener releases the waiting GetContext in Serve; Close then frees the
            // listener.
            _listener.Stop();
            _listener.Close();
        }
    }
}

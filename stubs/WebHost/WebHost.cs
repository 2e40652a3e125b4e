// Stand-in for xsp4 (Debian's xsp4 4.2 stops at start under Mono 6.8, whose Mono.Security no longer
// has the TLS types it names): serves an ASP.NET site folder on localhost through HttpListener and
// System.Web.Hosting. Usage: WebHost.exe <site folder> [port, default 8080]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            // ApplicationHost loads this assembly from the site's bin folder.
            File.Copy(typeof(Program).Assembly.Location, Path.Combine(root, "bin", "WebHost.exe"), true);
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            HttpListener listener = new HttpListener();
            // Plain HTTP on localhost only, where xsp4 by default listens on all addresses.
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + root + " on http://localhost:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => Serve(host, context));
            }
        }

        private static void Serve(Host host, HttpListenerContext context)
        {
            try
            {
                HttpListenerRequest request = context.Request;
                MemoryStream body = new MemoryStream();
                request.InputStream.CopyTo(body);
                string[] headers = request.Headers.AllKeys.SelectMany(key => new[] { key, request.Headers[key] }).ToArray();
                Reply reply = host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'), headers, body.ToArray());
                context.Response.StatusCode = reply.Status;
                for (int i = 0; i < reply.Headers.Length; i += 2)
                {
                    // ASP.NET's own Content-Length header is not passed on, so HttpListener frames
                    // the written body itself.
                    if (reply.Headers[i] == "Content-Length") continue;
                    context.Response.AddHeader(reply.Headers[i], reply.Headers[i + 1]);
                }
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    [Serializable]
    public class Reply
    {
        public int Status = 200;
        public string[] Headers = new string[0];
        public byte[] Body = new byte[0];
    }

    /// <summary>
    /// Runs in the site's application domain.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public Reply Process(string verb, string path, string query, string[] headers, byte[] body)
        {
            Request request = new Request(verb, path, query, headers, body);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            return request.Reply;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    internal class Request : SimpleWorkerRequest
    {
        private readonly string _verb, _path;
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly byte[] _body;
        private readonly List<string> _replyHeaders = new List<string>();
        private readonly MemoryStream _replyBody = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public readonly Reply Reply = new Reply();

        public Request(string verb, string path, string query, string[] headers, byte[] body)
            : base(path.TrimStart('/'), query, null)
        {
            _verb = verb;
            _path = path;
            _body = body;
            for (int i = 0; i < headers.Length; i += 2)
                _headers[headers[i]] = headers[i + 1];
        }

        public override string GetHttpVerbName() { return _verb; }
        public override string GetUriPath() { return _path; }
        public override string GetFilePath() { return _path; }
        public override string GetRawUrl() { return _path + (GetQueryString().Length > 0 ? "?" + GetQueryString() : ""); }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override string GetRemoteAddress() { return "127.0.0.1"; }

        public override string GetKnownRequestHeader(int index)
        {
            string value;
            return _headers.TryGetValue(GetKnownRequestHeaderName(index), out value) ? value : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string value;
            return _headers.TryGetValue(name, out value) ? value : null;
        }

        public override byte[] GetPreloadedEntityBody() { return _body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetPreloadedEntityBodyLength() { return _body.Length; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        /// <summary>
        /// The status description is ignored, so clients get HttpListener's default reason phrase,
        /// not the one ASP.NET chose.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription) { Reply.Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { _replyHeaders.Add(name); _replyHeaders.Add(value); }
        public override void SendResponseFromMemory(byte[] data, int length) { _replyBody.Write(data, 0, length); }
        /// <summary>
        /// Empty, so output is held until EndOfRequest and Response.Flush sends nothing early,
        /// unlike xsp4.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            Reply.Headers = _replyHeaders.ToArray();
            Reply.Body = _replyBody.ToArray();
            Done.Set();
        }
    }
}

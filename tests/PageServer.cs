/*
 * Runs an HttpListener on a random loopback port and answers each request on a background thread
 * with one of two page texts, chosen by whether the path ends in statusmap.cgi. The page fields
 * and Credentials are public and read on every request, so a test can change the pages or require
 * a login between calls. Requests counts every request, rejected ones included.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NagiosMap.Tests
{
    /// <summary>
    /// Serves the two Nagios pages from tests/data on 127.0.0.1; with a login set, a request
    /// without those Basic credentials gets 401.
    /// </summary>
    public sealed class PageServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string BaseUrl;
        public string Credentials;
        public string StatusMap = File.ReadAllText(Path.Combine("data", "statusmap.html"));
        public string Status = File.ReadAllText(Path.Combine("data", "status.html"));
        public int Requests;

        public PageServer()
        {
            // Random.Next excludes its upper bound, so the port lies between 20000 and 39999.
            int port = new Random().Next(20000, 40000);
            BaseUrl = "http://127.0.0.1:" + port + "/nagios";
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop; the
                // thread is a background thread, so it never keeps the process alive.
                try { context = listener.GetContext(); } catch { return; }
                Interlocked.Increment(ref Requests);
                // The header value is "Basic " followed by the base64 of the login:password text.
                // Any other header, or none at all, gets 401 with a Basic challenge, which is what
                // a client answers by sending credentials.
                string expected = Credentials == null ? null
                    : "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(Credentials));
                if (expected != null && context.Request.Headers["Authorization"] != expected)
                {
                    context.Response.StatusCode = 401;
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Nagios Access\"");
                    context.Response.Close();
                    continue;
                }
                // Every path other than statusmap.cgi gets the status page.
                string page = context.Request.Url.AbsolutePath.EndsWith("statusmap.cgi") ? StatusMap : Status;
                byte[] body = Encoding.UTF8.GetBytes(page);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

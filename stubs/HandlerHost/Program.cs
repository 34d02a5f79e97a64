// A plain stand-in of the ASP.NET web server (IIS, xsp) for a web folder such as 019_WFSBrowser: it listens on
// 127.0.0.1 and hands each GET request to System.Web through its hosting API (ApplicationHost, SimpleWorkerRequest),
// which runs the folder's web.config and .ashx handlers. No more than that: no POST bodies, TLS or static files.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace HandlerHost
{
    public class Program
    {
        /// <summary>HandlerHost.exe WEB_FOLDER PORT</summary>
        public static void Main(string[] args)
        {
            string web = Path.GetFullPath(args[0]);
            // System.Web loads the host's own type in the web application's domain, from its bin folder.
            string self = typeof(Program).Assembly.Location;
            File.Copy(self, Path.Combine(web, "bin", Path.GetFileName(self)), true);
            var app = (WebApplication)ApplicationHost.CreateApplicationHost(typeof(WebApplication), "/", web);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[1] + "/");
            listener.Start();
            Console.WriteLine("Serving " + web + " on http://127.0.0.1:" + args[1] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                var body = new StringWriter();
                string[] answer = app.Process(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), body);
                context.Response.StatusCode = int.Parse(answer[0]);
                context.Response.ContentType = answer[1];
                byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// Lives in the web application's domain and runs one request through its ASP.NET pipeline.
    /// </summary>
    public class WebApplication : MarshalByRefObject
    {
        public string[] Process(string page, string query, TextWriter output)
        {
            var request = new WorkerRequest(page, query, output);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            return new[] { request.Status.ToString(), request.ContentType };
        }
    }

    class WorkerRequest : SimpleWorkerRequest
    {
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public int Status = 200;
        public string ContentType = "text/html";

        public WorkerRequest(string page, string query, TextWriter output) : base(page, query, output) { }

        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType) ContentType = value;
        }

        public override void EndOfRequest() { Done.Set(); }
    }
}

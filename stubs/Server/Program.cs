// Stand-in for the vendor's REST server that Api/ServerApi.cs posts to (it replaces the remote host named
// by ProjectSettings.ProductCodeA and the licence-status host). It listens on 127.0.0.1 only, at the port
// given as the first argument (default 8765). Each request is POST /{id}.php with one form field named
// after the id that holds the request as JSON; the answer is {"Key": id, "Value": "<answer as JSON>"}.
// The licence status call is POST /api/client/Test.php with the field Tinhtrangbanquyen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using BravaTia.Api;
using Newtonsoft.Json;

namespace BravaTia.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8765);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens at the port and answers each request on the thread pool until the listener is closed (the tests host it so).</summary>
        public static HttpListener Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Server stand-in listening on http://127.0.0.1:" + port + "/");
            listener.BeginGetContext(Accept, listener);
            return listener;
        }

        private static void Accept(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            if (!listener.IsListening) return;
            HttpListenerContext context = listener.EndGetContext(result);
            listener.BeginGetContext(Accept, listener);
            Handle(context);
        }

        private static void Handle(HttpListenerContext context)
        {
            int status = 404;
            string body = "";
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                string form;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    form = reader.ReadToEnd();
                }
                string id = path.EndsWith(".php") ? path.Substring(0, path.Length - 4) : path;
                string field = id == Endpoints.LicenceStatusPath ? Endpoints.LicenceStatusField : id;
                Func<string, object> handler;
                string json;
                if (context.Request.HttpMethod == "POST" && Endpoints.Handlers.TryGetValue(id, out handler)
                    && ParseForm(form).TryGetValue(field, out json))
                {
                    object answer = handler(json);
                    var item = new KeyValueItem { Key = field, Value = answer == null ? null : JsonConvert.SerializeObject(answer) };
                    body = JsonConvert.SerializeObject(item);
                    status = 200;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                status = 500;
                body = ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        private static Dictionary<string, string> ParseForm(string form)
        {
            var fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                fields[Decode(pair.Substring(0, eq))] = Decode(pair.Substring(eq + 1));
            }
            return fields;
        }

        private static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    }
}

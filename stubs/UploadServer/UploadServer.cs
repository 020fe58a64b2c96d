// Stand-in for the lap-upload web server that ServerAccess posts best laps to (RemoteConfig.UploadURL).
// It listens on http://127.0.0.1:PORT/ (any path), takes the JSON object ServerAccess posts, checks its
// id and auth code against the values given at start (401 unknown id, 403 wrong auth code, with the
// error text as body), keeps each accepted upload and prints one line for it plus one per entry.
//   mono UploadServer.exe --port 8080 --id X --auth Y
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class UploadServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string id;
        private readonly string auth;

        /// <summary>The accepted uploads (the posted objects that carried "entrys"), oldest first.</summary>
        public readonly List<JObject> Uploads = new List<JObject>();

        public UploadServer(int port, string id, string auth)
        {
            this.id = id;
            this.auth = auth;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                int status = 200;
                string answer = "OK";
                try
                {
                    string text = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    JObject body = JObject.Parse(text);
                    if ((string)body["id"] != id)
                    {
                        status = 401;
                        answer = "unknown id";
                    }
                    else if ((string)body["auth"] != auth)
                    {
                        status = 403;
                        answer = "wrong auth code";
                    }
                    else if (body["entrys"] == null)
                    {
                        Console.WriteLine("auth check ok: id " + id);
                    }
                    else
                    {
                        lock (Uploads)
                        {
                            Uploads.Add(body);
                        }
                        JArray entrys = (JArray)body["entrys"];
                        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " upload from " + id + ", course "
                            + body["courseid"] + " " + body["course"] + ", " + entrys.Count + " entrys");
                        foreach (JToken entry in entrys)
                        {
                            Console.WriteLine("  " + entry.ToString(Formatting.None));
                        }
                    }
                }
                catch (JsonException ex)
                {
                    status = 400;
                    answer = "bad JSON: " + ex.Message;
                }
                if (status != 200)
                {
                    Console.WriteLine("refused (" + status + "): " + answer);
                }
                byte[] data = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        public static void Main(string[] args)
        {
            int port = 8080;
            string id = "";
            string auth = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--id") id = args[i + 1];
                else if (args[i] == "--auth") auth = args[i + 1];
            }
            new UploadServer(port, id, auth).Start();
            Console.WriteLine("upload server on http://127.0.0.1:" + port + "/ for id " + id);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

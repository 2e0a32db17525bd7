// Stand-in for the cloud service that TorbeVik.Voice.Cloud.ClientExtended talks to: an HTTP server
// on this machine with the requests the client sends, keeping its state in memory. It knows the
// sessions it is started with (SESSION=EMAIL); a request's session comes in its "Session" header.
// Errors are replies {"code": N, "message": "..."}: 6 for an unknown session, 12 for an unknown
// transcript id. It checks no licence.
// Run: mono CloudServer.exe PORT SESSION=EMAIL...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> sessions;
        private readonly Dictionary<string, List<JObject>> licenses = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, JObject> transcripts = new Dictionary<string, JObject>();

        public Server(int port, Dictionary<string, string> sessions)
        {
            this.sessions = sessions;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        static int Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args.Skip(1).Select(a => a.Split('=')).ToDictionary(a => a[0], a => a[1]));
            server.Start();
            Console.WriteLine($"Cloud server on http://127.0.0.1:{args[0]}/");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            int status = 200;
            object reply;
            lock (this) reply = Answer(context.Request, body, ref status);
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(HttpListenerRequest request, string body, ref int status)
        {
            string path = request.Url.AbsolutePath, method = request.HttpMethod;
            if (!sessions.TryGetValue(request.Headers["Session"] ?? "", out string user))
                return Error(ref status, 401, 6, "Not logged in.");
            var form = HttpUtility.ParseQueryString(body);

            if (method == "GET" && path == "/v1/user/info")
                return new[] { new { key = "email", value = user } };
            if (path == "/v1/settings/license")
            {
                if (!licenses.ContainsKey(user)) licenses[user] = new List<JObject>();
                if (method == "GET") return licenses[user];
                licenses[user].Add(JObject.Parse(body));
                return true;
            }
            if (method == "POST" && path == "/v1/transcript/session")
            {
                var transcript = new JObject
                {
                    ["Id"] = Guid.NewGuid().ToString("N"), ["TaskType"] = form["TaskType"], ["Channel"] = form["Channel"],
                    ["Dictionary"] = form["Dictionary"], ["Description"] = form["Description"], ["User"] = user, ["Seconds"] = 0, ["Finished"] = false
                };
                transcripts[(string)transcript["Id"]] = transcript;
                return transcript;
            }
            if (method == "PUT" && path.StartsWith("/v1/transcript/session/"))
            {
                string id = Uri.UnescapeDataString(path.Substring("/v1/transcript/session/".Length));
                if (!transcripts.TryGetValue(id, out var transcript) || (string)transcript["User"] != user)
                    return Error(ref status, 404, 12, "Unknown transcript id.");
                transcript["Seconds"] = (int)transcript["Seconds"] + int.Parse(form["Seconds"]);
                transcript["Finished"] = bool.Parse(form["Finished"]);
                return (int)transcript["Seconds"];
            }
            return Error(ref status, 404, 404, "No such request.");
        }

        private static object Error(ref int status, int httpStatus, int code, string message)
        {
            status = httpStatus;
            return new { code, message };
        }
    }
}

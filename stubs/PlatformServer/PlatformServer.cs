// Stand-in for the speech platform's sign-in and store service that Seldetix.Auth.Authentizer talks
// to: an HTTP server on this machine whose users, tasks, alphabets and audio folder come from a JSON
// file (platform.json). Access tokens are JWTs whose "aud" names this server's store; task tokens
// are issued for the profiles of the store. Errors are replies {"error": "..."}.
// Run: mono PlatformServer.exe PORT [platform.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject config;
        private readonly string url;
        private readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        public readonly List<string> TaskTokens = new List<string>();

        public Server(int port, JObject config)
        {
            this.config = config;
            url = $"http://127.0.0.1:{port}";
            listener.Prefixes.Add(url + "/");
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
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform.json");
            new Server(int.Parse(args[0]), JObject.Parse(File.ReadAllText(file))).Start();
            Console.WriteLine($"Platform server on http://127.0.0.1:{args[0]}/");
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
            var response = context.Response;
            string path = context.Request.Url.AbsolutePath;
            if (path.StartsWith("/audio/"))
            {
                string file = Path.Combine((string)config["audio"], Path.GetFileName(path));
                if (File.Exists(file))
                {
                    response.ContentType = "application/octet-stream";
                    using (var audio = File.OpenRead(file)) audio.CopyTo(response.OutputStream);
                }
                else response.StatusCode = 404;
                response.Close();
                return;
            }
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            int status = 200;
            JToken reply;
            lock (this) reply = Answer(context.Request.HttpMethod, path, context.Request.Headers["Authorization"], body, ref status);
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private JToken Answer(string method, string path, string authorization, string body, ref int status)
        {
            long expiresAt = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
            if (method == "POST" && path == "/login/access-token")
            {
                var login = JObject.Parse(body);
                string user = (string)login["username"];
                if (user == null || (string)config["users"][user] != (string)login["password"])
                    return Error(ref status, 401, "Invalid username or password.");
                string token = Jwt(new JObject { ["sub"] = user, ["aud"] = new JArray(url + "/v1"), ["exp"] = expiresAt });
                accessTokens[token] = user;
                return new JObject { ["accessToken"] = token, ["expiresAt"] = expiresAt };
            }
            if (method == "GET" && path == "/assets/alphabet.json")
                return new JObject { ["items"] = new JArray(((JObject)config["alphabets"]).Properties().Select(p => new JObject { ["lang"] = p.Name, ["alpha"] = p.Value })) };

            if (authorization == null || !authorization.StartsWith("Bearer ") || !accessTokens.TryGetValue(authorization.Substring(7), out string owner))
                return Error(ref status, 401, "Not signed in.");
            if (method == "GET" && path == "/services/g2p/v1/languages")
                return new JObject { ["alphabets"] = new JArray(((JObject)config["alphabets"]).Properties().Select(p => new JObject { ["lang"] = p.Name, ["allowedChars"] = new JArray(((string)p.Value).Select(c => c.ToString())) })) };
            if (method == "GET" && path == "/v1/store")
                return new JObject { ["tasks"] = config["tasks"] };
            if (method == "POST" && path == "/v1/store/velvolio-token")
            {
                var request = JObject.Parse(body);
                var profile = config["tasks"].SelectMany(t => t["profiles"]).FirstOrDefault(p => (string)p["id"] == (string)request["profileId"]);
                if (profile == null || !profile["labels"].Any(l => (string)l == (string)request["taskLabel"]))
                    return Error(ref status, 404, "No such profile.");
                string token = Jwt(new JObject { ["sub"] = owner, ["profile"] = profile["id"], ["label"] = request["taskLabel"], ["exp"] = expiresAt });
                TaskTokens.Add(token);
                return new JObject { ["velvolioToken"] = token, ["expiresAt"] = expiresAt };
            }
            return Error(ref status, 404, "No such request.");
        }

        private static string Jwt(JObject payload)
        {
            string Part(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).Replace('+', '-').Replace('/', '_').TrimEnd('=');
            return Part("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Part(payload.ToString(Formatting.None)) + "." + Part(Guid.NewGuid().ToString("N"));
        }

        private static JObject Error(ref int status, int httpStatus, string message)
        {
            status = httpStatus;
            return new JObject { ["error"] = message };
        }
    }
}

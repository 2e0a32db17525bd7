/*
 * Obtains and caches credentials for a speech service over one shared HttpClient: a login access
 * token, the list of tasks the user may run (fetched from a store named inside that token), and a
 * per-task service token. Each of these is reused until it is close to expiry. Each getter first
 * calls the one before it, so asking for a service token may log in and fetch the store. When no
 * version is given, a background task probes which of two server layouts answers the language
 * list, and Version blocks until that probe ends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using cz.velvolio.proto.auth;
using Google.Protobuf.WellKnownTypes;

namespace Seldetix.Auth
{
    public class Authentizer
    {
        private readonly string URL = "https://speech-platform.example/";
        private HttpClient client;
        private Task vDetector;
        /// <summary>
        /// Set only inside the probe task and flows into the calls made from there, so
        /// G2PLanguagesAsync can tell the probe apart from outside callers.
        /// </summary>
        private readonly AsyncLocal<bool> detecting = new AsyncLocal<bool>();
        private bool unknownVersion;

        public Authentizer(string url, string username, string password, string seldetixVersion = null)
        {
            URL = url;
            Username = username;
            Password = password;
            Version = seldetixVersion;


			client = new HttpClient(new HttpClientHandler()
			{
				ClientCertificateOptions = ClientCertificateOption.Manual,
				ServerCertificateCustomValidationCallback =
					(httpRequestMessage, cert, certChain, policyErrors) =>
					{
						return policyErrors == System.Net.Security.SslPolicyErrors.None;
					}
			}) { BaseAddress = new Uri(URL), Timeout = TimeSpan.FromSeconds(10) };

            if (Version == null)
            {
                // Probes with a fixed version first, then without one, and the first non-empty
                // language list decides the layout. If neither answers, Version ends null with
                // unknownVersion set. A successful probe also leaves its list cached in languages.
                vDetector = Task.Run(() =>
                {
                    detecting.Value = true;
                    // 1. try the versioned server
                    Version = "1.5.1";
                    if (G2PLanguages()?.Count > 0) return;

                    // 2. try the unversioned server
                    Version = null;
                    if (G2PLanguages()?.Count > 0) return;

                    // 3. both versions failed
                    unknownVersion = true;
                });
            }
        }

        private string Username;
        private string Password;

		public string Version { 
            get 
            {
                // Blocks the caller until the probe ends, so Version is never read while the probe
                // is still switching it.
                if (vDetector != null && !vDetector.IsCompleted) vDetector.Wait();
                return _version;
            } 
            private set {
                _version = value;
            }
        }

        private string AccessToken;
        private DateTimeOffset AccessTokenExpires;

        private VELVOLIOTask[] AllowedTasks;

        private string storeEndpoint;

        private VELVOLIOAuthToken VELVOLIOToken;
        private string VELVOLIOTokenRequest;
        private DateTimeOffset VELVOLIOTokenExpires;

        private Dictionary<string, char[]> languages;
        private string _version;

        private async Task<JObject> RequestAuthorized(string servicePoint, object jsonPayload, CancellationToken cancellationToken = default, bool get = false)
		{
            // The header is set on the shared client, so it stays on every later request,
            // including those sent through Request, until GetAccessTokenAsync clears it.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
            return await Request(servicePoint, jsonPayload, cancellationToken, get).ConfigureAwait(continueOnCapturedContext: false);
		}

        private async Task<JObject> Request(string servicePoint, object jsonPayload, CancellationToken cancellationToken = default, bool get = false)
		{
			string serialized = jsonPayload as string;
            // A string that looks like a JSON object is sent as is, and anything else, null
            // included, is serialized first. GET requests send no body, so their payload is
            // ignored.
            if (serialized == null || serialized.First() != '{' || serialized.Last() != '}') serialized = JsonConvert.SerializeObject(jsonPayload);
            var content = new StringContent(serialized, Encoding.UTF8, "application/json");

            HttpResponseMessage response;
            if (get)
				response = await client.GetAsync(servicePoint, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            else
				response = await client.PostAsync(servicePoint, content, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

			// The body is parsed before the status check, so an error reply must still be JSON
			// with an error field to surface as HttpRequestException.
			JObject responseJson = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false));

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                throw new HttpRequestException(responseJson["error"].ToString());

			return responseJson;
		}
        

		public async Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default)
		{
            // Reused only while more than five minutes remain: a token expiring in six minutes is
            // returned, while one expiring in four is requested again.
            if (AccessToken != null && DateTimeOffset.Now + TimeSpan.FromMinutes(5) < AccessTokenExpires)
                return AccessToken;

			// re-request instead of renewing, zero permission drift
			AllowedTasks = null;
			// Login goes out without the old bearer header left on the shared client. Clearing
			// AllowedTasks above makes the next store call fetch the list again under the new
			// token.
			client.DefaultRequestHeaders.Authorization = null;

			JObject responseJson;
			if (Version != null)
			{
				GetAccessToken getAccessToken = new GetAccessToken
				{
					Username = Username,
					Password = Password
				};
				// The message's ToString gives JSON text, which Request passes through unchanged
				// because it starts and ends with braces.
				responseJson = await Request("/login/access-token", getAccessToken.ToString(), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            } else responseJson = await Request("/login/access-token", new { username = Username, password = Password }, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

			AccessToken = responseJson["accessToken"].Value<string>();
            // expiresAt is read as Unix seconds.
            AccessTokenExpires = DateTimeOffset.FromUnixTimeSeconds(responseJson["expiresAt"].Value<int>());
            return AccessToken;
		}
        public string GetAccessToken()
        {
			// Runs the async call on the thread pool and blocks, so failures surface wrapped in an
			// AggregateException.
			return Task.Run(() => GetAccessTokenAsync().Result).Result;
		}


        public async Task<string> GetEndpointAsync(CancellationToken cancellationToken = default)
        {
            await GetVELVOLIOStoreAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            return storeEndpoint;
		}
        public string GetEndpoint()
        {
			return Task.Run(() => GetEndpointAsync().Result).Result;
		}


        public async Task<VELVOLIOTask[]> GetVELVOLIOStoreAsync(CancellationToken cancellationToken = default)
        {
			await GetAccessTokenAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			// The cached list holds until a fresh login clears it.
			if (AllowedTasks != null) return AllowedTasks;

			VELVOLIOToken = null;

            // Each dot-separated segment is base64url-decoded, but only the middle one, the
            // payload, is parsed.
            var jwtSegments = AccessToken.Split('.').Select(p => JWT.FromBase64String(p)).ToArray();
            if (jwtSegments.Length != 3) throw new InvalidOperationException("Invalid JWT token");

            var jwtPayload = JObject.Parse(jwtSegments[1]);
            // The store sits at the first audience entry plus /store, so an aud of ["a", "b"]
            // gives a/store.
            storeEndpoint = jwtPayload["aud"].First.Value<string>() + "/store";

            var responseJson = await RequestAuthorized(storeEndpoint, null, cancellationToken, true).ConfigureAwait(continueOnCapturedContext: false);
            AllowedTasks = responseJson["tasks"].ToObject<VELVOLIOTask[]>();

            return AllowedTasks;
		}
        public VELVOLIOTask[] GetVELVOLIOStore()
        {
			return Task.Run(() => GetVELVOLIOStoreAsync().Result).Result;
		}


        public async Task<VELVOLIOAuthToken> GetVELVOLIOTokenAsync(string requiredService, string requiredLabel, string[] requiredTags, CancellationToken cancellationToken = default)
        {
            await GetVELVOLIOStoreAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            // Like the access token, the service token is reused only while more than five minutes
            // remain, and only for the same service, label and tags.
            string request = requiredService + "\n" + requiredLabel + "\n" + string.Join("\n", requiredTags);
            if (VELVOLIOToken != null && VELVOLIOTokenRequest == request && DateTimeOffset.Now + TimeSpan.FromMinutes(5) < VELVOLIOTokenExpires)
                return VELVOLIOToken;

            // Service is matched as a substring, the label exactly against any profile's labels,
            // and every required tag must appear in the task's tags. The first matching task wins.
            VELVOLIOTask task = AllowedTasks
                .Where(t => t.Service.Contains(requiredService))
                .Where(t => t.Profiles.Any(p => p.Labels.Any(l => l == requiredLabel)))
                .Where(t => requiredTags.All(rt => t.Tags.Contains(rt)))
                .FirstOrDefault();
            if (task == null) throw new InvalidOperationException("User cant run task with this parameters");

            // Cannot be null here, since the chosen task has a profile with that label; the first
            // such profile is used.
            Profile profile = task.Profiles.Where(p => p.Labels.Any(l => l == requiredLabel)).FirstOrDefault();

            var responseJson = await RequestAuthorized(storeEndpoint + "/velvolio-token", new { profileId = profile.Id, taskLabel = requiredLabel }, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			// The token is cached together with its request key, so a call with a different
			// service, label or tag list fetches a new one.
			VELVOLIOToken = new VELVOLIOAuthToken() { Token = responseJson["velvolioToken"].Value<string>(), TokenType = "velvolio-token" };
            VELVOLIOTokenRequest = request;
            VELVOLIOTokenExpires = DateTimeOffset.FromUnixTimeSeconds(responseJson["expiresAt"].Value<int>());
			return VELVOLIOToken;
        }
        public VELVOLIOAuthToken GetVELVOLIOToken(string requiredService, string requiredLabel, string[] requiredTags)
        {
			return Task.Run(() => GetVELVOLIOTokenAsync(requiredService, requiredLabel, requiredTags).Result).Result;
		}


        public async Task<Dictionary<string, char[]>> G2PLanguagesAsync(CancellationToken cancellationToken = default)
        {
            // A cached list is returned without waiting. Only a successful fetch is cached,
            // because any failure returns null before languages is assigned.
            if (languages != null) return languages;
            // A call from outside the detection waits for it, so it asks in the detected layout.
            if (!detecting.Value && vDetector != null) await vDetector.ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                JToken responseJson;
                // Reads the field rather than Version, whose getter would wait on the probe from
                // inside the probe.
                if (_version == null)
                {
                    // Unversioned layout: an authorized call whose alphabets entries list allowed
                    // characters as strings. Only the first character of each is kept, so ["a",
                    // "bc"] gives a and b.
                    responseJson = (await RequestAuthorized("/services/g2p/v1/languages", null, cancellationToken, true).ConfigureAwait(continueOnCapturedContext: false))["alphabets"];
                    languages = responseJson.ToDictionary(
                        k => (string)k["lang"],
                        v => v["allowedChars"].Select(s => ((string)s)[0]).ToArray()
                    );
                }
                else
                {
                    // Versioned layout: a GET sent through Request without setting a token, whose
                    // items hold each alphabet as one string split into characters, so "abc" gives
                    // a, b and c.
                    responseJson = (await Request("/assets/alphabet.json", null, cancellationToken, true).ConfigureAwait(continueOnCapturedContext: false))["items"];
                    languages = responseJson.ToDictionary(
                        k => (string)k["lang"],
                        v => v["alpha"].Value<string>().ToArray()
                    );
                }
            }
            catch { return null; }
            return languages;
        }
        public Dictionary<string, char[]> G2PLanguages()
        {
            return Task.Run(() => G2PLanguagesAsync().Result).Result;
        }

        /// <summary>
        /// Built locally from the service token reply, with a fixed TokenType.
        /// </summary>
        public class VELVOLIOAuthToken
        {
            public string Token;
            public string TokenType;
        }

        /// <summary>
        /// Filled by Json.NET from the store's tasks array, matching these public fields by name.
        /// </summary>
        public class VELVOLIOTask
        {
            public string Service;
            public string[] Tags;
            public Profile[] Profiles;
        }

        public class Profile
        {
			public string Id;
			public string[] Labels;
            public JObject Task; // custom task profile, we don't care
        }
    }
}

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using TorbeVik.Voice.Cloud.Data;

namespace TorbeVik.Voice.Cloud.Client
{
    /// <summary>
    /// Error codes of the cloud client; the server's error replies carry them too.
    /// </summary>
    public enum NewtonErrorCodes
    {
        OK = 0,
        E6NotLoggedIn = 6,
        E7LogoutFirst = 7,
        E10NoLoginSessionId = 10,
        E12InvalidId = 12
    }

    /// <summary>
    /// Base client of the cloud service: sends requests, with the session token in the "Session"
    /// header where they need one, and reads their JSON replies. Failures return null or default
    /// and set LastErrorCode and LastErrorMessage: from the reply's "code" and "message" when it
    /// has them, else the HTTP status and its text.
    /// </summary>
    public class Client
    {
        protected IRestClient Cloud;
        protected bool AutoReconnect;

        public NewtonErrorCodes LastErrorCode { get; set; }
        public string LastErrorMessage { get; set; }
        public string SessionToken { get; protected set; }
        public string CurrentUser { get; protected set; }
        /// <summary>
        /// Name of the application using the client; labels transcript sessions.
        /// </summary>
        public string CurrentApplication { get; set; }

        public Client(IRestClient Cloud, bool AutoReconnect)
        {
            this.Cloud = Cloud;
            this.AutoReconnect = AutoReconnect;
        }

        /// <summary>
        /// The logged-in user's details as key/value pairs (such as "email").
        /// </summary>
        public InfoDto GetUserInfo()
        {
            return ExecuteRequest<InfoDto>(true, new RestRequest("/v1/user/info", Method.GET));
        }

        public T ExecuteRequest<T>(bool NeedsSession, RestRequest Request)
        {
            if (NeedsSession)
            {
                if (string.IsNullOrEmpty(SessionToken))
                {
                    LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                    LastErrorMessage = "Not logged in.";
                    return default(T);
                }
                Request.AddHeader("Session", SessionToken);
            }
            IRestResponse Response = Cloud.Execute(Request);
            if (Response.IsSuccessful)
            {
                LastErrorCode = NewtonErrorCodes.OK;
                LastErrorMessage = null;
                return JsonConvert.DeserializeObject<T>(Response.Content);
            }
            LastErrorCode = (NewtonErrorCodes)(int)Response.StatusCode;
            LastErrorMessage = Response.ErrorMessage ?? Response.StatusDescription;
            try
            {
                JObject Error = JObject.Parse(Response.Content);
                LastErrorCode = (NewtonErrorCodes)(int)Error["code"];
                LastErrorMessage = (string)Error["message"];
            }
            catch (Exception)
            {
            }
            return default(T);
        }
    }
}

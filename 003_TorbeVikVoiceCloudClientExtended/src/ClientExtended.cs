using TorbeVik.Voice.Cloud.ClientExtended.Interfaces;
using TorbeVik.Voice.Cloud.Client;
using TorbeVik.Voice.Cloud.Data;
using RestSharp;
using System;
using System.Collections.Generic;

namespace TorbeVik.Voice.Cloud.ClientExtended
{
    /// <summary>
    /// Adds session-ID login, license storage and transcript sessions on top of the base client;
    /// every call reports failure through LastErrorCode and LastErrorMessage.
    /// </summary>
    public class ClientExtended : Client.Client, IAuthExt, ILicense, ITranscriptExt
    {
        public ClientExtended(IRestClient Cloud, Boolean AutoReconnect) : base(Cloud, AutoReconnect)
        {
        }

        /// <summary>
        /// Login user.
        /// <para>When logging in, the previously established session is used for login thru the cloud.</para>
        /// <para>If successull the AuthToken is stored in the client and the method returns true. Otherwise the method will return false and LastErrorCode and LastErrorMessage will have been set.</para>
        /// </summary>
        /// <returns>Return true if successull - otherwise false</returns>
        public virtual bool Login(string SessionId)
        {
            if (string.IsNullOrEmpty(SessionId))
            {
                this.LastErrorCode = NewtonErrorCodes.E10NoLoginSessionId;
                this.LastErrorMessage = "No session ID specified when loggin in with session ID.";
                return false;
            }

            // A session token already in place means someone is logged in, so reusing a session ID
            // would overwrite it silently.
            if (!string.IsNullOrEmpty(this.SessionToken))
            {
                this.LastErrorCode = NewtonErrorCodes.E7LogoutFirst;
                this.LastErrorMessage = "Already logged in. Log out first before loggin in with session ID.";
                return false;
            }

            // The token must be set before GetUserInfo, since that request is sent with the
            // session being tested.
            this.SessionToken = SessionId;

            InfoDto userInfo = GetUserInfo();
            if (userInfo == null)
            {
                // Clears the borrowed token so a failed login leaves the client logged out; the
                // error fields come from GetUserInfo.
                this.SessionToken = null;
                return false;
            }

            // If several entries have the key "email", the last one wins.
            foreach (InfoValueDto value in userInfo)
            {
                if (value.key == "email")
                    this.CurrentUser = value.value;
            }

            // A session that answers but gives no email is treated as a failed login.
            if (this.CurrentUser == null)
            {
                this.SessionToken = null;
                this.LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                this.LastErrorMessage = "Failed to log in with specified session ID.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Upload product license.
        /// <para>The license is uploaded to the cloud service.</para>
        /// <para>If successull true will be returned. Otherwise the method will return false and LastErrorCode and LastErrorMessage will have been set.</para>
        /// </summary>
        /// <returns>Return true if successull - otherwise false</returns>
        public virtual bool StoreLicense(ILicenseDto license)
        {
            // Checked here so no request goes out without a session token.
            if (string.IsNullOrEmpty(this.SessionToken))
            {
                this.LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                this.LastErrorMessage = "Not logged in.";
                return false;
            }

            RestRequest request = new RestRequest("/v1/settings/license", Method.POST);
            request.AddJsonBody(license);

            // The true flag is passed on every request in this class, each of which needs a
            // logged-in session.
            return ExecuteRequest<Boolean>(true, request);
        }

        /// <summary>
        /// Get all licenses stored on the cloud server.
        /// <para>If successull returns a list of licenses. Otherwise the method will return null and LastErrorCode and LastErrorMessage will have been set.</para>
        /// </summary>
        /// <returns>Return list of licenses if successull - otherwise null</returns>
        public virtual LicenseListDto GetLicenses()
        {
            if (string.IsNullOrEmpty(this.SessionToken))
            {
                this.LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                this.LastErrorMessage = "Not logged in.";
                return null;
            }

            RestRequest request = new RestRequest("/v1/settings/license", Method.GET);

            return ExecuteRequest<LicenseListDto>(true, request);
        }
        public TranscriptDto StartTranscript(TaskType TaskType, string Channel, string Dictionary, string Description = null)
        {
            if (string.IsNullOrEmpty(this.SessionToken))
            {
                this.LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                this.LastErrorMessage = "Not logged in.";
                return null;
            }

            RestRequest request = new RestRequest("/v1/transcript/session", Method.POST);
            request.AddParameter("TaskType", TaskType.ToString());
            request.AddParameter("Channel", Channel);
            request.AddParameter("Dictionary", Dictionary);
            // An empty or null description falls back to CurrentApplication, so the session is
            // still labelled.
            request.AddParameter("Description", string.IsNullOrEmpty(Description) ? this.CurrentApplication : Description);

            return ExecuteRequest<TranscriptDto>(true, request);
        }

        /// <summary>
        /// Returns 0 on any failure in this method, so a 0 result means checking LastErrorCode.
        /// </summary>
        public int ProgressTranscript(string TranscriptId, int Seconds, bool Finished)
        {
            // The ID is checked before login, so a missing ID is reported even when logged out.
            if (string.IsNullOrEmpty(TranscriptId))
            {
                this.LastErrorCode = NewtonErrorCodes.E12InvalidId;
                this.LastErrorMessage = "TranscriptId has to be specified to update progress.";
                return 0;
            }
            if (string.IsNullOrEmpty(this.SessionToken))
            {
                this.LastErrorCode = NewtonErrorCodes.E6NotLoggedIn;
                this.LastErrorMessage = "Not logged in.";
                return 0;
            }

            RestRequest request = new RestRequest("/v1/transcript/session/{TranscriptId}", Method.PUT);
            // Escaped so an ID with slashes or spaces stays a single path segment.
            request.AddUrlSegment("TranscriptId", Uri.EscapeDataString(TranscriptId));
            request.AddParameter("Seconds", Seconds);
            request.AddParameter("Finished", Finished);

            return ExecuteRequest<int>(true, request);
        }
    }
}

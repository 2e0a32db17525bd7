/*
 * Runs the extended cloud client over HTTP against a server started in this process for each test
 * and stopped in Dispose. The server knows two login sessions mapped to two users. Tests can
 * therefore log in as either user and check login errors, per-user licence lists and transcript
 * progress. After a failed call they read the last error code the client keeps.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CloudServer;
using RestSharp;
using TorbeVik.Voice.Cloud.Client;
using TorbeVik.Voice.Cloud.ClientExtended;
using TorbeVik.Voice.Cloud.Data;
using Xunit;

namespace Tests.Cloud
{
    /// <summary>
    /// The client against the cloud server stand-in on this machine, which knows session "s-1".
    /// </summary>
    public class ClientExtendedTests : IDisposable
    {
        private readonly Server server;
        private readonly string url;

        public ClientExtendedTests()
        {
            // Binding to port 0 lets the system pick a free loopback port, which is read back and
            // released so the server can listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new Server(port, new Dictionary<string, string> { ["s-1"] = "jana@example.org", ["s-2"] = "petr@example.org" });
            server.Start();
            url = $"http://127.0.0.1:{port}";
        }

        public void Dispose()
        {
            server.Stop();
        }

        private ClientExtended Client(string session = null)
        {
            // CurrentApplication comes back later as a started transcript's description. A
            // requested session must log in, or the test fails with the client's error message.
            var client = new ClientExtended(new RestClient(url), false) { CurrentApplication = "Tests" };
            if (session != null) Assert.True(client.Login(session), client.LastErrorMessage);
            return client;
        }

        [Fact]
        public void LoginTakesTheUserFromTheSession()
        {
            var client = Client("s-1");

            Assert.Equal("jana@example.org", client.CurrentUser);
            // A second login without logging out first is refused.
            Assert.False(client.Login("s-2"));
            Assert.Equal(NewtonErrorCodes.E7LogoutFirst, client.LastErrorCode);
        }

        [Fact]
        public void LoginFailsWithoutAKnownSession()
        {
            var client = Client();

            // An empty session id and an unknown one fail with different codes, and no session
            // token is kept.
            Assert.False(client.Login(""));
            Assert.Equal(NewtonErrorCodes.E10NoLoginSessionId, client.LastErrorCode);
            Assert.False(client.Login("s-9"));
            Assert.Equal(NewtonErrorCodes.E6NotLoggedIn, client.LastErrorCode);
            Assert.Equal("Not logged in.", client.LastErrorMessage);
            Assert.Null(client.SessionToken);
        }

        [Fact]
        public void StoredLicencesAreListedForTheirUserOnly()
        {
            var client = Client("s-1");

            Assert.True(client.StoreLicense(new LicenseDto { Product = "Dictate", License = "LIC-1" }));
            var licenses = client.GetLicenses();

            Assert.Equal("LIC-1", Assert.Single(licenses).License);
            // The other user's client lists none of the first user's licences.
            Assert.Empty(Client("s-2").GetLicenses());
        }

        [Fact]
        public void TranscriptProgressIsRecordedForTheStartedSession()
        {
            var client = Client("s-1");

            var transcript = client.StartTranscript(TaskType.Transcription, "mic", "general");
            Assert.Equal("Tests", transcript.Description);
            // Progress adds up: 30 is returned, then 12 more returns 42. The other user and an
            // empty id both get 0.
            Assert.Equal(30, client.ProgressTranscript(transcript.Id, 30, false));
            Assert.Equal(42, client.ProgressTranscript(transcript.Id, 12, true));

            Assert.Equal(0, Client("s-2").ProgressTranscript(transcript.Id, 5, false));
            Assert.Equal(0, client.ProgressTranscript("", 5, false));
            Assert.Equal(NewtonErrorCodes.E12InvalidId, client.LastErrorCode);
        }

        [Fact]
        public void EveryCallIsRefusedWhenNotLoggedIn()
        {
            var client = Client();

            // Each call fails through its own return value (false, null or 0), and the last error
            // is the not-logged-in code.
            Assert.False(client.StoreLicense(new LicenseDto()));
            Assert.Null(client.GetLicenses());
            Assert.Null(client.StartTranscript(TaskType.Dictation, "mic", "general"));
            Assert.Equal(0, client.ProgressTranscript("any", 1, false));
            Assert.Equal(NewtonErrorCodes.E6NotLoggedIn, client.LastErrorCode);
        }
    }
}

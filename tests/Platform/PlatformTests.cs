/*
 * Drives the platform client against a server on the loopback interface. Each test instance gets
 * its own server on a fresh port, with a temporary folder serving audio. The tests cover sign-in
 * and task tokens from Authentizer, audio delivered by packetizers, parsing of command strings
 * into AudioFormat and EngineContext, protobuf round trips, and gRPC channel targets built from
 * URIs. Async calls are read through .Result, so their failures arrive wrapped in
 * AggregateException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using cz.velvolio.proto.auth;
using cz.velvolio.proto.license;
using cz.velvolio.proto.v2t.engine;
using Google.Protobuf;
using Newtonsoft.Json.Linq;
using PlatformServer;
using Seldetix.Audio;
using Seldetix.Auth;
using Seldetix.Utils;
using Xunit;

namespace Tests.Platform
{
    /// <summary>
    /// The platform client against the sign-in and store stand-in on this machine.
    /// </summary>
    public class PlatformTests : IDisposable
    {
        private readonly Server server;
        private readonly string url;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The port comes from binding a listener to port 0 and reading the port the system
        /// assigned. Settings are read from platform.json beside the test assembly, and its "audio"
        /// entry is pointed at the temporary folder, so files written there can be fetched under
        /// /audio/.
        /// </summary>
        public PlatformTests()
        {
            Directory.CreateDirectory(folder);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var config = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform.json")));
            config["audio"] = folder;
            server = new Server(port, config);
            server.Start();
            url = $"http://127.0.0.1:{port}";
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The bytes follow i*7 truncated to a byte, e.g. i=37 gives 259, which becomes 3. Because
        /// 7 is odd, the pattern repeats only every 256 bytes, so any reordering of the audio shows
        /// up.
        /// </summary>
        private static byte[] Audio(int length) => Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>
        /// Pulls events until GetNextAsync yields null, which marks the end of the audio. The audio
        /// bodies are concatenated in the order they arrive, and the packetizer is disposed at the
        /// end.
        /// </summary>
        private static byte[] Read(AudioPacketizerBase packetizer)
        {
            packetizer.Start();
            var bytes = new MemoryStream();
            Events next;
            while ((next = packetizer.GetNextAsync().Result) != null)
                foreach (var e in next.Events_) e.Audio.Body.WriteTo(bytes);
            packetizer.Dispose();
            return bytes.ToArray();
        }

        [Fact]
        public void SignedInUserGetsTasksATaskTokenAndAlphabets()
        {
            // With no version argument, the client reports "1.5.1". The access token's first
            // audience is the server's /v1 address, and the store endpoint sits under it.
            var auth = new Authentizer(url, "jana", "secret");

            Assert.Equal("1.5.1", auth.Version);
            Assert.Equal(url + "/v1", JWT.Payload<JObject>(auth.GetAccessToken())["aud"][0]);
            Assert.Equal(url + "/v1/store", auth.GetEndpointAsync().Result);
            Assert.Equal(new[] { "v2t-engine", "g2p" }, auth.GetVELVOLIOStore().Select(t => t.Service));
            // The returned task token must be the first one the server issued. Its profile depends
            // on the task and languages: v2t with cs and online gives p-cs-general, while g2p with
            // cs gives p-cs-g2p.
            var token = auth.GetVELVOLIOTokenAsync("v2t", "vad+v2t", new[] { "cs", "online" }).Result;
            Assert.Equal(server.TaskTokens.First(), token.Token);
            Assert.Equal("p-cs-general", (string)JWT.Payload<JObject>(token.Token)["profile"]);
            Assert.Equal("p-cs-g2p", (string)JWT.Payload<JObject>(auth.GetVELVOLIOToken("g2p", "g2p", new[] { "cs" }).Token)["profile"]);
            Assert.Equal("abcdefghijklmnopqrstuvwxyz", new string(auth.G2PLanguagesAsync().Result["en"]));
        }

        [Fact]
        public void TokenRequestsFailWithTheServersErrorOrAnUnknownTask()
        {
            var wrong = new Authentizer(url, "jana", "wrong", "1.5.1");
            // A wrong password surfaces two exception layers down as an HttpRequestException that
            // carries the server's own message.
            var error = Assert.IsType<HttpRequestException>(Assert.Throws<AggregateException>(() => wrong.GetAccessToken()).InnerException.InnerException);
            Assert.Equal("Invalid username or password.", error.Message);

            var auth = new Authentizer(url, "jana", "secret", "1.5.1");
            // A task and language pair the store does not offer fails with
            // InvalidOperationException, and the server must have issued no task token.
            Assert.IsType<InvalidOperationException>(Assert.Throws<AggregateException>(() => auth.GetVELVOLIOToken("v2t", "v2t", new[] { "en" })).InnerException.InnerException);
            Assert.Empty(server.TaskTokens);
        }

        [Fact]
        public void PacketizersDeliverAllAudioInOrderThenEnd()
        {
            byte[] audio = Audio(10000);
            File.WriteAllBytes(Path.Combine(folder, "a.raw"), audio);

            // The same 10000 bytes must come back unchanged whether read from a stream in memory
            // or over HTTP from the served folder.
            Assert.Equal(audio, Read(new StreamPacketizer(new MemoryStream(audio))));
            Assert.Equal(audio, Read(new WebStreamPacketizer(url + "/audio/a.raw")));
        }

        [Fact]
        public void PacketizerStoppedOnAFullQueueStartsAgainAndReadsToTheEnd()
        {
            var packetizer = new StreamPacketizer(new MemoryStream(Audio(2048 * 40)));
            var disposed = new StreamPacketizer(new MemoryStream(Audio(2048 * 40)));
            packetizer.Start();
            disposed.Start();
            // Waits at most 250 × 20 ms = 5 s for both packetizers to fill their queues, i.e. for
            // the summed queue sizes to reach twice MaxQueuedResults for 81920 bytes of input. One
            // is then stopped and the other disposed. The stopped one must not count as crashed,
            // and Read must restart it and still get every byte.
            for (int i = 0; i < 250 && packetizer.QueueSize + disposed.QueueSize < 2 * packetizer.MaxQueuedResults; i++) System.Threading.Thread.Sleep(20);
            packetizer.Stop();
            disposed.Dispose();

            Assert.False(packetizer.IsCrashed);
            Assert.Equal(Audio(2048 * 40), Read(packetizer));
        }

        [Fact]
        public void AudioFormatCommandsSelectTheFormat()
        {
            // Command strings select one branch of the format. "auto:N" sets the probe size and
            // "ismp" a header. "pcm:format:rate:layout" needs all three parts: leaving out the
            // layout, or giving a rate with no enum value such as 12345, fails.
            Assert.Equal(4096u, new AudioFormat().ParseCmd("auto:4096").Auto.ProbeSizeBytes);
            Assert.NotNull(new AudioFormat().ParseCmd("ismp").Header);
            var pcm = new AudioFormat().ParseCmd("pcm:S16LE:8000:stereo").Pcm;
            Assert.Equal(AudioFormat.Types.SampleFormat.AudioSampleFormatS16Le, pcm.SampleFormat);
            Assert.Equal(AudioFormat.Types.SampleRate.AudioSampleRate8000, pcm.SampleRate);
            Assert.Equal(AudioFormat.Types.ChannelLayout.AudioChannelLayoutStereo, pcm.ChannelLayout);

            Assert.Contains("Invalid pcm definition", Assert.ThrowsAny<Exception>(() => new AudioFormat().ParseCmd("pcm:s16le:8000")).Message);
            Assert.Throws<ArgumentException>(() => new AudioFormat().ParseCmd("pcm:s16le:12345:mono"));
            Assert.Contains("Invalid audio format", Assert.ThrowsAny<Exception>(() => new AudioFormat().ParseCmd("wav")).Message);
        }

        [Fact]
        public void EngineContextCommandsSelectModulesAndChannel()
        {
            // Modules are joined with '+'. Here vad and pnc attach to v2t while ppc stays unset.
            // "ppc" on its own is accepted, but "vad+ppc" is rejected, as is an unknown channel
            // name.
            var context = new EngineContext().ParseCmd("v2t+vad+pnc", "right");
            Assert.NotNull(context.V2T.WithVAD);
            Assert.NotNull(context.V2T.WithPNC);
            Assert.Null(context.V2T.WithPPC);
            Assert.Equal(EngineContext.Types.AudioChannel.Right, context.AudioChannel);
            Assert.NotNull(new EngineContext().ParseCmd("ppc", "downmix").Ppc);

            Assert.Contains("Invalid module", Assert.ThrowsAny<Exception>(() => new EngineContext().ParseCmd("vad+ppc", "left")).Message);
            Assert.Contains("Invalid audio channel", Assert.ThrowsAny<Exception>(() => new EngineContext().ParseCmd("vad", "centre")).Message);
        }

        [Fact]
        public void MessagesSerializeAndParseBack()
        {
            var stream = new EngineStream { Push = new EventsPush { Events = new Events { ChannelId = 2, Events_ = { new Event { Audio = new Event.Types.Audio { Body = ByteString.CopyFrom(1, 2, 3), Offset = 5 } } } } } };
            var token = new VelvolioToken { Email = "jana@example.org", Aud = { "a", "b" }, Task = new VelvolioToken.Types.Task { Id = "t1", Cfg = new cz.velvolio.proto.scheduler.TaskConfiguration() } };
            var license = new License { CustomerId = "c1", Expire = 99, Limits = new Limits(), Capabilities = { Client.Types.Capabilities.Types.Capability.None } };

            // Each message must parse back equal to itself from its bytes. ToString of a protobuf
            // message gives its JSON form.
            Assert.Equal(stream, EngineStream.Parser.ParseFrom(stream.ToByteArray()));
            Assert.Equal(token, VelvolioToken.Parser.ParseFrom(token.ToByteArray()));
            Assert.Equal(license, License.Parser.ParseFrom(license.ToByteArray()));
            Assert.Equal("{ \"username\": \"jana\", \"password\": \"secret\" }", new GetAccessToken { Username = "jana", Password = "secret" }.ToString());
        }

        [Fact]
        public void UrisBecomeChannelsForHttpAndHttps()
        {
            // An http URI keeps its explicit port, and https with no port gets 443. Other schemes
            // throw.
            Assert.Equal("127.0.0.1:8080", new Uri("http://127.0.0.1:8080/").ToGRPCChannel().Target);
            Assert.Equal("127.0.0.1:443", new Uri("https://127.0.0.1/").ToGRPCChannel().Target);
            Assert.ThrowsAny<Exception>(() => new Uri("ftp://127.0.0.1/").ToGRPCChannel());
        }
    }
}

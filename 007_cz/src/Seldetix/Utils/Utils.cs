/*
 * Extension helpers that turn command-line style text into gRPC and engine settings, and bridge
 * wait handles to tasks. A URI becomes a gRPC channel whose credentials follow its scheme, while
 * an audio format spec and a module label plus channel name fill the proto message they are called
 * on, which is changed in place and returned so calls can be chained. The handle-based WaitAsync
 * joins a thread-pool wait and a cancellation callback on one TaskCompletionSource, and the
 * slim-event overload delegates to it.
 */
using Grpc.Core;
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;


using V2T = cz.velvolio.proto.v2t.engine;

namespace Seldetix.Utils
{
    public static class Utils
    {
        public static Channel ToGRPCChannel(this Uri uri)
        {
            Channel channel = null;
            switch (uri.Scheme)
            {
                // A port below 1 falls back to 80 for http and 443 for https. Plain http gets
                // insecure credentials and https gets SslCredentials.
                case "http": channel = new Channel(String.Format("{0}:{1}", uri.Host, uri.Port >= 1 ? uri.Port : 80), ChannelCredentials.Insecure); break;
                case "https": channel = new Channel(uri.Host, uri.Port >= 1 ? uri.Port : 443, new SslCredentials()); break;
                default: throw new Exception("Invalid scheme: " + uri.Scheme);
            }

            return channel;
        }

        public static V2T.AudioFormat ParseCmd(this V2T.AudioFormat audioEncoding, string cmd)
        {
            // Prefixes are checked in order, so a spec starting with "pcm" is only reached when it
            // is not "auto…" or exactly "ismp".
            if (cmd.StartsWith("auto"))
            {
                // Substring(5) skips "auto" plus one separator character, so "auto:4096" gives a
                // probe size of 4096. A bare "auto" throws because index 5 is past its end.
                var probeSizeBytes = UInt32.Parse(cmd.Substring(5));
                audioEncoding.Auto = new V2T.AudioFormat.Types.AutoDetect() { ProbeSizeBytes = probeSizeBytes };
            }
            else if (cmd == "ismp")
                audioEncoding.Header = new V2T.AudioFormat.Types.Header();
            else if (cmd.StartsWith("pcm"))
            {
                // Fields after the prefix are colon separated and any beyond the fourth are
                // ignored.
                var cfg = cmd.Split(':');
                if (cfg.Length < 4)
                    throw new Exception("Invalid pcm definition: " + cmd);

                // Each field gets its enum name prefix and is parsed ignoring case, so field "x"
                // looks up AudioSampleFormatx. An unknown name makes Enum.Parse throw.
                var fmt = (V2T.AudioFormat.Types.SampleFormat)Enum.Parse(typeof(V2T.AudioFormat.Types.SampleFormat), String.Format("AudioSampleFormat{0}", cfg[1]), true);
                var smr = (V2T.AudioFormat.Types.SampleRate)Enum.Parse(typeof(V2T.AudioFormat.Types.SampleRate), String.Format("AudioSampleRate{0}", cfg[2]), true);
                var lyt = (V2T.AudioFormat.Types.ChannelLayout)Enum.Parse(typeof(V2T.AudioFormat.Types.ChannelLayout), String.Format("AudioChannelLayout{0}", cfg[3]), true);

                audioEncoding.Pcm = new V2T.AudioFormat.Types.PCM() { SampleFormat = fmt, SampleRate = smr, ChannelLayout = lyt };
            }
            else
                throw new Exception("Invalid audio format: " + cmd);

            return audioEncoding;
        }

        public static V2T.EngineContext ParseCmd(this V2T.EngineContext engineContext, string label, string channel)
        {
            var vad = false;
            var ppc = false;
            var pnc = false;

            var arg = label;

            // The flags are substring tests, so a label such as "v2t+vad+pnc" turns on VAD and PNC
            // inside the V2T config.
            vad = arg.Contains("vad");
            ppc = arg.Contains("ppc");
            pnc = arg.Contains("pnc");

            // Any label containing "v2t" collapses to "v2t". Otherwise the label must be exactly
            // "vad" or "ppc", so a combination like "vad+ppc", or "pnc" alone, throws.
            if (arg.Contains("v2t"))
                arg = "v2t";

            switch (arg)
            {
                case "vad":
                    engineContext.Vad = new V2T.EngineContext.Types.VADConfig();
                    break;
                case "v2t":
                    engineContext.V2T = new V2T.EngineContext.Types.V2TConfig()
                    {
                        WithPPC = ppc ? new V2T.EngineContext.Types.PPCConfig() : null,
                        WithVAD = vad ? new V2T.EngineContext.Types.VADConfig() : null,
                        WithPNC = pnc ? new V2T.EngineContext.Types.PNCConfig() : null,
                    };
                    break;
                case "ppc":
                    engineContext.Ppc = new V2T.EngineContext.Types.PPCConfig();
                    break;
                default:
                    throw new Exception("Invalid module: " + arg);
            }

            // The channel name must match one of these three lowercase values exactly. A bad name
            // throws after the module config has already been written to engineContext.
            switch (channel)
            {
                case "downmix":
                    engineContext.AudioChannel = V2T.EngineContext.Types.AudioChannel.Downmix;
                    break;
                case "left":
                    engineContext.AudioChannel = V2T.EngineContext.Types.AudioChannel.Left;
                    break;
                case "right":
                    engineContext.AudioChannel = V2T.EngineContext.Types.AudioChannel.Right;
                    break;
                default:
                    throw new Exception($"Invalid audio channel option {channel}");
            }

            return engineContext;
        }

        public static async Task<bool> WaitAsync(this WaitHandle handle, int millisecondsTimeout = -1, CancellationToken cancellationToken = default(CancellationToken))
        {
            RegisteredWaitHandle registeredHandle = null;
            CancellationTokenRegistration tokenRegistration = default(CancellationTokenRegistration);

            try
            {
                var tcs = new TaskCompletionSource<bool>();
                // The callback runs once: true when the handle is signaled and false on timeout. A
                // timeout of -1 waits without limit.
                registeredHandle = ThreadPool.RegisterWaitForSingleObject(
                    handle,
                    (state, timedOut) => tcs.TrySetResult(!timedOut),
                    null /* state */,
                    millisecondsTimeout,
                    true /* executeOnlyOnce */);

                // Cancelling completes the task as canceled, so the await throws. Because both
                // callbacks use TrySet, whichever of signal, timeout or cancel comes first decides
                // the result.
                tokenRegistration = cancellationToken.Register(
                    state => ((TaskCompletionSource<bool>)state).TrySetCanceled(),
                    tcs);

                return await tcs.Task;
            }
            finally
            {
                // Runs however the wait ends, releasing the thread-pool registration and the token
                // callback.
                if (registeredHandle != null)
                    registeredHandle.Unregister(null);

                tokenRegistration.Dispose();
            }
        }

        public static async Task WaitAsync(this ManualResetEventSlim mre, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No timeout is passed, so this waits until the event is set or the token is
            // cancelled, and the bool result is dropped.
            await mre.WaitHandle.WaitAsync(cancellationToken: cancellationToken);
        }
    }
}

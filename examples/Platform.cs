/*
 * Runs a series of platform calls against one server. An Authentizer built from the URL, user and
 * password fetches the version, access token, endpoint, task store, a task token and the G2P
 * alphabets; a failure in that block skips the rest of it but not the run. If an audio file is
 * given, it is packetized twice, once from the local file and once from the server's audio path.
 * Fixed format strings and engine labels are then parsed, each with its own error report.
 */
using System;
using System.IO;
using System.Linq;
using cz.velvolio.proto.v2t.engine;
using Seldetix.Audio;
using Seldetix.Auth;
using Seldetix.Utils;

namespace Examples
{
    /// <summary>
    /// platform URL USER PASSWORD [AUDIO]: signs in, lists the tasks, gets a task token and prints
    /// the alphabets; packetizes AUDIO from the file and from URL/audio/NAME; parses engine settings.
    /// </summary>
    static class Platform
    {
        public static int Run(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: platform URL USER PASSWORD [AUDIO]");
                return 2;
            }
            var auth = new Authentizer(args[1], args[2], args[3]);
            try
            {
                Console.WriteLine($"Version: {auth.Version}");
                Console.WriteLine($"Access token: {auth.GetAccessToken()}");
                Console.WriteLine($"Store: {auth.GetEndpoint()}");
                foreach (var task in auth.GetVELVOLIOStore())
                    Console.WriteLine($"Task {task.Service} [{string.Join(",", task.Tags)}]: {string.Join("; ", task.Profiles.Select(p => p.Id + " " + string.Join(",", p.Labels)))}");
                Console.WriteLine($"Task token: {auth.GetVELVOLIOToken("v2t", "v2t", new[] { "cs" }).Token}");
                foreach (var language in auth.G2PLanguages())
                    Console.WriteLine($"Alphabet {language.Key}: {new string(language.Value)}");
            }
            catch (Exception e)
            {
                // Prints the inner exception's message when there is one, so a wrapping exception
                // shows its cause; the calls after the failing one in the try block are skipped.
                Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
            }
            if (args.Length > 4)
            {
                Packetize("file", new StreamPacketizer(File.OpenRead(args[4])));
                Packetize("url", new WebStreamPacketizer(args[1].TrimEnd('/') + "/audio/" + Path.GetFileName(args[4])));
            }
            // Each string is parsed inside its own try, so one that throws still lets the
            // following ones print.
            foreach (var cmd in new[] { "auto:4096", "pcm:s16le:16000:mono", "pcm:s16le:12345:mono" })
                try { Console.WriteLine($"AudioFormat {cmd}: {new AudioFormat().ParseCmd(cmd)}"); }
                catch (Exception e) { Console.WriteLine($"AudioFormat {cmd}: {e.Message}"); }
            foreach (var label in new[] { "v2t+vad+pnc", "vad+ppc" })
                try { Console.WriteLine($"EngineContext {label}: {new EngineContext().ParseCmd(label, "left")}"); }
                catch (Exception e) { Console.WriteLine($"EngineContext {label}: {e.Message}"); }
            return 0;
        }

        /// <summary>
        /// Drains a packetizer: Start comes first, then GetNextAsync is waited on synchronously
        /// until it yields null, counting each Events batch and summing the audio body lengths
        /// inside it. Dispose is reached only when the loop ends without throwing.
        /// </summary>
        static void Packetize(string name, AudioPacketizerBase packetizer)
        {
            packetizer.Start();
            int events = 0;
            long bytes = 0;
            Events next;
            while ((next = packetizer.GetNextAsync().Result) != null)
            {
                events++;
                bytes += next.Events_.Sum(e => e.Audio.Body.Length);
            }
            packetizer.Dispose();
            Console.WriteLine($"Packetized {name}: {events} events, {bytes} bytes");
        }
    }
}

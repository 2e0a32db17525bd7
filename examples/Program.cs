/*
 * Entry point that dispatches on the first argument to one example class and returns that class's
 * exit code. It passes the whole argument array, so each subcommand reads its own arguments from
 * index 1.
 */
using System;

namespace Examples
{
    /// <summary>
    /// One subcommand per library job; each does the part of the missing host application.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // No arguments maps to the empty string, which falls to default: usage goes to stderr
            // with exit code 2, the code that Run methods such as Tta.Run also return for bad
            // usage.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "tta": return Tta.Run(args);
                case "convert": return Convert.Run(args);
                case "hid": return Hid.Run(args);
                case "cloud": return Cloud.Run(args);
                case "platform": return Platform.Run(args);
                case "transcode": return Transcode.Run(args);
                case "remoting": return Remoting.Run(args);
                case "phonetics": return Phonetics.Run(args);
                case "record": return Audio.Record(args);
                case "play": return Audio.Play(args);
                case "devices": return Audio.Devices(args);
                default:
                    Console.Error.WriteLine("usage: Examples.exe tta|convert|hid|cloud|platform|transcode|remoting|phonetics|record|play|devices ...");
                    return 2;
            }
        }
    }
}

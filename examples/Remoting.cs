/*
 * Exercises NDRemoting from both ends under the name "ValdaTo", on port 9893 unless a port is
 * given. listen registers a Receiver whose callbacks print what arrives, then blocks forever. send
 * delivers one name/value pair and turns the returned RemotingError into the exit code.
 */
using System;
using System.Threading;
using TorbeVik.Voice.ValdaToRemoting;

namespace Examples
{
    /// <summary>
    /// remoting listen [PORT]: registers as the message receiver and prints each message until
    /// killed. remoting send NAME VALUE [PORT]: sends one message and prints the result.
    /// </summary>
    static class Remoting
    {
        /// <summary>
        /// Callbacks invoked through the registration; they only print and ignore the instance
        /// argument.
        /// </summary>
        class Receiver : IRemotingServerOwner
        {
            public void CreateNotify(NDRemoting Instance) => Console.WriteLine("Receiver created");
            public void MessageNotify(NDRemoting Instance, string Name, string Value) => Console.WriteLine($"Message {Name} = {Value}");
        }

        public static int Run(string[] args)
        {
            if (args.Length >= 2 && args[1] == "listen")
            {
                var error = NDRemoting.RegisterND(args.Length > 2 ? int.Parse(args[2]) : 9893, "ValdaTo", new Receiver(), out string message);
                Console.WriteLine($"RegisterND: {error} {message}");
                if (error != NDRemoting.RemotingError.None) return 1;
                // Sleeping forever keeps the process alive so it can still be notified; this
                // branch never returns, so it cannot fall through to send.
                Thread.Sleep(Timeout.Infinite);
            }
            if (args.Length >= 4 && args[1] == "send")
            {
                var error = NDRemoting.SendMessageToND(args.Length > 4 ? int.Parse(args[4]) : 9893, "ValdaTo", args[2], args[3], out string message);
                Console.WriteLine($"SendMessageToND: {error} {message}");
                return error == NDRemoting.RemotingError.None ? 0 : 1;
            }
            Console.Error.WriteLine("usage: remoting listen [PORT] | remoting send NAME VALUE [PORT]");
            return 2;
        }
    }
}

/*
 * Tests message passing through NDRemoting. The test class is registered once, in the static
 * constructor, as the receiver on a free port. It records each received Name=Value pair in a
 * shared static list, and the tests then check the registration result, delivery order and failure
 * codes.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using TorbeVik.Voice.ValdaToRemoting;
using Xunit;

namespace Tests.Remoting
{
    public class NDRemotingTests : IRemotingServerOwner
    {
        private static readonly List<string> messages = new List<string>();
        private static readonly int port = FreePort();
        private static readonly NDRemoting.RemotingError registration;

        /// <summary>
        /// Registration happens once per process, because NDRemoting keeps the registered state
        /// statically. A second registration on the same port is expected to fail.
        /// </summary>
        static NDRemotingTests()
        {
            registration = NDRemoting.RegisterND(port, "ValdaTo", new NDRemotingTests(), out _);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }

        public void CreateNotify(NDRemoting Instance) { }

        public void MessageNotify(NDRemoting Instance, string Name, string Value)
        {
            lock (messages) messages.Add(Name + "=" + Value);
        }

        [Fact]
        public void RegisteredReceiverGetsEachMessageInOrder()
        {
            Assert.Equal(NDRemoting.RemotingError.None, registration);
            Assert.True(NDRemoting.Registered);

            Assert.Equal(NDRemoting.RemotingError.None, NDRemoting.SendMessageToND(port, "ValdaTo", "Command", "Start", out _));
            Assert.True(NDRemoting.SendMessageToND(port, "ValdaTo", "File", "a b.tta"));

            // The exact list can be asserted whatever order the tests run in. The other test sends
            // only to an unused port and registers nothing, so it adds no messages.
            Assert.Equal(new[] { "Command=Start", "File=a b.tta" }, messages);
        }

        [Fact]
        public void SendingWithNoReceiverOrRegisteringTwiceFails()
        {
            Assert.Equal(NDRemoting.RemotingError.ErrorSending, NDRemoting.SendMessageToND(FreePort(), "ValdaTo", "Command", "Start", out _));
            Assert.Equal(NDRemoting.RemotingError.RegRemotingError, NDRemoting.RegisterND(port, "ValdaTo", null, out string error));
            Assert.NotEmpty(error);
        }
    }
}

/*
 * Checks the TCP client module against a loopback Peer: connecting, sending, passing on what
 * arrives, closing on release and on the peer's close, and reconnecting. Connect types the
 * address, port and CONNECT and then accepts on the peer, so the status lines come from the
 * connect itself.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests
{
    public class TcpTests
    {
        [Fact]
        public void ConnectsToAListeningPeerOnly()
        {
            using (Peer peer = new Peer())
                Assert.Equal(new[] { "TCP STATUS = 2", "TCP CONNECTED = 1" }, new Rig().Connect(peer));

            // Taking a free port and stopping its listener leaves nothing listening, so the
            // connect fails; the failure status is not fixed, so only that it is not 2 is checked.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            string[] lines = new Rig().Drive("TCP IPADDRESS$ 127.0.0.1", "TCP PORTNUMBER " + port, "TCP CONNECT 1");
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("TCP STATUS = ", lines[0]);
            Assert.NotEqual("TCP STATUS = 2", lines[0]);
            Assert.Equal("TCP CONNECTED = 0", lines[1]);
        }

        [Fact]
        public void SendsToDeviceToThePeer()
        {
            using Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Connect(peer);
            rig.Drive(@"TCP TODEVICE$ hello\r");
            Assert.Equal("hello\r", peer.Receive(6));
        }

        [Fact]
        public void PassesOnWhatThePeerSends()
        {
            using Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Connect(peer);
            peer.Send("world\n");
            Assert.True(rig.WaitFor(@"TCP FROMDEVICE$ = world\n"));
        }

        [Fact]
        public void ClosesTheLinkOnRelease()
        {
            using Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Connect(peer);
            string[] lines = rig.Drive("TCP CONNECT 0");
            // The peer reads an empty string once the module has closed its side.
            Assert.Equal("", peer.Receive(1));
            Assert.Equal(2, lines.Length);
            Assert.NotEqual("TCP STATUS = 2", lines[0]);
            Assert.Equal("TCP CONNECTED = 0", lines[1]);
        }

        [Fact]
        public void ReconnectsAfterAReleaseAndSeesThePeerClose()
        {
            // No using here, since the test disposes the peer itself to close the link from that
            // side.
            Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Connect(peer);
            rig.Drive("TCP CONNECT 0");
            Assert.Equal(new[] { "TCP STATUS = 2", "TCP CONNECTED = 1" }, rig.Drive("TCP CONNECT 1"));
            // The listener is still running, so the second connection is accepted on the same
            // peer.
            peer.Accept();
            rig.Drive(@"TCP TODEVICE$ again\r");
            Assert.Equal("again\r", peer.Receive(6));
            int before = rig.Printed.Length;
            peer.Dispose();
            Assert.True(rig.WaitFor("TCP CONNECTED = 0", before));
            // Slicing from before checks that the peer's close reported no status 2.
            Assert.DoesNotContain("TCP STATUS = 2", rig.Printed[before..]);
        }

        [Fact]
        public void AReplyOfNoKnownFormReachesEveryModuleAndChangesNothing()
        {
            using Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Drive("QUADVIEW CONFIGURE 1", "VIDEOWALL CONFIGURE 1");
            rig.Connect(peer);
            int before = rig.Printed.Length;
            peer.Send("hello\n");
            Assert.True(rig.WaitFor(@"TCP FROMDEVICE$ = hello\n", before));
            // An empty Drive only waits for idle, so any events the reply started finish before
            // checking that nothing else was printed.
            rig.Drive();
            Assert.Equal(new[] { @"TCP FROMDEVICE$ = hello\n" }, rig.Printed[before..]);
        }
    }
}

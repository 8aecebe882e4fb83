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
    }
}

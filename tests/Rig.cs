using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Example;
using Xunit;

// The modules' events share one queue, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The example's control system, with what it prints kept for the test.</summary>
    public sealed class Rig
    {
        readonly List<string> printed = new List<string>();
        readonly ControlSystem system;

        public Rig(params string[] overrides)
        {
            system = new ControlSystem(Print, overrides);
            SplusObject.WaitForIdle();
        }

        /// <summary>A rig whose instance has had CONFIGURE pushed.</summary>
        public static Rig Configured(string instance, params string[] overrides)
        {
            Rig rig = new Rig(overrides);
            rig.Drive(instance + " CONFIGURE 1");
            return rig;
        }

        void Print(string line)
        {
            lock (printed)
            {
                printed.Add(line);
                Monitor.PulseAll(printed);
            }
        }

        public string[] Printed
        {
            get { lock (printed) return printed.ToArray(); }
        }

        /// <summary>Types each line at the example, waits for the events they start and returns what they printed.</summary>
        public string[] Drive(params string[] lines)
        {
            int before = Printed.Length;
            foreach (string line in lines)
                system.Handle(line);
            SplusObject.WaitForIdle();
            return Printed.Skip(before).ToArray();
        }

        /// <summary>Waits up to five seconds for a line to be printed as line number from or later.</summary>
        public bool WaitFor(string line, int from = 0)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(5);
            lock (printed)
            {
                while (printed.IndexOf(line, from) < 0 && DateTime.UtcNow < end)
                    Monitor.Wait(printed, 100);
                return printed.IndexOf(line, from) >= 0;
            }
        }

        /// <summary>Connects TCP to the peer, as typed at the example.</summary>
        public string[] Connect(Peer peer)
        {
            string[] lines = Drive("TCP IPADDRESS$ 127.0.0.1", "TCP PORTNUMBER " + peer.Port, "TCP CONNECT 1");
            peer.Accept();
            return lines;
        }
    }

    /// <summary>A loopback TCP peer standing in for the switcher.</summary>
    public sealed class Peer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient client;

        public Peer()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public int Port { get; }

        public void Accept()
        {
            client = listener.AcceptTcpClient();
            client.ReceiveTimeout = 5000;
        }

        public void Send(string text)
        {
            client.GetStream().Write(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>What arrives until the given number of bytes is in, or "" once the link is closed.</summary>
        public string Receive(int length)
        {
            byte[] buffer = new byte[length];
            int count = 0, read;
            while (count < length && (read = client.GetStream().Read(buffer, count, length - count)) > 0)
                count += read;
            return Encoding.ASCII.GetString(buffer, 0, count);
        }

        public void Dispose()
        {
            client?.Close();
            listener.Stop();
        }
    }
}

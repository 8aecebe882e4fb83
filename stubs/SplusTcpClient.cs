// Stand-in for the control processor's SIMPL+ runtime: a TCP client socket over .NET's TcpClient.
// Status 2 is connected; 4 is a connect that failed, 0 a link that closed on either side.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Crestron.Logos.SplusObjects
{
    public class SocketEventInfo
    {
        public readonly int SocketStatus;

        internal SocketEventInfo(int status) { SocketStatus = status; }
    }

    public class SocketInfo
    {
        public SocketInfo(int id, SplusObject owner) { }

        public string ResolveHostName(string hostName) { return Dns.GetHostAddresses(hostName)[0].ToString(); }
    }

    public class SplusTcpClient
    {
        const int Closed = 0, Connected = 2, ConnectFailed = 4;
        TcpClient link;
        public readonly CrestronString SocketRxBuf;
        public readonly List<InputChangeHandlerWrapper> OnSocketReceive = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnSocketStatus = new List<InputChangeHandlerWrapper>();

        public SplusTcpClient(int bufferSize, SplusObject owner)
        {
            SocketRxBuf = new CrestronString(CrestronStringEncoding.eEncodingASCII, bufferSize, owner);
        }

        /// <summary>Starts connecting, dropping any earlier link; the status event that tells how it went
        /// is queued at once and runs once the connect has finished.</summary>
        internal int Connect(string address, int port)
        {
            TcpClient mine = new TcpClient();
            Interlocked.Exchange(ref link, mine)?.Close();
            Task connecting = Task.Run(() => mine.ConnectAsync(address, port));
            SplusObject.Post(() =>
            {
                SplusObject.WaitOutsideTurn(() => Task.WhenAny(connecting).Wait());
                if (connecting.IsCompletedSuccessfully && link == mine)
                {
                    Report(Connected);
                    Task.Run(() => Receive(mine));
                }
                else if (Interlocked.CompareExchange(ref link, null, mine) == mine)
                {
                    mine.Close();
                    Report(ConnectFailed);
                }
            });
            return 0;
        }

        async Task Receive(TcpClient mine)
        {
            try
            {
                NetworkStream stream = mine.GetStream();
                byte[] buffer = new byte[4096];
                int count;
                while ((count = await stream.ReadAsync(buffer)) > 0)
                {
                    string text = Encoding.Latin1.GetString(buffer, 0, count);
                    SplusObject.Post(() =>
                    {
                        SocketRxBuf.UpdateValue(SocketRxBuf + text);
                        InputChangeHandlerWrapper.Run(OnSocketReceive, new SocketEventInfo(Connected));
                    });
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
            {
                // A broken link ends like a closed one.
            }
            if (Interlocked.CompareExchange(ref link, null, mine) == mine)
            {
                mine.Close();
                SplusObject.Post(() => Report(Closed));
            }
        }

        internal int Disconnect()
        {
            TcpClient old = Interlocked.Exchange(ref link, null);
            if (old == null) return -1;
            old.Close();
            SplusObject.Post(() => Report(Closed));
            return 0;
        }

        internal int Send(string text)
        {
            TcpClient current = link;
            if (current == null || !current.Connected) return -1;
            byte[] bytes = Encoding.Latin1.GetBytes(text);
            current.GetStream().Write(bytes);
            return bytes.Length;
        }

        void Report(int status)
        {
            InputChangeHandlerWrapper.Run(OnSocketStatus, new SocketEventInfo(status));
        }
    }
}

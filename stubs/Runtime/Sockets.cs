// Stand-in for the control processor's runtime library (not to be had): the modules' TCP client,
// TCP server and UDP socket, on real System.Net sockets. Status codes: 0 not connected,
// 1 waiting, 2 connected, 3 connect failed, 4 broken remotely, 5 broken locally.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Crestron.Infrastructure;

namespace Crestron.Logos.SplusObjects
{
    public class SocketEventInfo : SignalEventArgs
    {
        public short SocketStatus;
        public SocketEventInfo(object socket, short status) : base(socket, 0) { SocketStatus = status; }
    }

    public class SocketHandlerWrapper : InputChangeHandlerWrapper
    {
        public SocketHandlerWrapper(Func<object, object> handler, bool unused) : base(handler, unused) { }
    }

    public class SocketDriver { public int PortNumber; }

    public abstract class SocketInfo
    {
        // Socket events run one at a time, each once no other event code runs, so the code that
        // connected, sent or disconnected has returned first.
        static readonly BlockingCollection<Action> events = new();
        static SocketInfo()
        {
            new Thread(() => { foreach (var e in events.GetConsumingEnumerable()) { Scheduler.WaitIdle(30000); e(); } }) { IsBackground = true }.Start();
        }

        public readonly BufferInput SocketRxBuf;
        public readonly SplusObject m_Owner;
        public SocketDriver NetworkDriver = new SocketDriver();
        public short SocketStatus { get; private set; }
        public readonly EventHandlers<SocketHandlerWrapper> OnSocketConnect = new(), OnSocketDisconnect = new(), OnSocketReceive = new(), OnSocketStatus = new();
        protected static readonly Encoding Latin1 = Encoding.Latin1;

        protected SocketInfo(int bufferSize, SplusObject owner)
        {
            m_Owner = owner;
            SocketRxBuf = new BufferInput(0, bufferSize, owner);
        }

        void Raise(EventHandlers<SocketHandlerWrapper> list, short status) =>
            list.Raise(m_Owner, w => w.Handler, new SocketEventInfo(this, status));
        protected void Status(short status, EventHandlers<SocketHandlerWrapper> also = null)
        {
            events.Add(() =>
            {
                SocketStatus = status;
                if (also != null) Raise(also, status);
                Raise(OnSocketStatus, status);
            });
        }
        protected void Received(byte[] data, int n)
        {
            string s = Latin1.GetString(data, 0, n);
            events.Add(() => { SocketRxBuf.UpdateValue(SocketRxBuf.ToString() + s); Raise(OnSocketReceive, SocketStatus); });
        }
        protected static IPAddress Resolve(string host) =>
            IPAddress.TryParse(host, out var ip) ? ip : Array.Find(Dns.GetHostAddresses(host), a => a.AddressFamily == AddressFamily.InterNetwork);

        /// <summary>Reads the stream until it ends, then reports a remote break unless we closed it.</summary>
        protected Thread ReceiveLoop(Socket s, Func<bool> closedHere)
        {
            var t = new Thread(() =>
            {
                var buf = new byte[65536];
                try { int n; while ((n = s.Receive(buf)) > 0) Received(buf, n); } catch (Exception) { }
                if (!closedHere()) { s.Close(); Status(4, OnSocketDisconnect); }
            }) { IsBackground = true };
            t.Start();
            return t;
        }
        /// <summary>Writes the end point's address into the string; -5 without one.</summary>
        protected static short Address(IPEndPoint ep, CrestronString address)
        {
            if (ep == null) return -5;
            address.UpdateValue(ep.Address.ToString());
            return 0;
        }
        protected short Send(Socket s, CrestronString data)
        {
            if (s == null || SocketStatus != 2) return -5;
            try { s.Send(Latin1.GetBytes(data.ToString())); return (short)data.Len(); } catch (Exception) { return -5; }
        }
    }

    public class SplusTcpClient : SocketInfo
    {
        Socket socket;
        string requested = "";
        bool closing;
        public SplusTcpClient(int bufferSize, SplusObject owner) : base(bufferSize, owner) { }

        /// <summary>
        /// In this stub the reconnect argument is ignored, so a failed or dropped connection stays
        /// down until Connect is called again. On the processor, a client connected with reconnect
        /// set tries to connect again by itself.
        /// </summary>
        public short Connect(CrestronString address, ushort port, bool reconnect)
        {
            if (socket != null) return -5;
            requested = address.ToString();
            NetworkDriver.PortNumber = port;
            closing = false;
            var s = socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Status(1);
            new Thread(() =>
            {
                // The name lookup here raises no status of its own, and a failed lookup ends in
                // status 3. The processor reports its DNS lookup with statuses of their own.
                try { s.Connect(Resolve(requested), port); }
                catch (Exception) { if (socket == s) socket = null; s.Close(); Status(3); return; }
                Status(2, OnSocketConnect);
                ReceiveLoop(s, () => closing);
            }) { IsBackground = true }.Start();
            return 0;
        }
        public short Disconnect()
        {
            var s = socket;
            if (s == null) return -5;
            socket = null;
            closing = true;
            try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            s.Close();
            Status(5, OnSocketDisconnect);
            return 0;
        }
        public short Send(CrestronString data) => Send(socket, data);
        public short GetRemoteAddress(ref CrestronString address) => Address(socket?.RemoteEndPoint as IPEndPoint, address);
        public short GetAddressAsRequested(ref CrestronString address)
        {
            address.UpdateValue(requested);
            return 0;
        }
    }

    public class SplusTcpServer : SocketInfo
    {
        TcpListener listener;
        Socket client;
        bool closing;
        public SplusTcpServer(int bufferSize, SplusObject owner) : base(bufferSize, owner) { }

        /// <summary>Listens on the address (empty, * or 0.0.0.0: any) and port; takes one client at a time.</summary>
        public short StartListening(CrestronString address, ushort port)
        {
            if (listener != null) return -5;
            string a = address.ToString();
            closing = false;
            try { listener = new TcpListener(a == "" || a == "*" ? IPAddress.Any : Resolve(a), port); listener.Start(); }
            catch (Exception) { listener = null; return -3; }
            NetworkDriver.PortNumber = ((IPEndPoint)listener.LocalEndpoint).Port;
            var l = listener;
            Status(1);
            new Thread(() =>
            {
                while (true)
                {
                    Socket c;
                    try { c = l.AcceptSocket(); } catch (Exception) { return; }
                    client = c;
                    Status(2, OnSocketConnect);
                    ReceiveLoop(c, () => closing).Join();
                    if (closing) return;
                    client = null;
                    Status(1);
                }
            }) { IsBackground = true }.Start();
            return 0;
        }
        public short StopListening()
        {
            if (listener == null) return -5;
            closing = true;
            listener.Stop();
            listener = null;
            client?.Close();
            client = null;
            Status(5, OnSocketDisconnect);
            return 0;
        }
        public short Send(CrestronString data) => Send(client, data);
        public short GetRemoteAddress(ref CrestronString address) => Address(client?.RemoteEndPoint as IPEndPoint, address);
    }

    /// <summary>Bound to 0.0.0.0 at the port, sending to the address at the same port; each datagram is one receive event.</summary>
    public class SplusUdpSocket : SocketInfo
    {
        Socket socket;
        IPEndPoint remote, sender;
        public SplusUdpSocket(int bufferSize, SplusObject owner) : base(bufferSize, owner) { NetworkDriver = new TalsavoUDPServer(); }

        public int Enable(CrestronString address, ushort port)
        {
            if (socket != null) return -5;
            IPAddress ip;
            try { ip = Resolve(address.ToString()); } catch (Exception) { return -3; }
            if (ip == null) return -3;
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                s.EnableBroadcast = true;
                s.Bind(new IPEndPoint(IPAddress.Any, port));
                if (IsMulticast(ip)) s.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(ip));
            }
            catch (Exception) { s.Close(); return -2; }
            socket = s;
            remote = new IPEndPoint(ip, port);
            NetworkDriver.PortNumber = port;
            Status(2);
            new Thread(() =>
            {
                var buf = new byte[65536];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try { int n; while ((n = s.ReceiveFrom(buf, ref from)) >= 0) { sender = (IPEndPoint)from; Received(buf, n); } } catch (Exception) { }
            }) { IsBackground = true }.Start();
            return 0;
        }
        public int Disable()
        {
            if (socket == null) return -5;
            socket.Close();
            socket = null;
            Status(0);
            return 0;
        }
        public int Send(CrestronString data)
        {
            if (socket == null) return -5;
            try { return socket.SendTo(Latin1.GetBytes(data.ToString()), remote); } catch (Exception) { return -5; }
        }
        static bool IsMulticast(IPAddress ip) => (ip.GetAddressBytes()[0] & 0xF0) == 0xE0;
        public int IsBroadcast() => remote != null && remote.Address.Equals(IPAddress.Broadcast) ? 1 : 0;
        public int IsMulticast() => remote != null && IsMulticast(remote.Address) ? 1 : 0;
        public short GetSenderIPAddress(ref CrestronString address) => Address(sender, address);
    }
}

namespace Crestron.Infrastructure
{
    /// <summary>The UDP socket's network driver.</summary>
    public class TalsavoUDPServer : Crestron.Logos.SplusObjects.SocketDriver { }
}

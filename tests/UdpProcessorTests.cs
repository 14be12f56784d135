using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Host;

namespace Tests
{
    /// <summary>006 through the host's udp program; the peer is a plain UDP socket on 127.0.0.2.</summary>
    public class UdpProcessorTests
    {
        static int port = 47100;
        /// <summary>
        /// Each test instance takes the next port with an atomic increment, starting from 47101, so
        /// no two instances share a port.
        /// </summary>
        readonly int p = Interlocked.Increment(ref port);

        Run Connected(out Socket peer)
        {
            peer = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            peer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            peer.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), p));
            // A 5 s receive timeout makes a missing datagram throw from Receive instead of
            // blocking the test.
            peer.ReceiveTimeout = 5000;
            var r = new Run(Wiring.Udp()).Set("udp.CHANNEL=3", "udp.PORTNUMBER=" + p, "udp.MULTICASTADDRESS$=127.0.0.2", "udp.CONNECT=1");
            r.Expect("udp.CONNECTFB=1");
            return r;
        }
        /// <summary>"CC|SS|LLLL|payload|" and its byte sum: channel 3, sequence 7, "D05" gives 03|07|0003|D05|01062.</summary>
        static string Datagram(int channel, int seq, string payload, int fault = 0)
        {
            string head = $"{channel:d2}|{seq:d2}|{payload.Length:d4}|{payload}|";
            int sum = 0;
            foreach (char c in head) sum += c;
            // The sum runs over every character of the head, separators included; fault shifts it
            // to make a bad checksum, and & 0xFFFF keeps it within the five digits.
            return head + ((sum + fault) & 0xFFFF).ToString("d5");
        }
        void Send(Socket peer, string d) => peer.SendTo(Encoding.ASCII.GetBytes(d), new IPEndPoint(IPAddress.Loopback, p));
        static string Receive(Socket peer) { var b = new byte[2048]; return Encoding.ASCII.GetString(b, 0, peer.Receive(b)); }
        /// <summary>One READQUEUE pulse; the first of the five copies it sends.</summary>
        static string ReadQueue(Run r, Socket peer)
        {
            // READQUEUE is pulsed high then low; the first copy is returned and the other four are
            // read and dropped, so the next call starts on a fresh datagram.
            r.Set("udp.READQUEUE=1", "udp.READQUEUE=0");
            string d = Receive(peer);
            for (int i = 0; i < 4; i++) Receive(peer);
            return d;
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            var r = Connected(out var peer);
            r.Set("udp.CONNECT=0");
            r.Expect("udp.CONNECTFB=0");
            peer.Close();
        }

        [Fact]
        public void TxIsSentAtOnceFiveTimes()
        {
            var r = Connected(out var peer);
            r.Set("udp.TX$=hi");
            // All five copies carry sequence 1, the first send on this connection.
            for (int i = 0; i < 5; i++) Assert.Equal(Datagram(3, 1, "hi"), Receive(peer));
            peer.Close();
        }

        [Fact]
        public void QueuedChangesAreSentOnePerReadQueuePulse()
        {
            var r = Connected(out var peer);
            r.Set("udp.DIGIN[7]=1", "udp.ANALOGIN[2]=1234");
            r.Expect("udp.QUEUEACTIVE=1");
            Assert.Equal(Datagram(3, 1, "D07"), ReadQueue(r, peer));
            // Setting READQUEUE high again after the low releases the next change, sequence 2;
            // only its first copy is read before the peer closes.
            r.Set("udp.READQUEUE=1");
            Assert.Equal(Datagram(3, 2, "A02=1234"), Receive(peer));
            r.Expect("udp.QUEUEACTIVE=0");
            peer.Close();
        }

        [Fact]
        public void TxLeavesQueuedChangesPending()
        {
            var r = Connected(out var peer);
            r.Set("udp.DIGIN[1]=1", "udp.DIGIN[2]=1", "udp.TX$=hi");
            for (int i = 0; i < 5; i++) Assert.Equal(Datagram(3, 1, "hi"), Receive(peer));
            // TX took sequence 1, so the queued changes follow with 2 and 3: TX and the queue draw
            // on one sequence.
            Assert.Equal(Datagram(3, 2, "D01"), ReadQueue(r, peer));
            Assert.Equal(Datagram(3, 3, "D02"), ReadQueue(r, peer));
            r.Expect("udp.QUEUEACTIVE=0");
            peer.Close();
        }

        [Fact]
        public void FiftyQueuedChangesStillSendTheNewest()
        {
            var r = Connected(out var peer);
            r.Set("udp.DIGIN[1]=1");
            ReadQueue(r, peer);
            r.Clear();
            for (int v = 1; v <= 50; v++) r.Set("udp.ANALOGIN[1]=" + v);
            string last = null;
            for (int seq = 2; seq <= 50; seq++) last = ReadQueue(r, peer);
            // Fifty changes to one input are followed by 49 pulses, sequences 2 to 50; the last
            // datagram still carries the final value 50, and the queue is empty afterwards.
            Assert.Equal(Datagram(3, 50, "A01=50"), last);
            r.Expect("udp.QUEUEACTIVE=0");
            peer.Close();
        }

        [Fact]
        public void ReceivedDatagramsAreDecoded()
        {
            var r = Connected(out var peer);
            Send(peer, Datagram(3, 1, "D07"));
            // A D datagram pulses the digital output: the 0 is awaited first, then the earlier 1
            // is confirmed.
            r.Expect("udp.DIGOUT[7]=0");
            Assert.True(r.Has("udp.DIGOUT[7]=1"));
            Send(peer, Datagram(3, 2, "A02=1234"));
            r.Expect("udp.ANALOGOUT[2]=1234");
            Send(peer, Datagram(3, 3, "S03=hello"));
            r.Expect("udp.STRINGOUT[3]=hello");
            r.Expect("udp.RX$=S03=hello");
            peer.Close();
        }

        [Fact]
        public void LongStringValuesAreNotCut()
        {
            var r = Connected(out var peer);
            // 33 characters of value, checked to arrive whole.
            string text = new string('x', 30) + "end";
            Send(peer, Datagram(3, 1, "S02=" + text));
            r.Expect("udp.STRINGOUT[2]=" + text);
            peer.Close();
        }

        [Fact]
        public void WrongChannelRepeatedSequenceAndBadChecksumAreNotDecoded()
        {
            var r = Connected(out var peer);
            Send(peer, Datagram(4, 1, "S01=channel"));
            Send(peer, Datagram(3, 2, "S01=first"));
            Send(peer, Datagram(3, 2, "S01=repeat"));
            Send(peer, Datagram(3, 3, "S01=corrupt", 1));
            Send(peer, Datagram(3, 4, "S01=last"));
            // The checks below run once the last datagram has been decoded; sequence 4 is accepted
            // although sequence 3 was dropped for its checksum.
            r.Expect("udp.STRINGOUT[1]=last");
            Assert.True(r.Has("udp.STRINGOUT[1]=first"));
            Assert.False(r.Has("udp.STRINGOUT[1]=channel") || r.Has("udp.STRINGOUT[1]=repeat") || r.Has("udp.STRINGOUT[1]=corrupt"));
            peer.Close();
        }
    }
}

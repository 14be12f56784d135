/*
 * Exercises the static Functions library one fact at a time: each test builds its own strings,
 * buffer inputs, sockets, file records or outputs, calls Functions and checks the return values
 * and the state left behind. Objects that need an owner share the one Owner created for the test
 * class. Where the library answers on another thread (socket status, received data, pulsed
 * outputs), the tests poll with Until rather than sleep for a fixed time. Some facts change
 * process-wide state (the random seed, the TZ variable and cached zones, CoreDLL.ClockSet), and
 * the time-zone test puts TZ back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using NativeInterop;

namespace Tests
{
    /// <summary>005: the library jobs L1-L7 and its mended slips, on the runtime stand-in.</summary>
    public class FunctionsTests
    {
        /// <summary>
        /// The minimal SplusObject that strings, buffers, sockets and outputs are constructed with;
        /// L7 subscribes to its Output event to see what an output sends.
        /// </summary>
        class Owner : SplusObject { public Owner() : base("test", "1", CrestronStringEncoding.eEncodingASCII) { } }
        readonly Owner owner = new Owner();

        /// <summary>
        /// Checks done every 20 ms and returns at once when it holds; after 10 s the Assert fails
        /// the test with "timed out" instead of letting it hang.
        /// </summary>
        static void Until(Func<bool> done)
        {
            var sw = Stopwatch.StartNew();
            while (!done()) { Assert.True(sw.ElapsedMilliseconds < 10000, "timed out"); Thread.Sleep(20); }
        }
        /// <summary>
        /// A single Receive of at most 100 bytes, so it expects each short message to arrive in one
        /// read; the 5 s receive timeout makes a missing message throw instead of blocking.
        /// </summary>
        static string Read(Socket s) { var b = new byte[100]; s.ReceiveTimeout = 5000; return Encoding.ASCII.GetString(b, 0, s.Receive(b)); }

        [Fact]
        public void L1_StringSearchAndEdit()
        {
            // Positions are 1-based. In "a,b,c" the first comma is 2, a search from 3 finds the
            // second at 4, "B" matches 'b' at 3 ignoring case, ReverseFind gives the last comma 4,
            // and Mid(s, 3, 3) gives "b,c".
            CrestronString s = "a,b,c";
            Assert.Equal(2, Functions.Find(",", s));
            Assert.Equal(4, Functions.Find(",", s, 3));
            Assert.Equal(3, Functions.FindNoCase("B", s));
            Assert.Equal(4, Functions.ReverseFind(",", s));
            Assert.Equal("a", Functions.Left(s, 1).ToString());
            Assert.Equal("c", Functions.Right(s, 1).ToString());
            Assert.Equal("b,c", Functions.Mid(s, 3, 3).ToString());
            Assert.Equal("A,B,C", Functions.Upper(s).ToString());
            Assert.Equal("abc", Functions.Lower("ABC").ToString());
            // Remove with a delimiter returns the text up to and including the first comma; the
            // Len of 3 that follows is measured afterwards, which fits "b,c" being left in s.
            Assert.Equal("a,", Functions.Remove(",", s).ToString());
            Assert.Equal(3, Functions.Len(s));
            Functions.ClearBuffer(s);
            Assert.Equal(0, Functions.Length(s));
            var input = new BufferInput(0, 100, owner);
            // The input holds "x" with no comma, so a Gather given a timeout argument of 10 is
            // expected to give up and return an empty string.
            input.UpdateValue("x");
            Assert.Equal("", Functions.Gather(",", input, 10).ToString());
        }

        [Fact]
        public void RemoveTakesFromTheLeftAndGetCOfEmptyGives65535()
        {
            CrestronString s = "hello";
            // Remove with a count takes characters off the front and returns them: "he" comes back
            // and s keeps "llo".
            Assert.Equal("he", Functions.Remove(2, s).ToString());
            Assert.Equal("llo", s.ToString());
            s = "A";
            // GetC returns the first character's code and removes it: 65 for "A", then 65535 once
            // the string is empty.
            Assert.Equal(65, Functions.GetC(s));
            Assert.Equal(65535, Functions.GetC(s));
        }

        [Fact]
        public void GatherWithoutTimeoutWaitsForItsEnd()
        {
            var input = new BufferInput(0, 100, owner);
            // The same input serves both gathers, so the first must consume "line\n". Otherwise
            // the count-3 gather would return "lin" at once and fail both checks.
            foreach (var (gather, data) in new (Func<CrestronString>, string)[] { (() => Functions.Gather("\n", input), "line\n"), (() => Functions.Gather(3, input), "abc") })
            {
                var t = Task.Run(() => gather().ToString());
                Thread.Sleep(300);
                // After 300 ms with no data the gather must still be waiting, which shows that
                // with no timeout argument it does not give up.
                Assert.False(t.IsCompleted);
                input.UpdateValue(data);
                Assert.True(t.Wait(5000));
                Assert.Equal(data, t.Result);
            }
        }

        [Fact]
        public void CompareStringsGiveMinusOneZeroOrOne()
        {
            // Only the sign is returned, -1, 0 or 1, not a character difference.
            Assert.Equal(-1, Functions.CompareStrings("a", "z"));
            Assert.Equal(1, Functions.CompareStrings("z", "a"));
            Assert.Equal(0, Functions.CompareStringsNoCase("ABC", "abc"));
            Assert.Equal(1, Functions.CompareStringsNoCase("z", "A"));
        }

        [Fact]
        public void L2_ConversionAndMath()
        {
            // Atoi skips the leading letters and stops at the first non-digit after them, giving
            // 123. HextoI accepts lower case, while ItoHex writes upper case "FF".
            Assert.Equal(123, Functions.Atoi("abc123def"));
            Assert.Equal(255, Functions.HextoI("ff"));
            Assert.Equal("65535", Functions.ItoA(65535).ToString());
            Assert.Equal("FF", Functions.ItoHex(255).ToString());
            Assert.Equal("A", Functions.Chr(65).ToString());
            Assert.Equal(5, Functions.Abs(-5));
            Assert.Equal(1u, Functions.SMax(-1, 1));
            // 100 * 3 = 300 and 300 / 7 = 42.86, so the result is truncated to 42. The signed form
            // gives -42, truncating toward zero rather than rounding down to -43.
            Assert.Equal(42, Functions.MulDiv(100, 3, 7));
            Assert.Equal(-42, Functions.SMulDiv(-100, 3, 7));
            Assert.Equal(0x12, Functions.High(0x1234));
            Assert.Equal(0x34, Functions.Low(0x1234));
            Assert.Equal(0x1234, Functions.HighWord(0x12345678u));
            // 0x8001 rotated left by one: the top bit wraps round to bit 0 and bit 0 moves to bit
            // 1, 0x0002 | 0x0001 = 3.
            Assert.Equal(3, Functions.RotateLeft((ushort)0x8001, (ushort)1));
            // Reseeding with the same value must repeat the same Random result.
            Functions.Seed(1);
            int a = Functions.Random(1, 10);
            Functions.Seed(1);
            Assert.Equal(a, Functions.Random(1, 10));
        }

        [Fact]
        public void RndReaches65535()
        {
            Functions.Seed(1);
            bool seen = false;
            // From seed 1, at most 1 << 22 = 4,194,304 draws must produce 65535 at least once, so
            // the top of Rnd's range can be reached.
            for (int i = 0; i < 1 << 22 && !seen; i++) seen = Functions.Rnd() == 65535;
            Assert.True(seen);
        }

        [Fact]
        public void RandomReachesItsUpperBoundAndTakesBoundsEitherWay()
        {
            Functions.Seed(1);
            var seen = new bool[4];
            // 1000 draws of Random(1, 3) must hit 1, 2 and 3 and never 0; a value of 4 or more
            // would throw on the index.
            for (int i = 0; i < 1000; i++) seen[Functions.Random(1, 3)] = true;
            Assert.Equal(new[] { false, true, true, true }, seen);
            // Bounds given high-first, (5, 3), must still give a value from 3 to 5.
            Assert.InRange(Functions.Random(5, 3), 3, 5);
        }

        [Fact]
        public void L3_DateAndTime()
        {
            Assert.Equal(DateTime.Today, DateTime.ParseExact(Functions.Date(3).ToString(), "yyyy/MM/dd", CultureInfo.CurrentCulture));
            Assert.Equal(DateTime.Today.Year, Functions.GetYearNum());
            Assert.Equal(DateTime.Today.Month, Functions.GetMonthNum());
            // GetHSeconds counts hundredths of a second, so Delay(20) must move it on by 19 to 60,
            // about 0.2 s.
            int h = Functions.GetHSeconds();
            Functions.Delay(20);
            Assert.InRange(Functions.GetHSeconds() - h, 19, 60);
            // The clock and date setters are checked through CoreDLL.ClockSet; SetDate takes
            // month, day, year in that order.
            Functions.SetClock(12, 30, 0);
            Assert.Equal<(ushort, ushort, ushort)>((12, 30, 0), (CoreDLL.ClockSet.Value.wHour, CoreDLL.ClockSet.Value.wMinute, CoreDLL.ClockSet.Value.wSecond));
            Functions.SetDate(1, 2, 2026);
            Assert.Equal<(ushort, ushort, ushort)>((1, 2, 2026), (CoreDLL.ClockSet.Value.wMonth, CoreDLL.ClockSet.Value.wDay, CoreDLL.ClockSet.Value.wYear));
            Assert.Equal(-1, Functions.SetGmtOffset(-300));
        }

        [Fact]
        public void GetGmtOffsetAndDstInZonesWithAndWithoutDaylightSaving()
        {
            try
            {
                foreach (string zone in new[] { "Etc/GMT-3", "America/New_York" })
                {
                    // On Unix, .NET reads the local zone from TZ, and ClearCachedData makes
                    // TimeZoneInfo.Local pick up the new value. Etc/GMT-3 (UTC+3) has no daylight
                    // saving, so GetDst must be 0. In New York it must be 1 during daylight saving
                    // and 2 outside it.
                    Environment.SetEnvironmentVariable("TZ", zone);
                    TimeZoneInfo.ClearCachedData();
                    var z = TimeZoneInfo.Local;
                    Assert.Equal((int)z.GetUtcOffset(DateTime.Now).TotalMinutes, Functions.GetGmtOffset());
                    Assert.Equal(!z.SupportsDaylightSavingTime ? 0 : z.IsDaylightSavingTime(DateTime.Now) ? 1 : 2, Functions.GetDst());
                }
            }
            finally
            {
                // Clearing TZ and the cache again restores the machine's own zone for the facts
                // that follow.
                Environment.SetEnvironmentVariable("TZ", null);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void L4_FileInfoDecoding()
        {
            // The packed DOS time 0x6A45 has hour bits 01101 = 13, minute bits 010010 = 18 and
            // two-second units 00101 = 5, which gives 10 s. The date 0x5A21 has year 1980 + 45 =
            // 2025, month 1 and day 1; that day is a Wednesday, 3 when counting from Sunday = 0.
            // Attributes 0x13 set directory (0x10), hidden (0x02) and read-only (0x01) but not
            // system (0x04).
            var info = new FILE_INFO { iTime = 0x6A45, iDate = 0x5A21, iAttributes = 0x13, lSize = 1024 };
            Assert.Equal("13:18:10", Functions.FileTime(info));
            Assert.Equal<(short, short, short)>((13, 18, 10), (Functions.FileGetHourNum(info), Functions.FileGetMinutesNum(info), Functions.FileGetSecondsNum(info)));
            Assert.Equal<(short, short, short, short)>((2025, 1, 1, 3), (Functions.FileGetYearNum(info), Functions.FileGetMonthNum(info), Functions.FileGetDateNum(info), Functions.FileGetDayOfWeekNum(info)));
            Assert.Equal(1024, Functions.FileLength(info));
            Assert.Equal<(ushort, ushort, ushort, ushort)>((1, 1, 1, 0), (Functions.IsDirectory(info), Functions.IsHidden(info), Functions.IsReadonly(info), Functions.IsSystem(info)));
        }

        [Fact]
        public void L5_Arrays()
        {
            var grid = new ushort[3, 4];
            // For a [3, 4] array the column count is 4 - 1 = 3 and the row count is 3 - 1 = 2.
            // Likewise ResizeArray takes the highest index, so 8 leaves 9 elements and 2 leaves 3.
            Assert.Equal((3u, 2u), (Functions.GetNumArrayCols(grid), Functions.GetNumArrayRows(grid)));
            var ints = new ushort[6];
            Assert.Equal(0, Functions.ResizeArray(ref ints, 8, null));
            Assert.Equal(9, ints.Length);
            // Shrinking returns -32760 yet still applies the new size; ResizeString does the same,
            // going from 50 to 20 characters.
            Assert.Equal(-32760, Functions.ResizeArray(ref ints, 2, null));
            Assert.Equal(3, ints.Length);
            Functions.SetArray(ref ints, (ushort)7);
            Assert.Equal(new ushort[] { 7, 7, 7 }, ints);
            var s = new CrestronString(50, owner);
            Assert.Equal(-32760, Functions.ResizeString(ref s, 20, null));
            Assert.Equal(20, s.MaxCapacity);
            Assert.Equal(3, Functions.GetLastModifiedArrayIndex(new SignalEventArgs(null, 3)));
        }

        [Fact]
        public void ResizeStringArrayByOneFillsTheNewElement()
        {
            var strs = new[] { new CrestronString(10, owner), new CrestronString(10, owner), new CrestronString(10, owner) };
            // The new fourth element must be a real string with the given capacity of 10.
            Functions.ResizeArray(ref strs, 3, 10, null);
            Assert.Equal(4, strs.Length);
            Assert.Equal(10, strs[3].MaxCapacity);
        }

        [Fact]
        public void L6_TcpClientAndServer()
        {
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var client = new SplusTcpClient(1000, owner);
            Assert.Equal(0, Functions.SocketConnectClient(client, "127.0.0.1", (ushort)port, 0));
            using var peer = listener.AcceptSocket();
            // The connect call returns before the connection is made, so the test polls until
            // status 2 after the accept.
            Until(() => Functions.SocketGetStatus(client) == 2);
            Assert.Equal(4, Functions.SocketSend(client, "ping"));
            Assert.Equal("ping", Read(peer));
            peer.Send(Encoding.ASCII.GetBytes("pong"));
            // Data from the peer lands in SocketRxBuf, and Gather returns it with the delimiter
            // included.
            Assert.Equal("pong", Functions.Gather("pong", client.SocketRxBuf, 1000).ToString());
            string address = "";
            Assert.Equal(0, Functions.SocketGetRemoteIPAddress(client, ref address));
            Assert.Equal(("127.0.0.1", port), (address, Functions.SocketGetPortNumber(client)));
            Assert.Equal(0, Functions.SocketDisconnectClient(client));
            Until(() => Functions.SocketGetStatus(client) == 5);
            listener.Stop();

            var server = new SplusTcpServer(1000, owner);
            // Listening on port 0; SocketGetPortNumber gives the port actually bound, which the
            // TcpClient then connects to.
            Assert.Equal(0, Functions.SocketServerStartListen(server, "127.0.0.1", 0));
            using var c = new TcpClient();
            c.Connect(IPAddress.Loopback, Functions.SocketGetPortNumber(server));
            Until(() => Functions.SocketGetStatus(server) == 2);
            Assert.Equal(2, Functions.SocketSend(server, "hi"));
            Assert.Equal("hi", Read(c.Client));
            Assert.Equal(0, Functions.SocketGetRemoteIPAddress(server, ref address));
            Assert.Equal("127.0.0.1", address);
            c.Close();
            Thread.Sleep(300);
            // Once the client closes, status must fall back to 1; after the listener is stopped it
            // must reach 5.
            Until(() => Functions.SocketGetStatus(server) == 1);
            Assert.Equal(0, Functions.SocketServerStopListen(server));
            Until(() => Functions.SocketGetStatus(server) == 5);
        }

        [Fact]
        public void L6_UdpRoundTrip()
        {
            int port;
            // Binding a throwaway socket to port 0 finds a free UDP port. The probe is disposed
            // before the library socket uses that port.
            using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                port = ((IPEndPoint)probe.LocalEndPoint).Port;
            }
            var udp = new SplusUdpSocket(1000, owner);
            Assert.Equal(0, Functions.SocketUDP_Enable(udp, "127.0.0.1", (ushort)port));
            Assert.Equal(5, Functions.SocketSend(udp, "hello"));
            Assert.Equal("hello", Functions.Gather("hello", udp.SocketRxBuf, 1000).ToString());
            string from = "";
            Assert.Equal(0, Functions.SocketGetSenderIPAddress(udp, ref from));
            Assert.Equal(("127.0.0.1", port), (from, Functions.SocketGetPortNumber(udp)));
            Assert.Equal<(short, short)>((0, 0), (Functions.SocketIsBroadcast(udp), Functions.SocketIsMulticast(udp)));
            Assert.Equal(0, Functions.SocketUDP_Disable(udp));
        }

        [Fact]
        public void L7_SignalsAndTheRest()
        {
            var output = new DigitalOutput(1, owner);
            var seen = new List<int>();
            // The handler runs on the library's thread, so the list is written and read under the
            // same lock.
            owner.Output += s => { lock (seen) seen.Add(((DigitalOutput)s).Value); };
            Functions.Pulse(5, output);
            Until(() => { lock (seen) return seen.Count == 2; });
            // Pulse must send 1 and then 0 on the output.
            Assert.Equal(new[] { 1, 0 }, seen);
            var sw = Stopwatch.StartNew();
            Functions.Delay(5);
            // Delay's unit here is 10 ms: 5 must take at least 45 ms, allowing 5 ms of timer
            // slack.
            Assert.True(sw.ElapsedMilliseconds >= 45);
            Functions.ProcessLogic();
            Assert.True(Functions.TestForTrue(5));
            Assert.False(Functions.TestForTrue(0));
            Assert.Equal(1, Functions.BoolToInt(true));
            // Not maps 0 to 1 and any non-zero value to 0; OnesComplement flips all 16 bits,
            // 0x00FF becoming 0xFF00.
            Assert.Equal((1, 0), (Functions.Not(0), Functions.Not(5)));
            Assert.Equal(0xFF00, Functions.OnesComplement((ushort)0x00FF));
            var u = Functions.ToUTF16("abc");
            Assert.Equal(CrestronStringEncoding.eEncodingUTF16, Functions.GetEncoding(u));
            Functions.SetEncoding(u, CrestronStringEncoding.eEncodingASCII);
            Assert.Equal(CrestronStringEncoding.eEncodingASCII, Functions.GetEncoding(u));
            var e = new SimplPlusException("boom", 7);
            Assert.Equal(("boom", 7), (Functions.GetExceptionMessage(e), Functions.GetExceptionCode(e)));
            // TerminateEvent is passed as a method group and must throw ArgumentException with the
            // message "IntEvtTmt".
            Assert.Equal("IntEvtTmt", Assert.Throws<ArgumentException>(Functions.TerminateEvent).Message);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Host;

namespace Tests
{
    /// <summary>A program from the host's wiring, with every line it prints kept for the test.</summary>
    public sealed class Run
    {
        public readonly Wiring W;
        readonly List<string> lines = new();
        public Run(Wiring w) { W = w; w.Line += s => { lock (lines) lines.Add(s); }; w.Start(); }

        public Run Set(params string[] typed)
        {
            foreach (string t in typed) { Assert.True(W.Set(t), t); Crestron.Logos.SplusObjects.Scheduler.WaitIdle(); }
            return this;
        }
        public string[] Lines { get { lock (lines) return lines.ToArray(); } }
        public void Clear() { lock (lines) lines.Clear(); }
        public bool Has(string line) => Array.IndexOf(Lines, line + "\n") >= 0;
        /// <summary>Waits until the program has printed the line.</summary>
        public void Expect(string line, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!Has(line)) { if (sw.ElapsedMilliseconds > ms) Assert.Fail("no line " + line + " in:\n" + string.Concat(Lines)); Thread.Sleep(20); }
        }
        /// <summary>Waits until some printed text contains the text.</summary>
        public string ExpectText(string text, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (true)
            {
                foreach (string l in Lines) if (l.Contains(text)) return l;
                if (sw.ElapsedMilliseconds > ms) Assert.Fail("no text " + text + " in:\n" + string.Concat(Lines));
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>The host's weather program against one stand-in weather server; each test's NVRAM in a fresh folder.</summary>
    public abstract class WeatherProgram
    {
        static readonly WeatherServerStub.WeatherServer server = WeatherServerStub.WeatherServer.Start(0);
        protected WeatherProgram() => Crestron.Logos.SplusObjects.SplusObject.NvramFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nvram-" + Guid.NewGuid().ToString("N"));
        protected static Run Start(int port = 0) => new Run(Wiring.Weather("127.0.0.1", port == 0 ? server.Port : port));
    }
}

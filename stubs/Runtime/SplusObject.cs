// Stand-in for the control processor's runtime library (not to be had): the base class of every
// module, its event threads, waits, console output and NVRAM kept in a file across restarts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    /// <summary>Runs event code on threads of its own and counts the ones not waiting, so the host can wait until all is done.</summary>
    public static class Scheduler
    {
        static int busy;
        static readonly object gate = new object();
        public static void Start(Func<object> code)
        {
            Resume();
            new Thread(() => { try { code(); } finally { Suspend(); } }) { IsBackground = true }.Start();
        }
        public static void Resume() { lock (gate) busy++; }
        public static void Suspend() { lock (gate) { busy--; Monitor.PulseAll(gate); } }
        /// <summary>Waits until no event code is running (waiting in Gather does not count); false on timeout.</summary>
        public static bool WaitIdle(int milliseconds = 5000)
        {
            DateTime until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            lock (gate)
                while (busy > 0)
                {
                    TimeSpan left = until - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(gate, left);
                }
            return true;
        }
    }

    public class Wait
    {
        readonly SplusObject owner;
        internal readonly string Name;
        internal Timer Timer;
        internal Wait(SplusObject owner, string name) { this.owner = owner; Name = name; }
        public void RemoveFromList() { lock (owner.Waits) if (owner.Waits.TryGetValue(Name, out var w) && w == this) owner.Waits.Remove(Name); }
    }

    public abstract class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        /// <summary>Told of each Print and Trace text; without a listener it goes to the console.</summary>
        public event Action<string> Printed;
        /// <summary>The folder that holds each module's NVRAM file.</summary>
        public static string NvramFolder = Environment.GetEnvironmentVariable("SPLUS_NVRAM") ?? Path.Combine(Environment.CurrentDirectory, "nvram");
        /// <summary>Told of each output change.</summary>
        public event Action<object> Output;

        public readonly string InstanceName, ReferenceID;
        public CrestronStringEncoding InheritedStringEncoding;
        public int LastModifiedArrayIndex;
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new();
        protected Dictionary<uint, StringInput> m_StringInputList = new();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new();
        internal readonly Dictionary<string, Wait> Waits = new();
        SplusStructureBase nvram;
        string nvramSaved;

        protected SplusObject(string instanceName, string referenceID, CrestronStringEncoding encoding)
        {
            InstanceName = instanceName; ReferenceID = referenceID; InheritedStringEncoding = encoding;
        }

        // A module runs one event at a time, in the order they came (tickets); an event gives its
        // turn up while it waits in Gather, and FunctionMain gives it up at WaitForInitializationComplete.
        readonly object turn = new object();
        long nextTicket, serving;
        [ThreadStatic] static SplusObject running;
        internal long Ticket() { lock (turn) return nextTicket++; }
        internal void Enter(long ticket)
        {
            lock (turn) while (serving != ticket) Monitor.Wait(turn);
            running = this;
        }
        /// <summary>Gives up the turn of the module whose event runs on this thread, if any; returns that module.</summary>
        internal static SplusObject Leave()
        {
            SplusObject m = running;
            if (m == null) return null;
            m.Save();   // an event that waits in Gather for its next message has done one: keep what it stored
            running = null;
            lock (m.turn) { m.serving++; Monitor.PulseAll(m.turn); }
            return m;
        }
        /// <summary>Runs code as an event of this module, on its own thread.</summary>
        internal void Run(Func<object> code)
        {
            long t = Ticket();
            Scheduler.Start(() => { Enter(t); try { return code(); } finally { if (running == this) Leave(); } });
        }
        /// <summary>Starts FunctionMain on its own thread, ahead of any event that comes after.</summary>
        public void StartFunctionMain()
        {
            long t = Ticket();
            new Thread(() => { Enter(t); try { FunctionMain(null); } finally { if (running == this) Leave(); } }) { IsBackground = true }.Start();
        }

        public virtual object FunctionMain(object obj) => obj;
        public virtual void LogosSplusInitialize() { }
        public virtual void LogosSimplSharpInitialize() { }

        internal void OutputChanged(object signal) => Output?.Invoke(signal);

        /// <summary>The module's non-volatile memory: read from its file when set, written back after each event that changed it.</summary>
        protected SplusStructureBase NVRAM
        {
            get => nvram;
            set { nvram = value; Load(); }
        }
        string NvramFile => Path.Combine(NvramFolder, GetType().Name + "." + InstanceName + ".txt");
        IEnumerable<FieldInfo> NvramFields() => nvram.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        string Dump()
        {
            var lines = new List<string>();
            foreach (var f in NvramFields()) lines.Add(f.Name + "=" + Convert.ToString(f.GetValue(nvram))?.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r"));
            return string.Join("\n", lines);
        }
        void Load()
        {
            if (nvram == null || !File.Exists(NvramFile)) { nvramSaved = nvram == null ? null : Dump(); return; }
            foreach (string line in File.ReadAllLines(NvramFile))
            {
                int eq = line.IndexOf('=');
                var f = eq < 0 ? null : nvram.GetType().GetField(line.Substring(0, eq), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f == null) continue;
                string v = line.Substring(eq + 1).Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\");
                if (f.GetValue(nvram) is CrestronString cs) cs.UpdateValue(v);
                else f.SetValue(nvram, Convert.ChangeType(v, f.FieldType));
            }
            nvramSaved = Dump();
        }
        void Save()
        {
            if (nvram == null) return;
            lock (nvram)
            {
                string now = Dump();
                if (now == nvramSaved) return;
                Directory.CreateDirectory(NvramFolder);
                File.WriteAllText(NvramFile, now);
                nvramSaved = now;
            }
        }

        public void Print(string format, params object[] args)
        {
            string s = args.Length == 0 ? format : string.Format(format, args);
            if (Printed != null) Printed(s); else System.Console.Write(s);
        }
        public void Trace(string format, params object[] args) => Print(format, args);
        /// <summary>A line for the processor's error log, which is the console here.</summary>
        public void GenerateUserNotice(string format, params object[] args) => Print("Notice: " + string.Format(format, args) + "\r\n");
        public void MakeString(CrestronString dest, string format, params object[] args) => dest.UpdateValue(string.Format(format, args));
        /// <summary>The character code at a 1-based position, 0 outside the text.</summary>
        public int Byte(CrestronString s, int pos) { string t = s.ToString(); return pos >= 1 && pos <= t.Length ? t[pos - 1] : 0; }
        public int Mod(int a, int b) => a % b;
        public uint Mod(uint a, uint b) => a % b;

        public SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) => new SplusExecutionContext();
        public SplusExecutionContext SplusThreadStartCode(Wait wait) => new SplusExecutionContext();
        public SplusExecutionContext SplusFunctionMainStartCode() => new SplusExecutionContext();
        public void WaitForInitializationComplete() { if (running == this) Leave(); }
        public void ObjectCatchHandler(Exception e)
        {
            if (e.Message != "IntEvtTmt") Print("\r\n{0}: {1}\r\n", InstanceName, e);
        }
        public void ObjectFinallyHandler() => Save();
        public void ObjectFinallyHandler(SignalEventArgs args) => Save();

        /// <summary>Runs fn once after time (hundredths of a second) unless cancelled; a wait already pending under the name stays as it is.</summary>
        public void CreateWait(string name, int time, WaitFunction fn)
        {
            lock (Waits)
            {
                if (Waits.ContainsKey(name)) return;
                var w = new Wait(this, name);
                Waits[name] = w;
                w.Timer = new Timer(_ => { if (Alive(w)) Run(() => { fn(w); return null; }); }, null, Math.Max(time, 0) * 10, Timeout.Infinite);
            }
        }
        bool Alive(Wait w) { lock (Waits) return Waits.TryGetValue(w.Name, out var x) && x == w; }
        public void CancelWait(string name)
        {
            lock (Waits) if (Waits.Remove(name, out var w)) w.Timer.Dispose();
        }
        public void RetimeWait(int time, string name)
        {
            lock (Waits) if (Waits.TryGetValue(name, out var w)) w.Timer.Change(Math.Max(time, 0) * 10, Timeout.Infinite);
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int order, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        public SplusObject Owner;
        public SplusStructureBase(SplusObject owner) { Owner = owner; }
        public SplusStructureBase(SplusObject owner, bool isVolatile) : this(owner) { }
        public void PopulateCustomAttributeList(bool isNvram) { }
    }

    public class SimplPlusException : Exception
    {
        public string ErrorMessage => Message;
        public int ErrorCode;
        public SimplPlusException(string message, int code) : base(message) { ErrorCode = code; }
    }
}

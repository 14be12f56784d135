// Stand-in for the control processor that loads the modules and for the program that joins them
// by signal (neither is to be had). It creates each module with its constructor, initialises it,
// starts FunctionMain, names every signal after its field and carries output changes to the
// inputs joined to them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Host
{
    public class Wiring
    {
        /// <summary>Each output change as "name.SIGNAL=value" and each Print/Trace text.</summary>
        public event Action<string> Line;
        public readonly Dictionary<string, SplusObject> Modules = new();
        readonly Dictionary<string, object> signals = new();
        readonly Dictionary<object, string> names = new(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, List<object>> joins = new(ReferenceEqualityComparer.Instance);

        /// <summary>Creates, initialises and starts one module under a name.</summary>
        public T Add<T>(string name, T module) where T : SplusObject
        {
            Modules[name] = module;
            module.LogosSplusInitialize();
            foreach (FieldInfo f in module.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                string sig = name + "." + f.Name.Replace("__DOLLAR__", "$");
                object v = f.GetValue(module);
                if (v is Signal || v is StringInput || v is StringOutput) Name(sig, v);
                else if (v != null && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                {
                    dynamic a = v;
                    for (long i = 1; i <= a.Length; i++) Name(sig + "[" + i + "]", (object)a[i]);
                }
            }
            module.Output += Changed;
            module.Printed += s => Line?.Invoke(s);
            return module;
        }

        /// <summary>Starts each module's FunctionMain on its own thread, once all are joined and listened to.</summary>
        public Wiring Start()
        {
            foreach (SplusObject m in Modules.Values) m.StartFunctionMain();
            return this;
        }
        void Name(string sig, object v) { signals[sig] = v; names[v] = sig; }

        /// <summary>Joins an output to an input, as a wire in the program does.</summary>
        public void Join(string output, string input) => JoinTo(output, signals[input]);

        public static string Value(object sig) => sig switch
        {
            DigitalInput d => d.Value.ToString(),
            AnalogInput a => a.UshortValue.ToString(),
            DigitalOutput d => d.Value.ToString(),
            AnalogOutput a => a.Value.ToString(),
            _ => sig.ToString(),
        };
        public string Value(string sig) => Value(signals[sig]);

        void Changed(object sig)
        {
            string v = Value(sig);
            if (names.TryGetValue(sig, out string n)) Line?.Invoke(n + "=" + v.Replace("\r", "\\r").Replace("\n", "\\n") + "\n");
            if (joins.TryGetValue(sig, out var inputs)) foreach (object i in inputs) if (i is Action<string> a) a(v); else Drive(i, v);
        }

        /// <summary>Hands each change of an output to code of the processor's own.</summary>
        public void Join(string output, Action<string> action) => JoinTo(output, action);
        void JoinTo(string output, object to)
        {
            object o = signals[output];
            if (!joins.TryGetValue(o, out var list)) joins[o] = list = new List<object>();
            list.Add(to);
        }

        static void Drive(object input, string v)
        {
            switch (input)
            {
                case DigitalInput d: d.Set((ushort)(v == "0" || v == "" ? 0 : 1)); break;
                case AnalogInput a: a.Set((ushort)int.Parse(v)); break;
                case StringInput s: s.Set(v); break;
            }
        }

        /// <summary>The processor's console input, if the program has one: it takes typed lines that name no signal.</summary>
        public string ConsoleInput;

        /// <summary>Drives an input from a typed line "name.SIGNAL=value", or the console input with any other line; false when neither.</summary>
        public bool Set(string line)
        {
            int eq = line.IndexOf('=');
            if (eq < 0 || !signals.TryGetValue(line.Substring(0, eq), out object sig) || sig is AnalogInput && !int.TryParse(line.Substring(eq + 1), out _))
            {
                if (ConsoleInput == null) return false;
                Drive(signals[ConsoleInput], line);
                return true;
            }
            Drive(sig, line.Substring(eq + 1));
            return true;
        }

        /// <summary>One UDP processor, named "udp"; its port, channel and peer come from typed lines.</summary>
        public static Wiring Udp()
        {
            var w = new Wiring();
            w.Add("udp", new CrestronModule_UDP_PROCESSOR_V1_0.CrestronModuleClass_UDP_PROCESSOR_V1_0("udp", "1", CrestronStringEncoding.eEncodingASCII));
            return w;
        }

        /// <summary>
        /// The weather engine, UI processor and user console, joined; the weather server's address and
        /// port (if given) go to the engine's TCP_URL$ and TCP_PORT; a clock pulses CLOCK_1MIN each minute.
        /// </summary>
        public static Wiring Weather(string server = null, int port = 0)
        {
            const CrestronStringEncoding ascii = CrestronStringEncoding.eEncodingASCII;
            var w = new Wiring();
            w.Add("engine", new CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3.CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3("engine", "1", ascii));
            w.Add("ui", new CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2.CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2("ui", "2", ascii));
            w.Add("console", new CrestronModule_CRESTRON_WEATHER_USER_CONSOLE_V1_0_0.CrestronModuleClass_CRESTRON_WEATHER_USER_CONSOLE_V1_0_0("console", "3", ascii));
            w.Join("ui.DATA_REQUEST_OUT$", "engine.DATA_REQUEST_IN$");
            w.Join("engine.DATA_RESPONSE_OUT$", "ui.DATA_RESPONSE_IN$");
            w.Join("engine.GLOBAL_MESSAGE_OUT$", "ui.GLOBAL_MESSAGE_IN$");
            w.Join("console.GET_DATA", "engine.GET_DEFAULT_WEATHER_DATA");
            w.Join("console.EN_DEBUG_ENGINE", "engine.DEBUG");
            w.Join("console.EN_DEBUG_UI", "ui.DEBUG");
            w.Join("engine.ERROR_MESSAGE$", "console.ERROR_STATUS$");
            w.Join("engine.LAST_REQUEST$", "console.LAST_REQUEST$");
            w.ConsoleInput = "console.FROM_USER_CONSOLE_RX$";
            if (server != null)
            {
                w.Set("engine.TCP_URL$=" + server);
                w.Set("engine.TCP_PORT=" + port);
            }
            var clock = (DigitalInput)w.signals["engine.CLOCK_1MIN"];
            w.clock = new Timer(_ => { clock.Set(1); clock.Set(0); }, null, 60000, 60000);
            return w;
        }
        Timer clock;

        /// <summary>
        /// The media-server UI driver, named "mms", joined to a TCP client of the processor that
        /// connects to the server while TO_IP_CONNECT is high, reports FROM_IP_CLIENT_STATUS (0 idle,
        /// 2 connected, 3 failed, 4 broken remotely), hands received text to IP_RX$ and sends IP_TX$.
        /// </summary>
        public static Wiring Mms(string server, int port)
        {
            var w = new Wiring();
            w.Add("mms", new UserModule_ELNOREX_MMS_IP_PROCESSOR.UserModuleClass_ELNOREX_MMS_IP_PROCESSOR("mms", "1", CrestronStringEncoding.eEncodingASCII));
            var status = (AnalogInput)w.signals["mms.FROM_IP_CLIENT_STATUS"];
            var rx = (StringInput)w.signals["mms.IP_RX$"];
            System.Net.Sockets.TcpClient client = null;
            w.Join("mms.TO_IP_CONNECT", v =>
            {
                lock (w)
                {
                    client?.Close();
                    client = null;
                    if (v == "0") { status.Set(0); return; }
                    var c = client = new System.Net.Sockets.TcpClient();
                    new Thread(() =>
                    {
                        try { c.Connect(server, port); } catch (Exception) { status.Set(3); return; }
                        status.Set(2);
                        var buf = new byte[65536];
                        int n;
                        try { while ((n = c.GetStream().Read(buf, 0, buf.Length)) > 0) rx.Set(System.Text.Encoding.Latin1.GetString(buf, 0, n)); } catch (Exception) { }
                        lock (w) if (client == c) { client = null; status.Set(4); }
                    }) { IsBackground = true }.Start();
                }
            });
            w.Join("mms.IP_TX$", v =>
            {
                try { client?.GetStream().Write(System.Text.Encoding.Latin1.GetBytes(v)); } catch (Exception) { }
            });
            return w;
        }
    }
}

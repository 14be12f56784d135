// Stand-in for the control processor (not to be had): starts one program of modules, drives their
// inputs from typed lines "name.SIGNAL=value" and prints each output change and Print/Trace line.
using System;
using Crestron.Logos.SplusObjects;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string program = args.Length > 0 ? args[0] : "";
            Wiring w = program == "udp" ? Wiring.Udp()
                : program == "weather" ? Wiring.Weather(args.Length > 2 ? args[1] : null, args.Length > 2 ? int.Parse(args[2]) : 0)
                : program == "mms" && args.Length > 2 ? Wiring.Mms(args[1], int.Parse(args[2]))
                : null;
            if (w == null)
            {
                Console.Error.WriteLine("usage: Host udp | weather [server port] | mms server port");
                return 2;
            }
            w.Line += s => { lock (w) Console.Write(s); };
            w.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!w.Set(line.Trim())) Console.Error.WriteLine("not a signal: " + line);
                Scheduler.WaitIdle();
            }
            Scheduler.WaitIdle();
            return 0;
        }
    }
}
